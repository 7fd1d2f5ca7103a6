using System.ComponentModel;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Free Vertical Movement properties
    /// </summary>
    public class FreeVerticalMovementProperty : BaseProperty
    {
        /// <summary>
        /// Do not include salinity terminal velocity
        /// </summary>
        public bool SaltInt { get; set; }

        /// <summary>
        /// Salinity interval assumed for the calculation of a property fall velocity
        /// </summary>
        public double SaltIntValue { get; set; }

        /// <summary>
        /// * Settling velocity type for the property (1, valued, 2, SPM dependent, 3, bedload): latest
        /// Way to determine particulate property sinking velocity:
        /// VALUE = property value is used;
        /// BEDLOAD = velocity prescribed by the bedload model;
        /// SPM_CONCENTRATION = velocity prescribed as a function of SPM concentration. (Winterwerp, 2004 - Sediment Transport)
        /// </summary>
        public int WSType { get; set; }

        /// <summary>
        /// Settling velocity value
        /// </summary>
        public double WSValue { get; set; }

        /// <summary>
        /// If false with this FreeVertImpExpAdv node it is possible to obtain a optimum division between implicit and explicit algorithm 
        /// (e.g. for equivalent fauna filtration for two zones)
        /// (0 - default - explicit algorithm is used by default to move the floating particulate properties on the water column;
        /// 1 - implicit algorithm is used.
        /// </summary>
        public bool FreeVertImpExpAdv { get; set; }

        /// <summary>
        /// Scale critic shear stress coefficient
        /// Scale velocity critic: DEFAULT = 1.0
        /// </summary>
        public double KL { get; set; }

        /// <summary>
        /// Complementary coefficient to KL for the velocity critic equation
        /// Erodible function weigthing factor: DEFAULT = 0.0
        ///     &amp;1.0 - (all erosion function): equivalent to LEVEL1 in BOUNDARY FLUXES
        /// </summary>
        public double KL1 { get; set; }

        /// <summary>
        /// Erosion rate: ML adapted for each fluff layer: is made variable and dependant of the layer in BenthicFluff layers 
        /// Erosion rate: DEFAULT = Mehta (1986) 0.00026 (kg m-2 s-1)
        /// </summary>
        public double ML { get; set; }

        /// <summary>
        /// Erosion exponential constant for the Ariathurai erosion model
        /// </summary>
        public double M { get; set; }

        /// <summary>
        /// FreeVerticalMovement constructor (defaults are defined here)
        /// </summary>
        public FreeVerticalMovementProperty()
        {
            this.Name = "Default property name";
            this.Units = "Default units";
            this.Description = "Default property description";
            // SaltInt starts true and the salinity interval at -1, so the interval holds no value
            // unless it is set.
            this.SaltInt = true;
            this.SaltIntValue = -1.0;
            // Settling type 1 together with a small fixed WSValue of 1e-5 makes a new property
            // settle at a constant speed by default.
            this.WSType = 1;
            this.WSValue = 0.00001;
            this.FreeVertImpExpAdv = false;
            // KL, KL1, ML and M all start at -1, a value outside the defaults listed in their own
            // comments, so they hold no setting until assigned.
            this.KL = -1.0;
            this.KL1 = -1.0;
            this.ML = -1.0;
            this.M = -1.0;
        }
    }
}
