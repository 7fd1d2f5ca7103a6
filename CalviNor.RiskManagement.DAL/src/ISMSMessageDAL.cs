using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public interface ISMSMessageDAL : IDALBase<SMSMessage>
    {
        /// <summary>The next outbox messages to send, highest priority and oldest first.</summary>
        IList<SMSMessage> GetOutboxMessages(int maxResults);
        SMSMessage GetMessagesNotSendFromOutbox(string phoneNumber);
    }
}
