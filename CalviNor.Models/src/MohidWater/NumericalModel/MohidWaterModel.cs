using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CalviNor.Models.Base;
using CalviNor.Models.MohidWater.NumericalModel.Modules;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel
{
    /// <summary>
    /// The MOHID Water model as MOHID Studio knows it: its modules (one data file each, with the
    /// Nomfich.dat keywords of its files) and the engine that runs the MOHID Water program. The
    /// configuration file ("MOHID Water.cfg", a keyword file) may name the program with DEFAULT_EXECUTABLE;
    /// without it the program is MohidExe/x86/MOHIDWater_release_single.exe beside the application.
    /// </summary>
    public class MohidWaterModel : INumericalModel
    {
        private readonly IList<INumericalModule> modules = new List<INumericalModule>
        {
            new MohidWaterModule("Model", "IN_MODEL"),
            new MohidWaterModule("Geometry", "IN_GEOM"),
            new MohidWaterModule("Hydrodynamic", "IN_DAD3D", "OUT_DESF", "IN_CNDI", "OUT_FIN"),
            new MohidWaterModule("WaterProperties", "DISPQUAL", "EUL_HDF", "EUL_INI", "EUL_FIN"),
            new MohidWaterModule("Turbulence", "IN_TURB", "TURB_HDF", "TURB_INI", "TURB_FIN"),
            new MohidWaterModule("Atmosphere", "SURF_DAT", "SURF_HDF"),
            new MohidWaterModule("InterfaceWaterAir", "AIRW_DAT", "AIRW_HDF", "AIRW_INI", "AIRW_FIN"),
            new MohidWaterModule("InterfaceSedimentWater", "BOT_DAT", "BOT_HDF", "BOT_INI", "BOT_FIN"),
            new MohidWaterModule("Waves", "WAVES_DAT"),
            new MohidWaterModule("Lagrangian", "PARTIC_DATA", "PARTIC_HDF", "PARTIC_INI", "PARTIC_FIN"),
            new MohidWaterModule("Discharges", "DISCHARG"),
            new MohidWaterModule("Tide", "IN_TIDES"),
            new MohidWaterModule("FreeVerticalMovement", "FREE_VERT")
        };

        private IModelEngine modelEngine;
        private string defaultExecutable = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidExe", "x86", "MOHIDWater_release_single.exe");

        public string Name
        {
            get { return "MOHID Water"; }
        }

        public Image Icon
        {
            get { return null; }
        }

        public IList<INumericalModule> Modules
        {
            get { return modules; }
        }

        public IModelEngine ModelEngine
        {
            get { return modelEngine ?? (modelEngine = new MohidWaterEngine(DefaultExecutable)); }
        }

        public string DefaultExecutable
        {
            get { return defaultExecutable; }
        }

        /// <summary>Takes DEFAULT_EXECUTABLE from the configuration file (a path relative to the application folder is completed).</summary>
        public void LoadConfiguration(string configurationFile)
        {
            defaultExecutable = ReadDefaultExecutable(configurationFile, defaultExecutable);
        }

        /// <summary>
        /// Writes the default data file of the module: the defaults of its module object, or an empty
        /// file for a module that has none.
        /// </summary>
        public static void CreateDefaultModuleDataFile(string path, string moduleName)
        {
            object module = CreateModuleObject(moduleName, true);
            if (module == null)
            {
                File.WriteAllText(path, string.Empty);
                return;
            }
            string error = ((dynamic)module).WriteToFile(path);
            if (!string.IsNullOrEmpty(error))
                throw new IOException(error);
        }

        /// <summary>A new object of the module (with its default properties when setDefaults), or null for an unknown module.</summary>
        public static object CreateModuleObject(string moduleName, bool setDefaults)
        {
            switch (moduleName)
            {
                case "Model": return new ModuleModel();
                case "Geometry": return new ModuleGeometry(setDefaults);
                case "Hydrodynamic": return new ModuleHydrodynamic();
                case "WaterProperties": return new ModuleWaterProperties(setDefaults);
                case "Turbulence": return new ModuleTurbulence(setDefaults);
                case "Atmosphere": return new ModuleAtmosphere(setDefaults, true);
                case "InterfaceWaterAir": return new ModuleInterfaceWaterAir(setDefaults);
                case "InterfaceSedimentWater": return new ModuleInterfaceSedimentWater(setDefaults);
                case "Waves": return new ModuleWaves(setDefaults);
                case "Lagrangian": return new ModuleLagrangian();
                case "Discharges": return new ModuleDischarges(true);
                case "Tide": return new ModuleTide();
                case "FreeVerticalMovement": return new ModuleFreeVerticalMovement();
                default: return null;
            }
        }

        /// <summary>DEFAULT_EXECUTABLE of a model configuration file, or fallback when the file or keyword is missing.</summary>
        internal static string ReadDefaultExecutable(string configurationFile, string fallback)
        {
            if (string.IsNullOrEmpty(configurationFile) || !File.Exists(configurationFile))
                return fallback;
            string executable = null;
            using (var configuration = new EnterData(configurationFile, FileAccess.Read, true))
                configuration.GetData("DEFAULT_EXECUTABLE", ref executable);
            if (string.IsNullOrEmpty(executable))
                return fallback;
            return Path.IsPathRooted(executable) ? executable : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, executable);
        }
    }
}
