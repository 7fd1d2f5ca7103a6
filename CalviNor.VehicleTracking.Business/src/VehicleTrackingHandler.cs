using GeoAPI.Geometries;
using CalviNor.VehicleTracking.Domain;

namespace CalviNor.VehicleTracking.Business
{
    /// <summary>
    /// Vessel-type families the risk rules tell apart, and the download region as a polygon.
    /// </summary>
    public static class VehicleTrackingHandler
    {
        /// <summary>Cargo ships: the AIS cargo families and the cargo types of the vessel pages.</summary>
        public static bool IsVesselCargo(Vessel.VesselTypes vesselType)
        {
            switch (vesselType)
            {
                case Vessel.VesselTypes.Cargo:
                case Vessel.VesselTypes.CargoTypes:
                case Vessel.VesselTypes.GeneralCargoShipTypes:
                case Vessel.VesselTypes.CargoVessels:
                case Vessel.VesselTypes.BulkCarrier:
                case Vessel.VesselTypes.ContainerShip:
                case Vessel.VesselTypes.RefrigeratedCarg:
                case Vessel.VesselTypes.VehicleCarrier:
                case Vessel.VesselTypes.RoRo_CargoShip:
                case Vessel.VesselTypes.RoRo_VehicleCarrier:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Tankers: the AIS tanker family and the tanker types of the vessel pages.</summary>
        public static bool IsVesselTanker(Vessel.VesselTypes vesselType)
        {
            switch (vesselType)
            {
                case Vessel.VesselTypes.Tanker:
                case Vessel.VesselTypes.TankerTypes:
                case Vessel.VesselTypes.Tankers:
                case Vessel.VesselTypes.ChemicalTanker:
                case Vessel.VesselTypes.LPG_Tanker:
                case Vessel.VesselTypes.LNG_Tanker:
                case Vessel.VesselTypes.TankShip:
                case Vessel.VesselTypes.OilTanker:
                case Vessel.VesselTypes.Tanker93:
                case Vessel.VesselTypes.WaterThankTanker80:
                case Vessel.VesselTypes.WaterThankTanker90:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsVesselFishing(Vessel.VesselTypes vesselType)
        {
            return vesselType == Vessel.VesselTypes.Fishing;
        }

        /// <summary>
        /// The download region of the configuration (west, east, south, north in degrees) as a
        /// closed rectangle polygon.
        /// </summary>
        public static IGeometry PolygonWindow()
        {
            Configuration configuration = Configuration.CurrentConfiguration;
            double west = configuration.DownloadRegionLongitudeWest;
            double east = configuration.DownloadRegionLongitudeEast;
            double south = configuration.DownloadRegionLatitudeSouth;
            double north = configuration.DownloadRegionLatitudeNorth;
            return new NetTopologySuite.Geometries.Polygon(new NetTopologySuite.Geometries.LinearRing(new Coordinate[]
            {
                new Coordinate(west, south), new Coordinate(west, north), new Coordinate(east, north),
                new Coordinate(east, south), new Coordinate(west, south)
            }));
        }
    }
}
