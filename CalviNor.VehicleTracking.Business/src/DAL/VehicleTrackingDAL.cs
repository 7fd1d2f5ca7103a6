/*
 * Groups the four vehicle-tracking DALs behind one object. The constructor builds all of them on
 * the scope it receives, so their queries share one session. The properties stay settable, so a
 * caller can replace any DAL after construction.
 */
using PT.FrameworkIntegration.DAL;

namespace CalviNor.VehicleTracking.DAL
{
    /// <summary>
    /// The vehicle-tracking DALs sharing one scope.
    /// </summary>
    public interface IVehicleTrackingDAL
    {
        IVehicleDAL Vehicle { get; set; }
        IVesselDAL Vessel { get; set; }
        IVehiclePositionDAL VehiclePosition { get; set; }
        IVehicleVoyageDAL VehicleVoyage { get; set; }
    }

    public class VehicleTrackingDAL : IVehicleTrackingDAL
    {
        public IVehicleDAL Vehicle { get; set; }
        public IVesselDAL Vessel { get; set; }
        public IVehiclePositionDAL VehiclePosition { get; set; }
        public IVehicleVoyageDAL VehicleVoyage { get; set; }

        public VehicleTrackingDAL(ISessionScope scope)
        {
            Vehicle = new VehicleDAL(scope);
            Vessel = new VesselDAL(scope);
            VehiclePosition = new VehiclePositionDAL(scope);
            VehicleVoyage = new VehicleVoyageDAL(scope);
        }
    }
}
