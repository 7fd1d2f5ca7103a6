/*
 * Reads and writes the water–air boundary settings as top-level output keys, one surface-roughness
 * block and a list of per-property blocks. The constructor fills defaults and attaches the shared
 * SurfaceRugosity singleton. ReadFromFile layers file values over the current state, and
 * WriteToFile writes the current state back. The reader takes top-level keys first, then walks the
 * rugosity blocks, then rewinds and walks the property blocks. Because Rugosity is a process-wide
 * singleton, reading a file in one instance changes the rugosity every other instance sees.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// Holds the water–air boundary settings: output times, a surface rugosity block and
    /// per-property blocks. Rugosity here uses the tags &lt;beginrugosity&gt; and
    /// &lt;endrugosity&gt;, without the underscores of the sediment module.
    /// </summary>
    public class ModuleInterfaceWaterAir
    {
        /// <summary>
        /// Starts empty unless the constructor is asked for defaults. ReadFromFile appends to it,
        /// so reading two files into one instance keeps the properties of both, and WriteToFile
        /// emits it in list order.
        /// </summary>
        public IList<InterfaceWaterAirProperty> InterfaceWaterAirProperties { get; set; }

        /// <summary>
        /// When false, WriteToFile writes neither TIME_SERIE nor TIME_SERIE_LOCATION at the top
        /// level.
        /// </summary>
        public bool TimeSerie { get; set; }

        /// <summary>
        /// Written only when TimeSerie is true, but ReadFromFile sets it whenever the key is
        /// present, whatever TimeSerie holds.
        /// </summary>
        public string TimeSeriesLocation { get; set; }

        /// <summary>
        /// The field points to the process-wide SurfaceRugosity singleton, so edits are seen by
        /// every module instance.
        /// </summary>
        public SurfaceRugosity Rugosity;

        /// <summary>
        /// ReadFromFile replaces the whole list rather than merging, so a file with OUTPUT_TIME 0
        /// 7200 leaves exactly those two entries in place of the default 0 and 3600.
        /// </summary>
        public IList<double> OutputTime { get; set; }

        /// <summary>
        /// With setDefaultProperties false the instance has no properties but still writes a
        /// rugosity block, because Rugosity is set unconditionally below.
        /// </summary>
        public ModuleInterfaceWaterAir(bool setDefaultProperties = false)
        {
            TimeSerie = false;
            TimeSeriesLocation = "";
            OutputTime = new List<double> { 0.0, 3600.0 };
            InterfaceWaterAirProperties = new List<InterfaceWaterAirProperty>();

            // Attaching the singleton does not reset it, so values set earlier by a read or an
            // edit through another instance are kept.
            Rugosity = SurfaceRugosity.Instance;

            // Defaults add eight named fluxes. Only "surface radiation" gets an albedo, 0.05.
            if (setDefaultProperties)
            {
                List<string> listProps = new List<string>();
                listProps.Add("wind stress");
                listProps.Add("latent heat");
                listProps.Add("sensible heat");
                listProps.Add("surface radiation");
                listProps.Add("net long wave radiation");
                listProps.Add("downward long wave radiation");
                listProps.Add("upward long wave radiation");
                listProps.Add("non solar flux");

                // Each default gets only a name and description. Units, file settings and flags
                // keep the values the InterfaceWaterAirProperty constructor gives them.
                foreach (string prop in listProps)
                {
                    InterfaceWaterAirProperty newProp = new InterfaceWaterAirProperty();
                    newProp.Name = prop;
                    newProp.Description = prop;

                    if (prop == "surface radiation")
                    {
                        newProp.Albedo = 0.05;
                    }
                    InterfaceWaterAirProperties.Add(newProp);
                }
            }
        }

        /// <summary>
        /// Returns an empty string on success and the exception message on failure. Property blocks
        /// are appended to the existing list, and keys the file lacks leave the current values
        /// untouched.
        /// </summary>
        public string ReadFromFile(string fileName)
        {
            string err = "";
            try
            {
                // The using block disposes the reader even when a GetData call throws, and the
                // catch below turns that exception into the returned message.
                using (EnterData enterDataReader = new EnterData(fileName, FileAccess.Read, true))
                {
                    // Sim is reused for every boolean key, at top level, in rugosity and in
                    // property blocks. Each target is assigned only when its GetData call
                    // succeeds, so a value left from an earlier key is never copied into a field
                    // whose key is missing.
                    bool Sim = false;

                    if (enterDataReader.GetData("TIME_SERIE", ref Sim))
                    {
                        TimeSerie = Sim;
                    }

                    string place = "";

                    if (enterDataReader.GetData("TIME_SERIE_LOCATION", ref place))
                    {
                        TimeSeriesLocation = place;
                    }

                    IList<double> SimList = new List<double>();
                    if (enterDataReader.GetData("OUTPUT_TIME", ref SimList))
                    {
                        OutputTime = SimList;
                    }

                    // Repeated rugosity blocks all write into the one singleton, and the last
                    // block's keys win.
                    while (enterDataReader.ExtractBlock("<beginrugosity>", "<endrugosity>"))
                    {
                        // Reassigning here means the block's values always land in the shared
                        // instance, even if the public field was pointed elsewhere before the
                        // read.
                        Rugosity = SurfaceRugosity.Instance;
                        string aux2 = "";
                        if (enterDataReader.GetData("INITIALIZATION_METHOD", ref aux2))
                        {
                            Rugosity.InitializationMethod = aux2;
                        }
                        if (enterDataReader.GetData("FILENAME", ref aux2))
                        {
                            Rugosity.FileName = aux2;
                        }

                        IList<double> aux3List = new List<double>();
                        if (enterDataReader.GetData("DEFAULTVALUE", ref aux3List))
                        {
                            Rugosity.DefaultValue = aux3List;
                        }

                        // REMAIN_CONSTANT is read for rugosity, while WriteToFile writes only the
                        // method, file name and default value for this block, so this flag is not
                        // carried into a written file.
                        if (enterDataReader.GetData("REMAIN_CONSTANT", ref Sim))
                        {
                            Rugosity.RemainConstant = Sim;
                        }
                    }

                    // The rewind is needed because the rugosity loop has consumed the buffer.
                    enterDataReader.RewindBuffer();
                    while (enterDataReader.ExtractBlock("<beginproperty>",
                        "<endproperty>"))
                    {
                        // A fresh object per block, so keys a block omits fall back to the
                        // constructor defaults rather than to values from the previous block.
                        InterfaceWaterAirProperty newProperty =
                            new InterfaceWaterAirProperty();

                        // aux2 is shared by all the string keys. Since each assignment is guarded
                        // by a successful GetData, a block without UNITS does not give the
                        // property the NAME text.
                        string aux2 = "";
                        if (enterDataReader.GetData("NAME", ref aux2))
                        {
                            newProperty.Name = aux2;
                        }
                        if (enterDataReader.GetData("UNITS", ref aux2))
                        {
                            newProperty.Units = aux2;
                        }
                        if (enterDataReader.GetData("DESCRIPTION", ref aux2))
                        {
                            newProperty.Description = aux2;
                        }
                        if (enterDataReader.GetData("FILE_IN_TIME", ref aux2))
                        {
                            newProperty.FileInTime = aux2;
                        }
                        if (enterDataReader.GetData("FILENAME", ref aux2))
                        {
                            newProperty.FileName = aux2;
                        }

                        // A block without DATA_COLUMN keeps the constructor's column. WriteToFile
                        // writes the column only when it is above zero, so a column of 0 is
                        // written as no key at all.
                        int aux3 = 0;
                        if (enterDataReader.GetData("DATA_COLUMN", ref aux3))
                        {
                            newProperty.DataColumn = aux3;
                        }

                        IList<double> aux3List = new List<double>();
                        if (enterDataReader.GetData("DEFAULTVALUE", ref aux3List))
                        {
                            newProperty.DefaultValue = aux3List;
                        }

                        if (enterDataReader.GetData("REMAIN_CONSTANT", ref Sim))
                        {
                            newProperty.RemainConstant = Sim;
                        }

                        if (enterDataReader.GetData("TIME_SERIE", ref Sim))
                        {
                            newProperty.TimeSerie = Sim;
                        }

                        if (enterDataReader.GetData("OUTPUT_HDF", ref Sim))
                        {
                            newProperty.OutputHdf = Sim;
                        }

                        double aux4 = 0.0;
                        // ALBEDO is read only for a property whose name matches this string
                        // exactly. Any other property keeps its constructor albedo.
                        if (newProperty.Name == "solar radiation")
                        {
                            if (enterDataReader.GetData("ALBEDO", ref aux4))
                            {
                                newProperty.Albedo = aux4;
                            }
                        }

                        // Added even when the block has no NAME, in which case the property keeps
                        // its constructor name.
                        InterfaceWaterAirProperties.Add(newProperty);
                    }
                }
            }
            catch (Exception ex)
            {
                // Values and properties applied before the exception stay in place, with no
                // rollback.
                err = ex.Message;
            }

            return err;
        }

        /// <summary>
        /// Writes the top-level keys, then the rugosity block, then each property in list order.
        /// The method returns an empty string or the exception message.
        /// </summary>
        public string WriteToFile(string fileName)
        {
            string err = "";
            try
            {
                using (EnterData enterDataWriter = new EnterData(fileName, FileAccess.Write, true))
                {
                    //Properties
                    if (TimeSerie)
                    {
                        enterDataWriter.SetData("TIME_SERIE", TimeSerie);
                        enterDataWriter.SetData("TIME_SERIE_LOCATION", TimeSeriesLocation);
                    }
                    // OUTPUT_TIME is written whatever TimeSerie holds.
                    enterDataWriter.SetData("OUTPUT_TIME", OutputTime);
                    enterDataWriter.Save();
                    enterDataWriter.WriteLine("");
                    // ReadFromFile searches for exactly these tag strings, without underscores, so
                    // a change to either tag must be made in both methods.
                    enterDataWriter.WriteLine("<beginrugosity>");
                    // Rugosity is used here with no null check, so it must be non-null when
                    // WriteToFile runs.
                    enterDataWriter.SetData("INITIALIZATION_METHOD", Rugosity.InitializationMethod);
                    // Unlike the sediment module, FILENAME is written here before DEFAULTVALUE.
                    if (!String.IsNullOrEmpty(Rugosity.FileName))
                    {
                        enterDataWriter.SetData("FILENAME", Rugosity.FileName);
                    }
                    enterDataWriter.SetData("DEFAULTVALUE", Rugosity.DefaultValue);
                    enterDataWriter.WriteLine("<endrugosity>");
                    enterDataWriter.Save();
                    // Properties are written in list order, the same order ReadFromFile appends
                    // them, so writing and then reading into a fresh instance reproduces that
                    // order.
                    foreach (InterfaceWaterAirProperty tempProp in InterfaceWaterAirProperties)
                    {
                        enterDataWriter.WriteLine("");
                        enterDataWriter.WriteLine("<beginproperty>");
                        enterDataWriter.SetData("NAME", tempProp.Name);
                        enterDataWriter.SetData("UNITS", tempProp.Units);
                        enterDataWriter.SetData("DESCRIPTION", tempProp.Description);
                        // FILE_IN_TIME is always written, while FILENAME is left out when empty.
                        // On a later read a missing FILENAME leaves the property's constructor
                        // file name.
                        enterDataWriter.SetData("FILE_IN_TIME", tempProp.FileInTime);
                        if (!String.IsNullOrEmpty(tempProp.FileName))
                        {
                            enterDataWriter.SetData("FILENAME", tempProp.FileName);
                        }
                        if (tempProp.DataColumn > 0)
                        {
                            enterDataWriter.SetData("DATA_COLUMN", tempProp.DataColumn);
                        }
                        enterDataWriter.SetData("DEFAULTVALUE", tempProp.DefaultValue);
                        enterDataWriter.SetData("REMAIN_CONSTANT", tempProp.RemainConstant);
                        enterDataWriter.SetData("TIME_SERIE", tempProp.TimeSerie);
                        enterDataWriter.SetData("OUTPUT_HDF", tempProp.OutputHdf);

                        // ALBEDO is written only under this exact name, matching the name
                        // ReadFromFile checks, so files can round-trip it.
                        if (tempProp.Name == "solar radiation")
                        {
                            enterDataWriter.SetData("ALBEDO", tempProp.Albedo);
                        }
                        enterDataWriter.WriteLine("<endproperty>");
                        enterDataWriter.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }

            return err;
        }
    }

    /// <summary>
    /// A shared sea-surface roughness, defaulting to CONSTANT and 0.0025, with the constant,
    /// HDF-output and time-series flags all false.
    /// </summary>
    public sealed class SurfaceRugosity : BaseProperty
    {
        /// <summary>
        /// Created on first use of Instance and then kept for the life of the process. Nothing here
        /// resets it.
        /// </summary>
        private static SurfaceRugosity _instance;

        static SurfaceRugosity()
        {
        }

        /// <summary>
        /// Private, so Instance is the only way to get the object, and these defaults apply only
        /// once per process.
        /// </summary>
        private SurfaceRugosity()
        {
            InitializationMethod = "CONSTANT";
            DefaultValue = new List<double> { 0.0025 };
            RemainConstant = false;
            OutputHdf = false;
            TimeSerie = false;
        }

        /// <summary>
        /// The first call builds the object with the defaults above. Every later call returns that
        /// same object.
        /// </summary>
        public static SurfaceRugosity Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                _instance = new SurfaceRugosity();
                return _instance;
            }
        }
    }
}
