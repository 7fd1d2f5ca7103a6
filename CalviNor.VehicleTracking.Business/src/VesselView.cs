/*
 * Holds the display data for one vessel: identity, type, current position, voyage and status, and
 * dimensions. Each property reads and writes its own private field, except Position, which builds
 * a point from Latitude and Longitude on each read. The constructor sets the hull and vessel type
 * defaults. Two private static helpers turn text into a DateTime and into a vehicle status value.
 */
using CalviNor.VehicleTracking.Domain;
using VehiclePosition = CalviNor.VehicleTracking.Domain.VehiclePosition;

namespace CalviNor.VehicleTracking.Business
{
    public class VesselView
    {
        #region Private Members

        private string name;
        private string flag;
        private string mMSI;
        private string iMO;
        private Vessel.VesselTypes vesselType;
        private Vessel.HullTypes hullType;
        private double latitude;
        private double longitude;
        private string portLast;
        private double draught;
        private string portDestination;
        private System.Nullable<System.DateTime> portDestinationETA;
        private VehiclePosition.VehicleStatusTypes vehicleStatusType;
        private double speedCurrent;
        private double speedHeading;
        private string photo;
        private double deadWeight;
        private double breadth;
        private double length;
        private int year;
        #endregion

        #region Properties public

        public string Name { get { return name; } set { name = value; } }
        public string Flag { get { return flag; } set { flag = value; } }
        public string MMSI { get { return mMSI; } set { mMSI = value; } }
        public string IMO { get { return iMO; } set { iMO = value; } }
        public Vessel.VesselTypes VesselType { get { return vesselType; } set { vesselType = value; } }
        public Vessel.HullTypes HullType { get { return hullType; } set { hullType = value; } }
        public double Latitude { get { return latitude; } set { latitude = value; } }
        public double Longitude { get { return longitude; } set { longitude = value; } }
        /// <summary>
        /// Read-only and derived, so there is no field behind it; set Latitude and Longitude
        /// instead.
        /// </summary>
        public GeoAPI.Geometries.IPoint Position
        {
            get
            {
                // The point takes X then Y, so longitude goes first. A new point is made on every
                // read, so a point read earlier does not follow later coordinate changes.
                return new NetTopologySuite.Geometries.Point(Longitude, Latitude);
            }
        }
        public string PortLast { get { return portLast; } set { portLast = value; } }
        public double Draught { get { return draught; } set { draught = value; } }
        public string PortDestination { get { return portDestination; } set { portDestination = value; } }
        public System.Nullable<System.DateTime> PortDestinationETA { get { return portDestinationETA; } set { portDestinationETA = value; } }
        public VehiclePosition.VehicleStatusTypes StatusType { get { return vehicleStatusType; } set { vehicleStatusType = value; } }
        public double SpeedCurrent { get { return speedCurrent; } set { speedCurrent = value; } }
        public double SpeedHeading { get { return speedHeading; } set { speedHeading = value; } }
        public string Photo { get { return photo; } set { photo = value; } }
        public double DeadWeight { get { return deadWeight; } set { deadWeight = value; } }
        public double Breadth { get { return breadth; } set { breadth = value; } }
        public double Length { get { return length; } set { length = value; } }
        public int Year { get { return year; } set { year = value; } }
        #endregion

        /// <summary>
        /// A new view reports a single hull and an unknown vessel type until the caller sets them.
        /// </summary>
        public VesselView()
        {
            HullType = Vessel.HullTypes.SingleHulled;
            VesselType = Vessel.VesselTypes.Unknown;
        }

        #region Helper functions

        /// <summary>
        /// Keeps the text before the first '(', takes its last 18 characters and parses them with
        /// Convert.ToDateTime under the current culture. Text shorter than 18 characters before the
        /// '(' throws ArgumentOutOfRangeException, and text that does not parse throws
        /// FormatException.
        /// </summary>
        private static System.DateTime convertStrToDateTime(string str)
        {
            // remove  (UTC)" from the string:
            string[] splitted = str.Split('(');
            // remove white spaces from the time UTC time portion: 27/07/2017 11:30:00
            string s = splitted[0].Substring(splitted[0].Length-18);


            // convert to date time:
            return System.Convert.ToDateTime(s);
        }

        /// <summary>
        /// Matching ignores case, so "underway" and "UnderWay" both give Underway. Any other text,
        /// including an empty string, gives Other, and a null string throws on ToUpper.
        /// </summary>
        private static VehiclePosition.VehicleStatusTypes convertStrToVehicleType(string str)
        {
            switch (str.ToUpper())
            {
                case "UNDERWAY":
                    return VehiclePosition.VehicleStatusTypes.Underway;
                // A plain dash is read as Moored, not as a missing value.
                case "-":
                    return VehiclePosition.VehicleStatusTypes.Moored;
                case "LLLL":
                    return VehiclePosition.VehicleStatusTypes.Loitering;
                case "SSS":
                    return VehiclePosition.VehicleStatusTypes.Stopped;
                default:
                    return VehiclePosition.VehicleStatusTypes.Other;
            }
        }
        #endregion
    }
}
