/*
 * Runs one risk cycle per trigger: it refreshes vessel positions from Marine Traffic for the
 * tracking polygon window, then determines vessel risk, then GeoLocation risk. The static flags
 * are shared by every job instance. A trigger that fires while a cycle is running returns without
 * doing anything.
 */
using Quartz;
using System.Threading.Tasks;
using CalviNor.VehicleTracking.Domain;
using CalviNor.VehicleTracking.Business;
using PT.FrameworkIntegration.DAL;
using Garsaza.DAL;

using log4net;
using GeoAPI.Geometries;
using SharpMap.Geometries;


namespace Garsaza.Business
{
    /// <summary>
    /// Job which updates the Marine Traffic and determines the vessel and GeoLocation risks
    /// </summary>
	public class RiskCalculationJob : IJob
	{
        private static bool activeVesselUpdate = false;
        private static bool activeGeoLocationRisk = false;
        private static bool activeVesselRisk = false;

        private static bool busy = false; 


        /// <summary>
        /// Executes the Marine Traffic updates and the risk calculations
        /// </summary>
        /// <param name="context">Context of the job</param>
        public async Task Execute(IJobExecutionContext context)
        {
            // A run that finds busy set does nothing, and the skipped cycle is not queued for
            // later.
            if (!busy)
            {
                busy = true;
                try
                {

                activeVesselUpdate = true;
                CalviNor.VehicleTracking.Business.DownloadVehicleInfo.UpdateKMLFromMarineTraffic((IPolygon)VehicleTrackingHandler.PolygonWindow());
                activeVesselUpdate = false;

                if (!activeVesselRisk)
                {
                    activeVesselRisk = true;
                    RiskHandler.DetermineVesselRisk();
                    activeVesselRisk = false;
                }
                if (!activeGeoLocationRisk)
                {
                    activeGeoLocationRisk = true;
                    RiskHandler.DetermineRiskForGeoLocation();
                    activeGeoLocationRisk = false;
                }

                }
                finally
                {
                    // All flags are cleared even if a step throws, so the next trigger can run.
                    // The exception still reaches Quartz.
                    activeVesselUpdate = false;
                    activeVesselRisk = false;
                    activeGeoLocationRisk = false;
                    busy = false;
                }
            }
        }
	}
}
