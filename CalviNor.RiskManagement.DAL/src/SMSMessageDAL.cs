/*
 * Queries SMSMessage records with NHibernate. One query picks the next batch of outbox messages to
 * send, ranked by priority and age. The other finds an unsent outbox message for a phone number.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using NHibernate;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class SMSMessageDAL : DALBase<SMSMessage>, ISMSMessageDAL
    {
        public SMSMessageDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public IList<SMSMessage> GetOutboxMessages(int maxResults)
        {
            ICriteria criteria = Scope.Session.CreateCriteria(typeof(SMSMessage));
            criteria.Add(Restrictions.Eq("SMSMessageType", SMSMessage.SMSMessageTypes.Outbox));
            // Skips messages already tried SMSMaxRetrySendingNumber times; e.g. with a limit of 3,
            // a message at try 2 is kept and one at try 3 is left out for good.
            criteria.Add(Restrictions.Lt("SMSSendTryNumber", Configuration.CurrentConfiguration.SMSMaxRetrySendingNumber));
            // Higher SMSPriorityType values come first, then older messages, and maxResults caps
            // how many are returned.
            criteria.AddOrder(Order.Desc("SMSPriorityType"));
            criteria.AddOrder(Order.Asc("SMSDateTime"));
            criteria.SetMaxResults(maxResults);
            return criteria.List<SMSMessage>();
        }

        /// <summary>
        /// Finds the unsent outbox message to this number whose text matches the pattern; when
        /// several match, one of them is returned.
        /// </summary>
        public SMSMessage GetMessagesNotSendFromOutbox(string phoneNumber)
        {
            ICriteria criteria = Scope.Session.CreateCriteria(typeof(SMSMessage));
            criteria.Add(Restrictions.Eq("SMSMessageType", SMSMessage.SMSMessageTypes.Outbox));
            criteria.Add(Restrictions.Eq("PhoneNumber", phoneNumber));
            // MatchMode.Anywhere puts wildcards around the pattern, so PNT may appear at any
            // position in the message text.
            criteria.Add(Restrictions.Like("Message", "PNT", MatchMode.Anywhere));
            criteria.SetMaxResults(1);
            return criteria.UniqueResult<SMSMessage>();
        }
    }
}
