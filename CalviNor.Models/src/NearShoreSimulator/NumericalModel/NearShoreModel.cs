using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CalviNor.Models.Base;
using CalviNor.Models.MohidWater.NumericalModel;
using CalviNor.Models.NearShoreSimulation.NumericalModel;
using CalviNor.Models.SWAN.NumericalModel;

namespace CalviNor.Models.NearShoreSimulator.NumericalModel
{
    /// <summary>
    /// The near shore simulator: a MOHID Water simulation coupled with SWAN (NearShoreEngine runs both
    /// in windows of SIM_INTERVAL seconds of the Model file). Its modules are those of MOHID Water, the
    /// SWAN command file (SWAN_DAT) and the sediment module (SEDIMENT_DAT), whose files the engine reads.
    /// </summary>
    public class NearShoreModel : INumericalModel
    {
        private readonly IList<INumericalModule> modules;
        private IModelEngine modelEngine;
        private string defaultExecutable = new MohidWaterModel().DefaultExecutable;

        public NearShoreModel()
        {
            modules = new MohidWaterModel().Modules.Cast<MohidWaterModule>()
                .Select(m => (INumericalModule)new NearShoreModule(m.Name, m.DataKeyword, m.HDFKeyword, m.InitialKeyWord, m.FinalKeyWord))
                .ToList();
            modules.Add(new NearShoreModule("SWAN", "SWAN_DAT"));
            modules.Add(new NearShoreModule("Sediment", "SEDIMENT_DAT", "SEDIMENT_HDF", "SEDIMENT_INI", "SEDIMENT_FIN"));
        }

        public string Name
        {
            get { return "Near Shore Simulator"; }
        }

        public Image Icon
        {
            get { return null; }
        }

        public IList<INumericalModule> Modules
        {
            get { return modules; }
        }

        /// <summary>The coupled engine; it runs the programs of the SWAN and MOHID Water models' own configurations.</summary>
        public IModelEngine ModelEngine
        {
            get { return modelEngine ?? (modelEngine = new NearShoreEngine(DefaultExecutable)); }
        }

        public string DefaultExecutable
        {
            get { return defaultExecutable; }
        }

        public void LoadConfiguration(string configurationFile)
        {
            defaultExecutable = MohidWaterModel.ReadDefaultExecutable(configurationFile, defaultExecutable);
        }

        /// <summary>The default data file of the module: SWAN's for the SWAN module, MOHID Water's otherwise.</summary>
        public static void CreateDefaultModuleDataFile(string path, string moduleName)
        {
            if (moduleName == "SWAN")
                SWANModel.CreateDefaultModuleDataFile(path, moduleName);
            else
                MohidWaterModel.CreateDefaultModuleDataFile(path, moduleName);
        }
    }
}
