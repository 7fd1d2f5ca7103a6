using System.Collections.Generic;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Interface Water-Air properties
    /// </summary>
    public class InterfaceWaterAirProperty : BaseProperty
    {
        /// <summary>
        /// Shortwave radiation albedo
        /// </summary>
        public double Albedo { get; set; }

        /// <summary>
        ///   WIND_VAR, FIXED_HEIGHT
        /// </summary>
        public string TypeZUV { get; set; }

        /// <summary>
        /// InterfaceWaterAirProperty constructor (defaults are defined here)
        /// </summary>
        public InterfaceWaterAirProperty()
        {
            this.Name = "Default property name";
            this.Units = "Default units";
            this.Description = "Default property description";
            this.FileInTime = "NONE";
            this.FileName = "";
            this.DataColumn = -1;
            // This property varies in time and outputs both time serie and HDF by default, but
            // Albedo and TypeZUV are left at zero and null.
            this.DefaultValue = new List<double> {0.0};
            this.RemainConstant = false;
            this.TimeSerie = true;
            this.OutputHdf = true;
        }
    }
}
