/*
 * Holds the settings of a sediment-water interface module and moves them to and from a keyword
 * text file through EnterData. The module object keeps a list of per-property records and four
 * parameter objects: bottom rugosity, critical shear for erosion, critical shear for deposition
 * and erosion rate. Each parameter object is a single lazily created instance shared by every
 * module object. Properties are added in code through the AddNewProperty helpers or read from
 * <beginproperty> blocks. ReadFromFile fills the object from a file, and WriteToFile writes
 * top-level keys, then the parameter blocks that are set, then one block per property. The three
 * erosion/deposition objects stay null until the constructor gets true, CreateErosionDepositon
 * runs or a file block sets them, and both file methods return an empty string on success or the
 * exception message on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// Instances are plain mutable holders: nothing here checks names, units or file paths, and the
    /// property list accepts duplicates.
    /// </summary>
    public class ModuleInterfaceSedimentWater
    {
        /// <summary>
        /// Written as one &lt;beginproperty&gt; block per entry, in list order; ReadFromFile and
        /// the Add methods only ever append to it.
        /// </summary>
        public IList<InterfaceSedimentWaterProperty> InterfaceSedimentWaterProperties { get; set; }

        /// <summary>
        /// Module-level flag stored under the TIME_SERIE key; while it is false, TimeSeriesLocation
        /// is not written.
        /// </summary>
        public bool TimeSerie { get; set; }

        public string TimeSeriesLocation { get; set; }

        /// <summary>
        /// The constructor always sets this to the shared BottomRugosity instance, which is why
        /// WriteToFile writes the rugosity block without a null check.
        /// </summary>
        public BottomRugosity Rugosity;
        /// <summary>
        /// These three stay null unless the constructor gets true, CreateErosionDepositon runs or
        /// ReadFromFile finds their block; WriteToFile leaves out the block of any that is null.
        /// </summary>
        public CriticalShearErosion CriticalShearErosion;
        public CriticalShearDeposition CriticalShearDeposition;
        public ErosionRate ErosionRate;

        /// <summary>
        /// Written as the OUTPUT_TIME list; the default list holds the two values 0 and 3600.
        /// </summary>
        public IList<double> OutputTime { get; set; }

        public ModuleInterfaceSedimentWater(bool setDefaultProperties = false)
        {
            TimeSerie = false;
            TimeSeriesLocation = "";
            OutputTime = new List<double> { 0.0, 3600.0 };
            InterfaceSedimentWaterProperties = new List<InterfaceSedimentWaterProperty>();

            // Because the instance is shared, a module built after another one changed it starts
            // with those changed values rather than the 0.0025 default.
            Rugosity = BottomRugosity.Instance;

            // With true, the module starts with one property, cohesive sediment, whose name
            // doubles as its description, and with all three erosion/deposition objects set, so
            // WriteToFile writes their blocks.
            if (setDefaultProperties)
            {
                List<string> listProps = new List<string>();
                listProps.Add("cohesive sediment");

                foreach (string prop in listProps)
                {
                    // Only Name and Description are set here; every other field keeps what the
                    // InterfaceSedimentWaterProperty constructor gives it.
                    InterfaceSedimentWaterProperty newProp = new InterfaceSedimentWaterProperty();
                    newProp.Name = prop;
                    newProp.Description = prop;
                    InterfaceSedimentWaterProperties.Add(newProp);
                }

                CriticalShearErosion = CalviNor.Models.MohidWater.NumericalModel.Modules.CriticalShearErosion.Instance;
                CriticalShearDeposition = CalviNor.Models.MohidWater.NumericalModel.Modules.CriticalShearDeposition.Instance;
                ErosionRate = CalviNor.Models.MohidWater.NumericalModel.Modules.ErosionRate.Instance;
            }
        }

        /// <summary>
        /// Adds a fixed-value property with FILE_IN_TIME NONE, REMAIN_CONSTANT true and a
        /// one-element DEFAULTVALUE list, so defaultValue 5 gives [5]. Erosion and deposition are
        /// off, and no check is made for an existing property with the same name.
        /// </summary>
        public void AddNewPropertyConstant(string propertyName, string propertyUnits, double defaultValue)
        {
            InterfaceSedimentWaterProperty newProp = new InterfaceSedimentWaterProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "NONE";
            newProp.RemainConstant = true;
            newProp.DefaultValue = new List<double> { defaultValue };
            newProp.Erosion = false;
            newProp.Deposition = false;

            InterfaceSedimentWaterProperties.Add(newProp);
        }

        /// <summary>
        /// Adds a property fed from a time series file, with FILE_IN_TIME TIMESERIES plus the path
        /// and column. A column of 0 or less is stored, but WriteToFile never writes it because
        /// DATA_COLUMN is written only when positive.
        /// </summary>
        public void AddNewPropertyTimeSeries(string propertyName, string propertyUnits, string timeSeriesPath, int timeSeriesColumn)
        {
            InterfaceSedimentWaterProperty newProp = new InterfaceSedimentWaterProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "TIMESERIES";
            newProp.RemainConstant = false;
            newProp.FileName = timeSeriesPath;
            newProp.DataColumn = timeSeriesColumn;
            newProp.Erosion = false;
            newProp.Deposition = false;

            InterfaceSedimentWaterProperties.Add(newProp);
        }

        /// <summary>
        /// Adds a property fed from an HDF file: FILE_IN_TIME HDF with the path, no data column,
        /// and erosion and deposition off.
        /// </summary>
        public void AddNewPropertyHDF(string propertyName, string propertyUnits, string hdfPath)
        {
            InterfaceSedimentWaterProperty newProp = new InterfaceSedimentWaterProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "HDF";
            newProp.RemainConstant = false;
            newProp.FileName = hdfPath;
            newProp.Erosion = false;
            newProp.Deposition = false;

            InterfaceSedimentWaterProperties.Add(newProp);
        }

        /// <summary>
        /// Adds a property the model computes rather than reads: FILE_IN_TIME NONE and
        /// REMAIN_CONSTANT false. Erosion and deposition are on unless the caller passes false.
        /// </summary>
        public void AddNewPropertyCompute(string propertyName, string propertyUnits, bool computeErosion = true, bool computeDeposition = true)
        {
            InterfaceSedimentWaterProperty newProp = new InterfaceSedimentWaterProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.FileInTime = "NONE";
            newProp.RemainConstant = false;
            newProp.Erosion = computeErosion;
            newProp.Deposition = computeDeposition;

            InterfaceSedimentWaterProperties.Add(newProp);
        }

        /// <summary>
        /// Points the three erosion/deposition fields at their shared instances so that WriteToFile
        /// includes their blocks. Calling it again changes nothing, because the same instances come
        /// back.
        /// </summary>
        public void CreateErosionDepositon()
        {
            CriticalShearErosion = CalviNor.Models.MohidWater.NumericalModel.Modules.CriticalShearErosion.Instance;
            CriticalShearDeposition = CalviNor.Models.MohidWater.NumericalModel.Modules.CriticalShearDeposition.Instance;
            ErosionRate = CalviNor.Models.MohidWater.NumericalModel.Modules.ErosionRate.Instance;
        }

        /// <summary>
        /// Fills this object from a keyword file. A missing key leaves the current value in place,
        /// and if an exception is thrown, the values read up to that point stay assigned.
        /// </summary>
        public string ReadFromFile(string fileName)
        {
            string err = "";
            try
            {
                using (EnterData enterDataReader = new EnterData(fileName, FileAccess.Read, true))
                {
                    // Sim is reused for every boolean key below, including those inside property
                    // blocks. It is copied into a field only when GetData reports the key was
                    // found, so a value left over from an earlier key is never assigned.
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

                    // A found OUTPUT_TIME replaces the list object outright rather than adding to
                    // it.
                    IList<double> SimList = new List<double>();
                    if (enterDataReader.GetData("OUTPUT_TIME", ref SimList))
                    {
                        OutputTime = SimList;
                    }

                    // Every rugosity block found writes into the same shared instance. With
                    // several blocks, a key in a later block overwrites that key from an earlier
                    // one, and keys missing from all blocks keep their previous values.
                    while (enterDataReader.ExtractBlock("<begin_rugosity>", "<end_rugosity>"))
                    {
                        Rugosity = BottomRugosity.Instance;
                        // aux2 still holds the method string when FILENAME is absent, but FileName
                        // is only assigned when GetData returns true, so the method is never
                        // copied into it.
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
                    }

                    // The buffer is rewound before each kind of block so that the next
                    // ExtractBlock loop searches from the top again rather than from where the
                    // previous loop stopped.
                    enterDataReader.RewindBuffer();
                    while (enterDataReader.ExtractBlock("<begin_critical_shear_erosion>", "<end_critical_shear_erosion>"))
                    {
                        // A found block sets this field even on a module built without the
                        // erosion/deposition objects, so a file containing this block makes
                        // WriteToFile write it back.
                        CriticalShearErosion = CalviNor.Models.MohidWater.NumericalModel.Modules.CriticalShearErosion.Instance;
                        string aux2 = "";
                        if (enterDataReader.GetData("INITIALIZATION_METHOD", ref aux2))
                        {
                            CriticalShearErosion.InitializationMethod = aux2;
                        }
                        if (enterDataReader.GetData("FILENAME", ref aux2))
                        {
                            CriticalShearErosion.FileName = aux2;
                        }

                        IList<double> aux3List = new List<double>();
                        if (enterDataReader.GetData("DEFAULTVALUE", ref aux3List))
                        {
                            CriticalShearErosion.DefaultValue = aux3List;
                        }
                    }

                    enterDataReader.RewindBuffer();
                    while (enterDataReader.ExtractBlock("<begin_critical_shear_deposition>", "<end_critical_shear_deposition>"))
                    {
                        CriticalShearDeposition = CalviNor.Models.MohidWater.NumericalModel.Modules.CriticalShearDeposition.Instance;
                        string aux2 = "";
                        if (enterDataReader.GetData("INITIALIZATION_METHOD", ref aux2))
                        {
                            CriticalShearDeposition.InitializationMethod = aux2;
                        }
                        if (enterDataReader.GetData("FILENAME", ref aux2))
                        {
                            CriticalShearDeposition.FileName = aux2;
                        }

                        IList<double> aux3List = new List<double>();
                        if (enterDataReader.GetData("DEFAULTVALUE", ref aux3List))
                        {
                            CriticalShearDeposition.DefaultValue = aux3List;
                        }
                    }

                    enterDataReader.RewindBuffer();
                    while (enterDataReader.ExtractBlock("<begin_erosion_rate>", "<end_erosion_rate>"))
                    {
                        ErosionRate = CalviNor.Models.MohidWater.NumericalModel.Modules.ErosionRate.Instance;
                        string aux2 = "";
                        if (enterDataReader.GetData("INITIALIZATION_METHOD", ref aux2))
                        {
                            ErosionRate.InitializationMethod = aux2;
                        }
                        if (enterDataReader.GetData("FILENAME", ref aux2))
                        {
                            ErosionRate.FileName = aux2;
                        }

                        IList<double> aux3List = new List<double>();
                        if (enterDataReader.GetData("DEFAULTVALUE", ref aux3List))
                        {
                            ErosionRate.DefaultValue = aux3List;
                        }
                    }

                    // Property blocks are appended after what the list already holds, because the
                    // list is not cleared. A module built with true therefore keeps its cohesive
                    // sediment entry ahead of the ones from the file.
                    enterDataReader.RewindBuffer();
                    while (enterDataReader.ExtractBlock("<beginproperty>",
                        "<endproperty>"))
                    {
                        // Each block gets a fresh record, so unlike the parameter blocks, two
                        // property blocks give two entries even when they carry the same NAME.
                        InterfaceSedimentWaterProperty newProperty =
                            new InterfaceSedimentWaterProperty();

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

                        // aux3 starts at 0, but DataColumn is set only when the key is found;
                        // without DATA_COLUMN the record keeps its own default.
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

                        double aux4 = 0.0;
                        if (enterDataReader.GetData("MASS_MIN", ref aux4))
                        {
                            newProperty.MassMin = aux4;
                        }
                        if (enterDataReader.GetData("REMAIN_CONSTANT", ref Sim))
                        {
                            newProperty.RemainConstant = Sim;
                        }

                        // This lookup runs inside the extracted property block and goes to the
                        // property, separate from the module-level flag read earlier.
                        if (enterDataReader.GetData("TIME_SERIE", ref Sim))
                        {
                            newProperty.TimeSerie = Sim;
                        }

                        if (enterDataReader.GetData("OUTPUT_HDF", ref Sim))
                        {
                            newProperty.OutputHdf = Sim;
                        }

                        if (enterDataReader.GetData("PARTICULATE", ref Sim))
                        {
                            newProperty.Particulate = Sim;
                        }

                        if (enterDataReader.GetData("WATER_FLUXES", ref Sim))
                        {
                            newProperty.WaterFluxes = Sim;
                        }

                        if (enterDataReader.GetData("EROSION", ref Sim))
                        {
                            newProperty.Erosion = Sim;
                        }

                        if (enterDataReader.GetData("DEPOSITION", ref Sim))
                        {
                            newProperty.Deposition = Sim;
                        }

                        if (enterDataReader.GetData("MASS_LIMITATION", ref Sim))
                        {
                            newProperty.MassLimitation = Sim;
                        }

                        InterfaceSedimentWaterProperties.Add(newProperty);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is turned into the returned message instead of propagating, so
                // callers must check for a non-empty string.
                err = ex.Message;
            }

            return err;
        }

        /// <summary>
        /// Writes the top-level keys, the rugosity block, the erosion/deposition blocks that are
        /// non-null, then one block per property, in that order. On an exception it returns the
        /// message, and the file may hold only part of the output.
        /// </summary>
        public string WriteToFile(string fileName)
        {
            string err = "";
            try
            {
                using (EnterData enterDataWriter = new EnterData(fileName, FileAccess.Write, true))
                {
                    //Properties
                    // TIME_SERIE is written off too: a file without it would read a property
                    // block's TIME_SERIE as the module's.
                    enterDataWriter.SetData("TIME_SERIE", TimeSerie);
                    // The location is written only while the module time series is on, so a
                    // location set while TimeSerie is false is lost after a write and read.
                    if (TimeSerie)
                    {
                        enterDataWriter.SetData("TIME_SERIE_LOCATION", TimeSeriesLocation);
                    }
                    enterDataWriter.SetData("OUTPUT_TIME", OutputTime);
                    enterDataWriter.Save();

                    enterDataWriter.WriteLine("");
                    enterDataWriter.WriteLine("<begin_rugosity>");
                    enterDataWriter.SetData("INITIALIZATION_METHOD", Rugosity.InitializationMethod);
                    enterDataWriter.SetData("DEFAULTVALUE", Rugosity.DefaultValue);
                    // FILENAME is left out when null or empty, so a rugosity without a file writes
                    // only its method and default values.
                    if (!String.IsNullOrEmpty(Rugosity.FileName))
                    {
                        enterDataWriter.SetData("FILENAME", Rugosity.FileName);
                    }
                    enterDataWriter.WriteLine("<end_rugosity>");
                    enterDataWriter.Save();

                    // A null object writes no block, so a fresh module reading this file leaves
                    // the field null.
                    if (CriticalShearErosion != null)
                    {
                        enterDataWriter.WriteLine("");
                        enterDataWriter.WriteLine("<begin_critical_shear_erosion>");
                        enterDataWriter.SetData("INITIALIZATION_METHOD", CriticalShearErosion.InitializationMethod);
                        enterDataWriter.SetData("DEFAULTVALUE", CriticalShearErosion.DefaultValue);
                        if (!String.IsNullOrEmpty(CriticalShearErosion.FileName))
                        {
                            enterDataWriter.SetData("FILENAME", CriticalShearErosion.FileName);
                        }
                        enterDataWriter.WriteLine("<end_critical_shear_erosion>");
                        enterDataWriter.Save();
                    }

                    if (CriticalShearDeposition != null)
                    {
                        enterDataWriter.WriteLine("");
                        enterDataWriter.WriteLine("<begin_critical_shear_deposition>");
                        enterDataWriter.SetData("INITIALIZATION_METHOD", this.CriticalShearDeposition.InitializationMethod);
                        enterDataWriter.SetData("DEFAULTVALUE", this.CriticalShearDeposition.DefaultValue);
                        if (!String.IsNullOrEmpty(this.CriticalShearDeposition.FileName))
                        {
                            enterDataWriter.SetData("FILENAME", this.CriticalShearDeposition.FileName);
                        }
                        enterDataWriter.WriteLine("<end_critical_shear_deposition>");
                        enterDataWriter.Save();
                    }

                    if (ErosionRate != null)
                    {
                        enterDataWriter.WriteLine("");
                        enterDataWriter.WriteLine("<begin_erosion_rate>");
                        enterDataWriter.SetData("INITIALIZATION_METHOD", ErosionRate.InitializationMethod);
                        enterDataWriter.SetData("DEFAULTVALUE", ErosionRate.DefaultValue);
                        if (!String.IsNullOrEmpty(ErosionRate.FileName))
                        {
                            enterDataWriter.SetData("FILENAME", ErosionRate.FileName);
                        }
                        enterDataWriter.WriteLine("<end_erosion_rate>");
                        enterDataWriter.Save();
                    }

                    // Blocks go out in list order, and ReadFromFile appends them in the order
                    // found, so a fresh module gets the same order back.
                    foreach (InterfaceSedimentWaterProperty tempProp in InterfaceSedimentWaterProperties)
                    {
                        enterDataWriter.WriteLine("");
                        enterDataWriter.WriteLine("<beginproperty>");
                        enterDataWriter.SetData("NAME", tempProp.Name);
                        enterDataWriter.SetData("UNITS", tempProp.Units);
                        enterDataWriter.SetData("DESCRIPTION", tempProp.Description);
                        enterDataWriter.SetData("PARTICULATE", tempProp.Particulate);
                        enterDataWriter.SetData("WATER_FLUXES", tempProp.WaterFluxes);
                        enterDataWriter.SetData("EROSION", tempProp.Erosion);
                        enterDataWriter.SetData("DEPOSITION", tempProp.Deposition);
                        enterDataWriter.SetData("MASS_LIMITATION", tempProp.MassLimitation);
                        enterDataWriter.SetData("MASS_MIN", tempProp.MassMin);
                        enterDataWriter.SetData("FILE_IN_TIME", tempProp.FileInTime);
                        if (!String.IsNullOrEmpty(tempProp.FileName))
                        {
                            enterDataWriter.SetData("FILENAME", tempProp.FileName);
                        }
                        // Only a positive column is written; for example, 2 is written and 0 is
                        // not. Reading a block without DATA_COLUMN leaves the property's own
                        // default.
                        if (tempProp.DataColumn > 0)
                        {
                            enterDataWriter.SetData("DATA_COLUMN", tempProp.DataColumn);
                        }
                        // DEFAULTVALUE is written for every property, including time series and
                        // HDF ones whose Add helpers do not set the list.
                        enterDataWriter.SetData("DEFAULTVALUE", tempProp.DefaultValue);
                        enterDataWriter.SetData("REMAIN_CONSTANT", tempProp.RemainConstant);
                        enterDataWriter.SetData("TIME_SERIE", tempProp.TimeSerie);
                        enterDataWriter.SetData("OUTPUT_HDF", tempProp.OutputHdf);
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
    /// Single shared holder of the bottom rugosity parameter; it starts as CONSTANT with the list
    /// [0.0025].
    /// </summary>
    public sealed class BottomRugosity : BaseProperty
    {
        private static BottomRugosity _instance;

        static BottomRugosity()
        {
        }

        private BottomRugosity()
        {
            InitializationMethod = "CONSTANT";
            DefaultValue = new List<double> { 0.0025 };
        }

        /// <summary>
        /// Created on first access and cached in _instance, so every module object shares it, and a
        /// change made through one, including by ReadFromFile, is seen through all.
        /// </summary>
        public static BottomRugosity Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                _instance = new BottomRugosity();
                return _instance;
            }
        }
    }

    /// <summary>
    /// Single shared holder of the critical shear for erosion; it starts as CONSTANT with [0.4] and
    /// is reached the same way as BottomRugosity.
    /// </summary>
    public sealed class CriticalShearErosion : BaseProperty
    {
        private static CriticalShearErosion _instance;

        static CriticalShearErosion()
        {
        }

        private CriticalShearErosion()
        {
            InitializationMethod = "CONSTANT";
            DefaultValue = new List<double> { 0.4 };
        }

        /// <summary>
        /// Every module object gets this same object, so values read from a file for one module
        /// show up in all of them.
        /// </summary>
        public static CriticalShearErosion Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                _instance = new CriticalShearErosion();
                return _instance;
            }
        }
    }

    /// <summary>
    /// Single shared holder of the critical shear for deposition; it starts as CONSTANT with [0.2].
    /// </summary>
    public sealed class CriticalShearDeposition : BaseProperty
    {
        private static CriticalShearDeposition _instance;

        static CriticalShearDeposition()
        {
        }

        private CriticalShearDeposition()
        {
            InitializationMethod = "CONSTANT";
            DefaultValue = new List<double> { 0.2 };
        }

        /// <summary>
        /// Returns the cached object after the first call, so later reads see any values set on it
        /// since.
        /// </summary>
        public static CriticalShearDeposition Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                _instance = new CriticalShearDeposition();
                return _instance;
            }
        }
    }

    /// <summary>
    /// Single shared holder of the erosion rate; it starts as CONSTANT with [0.00005].
    /// </summary>
    public sealed class ErosionRate : BaseProperty
    {
        private static ErosionRate _instance;

        static ErosionRate()
        {
        }

        private ErosionRate()
        {
            InitializationMethod = "CONSTANT";
            DefaultValue = new List<double> { 0.00005 };
        }

        /// <summary>
        /// Lazily created on first use and then reused, like the other three parameter holders.
        /// </summary>
        public static ErosionRate Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                _instance = new ErosionRate();
                return _instance;
            }
        }
    }
}
