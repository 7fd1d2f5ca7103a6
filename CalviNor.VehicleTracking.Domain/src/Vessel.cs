using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.VehicleTracking.Domain
{
    /// <summary>
    /// A ship, identified by its MMSI (the vehicle's unique identification), with the particulars
    /// the risk rules read (type, deadweight) and those the downloads fill.
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(Vehicle), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class Vessel : Vehicle
    {
        /// <summary>
        /// Ship types of both generations of the callers: the AIS ship-type families (CargoTypes,
        /// TankerTypes …) and the finer types of the vessel pages.
        /// </summary>
        public enum VesselTypes
        {
            Unknown, Undefined, Other, Cargo, Tanker, Fishing, CargoTypes, TankerTypes, GeneralCargoShipTypes,
            SpecialType, CargoVessels, Tankers, PleasureCrafts, OilSpill, BulkCarrier, ChemicalTanker, LPG_Tanker,
            LNG_Tanker, TankShip, OilTanker, Tanker93, WaterThankTanker80, WaterThankTanker90, WePa, TugBarge,
            ContainerShip, RefrigeratedCarg, VehicleCarrier, RoRo_CargoShip, RoRo_VehicleCarrier
        }

        public enum HullTypes { SingleHulled, Undefined }

        [Property]
        public virtual string Name { get; set; }

        /// <summary>The MMSI is the vehicle's unique identification.</summary>
        public virtual string MMSI
        {
            get { return UniqueIdentification; }
            set { UniqueIdentification = value; }
        }

        [Property]
        public virtual string IMO { get; set; }

        [Property]
        public virtual string Flag { get; set; }

        [Property]
        public virtual int Year { get; set; }

        [Property]
        public virtual double Length { get; set; }

        [Property]
        public virtual double Breadth { get; set; }

        /// <summary>Deadweight in tonnes; 0 when unknown.</summary>
        [Property]
        public virtual double DeadWeight { get; set; }

        /// <summary>True when DeadWeight was estimated from the hull dimensions.</summary>
        [Property]
        public virtual bool DeadWeightEstimated { get; set; }

        [Property]
        public virtual DateTime DateCreated { get; set; }

        [Property]
        public virtual DateTime DateUpdated { get; set; }

        /// <summary>When the particulars are to be fetched again.</summary>
        [Property]
        public virtual DateTime NextVesselPropertiesUpdateDateTime { get; set; }

        [Property]
        public virtual string Photo { get; set; }

        [Property]
        public virtual VesselTypes VesselType { get; set; }

        public Vessel()
        {
            VesselType = VesselTypes.Unknown;
            DateCreated = DateTime.Now;
            DateUpdated = DateCreated;
            NextVesselPropertiesUpdateDateTime = DateCreated;
        }

        public Vessel(string name, string flag, string mmsi, VesselTypes vesselType) : this()
        {
            Name = name;
            Flag = flag;
            MMSI = mmsi;
            VesselType = vesselType;
        }

        /// <summary>
        /// The family of an AIS ship-type code (ITU-R M.1371): 30 fishing, 36–37 sailing and pleasure
        /// craft, 50–59 special craft, 70 cargo of all kinds, 71–79 other cargo, 80–89 tankers,
        /// 90–99 other; anything else (or no number) is Unknown.
        /// </summary>
        public static VesselTypes GetTypeFromAIVDMProtocol(string shipType)
        {
            int code;
            if (!int.TryParse((shipType ?? "").Trim(), out code))
                return VesselTypes.Unknown;
            if (code == 30)
                return VesselTypes.Fishing;
            if (code == 36 || code == 37)
                return VesselTypes.PleasureCrafts;
            if (code >= 50 && code <= 59)
                return VesselTypes.SpecialType;
            if (code == 70)
                return VesselTypes.GeneralCargoShipTypes;
            if (code >= 71 && code <= 79)
                return VesselTypes.CargoTypes;
            if (code >= 80 && code <= 89)
                return VesselTypes.TankerTypes;
            if (code >= 90 && code <= 99)
                return VesselTypes.Other;
            return VesselTypes.Unknown;
        }
    }
}
