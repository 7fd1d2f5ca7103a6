using System;
using System.Collections.Generic;
using Garsaza.Domain;
using PT.FrameworkIntegration.DAL;


namespace Garsaza.DAL
{
	// Codes specific methods that are not normally part of the DAL 
    // to allow a developer to add complex SQL code.
    //
    public interface IVesselRiskDAL: IDALBase<VesselRisk>
    {
        /// <summary>
        /// Inclusive window. Loads the position and its vehicle with each risk.
        /// </summary>
        IList<VesselRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd);
        IList<VesselRisk> GetAllVesselRisks();
		/// <summary>
		/// Loads the position only, not its vehicle.
		/// </summary>
		IList<VesselRisk> GetAllVesselRisks(DateTime startDate, DateTime endDate);
        /// <summary>
        /// Inclusive range over position IDs. Loads the position and vehicle with each risk.
        /// </summary>
        IList<VesselRisk> GetVesselRisksByVehiclePosition(long vehiclePositionIdMin, long vehiclePositionIdMax);
	}
}
