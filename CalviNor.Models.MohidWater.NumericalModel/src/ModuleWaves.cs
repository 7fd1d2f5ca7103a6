/*
 * Holds a list of wave properties and general output settings, and moves them to and from a
 * keyword file through EnterData. Each property is saved in its own block whose tags come from its
 * name with spaces removed; for example, "wave period" becomes
 * <begin_waveperiod>...<end_waveperiod>. ReadFromFile recognises only the six names in its table,
 * and takes each property's name from the table rather than from the file. The AddNewProperty
 * methods append preset properties for a constant, a time-series column, an HDF file or a computed
 * value. Both file methods return an exception's message or an empty string.
 */
using CalviNor.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class ModuleWaves
    {
        #region Base Parameters
        /// <summary>
        /// Properties are saved in list order, one block each. A name outside ReadFromFile's six is
        /// written but not read back.
        /// </summary>
        public IList<WavesProperty> WavesProperties { get; set; }
        public bool TimeSerie { get; set; }
        public string TimeSeriesLocation { get; set; }
        public IList<double> OutputTime { get; set; }
        #endregion

        #region Constructor
        public ModuleWaves(bool setDefaultProperties = false)
        {
        
            TimeSerie = false;
            TimeSeriesLocation = "";
            OutputTime = new List<double> { 0, 3600 };
            WavesProperties = new List<WavesProperty>();

            // The presets "wave height" and "wave period" use names from ReadFromFile's table, so
            // a file supplying those blocks replaces them.
            if(setDefaultProperties)
            {
                //GENERAL
                IList<string> propertyNames = new List<string> { "wave height", "wave period" };
                foreach (string property in propertyNames)
                {
                    WavesProperty newProperty = new WavesProperty();
                    newProperty.Name = property;
                    this.WavesProperties.Add(newProperty);
                }
            }
                
        }
        #endregion

        #region OtherMethods
        /// <summary>
        /// A constant property carries FILE_IN_TIME NONE, REMAIN_CONSTANT true and a one-element
        /// DEFAULTVALUE.
        /// </summary>
        public void AddNewPropertyConstant(string propertyName, string propertyUnits, double defaultValue)
        {
            WavesProperty newProperty = new WavesProperty();
            newProperty.Name = propertyName;
            newProperty.Description = newProperty.Name;
            newProperty.Units = propertyUnits;
            newProperty.FileInTime = "NONE";
            newProperty.RemainConstant = true;
            newProperty.DefaultValue = new List<double> { defaultValue };
            this.WavesProperties.Add(newProperty);
        }

        /// <summary>
        /// FileName and DataColumn locate the series; only a column above 0 reaches the file.
        /// </summary>
        public void AddNewPropertyTimeSeries(string propertyName, string propertyUnits, string timeSeriesPath, int timeSeriesColumn)
        {
            WavesProperty newProperty = new WavesProperty();
            newProperty.Name = propertyName;
            newProperty.Description = newProperty.Name;
            newProperty.Units = propertyUnits;
            newProperty.FileInTime = "TIMESERIES";
            newProperty.RemainConstant = false;
            newProperty.FileName = timeSeriesPath;
            newProperty.DataColumn = timeSeriesColumn;
            this.WavesProperties.Add(newProperty);
        }

        /// <summary>
        /// No column is set, so DataColumn stays at -1 and DATA_COLUMN is not written.
        /// </summary>
        public void AddNewPropertyHDF(string propertyName, string propertyUnits, string hdfPath)
        {
            WavesProperty newProperty = new WavesProperty();
            newProperty.Name = propertyName;
            newProperty.Description = newProperty.Name;
            newProperty.Units = propertyUnits;
            newProperty.FileInTime = "HDF";
            newProperty.RemainConstant = false;
            newProperty.FileName = hdfPath;
            this.WavesProperties.Add(newProperty);
        }

        /// <summary>
        /// This uses the same FILE_IN_TIME NONE as a constant property, but RemainConstant is false
        /// and no DefaultValue is assigned here.
        /// </summary>
        public void AddNewPropertyCompute(string propertyName, string propertyUnits)
        {
            WavesProperty newProperty = new WavesProperty();
            newProperty.Name = propertyName;
            newProperty.Description = newProperty.Name;
            newProperty.Units = propertyUnits;
            newProperty.FileInTime = "NONE";
            newProperty.RemainConstant = false;
            this.WavesProperties.Add(newProperty);
        }
        #endregion
        /// <summary>
        /// Loads the general keys and the wave property blocks, and returns the exception message
        /// or an empty string. Properties are appended to the existing list; one that has the name of a
        /// property already there replaces it.
        /// </summary>
        public string ReadFromFile(string fileName)
        {
            string error = "";
            try
            {
                using (EnterData ed = new EnterData(fileName, FileAccess.Read,true))
                {
                    bool tempBool = false;
                    string tempString = "";
                    int tempInt = 0;
                    IList<double> tempDoubleList = new List<double>();
                    // A read block replaces a property that was already present with the same name.
                    List<WavesProperty> previousProperties = WavesProperties.ToList();

                    if (ed.GetData("TIME_SERIE", ref tempBool)) TimeSerie = tempBool;
                    if (ed.GetData("TIME_SERIE_LOCATION", ref tempString)) TimeSeriesLocation = tempString;
                    if (ed.GetData("OUTPUT_TIME", ref tempDoubleList)) OutputTime = tempDoubleList;

                    // Each row holds a name, an opening tag and a closing tag. The tags match what
                    // WriteToFile builds from each name; for example, "radiation stress X" gives
                    // <begin_radiationstressX>. Blocks are read kind by kind in this row order,
                    // not in file order.
                    string[,] waveProperties = new string[,]{{"wave height"        ,"<begin_waveheight>"      , "<end_waveheight>"}, 
                                                             {"wave direction"     ,"<begin_wavedirection>"   , "<end_wavedirection>"},
                                                             {"wave length"        ,"<begin_wavelength>"      , "<end_wavelength>" },
                                                             {"wave period"        ,"<begin_waveperiod>"      , "<end_waveperiod>" },
                                                             {"radiation stress X" ,"<begin_radiationstressX>", "<end_radiationstressX>"},
                                                             {"radiation stress Y" ,"<begin_radiationstressY>", "<end_radiationstressY>"} };
                    for (int ii = 0; ii < waveProperties.GetLength(0); ii++)
                    {
                        while (ed.ExtractBlock(waveProperties[ii, 1], waveProperties[ii, 2]))
                        {
                            //Read each property
                            WavesProperty property = new WavesProperty();
                            // The name comes from the table row. UNITS and DESCRIPTION are not
                            // read, so a reloaded property keeps WavesProperty's default units and
                            // description.
                            property.Name = waveProperties[ii, 0];
                            if (ed.GetData("INITIALIZATION_METHOD", ref tempString)) property.InitializationMethod = tempString;
                            if (ed.GetData("FILE_IN_TIME", ref tempString)) property.FileInTime = tempString;
                            if (ed.GetData("FILENAME", ref tempString)) property.FileName = tempString;
                            if (ed.GetData("DATA_COLUMN", ref tempInt)) property.DataColumn = tempInt;
                            if (ed.GetData("DEFAULTVALUE", ref tempDoubleList)) property.DefaultValue = tempDoubleList;
                            if (ed.GetData("REMAIN_CONSTANT", ref tempBool)) property.RemainConstant = tempBool;
                            // The lookup uses the snapshot taken before reading, so only
                            // properties present at the start can be replaced. If one file holds
                            // two blocks of the same kind, both stay: the second finds the same
                            // earlier entry, which has already been removed.
                            WavesProperties.Remove(previousProperties.FirstOrDefault(p => p.Name == property.Name));
                            // Each read property goes to the end of the list. For example, a file
                            // holding only a height block turns the presets [height, period] into
                            // [period, height].
                            WavesProperties.Add(property);
                        }
                        ed.RewindBuffer();
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return error;
        }

        public string WriteToFile(string fileName)
        {
            string error = "";
            try
            {
                using (EnterData ed = new EnterData(fileName, FileAccess.Write, true))
                {
                    // TIME_SERIE and its location are saved only when the flag is true; on reload,
                    // a missing TIME_SERIE leaves the current value.
                    if (TimeSerie)
                    {
                        ed.SetData("TIME_SERIE", TimeSerie);
                        ed.SetData("TIME_SERIE_LOCATION", TimeSeriesLocation);
                    }
                    ed.SetData("OUTPUT_TIME", OutputTime);
                    // Each flag is true when at least one property has the name.
                    bool waveDir = WavesProperties.Any(i => i.Name == "wave direction");
                    // Only four flags are written; the radiation stress properties have none.
                    ed.SetData("WAVE_DIRECTION", waveDir);
                    bool waveHeight = WavesProperties.Any(i => i.Name == "wave height");
                    ed.SetData("WAVE_HEIGHT", waveHeight);
                    bool waveLength = WavesProperties.Any(i => i.Name == "wave length");
                    ed.SetData("WAVE_LENGTH", waveLength);
                    bool wavePeriod = WavesProperties.Any(i => i.Name == "wave period");
                    ed.SetData("WAVE_PERIOD", wavePeriod);
                    ed.Save();

                    foreach (WavesProperty wavesProperty in WavesProperties)
                    {
                        ed.WriteLine("");
                        string propName = wavesProperty.Name.Replace(" ", String.Empty);
                        ed.WriteLine("<begin_" + propName + ">");
                        ed.SetData("INITIALIZATION_METHOD", wavesProperty.InitializationMethod);
                        ed.SetData("FILE_IN_TIME", wavesProperty.FileInTime);
                        // A null FileName passes this test and is passed on to SetData. A column of
                        // zero or less counts as unset.
                        if (wavesProperty.FileName != "") ed.SetData("FILENAME", wavesProperty.FileName);
                        if (wavesProperty.DataColumn > 0) ed.SetData("DATA_COLUMN", wavesProperty.DataColumn);
                        ed.SetData("DEFAULTVALUE", wavesProperty.DefaultValue);
                        ed.SetData("REMAIN_CONSTANT", wavesProperty.RemainConstant);
                        ed.WriteLine("<end_" + propName + ">");
                        // Save runs once after the general keys and once per property block.
                        ed.Save();

                    }

                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return error;
        }
    }
}
