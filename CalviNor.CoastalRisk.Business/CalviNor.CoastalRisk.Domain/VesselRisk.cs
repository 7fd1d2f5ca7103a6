using System;
using CalviNor.VehicleTracking.Domain;
using NHibernate.Mapping.Attributes;

namespace CalviNor.CoastalRisk.Domain
{
    /// <summary>
    /// The accident risk of a vessel at one of its reported positions: per accident type its frequency, frequency
    /// index, severity and risk, without (non-modelled) and with the oil-spill model (modelled), and the integrated
    /// values. Within the shallow-water zone (OffShore) the types are ship-to-ship collision, port collision and
    /// grounding; elsewhere (HighSeas) ship-to-ship collision, foundering, drift grounding and grounding during
    /// navigation; the others stay 0.
    /// </summary>
    [Class(DynamicUpdate = true, EntityName = "CoastalRiskVesselRisk")]
    public class VesselRisk
    {
        /// <summary>OffShore: inside the shallow-water zone; HighSeas: deep water.</summary>
        public enum VesselPositionTypes { OffShore, HighSeas }

        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [Property]
        public virtual DateTime DateTimeOfRisk { get; set; }

        [ManyToOne(Column = "VEHICLEPOSITION_ID", NotNull = true, Lazy = Laziness.False)]
        public virtual VehiclePosition VehiclePosition { get; set; }

        /// <summary>The vehicle of the position.</summary>
        public virtual Vehicle Vessel
        {
            get { return VehiclePosition.Vehicle; }
        }

        [Property]
        public virtual VesselPositionTypes VesselPositionType { get; set; }

        [Property]
        public virtual double IntegratedRiskValueNonModelled { get; set; }
        [Property]
        public virtual double IntegratedRiskValueModelled { get; set; }

        // Yearly frequency of the accident (the weight of its severity).
        [Property]
        public virtual double ProbabilityValueCollisionShipToShip { get; set; }
        [Property]
        public virtual double ProbabilityValuePortCollision { get; set; }
        [Property]
        public virtual double ProbabilityValueGrounding { get; set; }
        [Property]
        public virtual double ProbabilityValueFoundering { get; set; }
        [Property]
        public virtual double ProbabilityValueDriftGrounding { get; set; }
        [Property]
        public virtual double ProbabilityValueGroundingDuringNavigation { get; set; }
        // log10(yearly frequency) + 6, within 0..8.
        [Property]
        public virtual double FrequencyIndexCollisionShipToShip { get; set; }
        [Property]
        public virtual double FrequencyIndexPortCollision { get; set; }
        [Property]
        public virtual double FrequencyIndexGrounding { get; set; }
        [Property]
        public virtual double FrequencyIndexFoundering { get; set; }
        [Property]
        public virtual double FrequencyIndexDriftGrounding { get; set; }
        [Property]
        public virtual double FrequencyIndexGroundingDuringNavigation { get; set; }
        // Severity of the oil spilled by the accident, within 0..8. (non-modelled)
        [Property]
        public virtual double SeverityIndexCollisionShipToShipNonModelled { get; set; }
        [Property]
        public virtual double SeverityIndexPortCollisionNonModelled { get; set; }
        [Property]
        public virtual double SeverityIndexGroundingNonModelled { get; set; }
        [Property]
        public virtual double SeverityIndexFounderingNonModelled { get; set; }
        [Property]
        public virtual double SeverityIndexDriftGroundingNonModelled { get; set; }
        [Property]
        public virtual double SeverityIndexGroundingDuringNavigationNonModelled { get; set; }
        // Severity of the oil spilled by the accident, within 0..8. (modelled)
        [Property]
        public virtual double SeverityIndexCollisionShipToShipModelled { get; set; }
        [Property]
        public virtual double SeverityIndexPortCollisionModelled { get; set; }
        [Property]
        public virtual double SeverityIndexGroundingModelled { get; set; }
        [Property]
        public virtual double SeverityIndexFounderingModelled { get; set; }
        [Property]
        public virtual double SeverityIndexDriftGroundingModelled { get; set; }
        [Property]
        public virtual double SeverityIndexGroundingDuringNavigationModelled { get; set; }
        // Frequency index + severity index of the accident. (non-modelled)
        [Property]
        public virtual double RiskValueCollisionShipToShipNonModelled { get; set; }
        [Property]
        public virtual double RiskValuePortCollisionNonModelled { get; set; }
        [Property]
        public virtual double RiskValueGroundingNonModelled { get; set; }
        [Property]
        public virtual double RiskValueFounderingNonModelled { get; set; }
        [Property]
        public virtual double RiskValueDriftGroundingNonModelled { get; set; }
        [Property]
        public virtual double RiskValueGroundingDuringNavigationNonModelled { get; set; }
        // Frequency index + severity index of the accident. (modelled)
        [Property]
        public virtual double RiskValueCollisionShipToShipModelled { get; set; }
        [Property]
        public virtual double RiskValuePortCollisionModelled { get; set; }
        [Property]
        public virtual double RiskValueGroundingModelled { get; set; }
        [Property]
        public virtual double RiskValueFounderingModelled { get; set; }
        [Property]
        public virtual double RiskValueDriftGroundingModelled { get; set; }
        [Property]
        public virtual double RiskValueGroundingDuringNavigationModelled { get; set; }

