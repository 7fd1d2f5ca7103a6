using System.Collections.Generic;
using Garsaza.Domain;
using PT.FrameworkIntegration.DAL;


namespace Garsaza.DAL
{
	// Codes specific methods that are not normally part of the DAL 
    // to allow a developer to add complex SQL code.
    //
    public interface IGeoLocationDAL: IDALBase<GeoLocation>
    {
        /// <summary>
        /// Active and inactive are separate calls. Together they may not cover every row.
        /// </summary>
        IList<GeoLocation> GetAllActiveGeoLocation();
        IList<GeoLocation> GetAllInactiveGeoLocation();
	}
}
