using System;
using System.Collections.Generic;

namespace SWAN.Plugin.Model.SWANUtils
{
    /// <summary>
    /// What SWANUtils.ConvertMOHIDResultsToSWAN writes into the ConvertToHDF5 action that turns a MOHID
    /// results HDF5 file into SWAN input fields: the file and its grid, the time window and step, the
    /// properties to convert (and, when JoinVectorialProp, the U/V pair written as one vector property),
    /// the folder the field files are copied to, and whether a list file of them is written (OutputList,
    /// naming each field file under OutputListFolder, the folder the SWAN file reads them from).
    /// </summary>
    public class MOHIDToSWANConfig
    {
        public string HDFFile { get; set; }
        public string OutputFolder { get; set; }
        public string Bathymetry { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public IList<double> OutputTime { get; set; }
        public bool ShortenFilenames { get; set; }
        public bool OutputList { get; set; }
        public string OutputListFolder { get; set; }
        public bool JoinVectorialProp { get; set; }
        public string VectorialPropName { get; set; }
        public string VectorialPropNameU { get; set; }
        public string VectorialPropNameV { get; set; }
        public IList<string> PropertyList { get; set; }

        public MOHIDToSWANConfig(string hdfFile, string outputFolder, string bathymetry, DateTime startDate, DateTime endDate,
            IList<double> outputTime, bool shortenFilenames, bool outputList, string outputListFolder, bool joinVectorialProp,
            string vectorialPropName, string vectorialPropNameU, string vectorialPropNameV, IList<string> propertyList)
        {
            HDFFile = hdfFile;
            OutputFolder = outputFolder;
            Bathymetry = bathymetry;
            StartDate = startDate;
            EndDate = endDate;
            OutputTime = outputTime;
            ShortenFilenames = shortenFilenames;
            OutputList = outputList;
            OutputListFolder = outputListFolder;
            JoinVectorialProp = joinVectorialProp;
            VectorialPropName = vectorialPropName;
            VectorialPropNameU = vectorialPropNameU;
            VectorialPropNameV = vectorialPropNameV;
            PropertyList = propertyList;
        }
    }
}
