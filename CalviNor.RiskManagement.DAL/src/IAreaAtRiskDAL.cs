/*
 * Declares the lookups for AreaAtRisk records on top of the generic IDALBase operations. Some
 * methods filter by a RiskType.RiskTypes value and others by a RiskType object.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;
using CalviNor.GeographicFeatures.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IAreaAtRiskDAL : IDALBase<AreaAtRisk>
    {
        AreaAtRisk GetAreaAtRiskByRiskType(GeoReferenceBase geo, RiskType.RiskTypes rt);
        AreaAtRisk GetAreaAtRiskByAreaCode(string areaCode, RiskType rt);
        IList<AreaAtRisk> GetAllSortByName(RiskType.RiskTypes rt);
        IList<AreaAtRisk> GetAllByRiskType(RiskType rt);
        IList<AreaAtRisk> GetAllByRiskTypeExtended(RiskType rt);
    }
}
