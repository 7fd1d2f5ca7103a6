/*
 * Describes what is released in a Lagrangian run, and where and how: the substance, the depth,
 * release points or areas, continuous or instantaneous release with their amounts, and the barrier
 * options. Two pairs of flags, SpillByPoints/SpillByAreas and SpillContinuous/SpillInstantaneous,
 * each store a single bool and expose its inverse, so a spill is always exactly one option from
 * each pair.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GeoAPI.Geometries;
using MOHID.Operational.Domain.MOHIDLagrangianSimulation;
using MOHID.Studio.Business.Views;

namespace MOHID.Operational.Business.Views.MOHIDLagrangianSimulation
{
    [Serializable]
    [DataContract]
    public class SpillSettings
    {
        /// <summary>
        /// The collections and SpillCenter start non-null, while the substance properties stay
        /// null. Both stored flags start false, so a new spill reads as by-areas and instantaneous.
        /// </summary>
        public SpillSettings()
        {
            SpillOrigins = new List<NamedPoint>();
            SpillAreas = new List<NamedPolygon>();
            SpillCenter = new Coordinate();
            Barriers = new List<LagrangianBarrier>();
        }

        #region Substance
        /// <summary>
        /// Of the substance kinds, only SpillSubstance, SpillOilSubstance and SpillHumanBody are
        /// [DataMember]s; the other kinds are held in memory only.
        /// </summary>
        [DataMember]
        public SpillSubstance SpillSubstance { get; set; }

        [DataMember]
        public SpillOilSubstance SpillOilSubstance { get; set; }

        public SpillChemicalSubstance SpillChemicalSubstance { get; set; }

        public SpillSmallFloatingObject SpillSmallFloatingObject { get; set; }

        public SpillLargeFloatingObject SpillLargeFloatingObject { get; set; }

        public SpillAirborneEmission SpillAirborneEmission { get; set; }

        [DataMember]
        public SpillHumanBody SpillHumanBody { get; set; }

        public SpillPassiveTracer SpillPassiveTracer { get; set; }
        #endregion

        [DataMember]
        public double SpillDepth { get; set; }

        #region SpillByPoints
        [DataMember]
        public Boolean SpillByPoints { get; set; }
        #endregion

        #region SpillByAreas

        /// <summary>
        /// Computed from SpillByPoints: setting this to true stores SpillByPoints = false.
        /// </summary>
        public Boolean SpillByAreas
        {
            get
            {
                return !SpillByPoints;
            }
            set
            {
                SpillByPoints = !value;
            }
        }

        public Coordinate SpillCenter { get; set; }

        #endregion

        #region SpillByPoints&SpillAreas

        /// <summary>
        /// Both the origins list and the areas list are kept whichever of points or areas is
        /// selected; nothing clears the unused one.
        /// </summary>
        [DataMember]
        public IList<NamedPoint> SpillOrigins { get; set; }

        [DataMember]
        public IList<NamedPolygon> SpillAreas { get; set; }

        #endregion

        [DataMember]
        public Boolean SpillContinuous { get; set; }

        #region Continuous
        [DataMember]
        public double SpillFlowRate { get; set; }
        [DataMember]
        public int SpillParticlesPerTimeStep { get; set; }
        #endregion

        #region Instantaneous
        /// <summary>
        /// Inverse of SpillContinuous. The flow rate and per-step particle fields above, and the
        /// amount fields below, all stay stored whichever mode is set.
        /// </summary>
        public Boolean SpillInstantaneous
        {
            get
            {
                return !SpillContinuous;
            }
            set
            {
                SpillContinuous = !value;
            }
        }
        [DataMember]
        public double SpillAmountValue { get; set; }
        [DataMember]
        public String SpillAmountUnits { get; set; }
        [DataMember]
        public int SpillParticles { get; set; }
        #endregion

        [DataMember]
        public bool UseBoom { get; set; }

        [DataMember]
        public bool DynamicBoom { get; set; }

        [DataMember]
        public IList<LagrangianBarrier> Barriers { get; set; }

        [DataMember]
        public int HoursToInstallBarrier { get; set; }
    }
}
