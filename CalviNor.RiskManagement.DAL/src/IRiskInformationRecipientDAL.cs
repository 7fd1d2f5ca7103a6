/*
 * Declares RiskInformationRecipient data access, with separate lists of group recipients and
 * person recipients.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IRiskInformationRecipientDAL : IDALBase<RiskInformationRecipient>
    {
        IList<RiskInformationRecipient> GetAllGroups();
        IList<RiskInformationRecipient> GetAllPerson();
    }
}
