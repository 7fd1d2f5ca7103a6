/*
 * Stores the risk values for one GeoLocation at one moment: an overall RiskValue, six values for
 * separate accident kinds, and Fcd. NHibernate mapping attributes map each double to a column and
 * link the row to its GeoLocation through the GEOLOCATIONRISKLIST_ID foreign key. The class also
 * acts as a drawable map object. Its geometry members read the geometry of the linked GeoLocation,
 * so drawing needs GeoLocation to be loaded and not null.
 */
using CalviNor.Generic.Interfaces;
using NHibernate.Mapping.Attributes;
using System;

namespace Garsaza.Domain
{
    /// <summary>
    /// DynamicUpdate makes NHibernate write UPDATE statements that hold only the columns that
    /// changed.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class GeoLocationRisk : IDrawableBusinessObject
    {
        private long m_id;
        private DateTime m_dateTime;
        private double m_RIsk;
        private double m_RiskCollisionShipToShip;
        private double m_RiskPortCollision;
        private double m_RiskGrounding;
        private double m_RiskDriftGrounding;
        private double m_RiskFoundering;
        private double m_RiskGroundingDuringNavigation;
        private GeoLocation m_geoLocation;
        private double m_Fcd;

        /// <summary>
        /// The id comes from the database's native generation strategy, so a new object keeps the
        /// default 0 until it is saved.
        /// </summary>
        [Generator(1, Class = "native")]
        [Id(Name = "ID")]
        public virtual long ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        [Property]
        public virtual DateTime DateTime
        {
            get { return m_dateTime; }
            set { m_dateTime = value; }
        }


        [Property]
        public virtual double RiskValue
        {
            get { return m_RIsk; }
            set { m_RIsk = value; }
        }

        [Property]
        public virtual double RiskValueCollisionShipToShip
        {
            get { return m_RiskCollisionShipToShip; }
            set { m_RiskCollisionShipToShip = value; }
        }

        [Property]
        public virtual double RiskValuePortCollision
        {
            get { return m_RiskPortCollision; }
            set { m_RiskPortCollision = value; }
        }

        [Property]
        public virtual double RiskValueGrounding
        {
            get { return m_RiskGrounding; }
            set { m_RiskGrounding = value; }
        }
        [Property]
        public virtual double RiskValueDriftGrounding
        {
            get { return m_RiskDriftGrounding; }
            set { m_RiskDriftGrounding = value; }
        }
        [Property]
        public virtual double RiskValueFoundering
        {
            get { return m_RiskFoundering; }
            set { m_RiskFoundering = value; }
        }

        
        [Property]
        public virtual double RiskValueGroundingDuringNavigation
        {
            get { return m_RiskGroundingDuringNavigation; }
            set { m_RiskGroundingDuringNavigation = value; }
        }

        /// <summary>
        /// Declared not null, so every saved risk row must reference a GeoLocation.
        /// </summary>
        [ManyToOne(Name = "GeoLocation", Column = "GEOLOCATIONRISKLIST_ID", NotNull = true)]
        public virtual GeoLocation GeoLocation
        {
            get { return m_geoLocation; }
            set { m_geoLocation = value; }
        }

        [Property]
        public virtual double Fcd
        {
            get { return m_Fcd; }
            set { m_Fcd = value; }
        }

        public GeoLocationRisk()
        {
        }

        /// <summary>
        /// Sets every risk field and the location. Fcd is not a parameter, so it stays 0 until it
        /// is assigned separately.
        /// </summary>
        public GeoLocationRisk(DateTime date,
            GeoLocation geoLocation,
            double risk,
            double riskCollisionShipToShip,
            double riskPortCollision,
            double riskGrounding,
            double riskDriftGrounding,
            double riskFoundering,
            double riskGroundingDuringNavigation
            )
        {
            DateTime = date;
            GeoLocation = geoLocation;
            RiskValueCollisionShipToShip = riskCollisionShipToShip;
            RiskValuePortCollision = riskPortCollision;
            RiskValueGrounding = riskGrounding;
            RiskValueDriftGrounding = riskDriftGrounding;
            RiskValueFoundering = riskFoundering;
            RiskValueGroundingDuringNavigation = riskGroundingDuringNavigation;
            RiskValue = risk;
           
        }


        #region IDrawableBusinessObject Members

        /// <summary>
        /// Returns the geometry of the linked location. Reading it while GeoLocation is null raises
        /// a NullReferenceException.
        /// </summary>
        public virtual GeoAPI.Geometries.IGeometry Geometry
        {
            get { return GeoLocation.Geometry; }
        }

        public virtual string LabelProperty
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Carries no mapping attribute, so the selection flag lives only in memory and is not
        /// stored with the row.
        /// </summary>
        public virtual bool IsSelected { get; set; }

        /// <summary>
        /// Converted from the GeoAPI geometry on every read, since nothing caches the result. It
        /// needs GeoLocation to be non-null, the same as Geometry.
        /// </summary>
        public virtual SharpMap.Geometries.Geometry SharpGeometry
        {
            get { return CalviNor.Utils.ConvertSharpMapGeoAPI.GeoAPIToSharpMap(GeoLocation.Geometry); }
        }

        #endregion
    }
}
