/*
 * Adds two outbox queries to the base SMS message data access.
 */
using System.Collections.Generic;
using CalviNor.Comunication.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Comunication.DAL
{
    public interface ISMSMessageDAL : IDALBase<SMSMessage>
    {
        /// <summary>
        /// Results come highest priority first, then oldest first, capped at maxResults.
        /// </summary>
        IList<SMSMessage> GetOutboxMessages(int maxResults);
        SMSMessage GetMessagesNotSendFromOutbox(string phoneNumber);
    }
}
