/*
 * Holds the product data for a chemical spill: identity, physical properties, degradation rates
 * and flags for where the values came from. The constructor sets Type to ChemicalSpill and looks
 * up its description. It also creates empty SubstanceProperty objects for density, viscosity and
 * water solubility, so those three are non-null on a new instance.
 */
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
    public class SpillChemicalSubstance : SpillSubstance
    {
        public int Id { get; set; }
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }
        public string ProductCASNumber { get; set; }
        public string ProductBehaviourClass { get; set; }
        public SubstanceProperty ProductDensity { get; set; }
        public SubstanceProperty ProductViscosity { get; set; }

        public SubstanceProperty ProductWaterSolubility { get; set; }
        public double ProductVapourPresure { get; set; }
        public double ProductMolecularWeight { get; set; }
        public bool ProductOrganicCompound { get; set; }

        public double ProductKow { get; set; }
        public double ProductInterfacialTension { get; set; }
        public double ProductAirDegradation { get; set; }
        public double ProductWaterDegradation { get; set; }
        public double ProductSedimentDegradation { get; set; }
        
        /// <summary>
        /// These are four independent booleans recording the source of the property values; nothing
        /// in this class stops more than one of them from being true.
        /// </summary>
        public bool PropertiesFromOnlineDB { get; set; }
        public bool PropertiesFromStudioDB { get; set; }
        public bool PropertiesFromHNSClass { get; set; }
        public bool PropertiesFromUser { get; set; }

        public SpillChemicalSubstance()
        {
            this.Type = SubstanceType.ChemicalSpill;
            this.Description = SpillSubstance.GetSpillDescription(Type);
            // Only the three SubstanceProperty members get objects here; the double properties
            // start at zero and the strings start at null.
            this.ProductDensity = new SubstanceProperty();
            this.ProductViscosity = new SubstanceProperty();
            this.ProductWaterSolubility = new SubstanceProperty();
        }
    }
}
