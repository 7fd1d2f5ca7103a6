using System;
using System.Collections.Generic;

namespace SWAN.Plugin.Model.SWANUtils
{
    /// <summary>
    /// What SWANUtils.ConvertSWANResultsToMOHIDHDF needs to turn a SWAN output table into a MOHID HDF5
    /// file: the table, the grid (bathymetry) it is on, its time window and output step (OutputTime[1] is
    /// the step in seconds, as SWAN's output request gives it), the SWAN quantities it holds (HS, PER,
    /// DIR, FOR, WLEN, UBOT), the folder of the HDF5 file (named SWAN_&lt;AppendToFileNames&gt;.hdf5, or after
    /// the table without it) and the simulation's HDF5 file it is copied to (none when null).
    /// </summary>
    public class SWANToMOHIDConfig
    {
        public string SWANTable { get; set; }
        public string SimHDFFile { get; set; }
        public string OutputFolder { get; set; }
        public string Bathymetry { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public IList<double> OutputTime { get; set; }
        public IList<string> OutputProperties { get; set; }
        public string AppendToFileNames { get; set; }

        public SWANToMOHIDConfig(string swanTable, string simHDFFile, string outputFolder, string bathymetry, DateTime startDate,
            DateTime endDate, IList<double> outputTime, IList<string> outputProperties, string appendToFileNames)
        {
            SWANTable = swanTable;
            SimHDFFile = simHDFFile;
            OutputFolder = outputFolder;
            Bathymetry = bathymetry;
            StartDate = startDate;
            EndDate = endDate;
            OutputTime = outputTime;
            OutputProperties = outputProperties;
            AppendToFileNames = appendToFileNames;
        }
    }
}
