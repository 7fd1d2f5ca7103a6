/*
 * Holds one vessel's identity, position, port, voyage and speed data as settable properties, and
 * builds a geometry point from the stored latitude and longitude on each read. The constructor
 * sets hull and vessel type to Undefined, and every other field keeps its type default until a
 * caller assigns it. Two private static helpers turn raw text into a DateTime and into a status
 * value.
 */
namespace CalviNor.VehicleTracking.Business.Views
{
    using CalviNor.VehicleTracking.Domain.Vessel;
    using CalviNor.VehicleTracking.Domain.VehiclePosition;
    using GeoAPI.Geometries;
    using GisSharpBlog.NetTopologySuite.Geometries;
    using System;

    public class VesselView
    {
        private string vesselName;
        private string vesselFlag;
        private string vesselMMSI;
        private VesselTypes vesselType;
        private HullTypes vesselHullType;
        private double vesselLatitude;
        private double vesselLongitude;
        private string vesselPortCurrent;
        private string vesselPortLast;
        /// <summary>
        /// Nullable, so this timestamp stays null until it is assigned instead of holding
        /// DateTime.MinValue; the other DateTime? fields behave the same way.
        /// </summary>
        private DateTime? vesselInfoLastPositionAvaiable;
        private double vesselDraught;
        private string vesselPortDestination;
        private DateTime? vesselPortDestinationETA;
        private DateTime? vesselInfoLastVoyageAvaiable;
        private double vesselSpeedMax;
        private double vesselSpeedAvg;
        private VehicleStatusTypes vesselStatusType;
        private double vesselSpeedCurrent;
        private double vesselSpeedHeading;
        private bool vesselGarsazaUsedVessel;

        /// <summary>
        /// Hull and vessel type are set explicitly to Undefined rather than left at the enum's zero
        /// value. StatusType is not set here, so it starts at whichever VehicleStatusTypes member
        /// has the value zero.
        /// </summary>
        public VesselView()
        {
            this.HullType = HullTypes.Undefined;
            this.VesselType = VesselTypes.Undefined;
        }

        /// <summary>
        /// Cuts the text at the first '(' (or keeps all of it if there is none), then parses the
        /// last 18 characters of that piece using the current culture. For a 25-character piece,
        /// Substring starts at index 7 and takes characters 7 to 24. A piece shorter than 18
        /// characters makes Substring throw ArgumentOutOfRangeException. Text that is not a date
        /// makes Convert.ToDateTime throw FormatException, and null input throws
        /// NullReferenceException.
        /// </summary>
        private static DateTime convertStrToDateTime(string str)
        {
            return Convert.ToDateTime(str.Split(new char[] { '(' })[0].Substring(str.Split(new char[] { '(' })[0].Length - 0x12));
        }

        /// <summary>
        /// Upper-cases the text before matching, so case is ignored: "underway" and "Underway" both
        /// map to Navigation. Text that matches no case yields Undefined, and null input throws
        /// NullReferenceException. ToUpper uses the current culture, so for some letters the case
        /// folding can differ between cultures.
        /// </summary>
        private static VehicleStatusTypes convertStrToVehicleType(string str)
        {
            switch (str.ToUpper())
            {
                case "UNDERWAY":
                    return VehicleStatusTypes.Navigation;
                case "-":
                    return VehicleStatusTypes.Moored;
                case "LLLL":
                    return VehicleStatusTypes.Anchored;
                case "SSS":
                    return VehicleStatusTypes.Other;
                default:
                    return VehicleStatusTypes.Undefined;
            }
        }

        public double Draught
        {
            get
            {
                return this.vesselDraught;
            }
            set
            {
                this.vesselDraught = value;
            }
        }

        public DateTime? InfoLastPositionAvaiable
        {
            get
            {
                return this.vesselInfoLastPositionAvaiable;
            }
            set
            {
                this.vesselInfoLastPositionAvaiable = value;
            }
        }

        public DateTime? InfoLastVoyageAvaiable
        {
            get
            {
                return this.vesselInfoLastVoyageAvaiable;
            }
            set
            {
                this.vesselInfoLastVoyageAvaiable = value;
            }
        }

        /// <summary>
        /// Latitude and Longitude are stored without any range check, and whatever values they hold
        /// go straight into Position.
        /// </summary>
        public double Latitude
        {
            get
            {
                return this.vesselLatitude;
            }
            set
            {
                this.vesselLatitude = value;
            }
        }

        public double Longitude
        {
            get
            {
                return this.vesselLongitude;
            }
            set
            {
                this.vesselLongitude = value;
            }
        }

        public string MMSI
        {
            get
            {
                return this.vesselMMSI;
            }
            set
            {
                this.vesselMMSI = value;
            }
        }

        public string Name
        {
            get
            {
                return this.vesselName;
            }
            set
            {
                this.vesselName = value;
            }
        }

        public string Flag
        {
            get
            {
                return this.vesselFlag;
            }
            set
            {
                this.vesselFlag = value;
            }
        }

        /// <summary>
        /// Builds a new Point on every read, with longitude as X and latitude as Y. It therefore
        /// always reflects the current Latitude and Longitude, and changing the returned point does
        /// not change this view. With both values still at 0, it returns a point at the origin.
        /// </summary>
        public IPoint Position
        {
            get
            {
                return new Point(this.Longitude, this.Latitude);
            }
        }

        public string PortCurrent
        {
            get
            {
                return this.vesselPortCurrent;
            }
            set
            {
                this.vesselPortCurrent = value;
            }
        }

        public string PortLast
        {
            get
            {
                return this.vesselPortLast;
            }
            set
            {
                this.vesselPortLast = value;
            }
        }

        public string PortDestination
        {
            get
            {
                return this.vesselPortDestination;
            }
            set
            {
                this.vesselPortDestination = value;
            }
        }

        /// <summary>
        /// The ETA is stored separately from PortDestination, so either one can be set while the
        /// other is still null.
        /// </summary>
        public DateTime? PortDestinationETA
        {
            get
            {
                return this.vesselPortDestinationETA;
            }
            set
            {
                this.vesselPortDestinationETA = value;
            }
        }

        public VesselTypes VesselType
        {
            get
            {
                return this.vesselType;
            }
            set
            {
                this.vesselType = value;
            }
        }

        public HullTypes HullType
        {
            get
            {
                return this.vesselHullType;
            }
            set
            {
                this.vesselHullType = value;
            }
        }

        public VehicleStatusTypes StatusType
        {
            get
            {
                return this.vesselStatusType;
            }
            set
            {
                this.vesselStatusType = value;
            }
        }

        /// <summary>
        /// The speed values and the heading are independent stored numbers; nothing in this class
        /// derives SpeedAvg or SpeedMax from SpeedCurrent.
        /// </summary>
        public double SpeedMax
        {
            get
            {
                return this.vesselSpeedMax;
            }
            set
            {
                this.vesselSpeedMax = value;
            }
        }

        public double SpeedAvg
        {
            get
            {
                return this.vesselSpeedAvg;
            }
            set
            {
                this.vesselSpeedAvg = value;
            }
        }

        public double SpeedCurrent
        {
            get
            {
                return this.vesselSpeedCurrent;
            }
            set
            {
                this.vesselSpeedCurrent = value;
            }
        }

        public double SpeedHeading
        {
            get
            {
                return this.vesselSpeedHeading;
            }
            set
            {
                this.vesselSpeedHeading = value;
            }
        }

        public bool GarsazaUseVessel
        {
            get
            {
                return this.vesselGarsazaUsedVessel;
            }
            set
            {
                this.vesselGarsazaUsedVessel = value;
            }
        }
    }
}
