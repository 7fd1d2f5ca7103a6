using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CalviNor.Models.Base;
using CalviNor.Models.MohidWater.NumericalModel;
using CalviNor.Utils;

namespace CalviNor.Models.SWAN.NumericalModel
{
    /// <summary>
    /// The SWAN wave model as MOHID Studio knows it: one module, the SWAN command file (Nomfich.dat
    /// keyword SWAN_DAT), and the engine that runs the SWAN program and converts its output to MOHID
    /// files. The configuration file ("SWAN.cfg", a keyword file) may name the program with
    /// DEFAULT_EXECUTABLE; without it the program is MohidExe/x86/swan.exe beside the application.
    /// </summary>
    public class SWANModel : INumericalModel
    {
        /// <summary>The command file a new SWAN module starts from; the grids come from the bathymetry conversion.</summary>
        private const string DefaultCommandFile =
@"$ SWAN command file written by MOHID Studio
PROJECT 'MOHID Studio' '1'
$
SET LEVEL 0 NAUTICAL
MODE NONSTATIONARY TWODIMENSIONAL
COORDINATES CARTESIAN
$ CGRID, INPGRID BOTTOM and READ BOT are replaced by the MOHID to SWAN bathymetry conversion
CGRID REG 0. 0. 0. 1000. 1000. 10 10 CIRCLE 36 0.05 1.0
INPGRID BOTTOM REG 0. 0. 0. 10 10 100. 100. EXCEPTION -99.
READ BOT 1 'Bathymetry.bot' 1 0 FREE
$
GEN3
$
TABLE 'COMPGRID' NOHEAD 'SWAN_Table.tab' HS PER DIR OUTPUT 20000101.000000 1 HR
$
COMPUTE NONSTAT 20000101.000000 1 HR 20000102.000000
STOP
";

        private readonly IList<INumericalModule> modules = new List<INumericalModule>
        {
            new SWANModule("SWAN", "SWAN_DAT")
        };

        private IModelEngine modelEngine;
        private string defaultExecutable = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidExe", "x86", "swan.exe");

        public string Name
        {
            get { return "SWAN"; }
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
            get { return modelEngine ?? (modelEngine = new SWANEngine(DefaultExecutable) { PostProcessResults = true }); }
        }

        public string DefaultExecutable
        {
            get { return defaultExecutable; }
        }

        public void LoadConfiguration(string configurationFile)
        {
            defaultExecutable = MohidWaterModel.ReadDefaultExecutable(configurationFile, defaultExecutable);
        }

        /// <summary>
        /// Writes the data file of a new SWAN module: the application's template "SWAN/&lt;module&gt;.dat"
        /// when there is one, otherwise the default command file.
        /// </summary>
        public static void CreateDefaultModuleDataFile(string path, string moduleName)
        {
            string template = Path.Combine(ConfigurationBase.ApplicationTemplatesFolder, "SWAN", moduleName + ".dat");
            if (File.Exists(template))
                File.Copy(template, path, true);
            else
                File.WriteAllText(path, DefaultCommandFile);
        }
    }
}
