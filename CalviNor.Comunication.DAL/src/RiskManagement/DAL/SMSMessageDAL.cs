using System.Collections.Generic;
using CalviNor.Comunication.DAL;
using CalviNor.Comunication.Domain;
using NHibernate.Criterion;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.RiskManagement.DAL
{
    public class SMSMessageDAL : DALBase<SMSMessage>, ISMSMessageDAL
    {
        public SMSMessageDAL(ISessionScope sc) : base(sc)
        {
        }

        public IList<SMSMessage> GetOutboxMessages(int maxResults)
        {
            // Priority descending comes first, so date only orders messages of equal priority. The
            // oldest of the highest priority is returned first, and at most maxResults rows come
            // back.
            return Scope.Session.CreateCriteria(typeof(SMSMessage))
                .Add(Restrictions.Eq("SMSMessageType", SMSMessage.SMSMessageTypes.Outbox))
                .AddOrder(Order.Desc("SMSPriorityType"))
                .AddOrder(Order.Asc("SMSDateTime"))
                .SetMaxResults(maxResults)
                .List<SMSMessage>();
        }

        public SMSMessage GetMessagesNotSendFromOutbox(string phoneNumber)
        {
            // The text matches when it contains PNT anywhere. UniqueResult returns null
            // when nothing matches; at most one row is fetched, so several matches return one of them.
            return Scope.Session.CreateCriteria(typeof(SMSMessage))
                .Add(Restrictions.Eq("SMSMessageType", SMSMessage.SMSMessageTypes.Outbox))
                .Add(Restrictions.Eq("PhoneNumber", phoneNumber))
                .Add(Restrictions.Like("Message", "PNT", MatchMode.Anywhere))
                .SetMaxResults(1)
                .UniqueResult<SMSMessage>();
        }
    }
}
