using System;
using System.Collections.Generic;
using Garsaza.Domain;
using PT.FrameworkIntegration.DAL;


namespace Garsaza.DAL
{
	// Codes specific methods that are not normally part of the DAL 
    // to allow a developer to add complex SQL code.
    //
    public interface IVesselGeoLocationRiskDAL: IDALBase<VesselGeoLocationRisk>
    {
        /// <summary>
        /// Inclusive window. Loads the position and location with each risk.
        /// </summary>
        IList<VesselGeoLocationRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd);
        /// <summary>
        /// Inclusive window. Loads the Vessel with each risk.
        /// </summary>
        IList<VesselGeoLocationRisk> GetAllVesselRisks(DateTime startDate, DateTime endDate);
        /// <summary>
        /// Unfiltered load of every row with position and location.
        /// </summary>
        IList<VesselGeoLocationRisk> GetAllComplete();

	}
}
