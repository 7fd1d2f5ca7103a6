/*
 * Holds a list of water properties plus general output and light-extinction settings, and moves
 * them to and from a keyword file through EnterData. A file holds the general keys first, then one
 * <beginproperty>...<endproperty> block per property. ReadFromFile appends a new
 * WaterPropertiesProperty for every block; each starts from that class's defaults and is
 * overwritten only for the keys found. The three AddNewProperty methods build a property for a
 * constant value, a time-series column or an HDF file, and append it. Both file methods return an
 * exception's message, or an empty string when nothing was thrown.
 */
using CalviNor.Utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class ModuleWaterProperties
    {
        #region Base Parameters
        /// <summary>
        /// Properties are saved in list order. ReadFromFile appends them in file order after any
        /// entries already present.
        /// </summary>
        public IList<WaterPropertiesProperty> WaterProperties { get; set; }
        public bool TimeSerie { get; set; }
        public string TimeSeriesLocation { get; set; }
        public string BoxFluxes { get; set; }
        public IList<double> OutputTime { get; set; }
        public int SWExtinctionType { get; set; }
        public double SWPercentage { get; set; }
        public double SWExtinctionCoef { get; set; }
        public int LWExtinctionType { get; set; }
        public double LWPercentage { get; set; }
        public double LWExtinctionCoef { get; set; }
        #endregion

        #region Constructor
        public ModuleWaterProperties(bool setDefaultProperties = false)
        {
         
            TimeSerie = false;
            TimeSeriesLocation = "";
            // OutputTime starts as {0, 3600}. Both extinction groups start with coefficient
            // 0.333333, and the percentages 0.6 and 0.4 add up to 1.
            OutputTime = new List<double> { 0, 3600 };
            SWExtinctionType = 2;
            SWPercentage = 0.6;
            SWExtinctionCoef = 0.333333;
            LWExtinctionType = 1;
            LWPercentage = 0.4;
            LWExtinctionCoef = 0.333333;
            WaterProperties = new List<WaterPropertiesProperty>();

            // With the flag set, temperature and salinity are added with WaterPropertiesProperty
            // defaults: CONSTANT initialization, default value 0 and advection-diffusion on.
            if(setDefaultProperties)
            {
                //GENERAL
                IList<string> propertyNames = new List<string> { "temperature", "salinity" };
                foreach (string property in propertyNames)
                {
                    WaterPropertiesProperty newProperty = new WaterPropertiesProperty();
                    newProperty.Name = property;
                    this.WaterProperties.Add(newProperty);
                }
            }

           
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Builds a property held at a single value: FILE_IN_TIME is NONE, REMAIN_CONSTANT is true
        /// and DEFAULTVALUE is a one-element list. Unlike the constructor's presets, all three
        /// AddNewProperty methods switch advection-diffusion off.
        /// </summary>
        public void AddNewPropertyConstant(string propertyName, string propertyUnits, double defaultValue)
        {
            WaterPropertiesProperty newProperty = new WaterPropertiesProperty();
            newProperty.Name = propertyName;
            newProperty.Description = newProperty.Name;
            newProperty.Units = propertyUnits;
            newProperty.FileInTime = "NONE";
            newProperty.RemainConstant = true;
            newProperty.DefaultValue = new List<double> { defaultValue };
            newProperty.AdvectionDiffusion = false;
            this.WaterProperties.Add(newProperty);
        }

        /// <summary>
        /// FileName and DataColumn point at the series. A column of 0 or less would be left out by
        /// WriteToFile's DataColumn &gt; 0 test.
        /// </summary>
        public void AddNewPropertyTimeSeries(string propertyName, string propertyUnits, string timeSeriesPath, int timeSeriesColumn)
        {
            WaterPropertiesProperty newProperty = new WaterPropertiesProperty();
            newProperty.Name = propertyName;
            newProperty.Description = newProperty.Name;
            newProperty.Units = propertyUnits;
            newProperty.FileInTime = "TIMESERIES";
            newProperty.RemainConstant = false;
            newProperty.FileName = timeSeriesPath;
            newProperty.DataColumn = timeSeriesColumn;
            newProperty.AdvectionDiffusion = false;
            this.WaterProperties.Add(newProperty);
        }

        /// <summary>
        /// No column is set, so DataColumn stays at -1 and is not written. DefaultValue stays at
        /// the constructor's {0}.
        /// </summary>
        public void AddNewPropertyHDF(string propertyName, string propertyUnits, string hdfPath)
        {
            WaterPropertiesProperty newProperty = new WaterPropertiesProperty();
            newProperty.Name = propertyName;
            newProperty.Description = newProperty.Name;
            newProperty.Units = propertyUnits;
            newProperty.FileInTime = "HDF";
            newProperty.RemainConstant = false;
            newProperty.FileName = hdfPath;
            newProperty.AdvectionDiffusion = false;
            this.WaterProperties.Add(newProperty);
        }
        #endregion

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
                    double tempDouble = 0;
                    IList<double> tempDoubleList = new List<double>();
                    
                    // TIME_SERIE_LOCATION is applied only if present. WriteToFile saves it only
                    // while TimeSerie is true, so reloading a file saved with the flag off keeps
                    // the instance's current location.
                    if (ed.GetData("TIME_SERIE", ref tempBool)) TimeSerie = tempBool;
                    if (ed.GetData("TIME_SERIE_LOCATION", ref tempString)) TimeSeriesLocation = tempString;
                    if (ed.GetData("OUTPUT_TIME", ref tempDoubleList)) OutputTime = tempDoubleList;
                    //SHORT WAVE
                    if (ed.GetData("SW_EXTINCTION_TYPE", ref tempInt)) SWExtinctionType = tempInt;
                    if (ed.GetData("SW_PERCENTAGE", ref tempDouble)) SWPercentage = tempDouble;
                    if (ed.GetData("SW_EXTINCTION_COEF", ref tempDouble)) SWExtinctionCoef = tempDouble;
                    //LONG WAVE
                    if (ed.GetData("LW_EXTINCTION_TYPE", ref tempInt)) LWExtinctionType = tempInt;
                    if (ed.GetData("LW_PERCENTAGE", ref tempDouble)) LWPercentage = tempDouble;
                    if (ed.GetData("LW_EXTINCTION_COEF", ref tempDouble)) LWExtinctionCoef = tempDouble;

                    // Blocks are never merged by name. Reading into an instance built with
                    // setDefaultProperties gives the two defaults followed by every block in the
                    // file, so a file that also holds temperature lists it twice.
                    while (ed.ExtractBlock("<beginproperty>", "<endproperty>"))
                    {
                        //Read each property
                        WaterPropertiesProperty property = new WaterPropertiesProperty();
                        // Each block starts from a fresh property, so a key missing from one block
                        // takes the constructor default rather than the previous block's value,
                        // even though the temporaries are shared.
                        if (ed.GetData("NAME", ref tempString)) property.Name = tempString;
                        if (ed.GetData("UNITS", ref tempString)) property.Units = tempString;
                        if (ed.GetData("INITIALIZATION_METHOD", ref tempString)) property.InitializationMethod = tempString;
                        if (ed.GetData("FILE_IN_TIME", ref tempString)) property.FileInTime = tempString;
                        // FILENAME and DATA_COLUMN are optional; a block without them keeps
                        // FileName empty and DataColumn at -1.
                        if (ed.GetData("FILENAME", ref tempString)) property.FileName = tempString;
                        if (ed.GetData("DATA_COLUMN", ref tempInt)) property.DataColumn = tempInt;
                        if (ed.GetData("BOXES_VALUES", ref tempDoubleList)) property.BoxesValues = tempDoubleList;
                        if (ed.GetData("DEFAULTVALUE", ref tempDoubleList)) property.DefaultValue = tempDoubleList;
                        if (ed.GetData("REMAIN_CONSTANT", ref tempBool)) property.RemainConstant = tempBool;
                        if (ed.GetData("TIME_SERIE", ref tempBool)) property.TimeSerie = tempBool;
                        if (ed.GetData("OUTPUT_HDF", ref tempBool)) property.OutputHdf = tempBool;
                        if (ed.GetData("ADVECTION_DIFFUSION", ref tempBool)) property.AdvectionDiffusion = tempBool;
                        if (ed.GetData("DISCHARGES", ref tempBool)) property.Discharges = tempBool;
                        if (ed.GetData("PARTICULATE", ref tempBool)) property.Particulate = tempBool;
                        if (ed.GetData("VERTICAL_MOVEMENT", ref tempBool)) property.VerticalMovement = tempBool;
                        if (ed.GetData("BOTTOM_FLUXES", ref tempBool)) property.BottomFluxes = tempBool;
                        if (ed.GetData("SURFACE_FLUXES", ref tempBool)) property.SurfaceFluxes = tempBool;
                        if (ed.GetData("MIN_VALUE", ref tempDouble)) property.MinValue = tempDouble;
                        if (ed.GetData("WATER_QUALITY", ref tempBool)) property.WaterQuality = tempBool;
                        if (ed.GetData("CEQUAL", ref tempBool)) property.CEQualW2 = tempBool;
                        // DESCRIPTION, which WriteToFile saves, is not among the keys read, so
                        // each reloaded property keeps the constructor's description.
                        WaterProperties.Add(property);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through the file leaves the general settings and the
                // properties read so far in place.
                error = ex.Message;
            }
            return error;
        }

        /// <summary>
        /// Saves the general keys and the extinction settings, then one block per property, and
        /// returns the exception message or an empty string.
        /// </summary>
        public string WriteToFile(string fileName)
        {
            string error = "";
            try
            {
                using (EnterData ed = new EnterData(fileName, FileAccess.Write, true))
                {

                    // The time-series location is written only together with the flag that
                    // switches time series on. The flag is written off too: a file without it
                    // would read a property block's TIME_SERIE as the module's.
                    ed.SetData("TIME_SERIE", TimeSerie);
                    if (TimeSerie)
                    {
                        ed.SetData("TIME_SERIE_LOCATION", TimeSeriesLocation);
                    }
                    ed.SetData("OUTPUT_TIME", OutputTime);
                    //SHORT WAVE
                    ed.SetData("SW_EXTINCTION_TYPE", SWExtinctionType);
                    ed.SetData("SW_PERCENTAGE", SWPercentage);
                    ed.SetData("SW_EXTINCTION_COEF", SWExtinctionCoef);
                    //LONG WAVE
                    ed.SetData("LW_EXTINCTION_TYPE", LWExtinctionType);
                    ed.SetData("LW_PERCENTAGE", LWPercentage);
                    ed.SetData("LW_EXTINCTION_COEF", LWExtinctionCoef);
                    // Save runs once for the general keys and then once per property block.
                    ed.Save();

                    foreach (WaterPropertiesProperty property in WaterProperties)
                    {
                        ed.WriteLine("");
                        ed.WriteLine("<beginproperty>");
                        ed.SetData("NAME", property.Name);
                        ed.SetData("UNITS", property.Units);
                        ed.SetData("DESCRIPTION", property.Description);
                        // The three particle keys are written only for particulate properties. On
                        // reload, their absence leaves VerticalMovement and BottomFluxes false.
                        if(property.Particulate)
                        {
                            ed.SetData("PARTICULATE", property.Particulate);
                            ed.SetData("VERTICAL_MOVEMENT", property.VerticalMovement);
                            ed.SetData("BOTTOM_FLUXES", property.BottomFluxes);
                        }
                        ed.SetData("INITIALIZATION_METHOD", property.InitializationMethod);
                        ed.SetData("FILE_IN_TIME", property.FileInTime);
                        // Optional keys are skipped at their unset values: an empty or null
                        // FileName, a DataColumn of 0 or less, a null BoxesValues and a MinValue
                        // at or below -99. For example, the constructor's column of -1 and minimum
                        // of -99 are both omitted.
                        if (!String.IsNullOrEmpty(property.FileName)) ed.SetData("FILENAME", property.FileName);
                        if(property.DataColumn > 0) ed.SetData("DATA_COLUMN", (double)property.DataColumn);
                        if(property.BoxesValues != null) ed.SetData("BOXES_VALUES", property.BoxesValues);
                        ed.SetData("DEFAULTVALUE", property.DefaultValue);
                        ed.SetData("REMAIN_CONSTANT", property.RemainConstant);
                        ed.SetData("ADVECTION_DIFFUSION", property.AdvectionDiffusion);
                        ed.SetData("DISCHARGES", property.Discharges);
                        ed.SetData("SURFACE_FLUXES", property.SurfaceFluxes);
                        if (property.MinValue > -99) ed.SetData("MIN_VALUE", property.MinValue);
                        // WATER_QUALITY and CEQUAL appear only when true; a reload without them
                        // leaves the default false.
                        if (property.WaterQuality) ed.SetData("WATER_QUALITY", property.WaterQuality);
                        if (property.CEQualW2) ed.SetData("CEQUAL", property.CEQualW2);
                        // The per-property TIME_SERIE is always written, in addition to the
                        // general TIME_SERIE at the top of the file.
                        ed.SetData("TIME_SERIE", property.TimeSerie);
                        ed.SetData("OUTPUT_HDF", property.OutputHdf);
                        ed.WriteLine("<endproperty>");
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
