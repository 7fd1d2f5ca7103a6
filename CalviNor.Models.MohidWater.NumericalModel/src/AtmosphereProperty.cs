using System.Collections.Generic;
using System.ComponentModel;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// Class with the Atmosphere Property properties
    /// </summary>
    public class AtmosphereProperty : BaseProperty
    {
        /// <summary>
        /// Cloud cover method: 0 - Satellite; 1 - Station; 3 - Constant
        /// </summary>
        public int CloudCoverMethod { get; set; }

        /// <summary>
        /// Atmosphere Property constructor (defaults are defined here)
        /// </summary>
        public AtmosphereProperty()
        {
            // Every member is given a value here so the optional HDF and vector fields start as
            // null and the data columns start at -1, which is below the greater-than-zero test the
            // atmosphere writer uses before emitting a column.
            Name = "Default property name";
            Units = "Default units";
            Description = "Default property description";
            FileInTime = "NONE";
            FileName = "";
            DataColumn = -1;
            // DefaultValue always starts as a single-element list, so even a scalar property
            // writes one default value.
            DefaultValue = new List<double> { 0d };
            RemainConstant = true;
            TimeSerie = false;
            OutputHdf = false;
            IsVectorial = false;
            FileNameX = null;
            FileNameY = null;
            DataColumnX = -1;
            DataColumnY = -1;
            HdfFieldX = null;
            HdfFieldY = null;
        }
    }
}
