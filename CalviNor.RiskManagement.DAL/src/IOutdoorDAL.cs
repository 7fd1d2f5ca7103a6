/*
 * Declares the Outdoor data access contract that OutdoorDAL implements. It adds name, description,
 * operational-state and location lookups to the generic IDALBase operations.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;
using CalviNor.GeographicFeatures.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public interface IOutdoorDAL: IDALBase<Outdoor>
    {
        IList<Outdoor> GetAllSortByName();
        Outdoor GetByName(string name);
        IList<Outdoor> GetByDescription(string description);
        IList<Outdoor> GetInoperationalOutdoors();
        IList<Outdoor> GetAllOperationalOutdoors();
        IList<Outdoor> GetOutdoorByLocation(GeoReferenceBase AreaName);

    }
}
