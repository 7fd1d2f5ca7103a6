/*
 * Records the risk tied to one tracked VehiclePosition: it links that position to a GeoLocation
 * and stores a set of risk values and Fcd with DateTimeOfRisk. NHibernate mapping attributes map
 * each value to a column and both links to not-null foreign keys, so a row can be saved only when
 * both references are set. All state sits in private fields behind plain virtual properties. The
 * full constructor fills every field except ID.
 */
using System;
using CalviNor.VehicleTracking.Domain;
using NHibernate.Mapping.Attributes;

namespace Garsaza.Domain
{
    [Class(DynamicUpdate = true)]
    public class VesselGeoLocationRisk
    {
        private long m_id;
        private DateTime m_dateTime;
        private GeoLocation m_geoLocation;
        private double m_GeoRiskCollisionShipToShip;
        private double m_GeoRiskPortCollision;
        private double m_GeoRiskGrounding;
        private double m_GeoRiskFoundering;
        private double m_GeoRiskDriftGrounding;
        private double m_GeoRiskGroundingDuringNavigation;
        private double m_GeoRisk;
        private double m_Fcd;
        private VehiclePosition m_vehiclePosition;

        /// <summary>
        /// Filled by the database's native identifier generation when the row is saved. The
        /// constructors leave it at 0.
        /// </summary>
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        [Property]
        public virtual DateTime DateTimeOfRisk
        {
            get { return m_dateTime; }
            set { m_dateTime = value; }
        }

        /// <summary>
        /// GEOLOCATIONVESSELRISKLIST_ID is not nullable, so the GeoLocation must be set before
        /// saving.
        /// </summary>
        [ManyToOne(Name = "GeoLocation", Column = "GEOLOCATIONVESSELRISKLIST_ID", NotNull = true)]
        public virtual GeoLocation GeoLocation
        {
            get { return m_geoLocation; }
            set { m_geoLocation = value; }
        }

        [Property]
        public virtual double GeoRiskCollisionShipToShip
        {
            get { return m_GeoRiskCollisionShipToShip; }
            set { m_GeoRiskCollisionShipToShip = value; }
        }

        [Property]
        public virtual double GeoRiskPortCollision
        {
            get { return m_GeoRiskPortCollision; }
            set { m_GeoRiskPortCollision = value; }
        }

        [Property]
        public virtual double GeoRiskGrounding
        {
            get { return m_GeoRiskGrounding; }
            set { m_GeoRiskGrounding = value; }
        }

        [Property]
        public virtual double GeoRiskFoundering
        {
            get { return m_GeoRiskFoundering; }
            set { m_GeoRiskFoundering = value; }
        }

        [Property]
        public virtual double GeoRiskDriftGrounding
        {
            get { return m_GeoRiskDriftGrounding; }
            set { m_GeoRiskDriftGrounding = value; }
        }

        [Property]
        public virtual double GeoRiskGroundingDuringNavigation
        {
            get { return m_GeoRiskGroundingDuringNavigation; }
            set { m_GeoRiskGroundingDuringNavigation = value; }
        }

        [Property]
        public virtual double GeoRisk
        {
            get { return m_GeoRisk; }
            set { m_GeoRisk = value; }
        }

        [Property]
        public virtual double Fcd
        {
            get { return m_Fcd; }
            set { m_Fcd = value; }
        }

        /// <summary>
        /// The VEHICLEPOSITIONRISK_ID column is not nullable, so each record needs the vessel
        /// position it belongs to.
        /// </summary>
        [ManyToOne(Column = "VEHICLEPOSITIONRISK_ID", NotNull = true)]
        public virtual VehiclePosition VehiclePosition
        {
            get { return m_vehiclePosition; }
            set { m_vehiclePosition = value; }
        }

        /// <summary>
        /// Leaves every field at its default, for NHibernate to fill when it loads a row.
        /// </summary>
        public VesselGeoLocationRisk()
        { }

        /// <summary>
        /// Parameters are positional, and their order differs from the field order: drift grounding
        /// comes before foundering, and geoRiskDuringNavigation feeds
        /// GeoRiskGroundingDuringNavigation. Swapped arguments would silently mix up the columns.
        /// For example, new VesselGeoLocationRisk(loc, 1, 2, 3, 4, 5, 6, 7, 0.5, pos, t) gives
        /// GeoRiskGrounding 3, GeoRiskDriftGrounding 4, GeoRiskFoundering 5, GeoRisk 7 and Fcd 0.5.
        /// </summary>
        public VesselGeoLocationRisk(GeoLocation geoLocation, double geoRiskCollisionShipToShip, double geoRiskPortCollision, double geoRiskGrounding,
                                     double geoRiskDriftGrounding, double geoRiskFoundering, double geoRiskDuringNavigation, double geoRisk, double fcd, VehiclePosition vehiclePosition, DateTime dateTime)
        {
            GeoLocation = geoLocation;
            GeoRiskCollisionShipToShip = geoRiskCollisionShipToShip;
            GeoRiskPortCollision = geoRiskPortCollision;
            GeoRiskGrounding = geoRiskGrounding;
            GeoRiskDriftGrounding = geoRiskDriftGrounding;
            GeoRiskFoundering = geoRiskFoundering;
            GeoRiskGroundingDuringNavigation = geoRiskDuringNavigation;
            GeoRisk = geoRisk;
            Fcd = fcd;
            VehiclePosition = vehiclePosition;
            DateTimeOfRisk = dateTime;

        }
    }
}
