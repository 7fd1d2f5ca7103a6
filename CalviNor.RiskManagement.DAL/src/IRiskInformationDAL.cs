/*
 * Declares RiskInformation data access with lookups by name and by RiskType.RiskTypes value. It
 * also lists the records reported to persons separately from those reported to person groups.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public interface IRiskInformationDAL : IDALBase<RiskInformation>
    {
        IList<RiskInformation> GetRiskInformationByName(string name);
        IList<RiskInformation> GetRiskInformationReportToPerson();
        IList<RiskInformation> GetRiskInformationReportToPersonGroup();
        IList<RiskInformation> GetByRiskType(RiskType.RiskTypes rt);        
    }
}
