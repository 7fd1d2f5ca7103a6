using System.Collections.Generic;
using System.ComponentModel;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the properties of an Hydrodynamic Property
    /// </summary>
    public class HydrodynamicProperty : BaseProperty
    {
        /// <summary>
        /// HydrodynamicProperty constructor (defaults are defined here)
        /// </summary>
        public HydrodynamicProperty()
        {
            this.Name = "Default property name";
            this.Units = "Default units";
            this.Description = "Default property description";
            // FILE_IN_TIME NONE with RemainConstant true makes a new hydrodynamic property a
            // static field of 0.0 with no series or HDF output.
            this.FileInTime = "NONE";
            this.FileName = "";
            this.DataColumn = -1;
            this.DefaultValue = new List<double> {0.0};
            this.RemainConstant = true;
            this.TimeSerie = false;
            this.OutputHdf = false;
        
        }
    }
}
