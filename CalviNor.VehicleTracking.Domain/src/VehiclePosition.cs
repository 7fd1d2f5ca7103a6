using System;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using NHibernate.Mapping.Attributes;

namespace CalviNor.VehicleTracking.Domain
{
    /// <summary>
    /// One position report of a vehicle: where (longitude/latitude in degrees), how fast (knots),
    /// heading, status and when.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class VehiclePosition : IDrawableBusinessObject
    {
        /// <summary>
        /// Status values of both generations of the callers. Under way is one value under the names each
        /// generation uses (the AIS UnderWayUsingEngine and UnderWaySailing, Underway and UnderWay), so that a
        /// vessel under way is drawn as such whichever name set it (Mono shows it as UnderWay, the last name).
        /// </summary>
        public enum VehicleStatusTypes
        {
            Unknown, Undefined, Other, Moving, UnderWayUsingEngine, UnderWaySailing = UnderWayUsingEngine, Underway = UnderWayUsingEngine, UnderWay = UnderWayUsingEngine,
            NoUnderWay, AtAnchor, Anchored, Moored, Loitering, Stopped, Navigation, FinishedAndOutOfTheSystem
        }

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [ManyToOne(Column = "VEHICLE_ID", NotNull = true, Lazy = Laziness.False)]
        public virtual Vehicle Vehicle { get; set; }

        [Property]
        public virtual double Latitude { get; set; }

        [Property]
        public virtual double Longitude { get; set; }

        [Property]
        public virtual double Speed { get; set; }

        [Property]
        public virtual double Course { get; set; }

        [Property]
        public virtual DateTime UpdateDateTime { get; set; }

        [Property]
        public virtual VehicleStatusTypes VehicleStatusType { get; set; }

        /// <summary>True when the report lies inside the three-mile coastal zone (Garsaza).</summary>
        [Property]
        public virtual bool VesselInThreeMileZone { get; set; }

        /// <summary>The report as a point (X longitude, Y latitude).</summary>
        public virtual IGeometry Geometry
        {
            get { return GeoPosition; }
        }

        /// <summary>The report as a point (X longitude, Y latitude); setting it sets both.</summary>
        public virtual IPoint GeoPosition
        {
            get { return new NetTopologySuite.Geometries.Point(Longitude, Latitude); }
            set
            {
                Longitude = value.X;
                Latitude = value.Y;
            }
        }

        /// <summary>The vessel's name on the map (the vehicle's identification for other vehicles).</summary>
        public virtual string LabelProperty
        {
            get { return Vehicle is Vessel ? ((Vessel)Vehicle).Name : Vehicle == null ? null : Vehicle.UniqueIdentification; }
        }

        /// <summary>Drawn as selected on the map (not persisted).</summary>
        public virtual bool IsSelected { get; set; }

        public VehiclePosition()
        {
            VehicleStatusType = VehicleStatusTypes.Unknown;
        }

        public VehiclePosition(double longitude, double latitude, double speed, double course, VehicleStatusTypes status, DateTime updateDateTime)
        {
            Longitude = longitude;
            Latitude = latitude;
            Speed = speed;
            Course = course;
            VehicleStatusType = status;
            UpdateDateTime = updateDateTime;
        }

        /// <summary>The status of an AIS navigational status code (ITU-R M.1371).</summary>
        public static VehicleStatusTypes GetTypeFromAIVDMProtocol(byte navigationalStatus)
        {
            switch (navigationalStatus)
            {
                case 0: return VehicleStatusTypes.UnderWayUsingEngine;
                case 1: return VehicleStatusTypes.AtAnchor;
                case 2: return VehicleStatusTypes.NoUnderWay;
                case 5: return VehicleStatusTypes.Moored;
                case 6: return VehicleStatusTypes.Stopped;
                case 8: return VehicleStatusTypes.UnderWaySailing;
                case 15: return VehicleStatusTypes.Undefined;
                default: return VehicleStatusTypes.Other;
            }
        }
    }
}
