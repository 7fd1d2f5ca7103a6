/*
 * Holds the hydrodynamic settings: on/off switches, an Evolution mode, and imposed-solution
 * properties. The three AddNewProperty methods build a property fed by a constant, a time series
 * column or an HDF file. ReadFromFile always reads the switches and reads property blocks only
 * when Evolution is exactly "Imposed Solution". WriteToFile writes EVOLUTION when it is non-empty,
 * then either the switches ("Solve_Equations" or empty) or the property blocks ("Imposed
 * Solution"); any other Evolution value writes nothing else. Both methods return an exception
 * message, or an empty string on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class ModuleHydrodynamic
    {
        //***Properties***//
        public IList<HydrodynamicProperty> HydrodynamicProperties { get; set; }
        //Main Properties
        public bool Tide { get; set; }

        public bool Wind { get; set; }

        public bool WaterDischarges { get; set; }

        public bool Baroclinic { get; set; }

        public string Evolution { get; set; }
        //Others
        public bool Continuous { get; set; }
        
        public bool InitialElevation { get; set; }

        public double InitialElevationValue { get; set; }

        public bool TimeSerie { get; set; }

        public string TimeSeriesLocation { get; set; }
        
        public IList<double> OutputTime { get; set; }

        //***Construtor***//
        public ModuleHydrodynamic()
        {
            Tide = false;
            Wind = false;
            WaterDischarges = false;
            Baroclinic = false;
            Continuous = false;
            Evolution = "";
            InitialElevation = false;
            InitialElevationValue = 0.0;
            TimeSerie = false;
            TimeSeriesLocation = "";
            // The default OutputTime holds two values, 0 and 3600. They are written as OUTPUT_TIME
            // only in the switches branch of WriteToFile.
            OutputTime = new List<double>() { 0, 3600 };

            HydrodynamicProperties = new List<HydrodynamicProperty>();
        }

        /// <summary>
        /// The Name also becomes the Description. WriteToFile only emits properties named "water
        /// level", "velocity U" or "velocity V", exactly.
        /// </summary>
        public void AddNewPropertyConstant(string propertyName, string propertyUnits, double defaultValue)
        {
            HydrodynamicProperty property = new HydrodynamicProperty();
            property.Name = propertyName;
            property.Description = property.Name;
            property.Units = propertyUnits;
            property.FileInTime = "NONE";
            property.RemainConstant = true;
            // Index 0 is overwritten, not appended, so this relies on a new HydrodynamicProperty's
            // DefaultValue already holding at least one element.
            property.DefaultValue[0] = defaultValue;
            HydrodynamicProperties.Add(property);
        }

        /// <summary>
        /// The column is written only if it is positive, and the path only if it is non-empty.
        /// </summary>
        public void AddNewPropertyTimeSeries(string propertyName, string propertyUnits, string timeSeriesPath, int timeSeriesColumn)
        {
            HydrodynamicProperty property = new HydrodynamicProperty();
            property.Name = propertyName;
            property.Description = property.Name;
            property.Units = propertyUnits;
            property.FileInTime = "TIMESERIES";
            property.RemainConstant = false;
            property.FileName = timeSeriesPath;
            property.DataColumn = timeSeriesColumn;
            HydrodynamicProperties.Add(property);
        }

        /// <summary>
        /// DataColumn is left at its default, so WriteToFile omits it unless that default is
        /// positive.
        /// </summary>
        public void AddNewPropertyHDF(string propertyName, string propertyUnits, string hdfPath)
        {
            HydrodynamicProperty property = new HydrodynamicProperty();
            property.Name = propertyName;
            property.Description = property.Name;
            property.Units = propertyUnits;
            property.FileInTime = "HDF";
            property.RemainConstant = false;
            property.FileName = hdfPath;
            HydrodynamicProperties.Add(property);
        }

        #region ReadFromFile
        public string ReadFromFile(string fileName)
        {
            string errorResult = "";
            try
            {
                using (EnterData inputData = new EnterData(fileName, FileAccess.Read, true))
                {   
                    //Bools
                    bool propertyBool = false;
                    //Chars
                    string propertyChar = "";
                    //Integers
                    int propertyInt = 0;
                    //Doubles
                    double propertyDouble = 0.0;
                    //Doubles
                    IList<double> propertyDoubles = new List<double>();

                    //Common Properties
                    if (inputData.GetData("TIDE", ref propertyBool)) { Tide = propertyBool; }
                    if (inputData.GetData("WIND", ref propertyBool)) { Wind = propertyBool; }
                    if (inputData.GetData("WATER_DISCHARGES", ref propertyBool)) { WaterDischarges = propertyBool; }
                    if (inputData.GetData("BAROCLINIC", ref propertyBool)) { Baroclinic = propertyBool; }
                    if (inputData.GetData("CONTINUOUS", ref propertyBool)) { Continuous = propertyBool; }
                    // The Evolution value read here decides whether property blocks are read
                    // below. The comparison is exact and case-sensitive.
                    if (inputData.GetData("EVOLUTION", ref propertyChar)) { Evolution = propertyChar; }
                    if (inputData.GetData("INITIAL_ELEVATION", ref propertyBool)) { InitialElevation = propertyBool; }
                    if (inputData.GetData("TIME_SERIE", ref propertyBool)) { TimeSerie = propertyBool; }
                    if (inputData.GetData("TIME_SERIE_LOCATION", ref propertyChar)) { TimeSeriesLocation = propertyChar; }
                    if (inputData.GetData("INITIAL_ELEVATION_VALUE", ref propertyDouble)) { InitialElevationValue = propertyDouble; }
                    if (inputData.GetData("OUTPUT_TIME", ref propertyDoubles)) { OutputTime = propertyDoubles; }
                    
                    // Read properties are appended without clearing, so reading twice into the
                    // same instance duplicates them.
                    if (Evolution == "Imposed Solution")
                    {
                        //Assigning in memory the several properties imposing their properties read from the input file
                        string[,] properties =  {{ "water level", "<begin_waterlevel>", "<end_waterlevel>" },
                                                 { "velocity U", "<begin_velocity_u>", "<end_velocity_u>" }, 
                                                 { "velocity V", "<begin_velocity_v>", "<end_velocity_v>" }};
                        // Each row holds a property kind and its begin and end tags. All blocks of
                        // one kind are read before the next kind. The list order is therefore
                        // water level, then velocity U, then velocity V, whatever the file order.
                        for (int i = 0; i < properties.GetLength(0); i++)
                        {
                            while (inputData.ExtractBlock(properties[i, 1], properties[i, 2]))
                            {
                                HydrodynamicProperty hydroProp = new HydrodynamicProperty();
                                //Optional
                                if (inputData.GetData("NAME", ref propertyChar)) { hydroProp.Name = propertyChar; }
                                if (inputData.GetData("UNITS", ref propertyChar)) { hydroProp.Units = propertyChar; }
                                if (inputData.GetData("DESCRIPTION", ref propertyChar)) { hydroProp.Description = propertyChar; }
                                if (inputData.GetData("FILE_IN_TIME", ref propertyChar)) { hydroProp.FileInTime = propertyChar; }
                                if (inputData.GetData("FILENAME", ref propertyChar)) { hydroProp.FileName = propertyChar; }
                                if (inputData.GetData("DATA_COLUMN", ref propertyInt)) { hydroProp.DataColumn = propertyInt; }
                                if (inputData.GetData("DEFAULTVALUE", ref propertyDoubles)) { hydroProp.DefaultValue = propertyDoubles; }
                                if (inputData.GetData("REMAIN_CONSTANT", ref propertyBool)) { hydroProp.RemainConstant = propertyBool; }
                                HydrodynamicProperties.Add(hydroProp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorResult = ex.Message;
            }
            return errorResult;
        }
        #endregion
        #region WriteToFile
        public string WriteToFile(string fileName)
        {
            string errorResult = "";
            try
            {
                using (EnterData inputData = new EnterData(fileName, FileAccess.Write, true))
                {
                    //Not in Mohid Water
                    if (Evolution != "") { inputData.SetData("EVOLUTION", Evolution); }
                    // Only the exact values "Solve_Equations" and empty reach this branch. On read
                    // the switches are accepted whatever Evolution is.
                    if (Evolution == "Solve_Equations" || Evolution == "")
                    {
                        //Main Properties
                        inputData.SetData("TIDE", Tide);
                        inputData.SetData("WIND", Wind);
                        inputData.SetData("WATER_DISCHARGES", WaterDischarges);
                        inputData.SetData("BAROCLINIC", Baroclinic);
                        inputData.SetData("CONTINUOUS", Continuous);
                        //Others
                        inputData.SetData("INITIAL_ELEVATION", InitialElevation);
                        inputData.SetData("INITIAL_ELEVATION_VALUE", InitialElevationValue);
                        // TIME_SERIE and TIME_SERIE_LOCATION are written only when TimeSerie is
                        // true, so a false value is expressed by omission.
                        if (TimeSerie)
                        {
                            inputData.SetData("TIME_SERIE", TimeSerie);
                            inputData.SetData("TIME_SERIE_LOCATION", TimeSeriesLocation);
                        }
                        inputData.SetData("OUTPUT_TIME", OutputTime);
                    }
                    else if (Evolution == "Imposed Solution")
                    {
                        //The method must allow for the input of the property name (key) and get the text that that is required for MohidWater (value)
                        IDictionary<string, string> mohidWaterPropertyNames = new Dictionary<string, string>(){{"water level", "waterlevel"},
                                                                                                               {"velocity U", "velocity_u"},
                                                                                                               {"velocity V", "velocity_v"}};

                        //Assigning from memory the several properties imposing their properties read from the input file
                        foreach (HydrodynamicProperty hydroProp in HydrodynamicProperties)
                        {
                            string propertyName = "";
                            // TryGetValue leaves propertyName null for unknown names, and the
                            // check below skips them. For example, "velocity U" becomes the
                            // velocity_u tags that ReadFromFile expects, while "velocity u" is
                            // silently not written.
                            mohidWaterPropertyNames.TryGetValue(hydroProp.Name, out propertyName);
                            if (!String.IsNullOrEmpty(propertyName))
                            {
                                inputData.WriteLine(""); inputData.WriteLine("<begin_" + propertyName + ">");
                                //Optional
                                inputData.SetData("NAME", hydroProp.Name);
                                inputData.SetData("UNITS", hydroProp.Units);
                                inputData.SetData("DESCRIPTION", hydroProp.Description);
                                inputData.SetData("FILE_IN_TIME", hydroProp.FileInTime);
                                if (!String.IsNullOrEmpty(hydroProp.FileName)) { inputData.SetData("FILENAME", hydroProp.FileName); }
                                // DATA_COLUMN is omitted when zero or negative; DEFAULTVALUE and
                                // REMAIN_CONSTANT are always written.
                                if (hydroProp.DataColumn > 0) { inputData.SetData("DATA_COLUMN", hydroProp.DataColumn); }
                                inputData.SetData("DEFAULTVALUE", hydroProp.DefaultValue);
                                inputData.SetData("REMAIN_CONSTANT", hydroProp.RemainConstant);

                                inputData.WriteLine("<end_" + propertyName + ">");
                            }
                        }
                    }
                    // Save is called once, after whichever branch ran.
                    inputData.Save();
                }
            }
            catch(Exception ex)
            {
                // Any failure while opening or writing is returned as its message instead of being
                // thrown.
                errorResult = ex.Message;
            }
            return errorResult;
        }
        #endregion
    }
}
