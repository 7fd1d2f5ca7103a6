using System;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using NHibernate.Mapping.Attributes;

namespace CalviNor.CoastalRisk.Domain
{
    /// <summary>
    /// The risk of a location at an instant: the integrated value and one per accident type, each without the
    /// oil-spill model (non-modelled) and with it (modelled). Drawn on the map as its location's line.
    /// </summary>
    [Class(DynamicUpdate = true, EntityName = "CoastalRiskGeoLocationRisk")]
    public class GeoLocationRisk : IDrawableBusinessObject
    {
        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [Property]
        public virtual DateTime DateTime { get; set; }

        [ManyToOne(Column = "GEOLOCATIONRISKLIST_ID", NotNull = true, Lazy = Laziness.False, EntityName = "CoastalRiskGeoLocation")]
        public virtual GeoLocation GeoLocation { get; set; }

        [Property]
        public virtual double GeoLocationRiskValueNonModelled { get; set; }
        [Property]
        public virtual double RiskValueCollisionShipToShipNonModelled { get; set; }
        [Property]
        public virtual double RiskValuePortCollisionNonModelled { get; set; }
        [Property]
        public virtual double RiskValueGroundingNonModelled { get; set; }
        [Property]
        public virtual double RiskValueDriftGroundingNonModelled { get; set; }
        [Property]
        public virtual double RiskValueFounderingNonModelled { get; set; }
        [Property]
        public virtual double RiskValueGroundingDuringNavigationNonModelled { get; set; }

        [Property]
        public virtual double GeoLocationRiskValueModelled { get; set; }
        [Property]
        public virtual double RiskValueCollisionShipToShipModelled { get; set; }
        [Property]
        public virtual double RiskValuePortCollisionModelled { get; set; }
        [Property]
        public virtual double RiskValueGroundingModelled { get; set; }
        [Property]
        public virtual double RiskValueDriftGroundingModelled { get; set; }
        [Property]
        public virtual double RiskValueFounderingModelled { get; set; }
        [Property]
        public virtual double RiskValueGroundingDuringNavigationModelled { get; set; }

        public GeoLocationRisk()
        {
        }

        public GeoLocationRisk(DateTime dateTime, GeoLocation geoLocation,
            double geoLocationRiskValueNonModelled, double riskValueCollisionShipToShipNonModelled, double riskValuePortCollisionNonModelled,
            double riskValueGroundingNonModelled, double riskValueDriftGroundingNonModelled, double riskValueFounderingNonModelled,
            double riskValueGroundingDuringNavigationNonModelled,
            double geoLocationRiskValueModelled, double riskValueCollisionShipToShipModelled, double riskValuePortCollisionModelled,
            double riskValueGroundingModelled, double riskValueDriftGroundingModelled, double riskValueFounderingModelled,
            double riskValueGroundingDuringNavigationModelled)
        {
            DateTime = dateTime;
            GeoLocation = geoLocation;
            GeoLocationRiskValueNonModelled = geoLocationRiskValueNonModelled;
            RiskValueCollisionShipToShipNonModelled = riskValueCollisionShipToShipNonModelled;
            RiskValuePortCollisionNonModelled = riskValuePortCollisionNonModelled;
            RiskValueGroundingNonModelled = riskValueGroundingNonModelled;
            RiskValueDriftGroundingNonModelled = riskValueDriftGroundingNonModelled;
            RiskValueFounderingNonModelled = riskValueFounderingNonModelled;
            RiskValueGroundingDuringNavigationNonModelled = riskValueGroundingDuringNavigationNonModelled;
            GeoLocationRiskValueModelled = geoLocationRiskValueModelled;
            RiskValueCollisionShipToShipModelled = riskValueCollisionShipToShipModelled;
            RiskValuePortCollisionModelled = riskValuePortCollisionModelled;
            RiskValueGroundingModelled = riskValueGroundingModelled;
            RiskValueDriftGroundingModelled = riskValueDriftGroundingModelled;
            RiskValueFounderingModelled = riskValueFounderingModelled;
            RiskValueGroundingDuringNavigationModelled = riskValueGroundingDuringNavigationModelled;
        }

        /// <summary>The location's line.</summary>
        public virtual IGeometry Geometry
        {
            get { return GeoLocation.Geometry; }
        }

        /// <summary>The location's name.</summary>
        public virtual string LabelProperty
        {
            get { return GeoLocation.Name; }
        }

        public virtual bool IsSelected { get; set; }
    }
}
