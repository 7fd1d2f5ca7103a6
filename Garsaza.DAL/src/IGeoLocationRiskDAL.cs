using System;
using System.Collections.Generic;
using Garsaza.Domain;
using PT.FrameworkIntegration.DAL;


namespace Garsaza.DAL
{
	// Codes specific methods that are not normally part of the DAL 
    // to allow a developer to add complex SQL code.
    //
    public interface IGeoLocationRiskDAL: IDALBase<GeoLocationRisk>
    {
        /// <summary>
        /// Both bounds are inclusive. The GeoLocation on each result is loaded in the same query.
        /// </summary>
        IList<GeoLocationRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd);
        /// <summary>
        /// The argument must already be persistent, because the match uses its identifier.
        /// </summary>
        IList<GeoLocationRisk> GetRisksByGeoLocation(GeoLocation geo);
	}
}
