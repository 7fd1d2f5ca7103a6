/*
 * Holds the data of an oil product for a spill: name, density, viscosity, pour point, composition
 * values, oil class and crude flag, plus flags for where the values came from. The constructor
 * sets Type to OilSpill and looks up its description. It also allocates density and viscosity
 * objects, so both are non-null on a new instance.
 */
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
    public class SpillOilSubstance : SpillSubstance
    {
        public int Id { get; set; }
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }

        /// <summary>
        /// kg/m3
        /// </summary>
        public SubstanceProperty ProductDensity { get; set; }

        /// <summary>
        /// m2/s cst
        /// </summary>
        public SubstanceProperty ProductViscosity { get; set; }

        public double ProductPourPoint { get; set; }
        public double ProductOilSaltWaterInterfacialTension { get; set; }
       
        public double ProductResinContent { get; set; }
        public double ProductWaxContent { get; set; }
        public double ProductSaturateContent { get; set; }
        public double ProductMaximumWaterContent { get; set; }
        public double ProductAsphalteneContent { get; set; }
        public double ProductEmulsificationConstant { get; set; }
        /// <summary>
        /// OilClass is a plain int with no range check in this class.
        /// </summary>
        public int OilClass { get; set; }
        public bool IsCrude { get; set; }


        /// <summary>
        /// These are independent flags naming the source of the values; the class does not keep
        /// them mutually exclusive.
        /// </summary>
        public bool PropertiesFromNOAADB { get; set; }
        public bool PropertiesFromStudioDB { get; set; }
        public bool PropertiesFromOilClass { get; set; }
        public bool PropertiesFromUser { get; set; }


        
        

        public SpillOilSubstance()
        {
            Type = SubstanceType.OilSpill;
            Description = SpillSubstance.GetSpillDescription(Type);
            ProductDensity = new SubstanceProperty();
            ProductViscosity = new SubstanceProperty();
        }
    }
}
