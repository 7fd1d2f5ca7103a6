using System.Collections.Generic;
using Garsaza.Domain;
using PT.FrameworkIntegration.DAL;


namespace Garsaza.DAL
{
	// Codes specific methods that are not normally part of the DAL 
    // to allow a developer to add complex SQL code.
    //
    public interface IGeoLocationIndexesDAL: IDALBase<GeoLocationIndexes>
    {
        /// <summary>
        /// Filters on the owning GeoLocation's Active flag, not on a flag of the index.
        /// </summary>
        IList<GeoLocationIndexes> GetAllActiveGeoLocation();
	}
}
