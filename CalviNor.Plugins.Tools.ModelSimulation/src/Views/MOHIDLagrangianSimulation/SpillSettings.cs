/*
 * Describes a spill: one property per kind of released material, its depth, where it starts and
 * how it is released over time. SpillByAreas mirrors SpillByPoints and SpillInstantaneous mirrors
 * SpillContinuous, each pair backed by one stored flag. The constructor gives the origin and area
 * lists and the centre coordinate non-null starting values, while every substance or object
 * property stays null until assigned.
 */
using CalviNor.Plugins.Tools.ModelSimulation.Domain;
using GeoAPI.Geometries;
using MOHID.Studio.Business.Views;
using System.Collections.Generic;
namespace CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation
{
    public class SpillSettings
    {
        public SpillSubstance SpillSubstance { get; set; }
        public SpillOilSubstance SpillOilSubstance { get; set; }
        public SpillChemicalSubstance SpillChemicalSubstance { get; set; }

        public SpillSmallFloatingObject SpillSmallFloatingObject { get; set; }
        public SpillLargeFloatingObject SpillLargeFloatingObject { get; set; }
        public SpillAirborneEmission SpillAirborneEmission { get; set; }

        public SpillHumanBody SpillHumanBody { get; set; }

        public SpillPassiveTracer SpillPassiveTracer { get; set; }

        public double SpillDepth { get; set; }

        public bool SpillByPoints { get; set; }
        /// <summary>
        /// Setting SpillByAreas = true stores SpillByPoints = false; SpillOrigins and SpillAreas
        /// both exist either way, so readers pick between them by this flag.
        /// </summary>
        public bool SpillByAreas { 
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
        public IList<NamedPoint> SpillOrigins { get; set; }
        public IList<NamedPolygon> SpillAreas { get; set; }

        public SpillSettings()
        {
            SpillOrigins = new List<NamedPoint>();
            SpillAreas = new List<NamedPolygon>();
            SpillCenter = new Coordinate();
        }

        public bool SpillContinuous { get; set; }
        public double SpillFlowRate { get; set; }
        public int SpillParticlesPerTimeStep { get; set; }
        /// <summary>
        /// Inverse of SpillContinuous; the flow-rate, per-time-step, amount and particle-count
        /// fields are plain values, none checked against this flag.
        /// </summary>
        public bool SpillInstantaneous { 
            get
            {
                return !SpillContinuous;
            }
            set
            {
                SpillContinuous = !value;
            }
        }
        public double SpillAmountValue { get; set; }
        public string SpillAmountUnits { get; set; }
        public int SpillParticles { get; set; }
    }
}
