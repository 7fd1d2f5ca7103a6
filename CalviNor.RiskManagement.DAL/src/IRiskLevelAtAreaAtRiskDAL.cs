/*
 * Declares data access for RiskLevelAtAreaAtRisk, which links risk levels to areas at risk. It
 * offers lookups by area, by RiskLevel, by RiskType, and by a RiskType and an area together.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;


namespace CalviNor.RiskManagement.DAL
{
    public interface IRiskLevelAtAreaAtRiskDAL : IDALBase<RiskLevelAtAreaAtRisk>
    {
        IList<RiskLevelAtAreaAtRisk> GetAllRiskByArea(AreaAtRisk areaAtRisk);
        IList<RiskLevelAtAreaAtRisk> GetByRiskLevel(RiskLevel riskLevel);
        IList<RiskLevelAtAreaAtRisk> GetAllByRiskType(RiskType riskType);
        IList<RiskLevelAtAreaAtRisk> GetAllAreasWithAllLoggicalTestsDefined(RiskType riskType, AreaAtRisk areaAtRisk);
    }
}
