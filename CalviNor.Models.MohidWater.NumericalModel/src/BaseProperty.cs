using System;
using System.Collections.Generic;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// Class with the Base Property properties
    /// </summary>
    public abstract class BaseProperty
    {
        /// <summary>
        /// Property Id that is set later on
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Name of the property
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Units of the property
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// Description of the property
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Default value (can be a vector for vectorial variables)
        /// </summary>
        public IList<double> DefaultValue { get; set; }

        /// <summary>
        /// Initialization method (FILE, BOXES) = null if not used
        /// </summary>
        public string InitializationMethod { get; set; }

        /// <summary>
        /// Values inside color boxes (list @ box values)  = null if not used
        /// </summary>
        public IList<double> BoxesValues { get; set; }

        /// <summary>
        /// If  = false then the property is not constant throughout the full simulation
        /// </summary>
        public bool RemainConstant { get; set; }

        /// <summary>
        /// Type of property in time
        /// Specifies the property's location in time.
        /// None, NONE = property fields are set in the property's class 
        /// and remain static over time;
        /// Time series, TIMESERIE = property fields are set to be read in a time series 
        /// file that has been defined in its block;
        /// HDF file, HDF = property fields are set to be read from a HDF file that has 
        /// been defined in its block.
        /// </summary>
        public string FileInTime { get; set; }

        /// <summary>
        /// File name for this property, if FileInTime is a time series
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// For vectorial variable: File name for this property, if FileInTime is a time series
        /// </summary>
        public string FileNameX { get; set; }

        /// <summary>
        /// For vectorial variable: File name for this property, if FileInTime is a time series
        /// </summary>
        public string FileNameY { get; set; }

        /// <summary>
        /// Time series column for this property, if FileInTime is a time series
        /// </summary>
        public int DataColumn { get; set; }

        /// <summary>
        /// Time series column for this property, if FileInTime is a time series
        /// </summary>
        public int DataColumnX { get; set; }

        /// <summary>
        /// Time series column for this property, if FileInTime is a time series
        /// </summary>
        public int DataColumnY { get; set; }

        /// <summary>
        /// Field name for this property, if FileInTime is a HDF file
        /// </summary>
        public string HdfFieldX { get; set; }

        /// <summary>
        /// Field name for this property, if FileInTime is a HDF file
        /// </summary>
        public string HdfFieldY { get; set; }

        /// <summary>
        /// Flag to output time serie
        /// </summary>
        public bool TimeSerie { get; set; }

        /// <summary>
        /// Flag to output HDF5
        /// </summary>
        public bool OutputHdf { get; set; }

        /// <summary>
        /// Flag to vectorial variable 
        /// </summary>
        public bool IsVectorial { get; set; }
    }
}
