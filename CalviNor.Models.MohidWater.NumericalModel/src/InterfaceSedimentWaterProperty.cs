using System.Collections.Generic;
using System.ComponentModel;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Interface Sediment Water (ISW) properties
    /// </summary>
    public class InterfaceSedimentWaterProperty : BaseProperty
    {
        /// <summary>
        /// PARTICULATE = property that needs to be computed with deposition and erosion is used 
        /// mainly for particulate variables and is not needed to activate especially for other variables
        /// </summary>
        public bool Particulate { get; set; }

        /// <summary>
        /// WATER_FLUXES = when the property needs to interact with other boundary fluxes such as WQM or Water and Air
        /// </summary>
        public bool WaterFluxes { get; set; }

        /// <summary>
        /// BEDLOAD_EROSION = active or not the erosion process
        /// </summary>
        public bool Erosion { get; set; }

        /// <summary>
        /// DEPOSITION = active or not the deposition process
        /// </summary>
        public bool Deposition { get; set; }

        /// <summary>
        /// APPLY_MASS_LIMITATION = if the model should limit the erosion/deposition to the mass available. 
        /// This option should only be set to false for code development purposes.
        /// </summary>
        public bool MassLimitation { get; set; }

        /// <summary>
        /// MIN_STATE = minimum state the property can reach
        /// </summary>
        public double MassMin { get; set; }

        /// <summary>
        /// InterfaceSedimentWaterProperty constructor (defaults are defined here)
        /// </summary>
        public InterfaceSedimentWaterProperty()
        {
            this.Name = "Default property name";
            this.Units = "Default units";
            this.Description = "Default property description";
            this.FileInTime = "NONE";
            this.FileName = "";
            this.DataColumn = -1;
            // The default value here is 1.0, unlike the 0.0 used by most other property types.
            this.DefaultValue = new List<double> {1.0};
            // Unlike the hydrodynamic and atmosphere defaults, these properties vary in time and
            // output both time serie and HDF from the start.
            this.RemainConstant = false;
            // All exchange processes start enabled, and mass limitation is on with a minimum state
            // of zero.
            this.Particulate = true;
            this.WaterFluxes = true;
            this.Erosion = true;
            this.Deposition = true;
            this.MassLimitation = true;
            this.MassMin = 0.0;
            this.TimeSerie = true;
            this.OutputHdf = true;
        }
    }
}
