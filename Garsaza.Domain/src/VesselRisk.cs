/*
 * Holds one computed risk assessment for a vessel at one recorded position and time, and is mapped
 * for persistence through NHibernate attributes. Each record stores a risk value, a frequency
 * index and a severity index per accident scenario, plus an overall VesselRiskValue. The
 * shallow-water constructor fills the ship-to-ship collision, port collision and grounding
 * scenarios. The deep-water constructor fills ship-to-ship collision, foundering, drift grounding
 * and grounding during navigation. Vessel, Geometry and SharpGeometry all read through
 * VehiclePosition, so a position must be set before any of them is read.
 */
using System;
using SharpMap;
using GeoAPI.Geometries;
using CalviNor.Generic.Interfaces;
using NHibernate.Mapping.Attributes;
using CalviNor.VehicleTracking.Domain;
using CalviNor.Utils;

namespace Garsaza.Domain
{
    /// <summary>
    /// DynamicUpdate makes NHibernate write only the columns that changed when an existing record
    /// is updated.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class VesselRisk : IDrawableBusinessObject
    {
        /// <summary>
        /// Neither constructor assigns NotDefined, and DeepWater is the enum's zero value, so an
        /// instance from the parameterless constructor reports DeepWater until the type is set or
        /// loaded.
        /// </summary>
        public enum VesselPositionTypes { DeepWater, ShallowWater, NotDefined }

        private long id;
        /// <summary>
        /// The native generator leaves the key to the database on insert, so ID stays 0 on a new,
        /// unsaved instance.
        /// </summary>
        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Vessel has no mapping of its own and is always taken from the position, so reading it
        /// with a null VehiclePosition throws a NullReferenceException.
        /// </summary>
        public virtual Vehicle Vessel
        {
            get { return VehiclePosition.Vehicle; }
        }

        private VehiclePosition vehiclePosition;
        /// <summary>
        /// NotNull requires every stored risk to reference a position, which is what the derived
        /// Vessel and geometry properties depend on.
        /// </summary>
        [ManyToOne(Column = "VEHICLEPOSITION_ID", NotNull = true)]
        public virtual VehiclePosition VehiclePosition
        {
            get { return vehiclePosition; }
            set { vehiclePosition = value; }
        }

        private VesselPositionTypes vesselPositionType;
        [Property]
        public virtual VesselPositionTypes VesselPositionType
        {
            get { return vesselPositionType; }
            set { vesselPositionType = value; }
        }

        private System.DateTime dateTimeOfRisk;
        [Property]
        public virtual System.DateTime DateTimeOfRisk
        {
            get { return dateTimeOfRisk; }
            set { dateTimeOfRisk = value; }
        }

        /// <summary>
        /// Both scenario constructors compute this value as the integrated frequency index plus the
        /// frequency-weighted mean of the severity indices, or 0 when that index is not positive.
        /// </summary>
        private double vesselRiskValue;
        [Property]
        public virtual double VesselRiskValue
        {
            get { return vesselRiskValue; }
            set { vesselRiskValue = value; }
        }

        // Defines the probability of the scenario Collision due to ship-to-ship.
        private double riskValueCollisionShipToShip;
        [Property]
        public virtual double RiskValueCollisionShipToShip
        {
            get { return riskValueCollisionShipToShip; }
            set { riskValueCollisionShipToShip = value; }
        }

        // Defines the probability of the scenario Collision due to ship-to-port.
        private double riskValuePortCollision;
        [Property]
        public virtual double RiskValuePortCollision
        {
            get { return riskValuePortCollision; }
            set { riskValuePortCollision = value; }
        }

        // Defines the probability of the scenario Grounding due to lost of propulsion.
        private double riskValueGrounding;
        [Property]
        public virtual double RiskValueGrounding
        {
            get { return riskValueGrounding; }
            set { riskValueGrounding = value; }
        }

        // Defines the probability of the scenario Stranding or Foundering due tolost of propulsion
        private double riskValueFoundering;
        [Property]
        public virtual double RiskValueFoundering
        {
            get { return riskValueFoundering; }
            set { riskValueFoundering = value; }
        }

        // Defines the probability of the scenario Stranding or Foundering due to other damages, i.e. flooding.
        private double riskValueDriftGrounding;
        [Property]
        public virtual double RiskValueDriftGrounding
        {
            get { return riskValueDriftGrounding; }
            set { riskValueDriftGrounding = value; }
        }

        // Defines the probability of the scenario Stranding or Foundering or Grounding due to human error or other causes.
        private double riskValueGroundingDuringNavigation;
        [Property]
        public virtual double RiskValueGroundingDuringNavigation
        {
            get { return riskValueGroundingDuringNavigation; }
            set { riskValueGroundingDuringNavigation = value; }
        }

        /// <summary>
        /// The constructors receive both raw scenario frequencies and frequency indices. Only the
        /// indices are stored here, while the raw frequencies serve just as weights for
        /// VesselRiskValue.
        /// </summary>
        private double frequencyIndexCollisionShipToShip;
        [Property]
        public virtual double FrequencyIndexCollisionShipToShip
        {
            get { return frequencyIndexCollisionShipToShip; }
            set { frequencyIndexCollisionShipToShip = value; }
        }

        private double frequencyIndexPortCollision;
        [Property]
        public virtual double FrequencyIndexPortCollision
        {
            get { return frequencyIndexPortCollision; }
            set { frequencyIndexPortCollision = value; }
        }

        private double frequencyIndexGrounding;
        [Property]
        public virtual double FrequencyIndexGrounding
        {
            get { return frequencyIndexGrounding; }
            set { frequencyIndexGrounding = value; }
        }

        private double frequencyIndexFoundering;
        [Property]
        public virtual double FrequencyIndexFoundering
        {
            get { return frequencyIndexFoundering; }
            set { frequencyIndexFoundering = value; }
        }

        private double frequencyIndexDriftGrounding;
        [Property]
        public virtual double FrequencyIndexDriftGrounding
        {
            get { return frequencyIndexDriftGrounding; }
            set { frequencyIndexDriftGrounding = value; }
        }

        private double frequencyIndexGroundingDuringNavigation;
        [Property]
        public virtual double FrequencyIndexGroundingDuringNavigation
        {
            get { return frequencyIndexGroundingDuringNavigation; }
            set { frequencyIndexGroundingDuringNavigation = value; }
        }

        /// <summary>
        /// Severity indices are stored and also weighted by the matching raw frequency when
        /// VesselRiskValue is computed.
        /// </summary>
        private double severityIndexCollisionShipToShip;
        [Property]
        public virtual double SeverityIndexCollisionShipToShip
        {
            get { return severityIndexCollisionShipToShip; }
            set { severityIndexCollisionShipToShip = value; }
        }

        private double severityIndexPortCollision;
        [Property]
        public virtual double SeverityIndexPortCollision
        {
            get { return severityIndexPortCollision; }
            set { severityIndexPortCollision = value; }
        }

        private double severityIndexGrounding;
        [Property]
        public virtual double SeverityIndexGrounding
        {
            get { return severityIndexGrounding; }
            set { severityIndexGrounding = value; }
        }

        private double severityIndexFoundering;
        [Property]
        public virtual double SeverityIndexFoundering
        {
            get { return severityIndexFoundering; }
            set { severityIndexFoundering = value; }
        }

        private double severityIndexDriftGrounding;
        [Property]
        public virtual double SeverityIndexDriftGrounding
        {
            get { return severityIndexDriftGrounding; }
            set { severityIndexDriftGrounding = value; }
        }

        private double severityIndexGroundingDuringNavigation;
        [Property]
        public virtual double SeverityIndexGroundingDuringNavigation
        {
            get { return severityIndexGroundingDuringNavigation; }
            set { severityIndexGroundingDuringNavigation = value; }
        }

        /// <summary>
        /// NHibernate uses this constructor to build loaded objects, and every numeric field starts
        /// at 0.
        /// </summary>
        public VesselRisk()
        {

        }

        /// <summary>
        /// Creation of a new shallow water vessel risk
        /// </summary>
        public VesselRisk(System.DateTime dateTime, VehiclePosition position,
                double riskValueCollisionShipToShip,
                double riskValuePortCollision,
                double riskValueGrounding,
                double IntegratedFrequencyIndex,
                double frequencyCollisionShipToShip,
                double frequencyPortCollision,
                double frequencyGrounding,
                double frequencyIndexCollisionShipToShip,
                double frequencyIndexPortCollision,
                double frequencyIndexGrounding,
                double severityIndexCollisionShipToShip,
                double severityIndexPortCollision,
                double severityIndexGrounding)
        {
            // The water type is fixed by which constructor runs, not passed in, and this overload
            // only fills the three shallow-water scenarios.
            VesselPositionType = VesselPositionTypes.ShallowWater;

            DateTimeOfRisk = dateTime;
            VehiclePosition = position;
            RiskValueCollisionShipToShip = riskValueCollisionShipToShip;
            RiskValuePortCollision = riskValuePortCollision;
            RiskValueGrounding = riskValueGrounding;
            // Raw frequencies, not frequency indices, form the weights, so the severity term is
            // their weighted average. For example, frequencies 1, 2, 1 give a total of 4.
            double frequencyTotal = frequencyCollisionShipToShip + frequencyPortCollision + frequencyGrounding;
            // With severities 3, 5, 1 and the frequencies above, the term is (3 + 10 + 1) / 4 =
            // 3.5, and an integrated index of 2 gives 5.5. A zero or negative index yields 0
            // whatever the other inputs are. If the index is positive and all three frequencies
            // are 0, the division is 0/0 and the result is NaN.
            if (IntegratedFrequencyIndex > 0)
                VesselRiskValue = IntegratedFrequencyIndex + (frequencyCollisionShipToShip * severityIndexCollisionShipToShip + frequencyPortCollision * severityIndexPortCollision + frequencyGrounding * severityIndexGrounding) / frequencyTotal;
            else
                VesselRiskValue = 0;
            // Only the shallow-water indices are stored, so the foundering, drift grounding and
            // grounding-during-navigation fields keep 0. The IntegratedFrequencyIndex itself is
            // not stored anywhere.
            FrequencyIndexCollisionShipToShip = frequencyIndexCollisionShipToShip;
            FrequencyIndexPortCollision = frequencyIndexPortCollision;
            FrequencyIndexGrounding = frequencyIndexGrounding;
            SeverityIndexCollisionShipToShip  = severityIndexCollisionShipToShip;
            SeverityIndexPortCollision = severityIndexPortCollision;
            SeverityIndexGrounding = severityIndexGrounding;
        }

        /// <summary>
        /// Creation of a new deep water vessel risk
        /// </summary>
        public VesselRisk(System.DateTime dateTime, VehiclePosition position,
                double riskValueCollisionShipToShip,
                double riskValueFoundering,
                double riskValueDriftGrounding,
                double riskValueGroundingDuringNavigation,
                double IntegratedFrequencyIndex,
                double frequencyCollisionShipToShip,
                double frequencyFoundering,
                double frequencyDriftGrounding,
                double frequencyGroundingDuringNavigation,
                double frequencyIndexCollisionShipToShip,
                double frequencyIndexFoundering,
                double frequencyIndexDriftGrounding,
                double frequencyIndexGroundingDuringNavigation,
                double severityIndexCollisionShipToShip,
                double severityIndexFoundering,
                double severityIndexDriftGrounding,
                double severityIndexGroundingDuringNavigation)
        {
            // The deep-water overload shares only the ship-to-ship collision scenario with the
            // shallow one, and it leaves the port collision and grounding fields at 0.
            VesselPositionType = VesselPositionTypes.DeepWater;

            DateTimeOfRisk = dateTime;
            VehiclePosition = position;
            RiskValueCollisionShipToShip = riskValueCollisionShipToShip;
            RiskValueFoundering = riskValueFoundering;
            RiskValueDriftGrounding = riskValueDriftGrounding;
            RiskValueGroundingDuringNavigation = riskValueGroundingDuringNavigation;
            // The total covers the four deep-water frequencies and becomes the divisor of the
            // weighted severity sum below.
            double frequencyTotal = frequencyCollisionShipToShip + frequencyFoundering + frequencyDriftGrounding + frequencyGroundingDuringNavigation;
            // For frequencies 1, 1, 1, 1 and severities 2, 4, 6, 8, the term is 20 / 4 = 5, and an
            // integrated index of 1 gives 6. A non-positive index again forces 0, and a zero
            // frequency total with a positive index produces NaN.
            if (IntegratedFrequencyIndex > 0)
                VesselRiskValue = IntegratedFrequencyIndex + (frequencyCollisionShipToShip * severityIndexCollisionShipToShip + frequencyFoundering * severityIndexFoundering + frequencyDriftGrounding * severityIndexDriftGrounding + frequencyGroundingDuringNavigation * severityIndexGroundingDuringNavigation) / frequencyTotal;
            else
                VesselRiskValue = 0;
            // Like the shallow overload, this stores the indices and drops the raw frequencies
            // once the weighted value is computed.
            FrequencyIndexCollisionShipToShip = frequencyIndexCollisionShipToShip;
            FrequencyIndexFoundering = frequencyIndexFoundering;
            FrequencyIndexDriftGrounding = frequencyIndexDriftGrounding;
            FrequencyIndexGroundingDuringNavigation = frequencyIndexGroundingDuringNavigation;
            SeverityIndexCollisionShipToShip = severityIndexCollisionShipToShip;
            SeverityIndexFoundering = severityIndexFoundering;
            SeverityIndexDriftGrounding = severityIndexDriftGrounding;
            SeverityIndexGroundingDuringNavigation = severityIndexGroundingDuringNavigation;
        }

        /// <summary>
        /// The drawable shape is the position's geometry, read live each time rather than copied
        /// into this record.
        /// </summary>
        public virtual IGeometry Geometry
        {
            get { return VehiclePosition.Geometry; }
        }

        public virtual string LabelProperty
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Unlike the stored fields, this carries no mapping attribute and serves as in-memory
        /// selection state for drawing.
        /// </summary>
        public virtual bool IsSelected { get; set; }

        public virtual SharpMap.Geometries.Geometry SharpGeometry
        {
            // The GeoAPI geometry of the position is converted to SharpMap's geometry type on
            // every read, and nothing is cached in this class.
            get { return ConvertSharpMapGeoAPI.GeoAPIToSharpMap(VehiclePosition.Geometry); }
        }

    }
}
