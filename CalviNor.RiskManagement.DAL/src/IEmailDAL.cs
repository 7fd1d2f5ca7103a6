/*
 * Declares Email data access and adds a query for emails not yet sent.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IEmailDAL : IDALBase<Email>
    {
        IList<Email> GetEmailNotSend();
    }
}
