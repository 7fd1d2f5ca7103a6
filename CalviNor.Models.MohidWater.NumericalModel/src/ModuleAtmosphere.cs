/*
 * Holds the atmosphere settings of a model run (output switches, output times and a list of
 * AtmosphereProperty entries) and moves them to and from a keyword file through EnterData. The
 * constructor can seed six named properties. Each AddNewProperty overload appends one property,
 * set up as constant, time series, HDF or computed, in scalar or X/Y vectorial form. ReadFromFile
 * appends properties parsed from <beginproperty>/<endproperty> blocks, and WriteToFile emits the
 * module keywords and then one block per property in list order, skipping optional keys left at
 * their empty or -1 defaults. Both file methods catch exceptions and return the message, or an
 * empty string on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Atmosphere module properties
    /// </summary>
    public class ModuleAtmosphere
    {
        /// <summary>
        /// Flag to output time serie 
        /// </summary>
        public bool TimeSerie { get; set; }

        /// <summary>
        /// Time serie output location
        /// </summary>
        public string TimeSeriesLocation { get; set; }

        /// <summary>
        /// Time serie output times in seconds
        /// </summary>
        public IList<double> OutputTime { get; set; }

        /// <summary>
        /// Atmosphere properties
        /// </summary>
        public IList<AtmosphereProperty> AtmosphereProperties { get; set; }

        /// <summary>
        /// ModuleAtmosphere constructor (defaults are defined here)
        /// </summary>
        public ModuleAtmosphere(bool setDefaultProperties = false, bool isMOHIDWater= true)
        {
            TimeSerie = false;

            TimeSeriesLocation = "";

            // Two output instants in seconds, the start and one hour later; ReadFromFile replaces
            // this list only when OUTPUT_TIME is found.
            OutputTime = new List<double> { 0.0, 3600.0 };

            AtmosphereProperties = new List<AtmosphereProperty>();

            // Without setDefaultProperties the list starts empty; ReadFromFile only appends, so
            // seeding the defaults and then reading a file leaves the six seeded properties ahead
            // of the ones read.
            if (setDefaultProperties)
            {
                IList<string> properties;
                // Both lists hold six names; the MOHIDWater one carries wind direction, the other
                // drops it and puts precipitation first, so the seeded properties and the blocks
                // WriteToFile emits come out in a different order.
                if (isMOHIDWater)
                {
                    properties = new List<string>
                                    {
                                        "air temperature", "relative humidity", "wind modulus", "wind direction", "solar radiation",
                                        "cloud cover"
                                    };
                }
                else
                {
                    properties = new List<string>
                                    {
                                        "precipitation", "air temperature", "relative humidity", "wind modulus", "solar radiation",
                                        "cloud cover"
                                    };
                }
            
                
                foreach (string prop in properties)
                {
                    AtmosphereProperty newProp = new AtmosphereProperty();
                    newProp.Name = prop;
                    // An exact, case-sensitive match: only a property named precisely cloud cover
                    // gets method 3, and the same literal gates CLOUD_COVER_METHOD in ReadFromFile
                    // and WriteToFile, so renaming the property affects all three places.
                    if (prop == "cloud cover")
                        newProp.CloudCoverMethod = 3;
                    AtmosphereProperties.Add(newProp);
                }
            }
        }


        /// <summary>
        /// Adds a new property for the given origin. 
        /// In this case the concentration is constant along the simualtion
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyUnits"></param>
        /// <param name="defaultValue"></param>
        public void AddNewPropertyConstant(string propertyName, string propertyUnits, double defaultValue)
        {
            // Scalar constant: FileInTime NONE with RemainConstant true, and the single value
            // wrapped in a one-element list, e.g. 15.0 becomes { 15.0 } and is later written as
            // DEFAULTVALUE.
            AtmosphereProperty newProp = new AtmosphereProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "NONE";
            newProp.RemainConstant = true;
            newProp.DefaultValue = new List<double> { defaultValue };
            this.AtmosphereProperties.Add(newProp);
        }

        /// <summary>
        /// Adds a new property for the given origin. 
        /// In this case the concentration is variable in time
        /// </summary>
        /// <param name="propertyName"></param>
        public void AddNewPropertyTimeSeries(string propertyName, string propertyUnits, string timeSeriesPath, int timeSeriesColumn)
        {
            // Scalar time series: DataColumn is written by WriteToFile only when above zero, so a
            // column of 0 or -1 is dropped from the file; DefaultValue keeps the constructor's { 0
            // }.
            AtmosphereProperty newProp = new AtmosphereProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "TIMESERIES";
            newProp.RemainConstant = false;
            //Timeserie info
            newProp.FileName = timeSeriesPath;
            newProp.DataColumn = timeSeriesColumn;
            this.AtmosphereProperties.Add(newProp);
        }

        public void AddNewPropertyHDF(string propertyName, string propertyUnits, string hdfPath)
        {
            AtmosphereProperty newProp = new AtmosphereProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            // Only FileName is set; DataColumn stays -1 and the X/Y fields stay null, so the
            // written block has FILENAME but no column or field keys.
            newProp.FileInTime = "HDF";
            newProp.RemainConstant = false;
            //HDF info
            newProp.FileName = hdfPath;

            this.AtmosphereProperties.Add(newProp);
        }

        /// <summary>
        /// Differs from the scalar constant form only in RemainConstant being false and
        /// DefaultValue staying at the constructor's { 0 }.
        /// </summary>
        public void AddNewPropertyCompute(string propertyName, string propertyUnits)
        {
            AtmosphereProperty newProp = new AtmosphereProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "NONE";
            newProp.RemainConstant = false;
            this.AtmosphereProperties.Add(newProp);
        }

        public void AddNewPropertyConstant(string propertyName, string propertyUnits, double[] defaultValue)
        {
            AtmosphereProperty newProp = new AtmosphereProperty();
            // The caller's array is stored directly as DefaultValue, so later changes to that
            // array show in the property, and the list is fixed-size, so Add or Remove on it
            // throws.
            newProp.IsVectorial = true;
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "NONE";
            newProp.RemainConstant = true;
            newProp.DefaultValue = defaultValue;

            this.AtmosphereProperties.Add(newProp);
        }

        /// <summary>
        /// Adds a new property for the given origin. 
        /// In this case the concentration is variable in time
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyUnits"></param>
        /// <param name="timeSeriesPathX"></param>
        /// <param name="timeSeriesPathY"></param>
        /// <param name="timeSeriesColumnX"></param>
        /// <param name="timeSeriesColumnY"></param>
        public void AddNewPropertyTimeSeries(string propertyName, string propertyUnits, string timeSeriesPathX, string timeSeriesPathY, int timeSeriesColumnX, int timeSeriesColumnY)
        {
            // Uses the X and Y file and column pairs; FileName stays empty and DataColumn -1, so
            // WriteToFile writes FILENAME_X/Y and DATA_COLUMN_X/Y but neither FILENAME nor
            // DATA_COLUMN.
            AtmosphereProperty newProp = new AtmosphereProperty();
            newProp.IsVectorial = true;
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "TIMESERIES";
            newProp.RemainConstant = false;
            //Timeserie info
            newProp.FileNameX = timeSeriesPathX;
            newProp.DataColumnX = timeSeriesColumnX;
            newProp.FileNameY = timeSeriesPathY;
            newProp.DataColumnY = timeSeriesColumnY;

            // One zero per component, replacing the scalar { 0 } from the constructor so the
            // default has the same X/Y shape as the data.
            newProp.DefaultValue = new[] {0.0, 0.0};

            this.AtmosphereProperties.Add(newProp);
        }

        /// <summary>
        /// Adds a new property for the given origin. 
        /// In this case the concentration is variable in time
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyUnits"></param>
        /// <param name="hdfPathX"></param>
        /// <param name="hdfPathY"></param>
        /// <param name="hdfFieldX"></param>
        /// <param name="hdfFieldY"></param>
        public void AddNewPropertyHDF(string propertyName, string propertyUnits, string hdfPathX, string hdfPathY, string hdfFieldX, string hdfFieldY)
        {
            // Each component names its own file and field; all four strings are written by
            // WriteToFile only when non-empty.
            AtmosphereProperty newProp = new AtmosphereProperty();
            newProp.IsVectorial = true;
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "HDF";
            newProp.RemainConstant = false;
            //HDF info
            newProp.FileNameX = hdfPathX;
            newProp.HdfFieldX = hdfFieldX;
            newProp.FileNameY = hdfPathY;
            newProp.HdfFieldY = hdfFieldY;

            newProp.DefaultValue = new[] {0.0, 0.0};

            this.AtmosphereProperties.Add(newProp);
        }

        /// <summary>
        /// Like the vectorial constant form but with RemainConstant false; the passed array is
        /// stored as DefaultValue with the same sharing and fixed size.
        /// </summary>
        public void AddNewPropertyCompute(string propertyName, string propertyUnits, double[] defaultValue)
        {
            AtmosphereProperty newProp = new AtmosphereProperty();
            newProp.IsVectorial = true;
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "NONE";
            newProp.RemainConstant = false;
            newProp.DefaultValue = defaultValue;
            this.AtmosphereProperties.Add(newProp);
        }


        /// <summary>
        /// Reads the ModuleAtmosphere class from a given file. 
        /// Returns empty string if successful otherwise returns
        /// the string of the error message.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string ReadFromFile(string fileName)
        {
            // Stays empty unless an exception is caught, so callers detect success by testing for
            // an empty string.
            string result = "";

            try
            {
                // The using block disposes the reader even when parsing throws, before the catch
                // turns the exception into the returned message.
                using (var input = new EnterData(fileName, FileAccess.Read, true))
                {
                    // These locals are reused for every key and block; each field is assigned only
                    // when GetData reports the key found, so a key missing from a block leaves the
                    // constructor default rather than a value left from an earlier block.
                    bool updated = false;
                    string text = "";
                    int vInt = 0;
                    IList<double> vReal = new List<double>();

                    //Read main information
                    if (input.GetData("TIME_SERIE", ref updated))
                        TimeSerie = updated;
                    if (input.GetData("TIME_SERIE_LOCATION", ref text))
                        TimeSeriesLocation = text;
                    if (input.GetData("OUTPUT_TIME", ref vReal))
                        OutputTime = vReal;

                    //Read all properties
                    while (input.ExtractBlock("<beginproperty>", "<endproperty>"))
                    {
                        // Each block starts from the AtmosphereProperty defaults, e.g. DataColumn
                        // -1, FileInTime NONE and DefaultValue { 0 }.
                        AtmosphereProperty prop = new AtmosphereProperty();

                        if (input.GetData("NAME", ref text))
                            prop.Name = text;
                        if (input.GetData("UNITS", ref text))
                            prop.Units = text;
                        if (input.GetData("DESCRIPTION", ref text))
                            prop.Description = text;
                        if (input.GetData("FILE_IN_TIME", ref text))
                            prop.FileInTime = text;
                        if (input.GetData("FILENAME", ref text))
                            prop.FileName = text;

                         if (input.GetData("FILENAME_X", ref text))
                            prop.FileNameX = text;
                         if (input.GetData("FILENAME_Y", ref text))
                            prop.FileNameY = text;
                        
                        // DATA_COLUMN, DATA_COLUMN_X and DATA_COLUMN_Y all read into vInt; a value
                        // lands only in the field whose key was found.
                        if (input.GetData("DATA_COLUMN", ref vInt))
                            prop.DataColumn = vInt;

                          if (input.GetData("DATA_COLUMN_X", ref vInt))
                            prop.DataColumnX = vInt;
                          if (input.GetData("DATA_COLUMN_Y", ref vInt))
                            prop.DataColumnY = vInt;

                    
                        if (input.GetData("HDF_FIELD_NAME_X", ref text))
                            prop.HdfFieldX = text;
                        if (input.GetData("HDF_FIELD_NAME_Y", ref text))
                            prop.HdfFieldY = text;

                        if (input.GetData("DEFAULTVALUE", ref vReal))
                            prop.DefaultValue = vReal;
                        if (input.GetData("REMAIN_CONSTANT", ref updated))
                            prop.RemainConstant = updated;
                        if (input.GetData("TIME_SERIE", ref updated))
                            prop.TimeSerie = updated;
                        if (input.GetData("OUTPUT_HDF", ref updated))
                            prop.OutputHdf = updated;

                        // Tested after NAME is read, so the method is taken only when the block's
                        // own NAME is exactly cloud cover; for other names the key is ignored.
                        if (prop.Name == "cloud cover")
                            if (input.GetData("CLOUD_COVER_METHOD", ref vInt))
                                prop.CloudCoverMethod = vInt;

                        // Appended to the existing list; an exception in a later block leaves the
                        // properties added so far in place.
                        AtmosphereProperties.Add(prop);
                    }
                }
            }
            catch (Exception exx)
            {
                // Only the message is kept; the exception type and stack trace are discarded.
                result = exx.Message;
            }


            return result;
        }

        /// <summary>
        /// Writes this classes to a given file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string WriteToFile(string fileName)
        {
            string result = "";
            try
            {
                using (var input = new EnterData(fileName, FileAccess.Write, true))
                {
                    // TIME_SERIE and its location go out only when true, so a file written with
                    // TimeSerie false carries neither key and reading it leaves both at their
                    // current values.
                    if (TimeSerie)
                    {
                        input.SetData("TIME_SERIE", this.TimeSerie);
                        input.SetData("TIME_SERIE_LOCATION", this.TimeSeriesLocation);
                    }
                    // Written unconditionally, unlike the two time-series keys above.
                    input.SetData("OUTPUT_TIME", this.OutputTime);

                    // Save runs once for the module keywords and again at the end of every
                    // property block.
                    input.Save();

                    //Write all properties
                    foreach (var prop in this.AtmosphereProperties)
                    {
                        input.WriteLine("");
                        input.WriteLine("<beginproperty>");

                        input.SetData("NAME", prop.Name);
                        input.SetData("UNITS", prop.Units);
                        input.SetData("DESCRIPTION", prop.Description);
                        input.SetData("FILE_IN_TIME", prop.FileInTime);
                        // Optional string keys are skipped when null or empty, so a scalar
                        // property written by the AddNewProperty methods never emits the X/Y file
                        // keys and a vectorial one never emits FILENAME.
                        if (!String.IsNullOrEmpty(prop.FileName))
                            input.SetData("FILENAME", prop.FileName);

                        if (!String.IsNullOrEmpty(prop.FileNameX))
                            input.SetData("FILENAME_X", prop.FileNameX);
                        if (!String.IsNullOrEmpty(prop.FileNameY))
                            input.SetData("FILENAME_Y", prop.FileNameY);

                        // Columns are written only when positive and cast to double for SetData;
                        // the -1 default is omitted, and reading the file back restores -1 through
                        // the constructor.
                        if (prop.DataColumn > 0)
                            input.SetData("DATA_COLUMN", (double)prop.DataColumn);

                        if (prop.DataColumnX > 0)
                            input.SetData("DATA_COLUMN_X", (double)prop.DataColumnX);
                        if (prop.DataColumnY > 0)
                            input.SetData("DATA_COLUMN_Y", (double)prop.DataColumnY);

                        if (!String.IsNullOrEmpty(prop.HdfFieldX))
                            input.SetData("HDF_FIELD_NAME_X", prop.HdfFieldX);
                        if (!String.IsNullOrEmpty(prop.HdfFieldY))
                            input.SetData("HDF_FIELD_NAME_Y", prop.HdfFieldY);

                        // DEFAULTVALUE and the three flags are always written, as one value for
                        // scalars and two for the vectorial forms.
                        input.SetData("DEFAULTVALUE", prop.DefaultValue);
                        input.SetData("REMAIN_CONSTANT", prop.RemainConstant);
                        input.SetData("TIME_SERIE", prop.TimeSerie);
                        input.SetData("OUTPUT_HDF", prop.OutputHdf);
                        // Mirrors the read side: only a property named exactly cloud cover writes
                        // its method, cast to double.
                        if (prop.Name == "cloud cover")
                            input.SetData("CLOUD_COVER_METHOD", (double)prop.CloudCoverMethod);

                        input.WriteLine("<endproperty>");

                        input.Save();
                    }
                }
            }
            catch (Exception exx)
            {
                result = exx.Message;
            }

            return result;
        }
    }
}