        public VesselRisk()
        {
        }

        /// <summary>A risk in the shallow-water zone (non-modelled values).</summary>
        public VesselRisk(VehiclePosition position,
            double riskValueCollisionShipToShip, double riskValuePortCollision, double riskValueGrounding,
            double probabilityValueCollisionShipToShip, double probabilityValuePortCollision, double probabilityValueGrounding,
            double frequencyIndexCollisionShipToShip, double frequencyIndexPortCollision, double frequencyIndexGrounding,
            double severityIndexCollisionShipToShip, double severityIndexPortCollision, double severityIndexGrounding)
        {
            VesselPositionType = VesselPositionTypes.OffShore;
            VehiclePosition = position;
            RiskValueCollisionShipToShipNonModelled = riskValueCollisionShipToShip;
            RiskValuePortCollisionNonModelled = riskValuePortCollision;
            RiskValueGroundingNonModelled = riskValueGrounding;
            ProbabilityValueCollisionShipToShip = probabilityValueCollisionShipToShip;
            ProbabilityValuePortCollision = probabilityValuePortCollision;
            ProbabilityValueGrounding = probabilityValueGrounding;
            FrequencyIndexCollisionShipToShip = frequencyIndexCollisionShipToShip;
            FrequencyIndexPortCollision = frequencyIndexPortCollision;
            FrequencyIndexGrounding = frequencyIndexGrounding;
            SeverityIndexCollisionShipToShipNonModelled = severityIndexCollisionShipToShip;
            SeverityIndexPortCollisionNonModelled = severityIndexPortCollision;
            SeverityIndexGroundingNonModelled = severityIndexGrounding;
        }

        /// <summary>A risk in deep water (non-modelled values; the severities come collision, drift grounding, foundering, grounding during navigation).</summary>
        public VesselRisk(VehiclePosition position,
            double riskValueCollisionShipToShip, double riskValueFoundering, double riskValueDriftGrounding, double riskValueGroundingDuringNavigation,
            double probabilityValueCollisionShipToShip, double probabilityValueFoundering, double probabilityValueDriftGrounding, double probabilityValueGroundingDuringNavigation,
            double frequencyIndexCollisionShipToShip, double frequencyIndexFoundering, double frequencyIndexDriftGrounding, double frequencyIndexGroundingDuringNavigation,
            double severityIndexCollisionShipToShip, double severityIndexDriftGrounding, double severityIndexFoundering, double severityIndexGroundingDuringNavigation)
        {
            VesselPositionType = VesselPositionTypes.HighSeas;
            VehiclePosition = position;
            RiskValueCollisionShipToShipNonModelled = riskValueCollisionShipToShip;
            RiskValueFounderingNonModelled = riskValueFoundering;
            RiskValueDriftGroundingNonModelled = riskValueDriftGrounding;
            RiskValueGroundingDuringNavigationNonModelled = riskValueGroundingDuringNavigation;
            ProbabilityValueCollisionShipToShip = probabilityValueCollisionShipToShip;
            ProbabilityValueFoundering = probabilityValueFoundering;
            ProbabilityValueDriftGrounding = probabilityValueDriftGrounding;
            ProbabilityValueGroundingDuringNavigation = probabilityValueGroundingDuringNavigation;
            FrequencyIndexCollisionShipToShip = frequencyIndexCollisionShipToShip;
            FrequencyIndexFoundering = frequencyIndexFoundering;
            FrequencyIndexDriftGrounding = frequencyIndexDriftGrounding;
            FrequencyIndexGroundingDuringNavigation = frequencyIndexGroundingDuringNavigation;
            SeverityIndexCollisionShipToShipNonModelled = severityIndexCollisionShipToShip;
            SeverityIndexDriftGroundingNonModelled = severityIndexDriftGrounding;
            SeverityIndexFounderingNonModelled = severityIndexFoundering;
            SeverityIndexGroundingDuringNavigationNonModelled = severityIndexGroundingDuringNavigation;
        }
    }
}
