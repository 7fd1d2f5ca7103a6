using System.Collections.Generic;
using System.ComponentModel;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// Class with the Discharge Property properties
    /// </summary>
    public class DischargeProperty : BaseProperty
    {
        /// <summary>
        /// Column in the time serie for the given property
        /// </summary>
        public int TimeSerieColumn { get; set; }

        /// <summary>
        /// DischargeProperty constructor (defaults are defined here)
        /// </summary>
        public DischargeProperty()
        {
            this.Name = "Default Property Name";
            this.Units = "Default units";
            this.Description = "Default Description";
            // The default is a one-element list holding zero, so a discharge property holds a
            // value even when nothing else sets it.
            this.DefaultValue = new List<double> { 0.0 };
            this.FileName = "";
            // A time serie column of -1 means no column has been chosen yet.
            TimeSerieColumn = -1;
        }
    }
}
