using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalviNor.Models.Base;
using CalviNor.Models.SWAN.NumericalModel;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Utils.HDF;
using SWAN.Plugin.Model.SWANUtils;
using Xunit;

namespace CalviNor.Tests
{
    // 077 SWANUtils as the SWAN tools and the near shore simulator use it: MOHID results become SWAN input
    // fields through the ConvertToHdf5 program (the stand-in in MohidExe/x86) and the action file written
    // from MOHIDToSWANConfig; the SWAN command file is pointed at the converted fields; a SWAN run (the
    // stand-in swan program) is converted back to a MOHID HDF5 file by the engine's post-processing.
    [Collection("HDF5")]
    public class SWANUtilsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "calvinor-swan-" + Guid.NewGuid().ToString("N"));
        private static readonly DateTime Start = new DateTime(2021, 3, 1);

        public SWANUtilsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static double Level(int instant, int i, int j)
        {
            return instant + 0.1 * i + 0.01 * j;
        }

        /// <summary>A MOHID Hydrodynamic result file on a 2 x 3 cell grid with two hourly instants.</summary>
        private string WriteHydrodynamicFile()
        {
            string hdf = Path.Combine(folder, "Hydrodynamic_1.hdf5");
            var grid = Grid.BuildConstantGrid(0, 0, 0, 100, 100, 3, 2, 5);
            using (var writer = new HDFWriter(hdf))
            {
                writer.WriteGrid(grid, null, null);
                for (int n = 1; n <= 2; n++)
                {
                    writer.WriteInstant(n, Start.AddHours(n - 1));
                    var level = new double[2, 3];
                    var u = new double[2, 3];
                    var v = new double[2, 3];
                    for (int i = 0; i < 2; i++)
                        for (int j = 0; j < 3; j++)
                        {
                            level[i, j] = Level(n, i, j);
                            u[i, j] = 0.5;
                            v[i, j] = -0.25;
                        }
                    writer.WriteDataSet2D("/Results/water level", "water level_" + n.ToString("00000"), level);
                    writer.WriteDataSet2D("/Results/velocity U", "velocity U_" + n.ToString("00000"), u);
                    writer.WriteDataSet2D("/Results/velocity V", "velocity V_" + n.ToString("00000"), v);
                }
            }
            return hdf;
        }

        [Fact]
        public void MohidResultsBecomeSwanFieldsAndTheirListFiles()
        {
            string hdf = WriteHydrodynamicFile();
            string output = Path.Combine(folder, "BC");
            var config = new MOHIDToSWANConfig(hdf, output, Path.Combine(folder, "Bathymetry.dat"), Start, Start.AddHours(1),
                new List<double> { 0, 3600 }, true, true, @"..\GD\BC", true, "current velocity", "velocity U", "velocity V",
                new List<string> { "water level", "velocity U", "velocity V" });

            Assert.Equal("", SWANUtils.ConvertMOHIDResultsToSWAN(config));

            using (var action = new EnterData(Path.Combine(ConfigurationBase.ApplicationTempFolder, "ConvertFromHDF5", "ConvertToHDF5Action.dat"), FileAccess.Read, true))
            {
                Assert.True(action.ExtractBlock("<begin_file>", "<end_file>"));
                string text = null;
                DateTime start = DateTime.MinValue;
                Assert.True(action.GetData("ACTION", ref text));
                Assert.Equal("CONVERT HDF5 TO SWAN", text);
                Assert.True(action.GetData("INPUTFILENAME", ref text));
                Assert.Equal(hdf, text);
                Assert.True(action.GetData("START", ref start));
                Assert.Equal(Start, start);
                Assert.True(action.GetData("VECTORIAL_PROP_NAME", ref text));
                Assert.Equal("current velocity", text);
                var properties = new List<string>();
                Assert.True(action.GetDataBlock("<<beginproperty>>", "<<endproperty>>", ref properties));
                Assert.Equal(new[] { "water level", "velocity U", "velocity V" }, properties.Select(p => p.Trim()));
            }

            Assert.Equal(new[] { @"..\GD\BC\WL_20210301000000.txt", @"..\GD\BC\WL_20210301010000.txt" }, File.ReadAllLines(Path.Combine(output, "WL.ini")));
            Assert.Equal(new[] { @"..\GD\BC\CV_20210301000000.txt", @"..\GD\BC\CV_20210301010000.txt" }, File.ReadAllLines(Path.Combine(output, "CV.ini")));
            var rows = File.ReadAllLines(Path.Combine(output, "WL_20210301010000.txt"));
            Assert.Equal(2, rows.Length);
            Assert.Equal(new[] { Level(2, 1, 0), Level(2, 1, 1), Level(2, 1, 2) }, rows[1].Split(' ').Select(EnterData.ConvertToDouble));
            var vector = File.ReadAllLines(Path.Combine(output, "CV_20210301000000.txt"));
            Assert.Equal(4, vector.Length);
            Assert.Equal(-0.25, EnterData.ConvertToDouble(vector[3].Split(' ')[0]));
        }

        [Fact]
        public void AConversionWithoutItsFileOrWithAnOutputStepLongerThanTheRunIsRefused()
        {
            var config = new MOHIDToSWANConfig(Path.Combine(folder, "none.hdf5"), folder, "", Start, Start.AddHours(1),
                new List<double> { 0, 3600 }, true, true, "", false, null, null, null, new List<string> { "water level" });
            Assert.Contains("HDF file to convert not found", SWANUtils.ConvertMOHIDResultsToSWAN(config));

            var back = new SWANToMOHIDConfig(Path.Combine(folder, "waves.tab"), null, folder, "", Start, Start.AddHours(1),
                new List<double> { 0, 7200 }, new List<string> { "HS" }, "1");
            Assert.Equal("Start End Date Interval for processing SWAN Table is less then SWAN output frequency", SWANUtils.ConvertSWANResultsToMOHIDHDF(back));

            back.OutputTime = new List<double> { 0, 3600 };
            back.OutputProperties = new List<string> { "HSIGN" };
            Assert.StartsWith("Converting SWAN to HDF not allowed prop HSIGN", SWANUtils.ConvertSWANResultsToMOHIDHDF(back));
        }

        // 028's SWAN Bathymetry to MOHID: a bottom row of a SWAN bathymetry file may run over several lines.
        [Fact]
        public void ASwanBathymetryWhoseRowsRunOverTwoLinesBecomesAMohidBathymetry()
        {
            string bottom = Path.Combine(folder, "bottom.bot");
            File.WriteAllLines(bottom, new[] { "10 11", "12", "13 14", "15" });
            string swan = Path.Combine(folder, "SWAN_1.dat");
            File.WriteAllLines(swan, new[]
            {
                "CGRID REG 0. 0. 0. 200. 100. 2 1 CIRCLE 36 0.05 1.0",
                "INPGRID BOTTOM REG 0. 0. 0. 2 1 100. 100. EXCEPTION -99.",
                "READ BOT 1 '" + bottom + "' 1 0 FREE",
                "COMPUTE STAT 20210301.000000",
                "STOP"
            });
            string output = Path.Combine(folder, "Bathymetry.dat");

            Assert.Equal("", SWANUtils.ConvertSWANBathymToMOHID(bottom, swan, output));

            // The first line of the file (idla 1) is the top row.
            var bathymetry = new GridData(output);
            Assert.Equal(new double[] { 13, 14, 15 }, Enumerable.Range(0, 3).Select(j => bathymetry.Values[0, j]));
            Assert.Equal(new double[] { 10, 11, 12 }, Enumerable.Range(0, 3).Select(j => bathymetry.Values[1, j]));
        }

        [Fact]
        public void AStationarySwanRunReadsTheConvertedBottomLevelAndCurrentFiles()
        {
            string swan = Path.Combine(folder, "SWAN_1.dat");
            File.WriteAllLines(swan, new[]
            {
                "CGRID REG 0. 0. 0. 200. 100. 2 1 CIRCLE 36 0.05 1.0",
                "INPGRID BOTTOM REG 0. 0. 0. 2 1 100. 100. EXCEPTION -99.",
                "READ BOT 1 'bottom.bot' 1 0 FREE",
                "COMPUTE STAT 20210301.000000",
                "STOP"
            });
            Assert.Equal("", SWANUtils.SetSWANCurrentsAndBathymetryStationary(swan, @"..\res\NSS\1", Start));

            var lines = File.ReadAllLines(swan);
            Assert.Equal(@"READ BOT 1 '..\res\NSS\1\B_20210301000000.txt' 1 0 FREE", lines[2]);
            Assert.Equal("INPGRID WLEV REG 0. 0. 0. 2 1 100. 100. EXCEPTION -99.", lines[4]);
            Assert.Equal(@"READ WLEV 1 '..\res\NSS\1\WL_20210301000000.txt' 1 0 FREE", lines[5]);
            Assert.Equal(@"READ CUR 1 '..\res\NSS\1\CV_20210301000000.txt' 1 0 FREE", lines[8]);
            Assert.Equal("COMPUTE STAT 20210301.000000", lines[10]);

            File.WriteAllLines(swan, new[] { "INPGRID WLEV REG 0. 0. 0. 2 1 100. 100. NONSTAT 20210301.000000 1 HR 20210301.010000", "READ WLEV 1 SERIES 'WL.ini' 1 0 FREE" });
            Assert.Equal("Property WLEV can not be used in SWAN model as SERIES or NONSTAT", SWANUtils.SetSWANCurrentsAndBathymetryStationary(swan, "BC", Start));
        }

        // The outputs are renamed SWAN_<simulation id> in ..\res, keeping their extension; a second table gets its number.
        [Fact]
        public void EachOutputIsRenamedForTheSimulationToAFileOfItsOwn()
        {
            string swan = Path.Combine(folder, "SWAN_1.dat");
            File.WriteAllLines(swan, new[]
            {
                "TABLE 'COMPGRID' NOHEAD 'waves.tab' HS OUTPUT 20210301.000000 1 HR",
                "TABLE 'P1' HEAD 'point.tab' HS OUTPUT 20210301.000000 1 HR",
                "SPEC 'P1' SPEC1D 'point.spc' OUTPUT 20210301.000000 1 HR"
            });

            Assert.Equal("", SWANUtils.SetResultNamesFromSimId(swan, 7));

            Assert.Equal(new[]
            {
                @"TABLE 'COMPGRID' NOHEAD '..\res\SWAN_7.tab' HS OUTPUT 20210301.000000 1 HR",
                @"TABLE 'P1' HEAD '..\res\SWAN_7_2.tab' HS OUTPUT 20210301.000000 1 HR",
                @"SPEC 'P1' SPEC1D '..\res\SWAN_7.spc' OUTPUT 20210301.000000 1 HR"
            }, File.ReadAllLines(swan));
        }

        [Fact]
        public void ASwanRunIsConvertedToAMohidResultFile()
        {
            string exe = Path.Combine(folder, "exe"), res = Path.Combine(folder, "res");
            Directory.CreateDirectory(exe);
            Directory.CreateDirectory(res);
            // The SWAN file names its bottom relative to the exe folder, as the bathymetry conversion writes it.
            Directory.CreateDirectory(Path.Combine(folder, "GD", "DT"));
            File.WriteAllLines(Path.Combine(folder, "GD", "DT", "bottom.bot"), new[] { "10 11 12", "13 14 15" });
            string data = Path.Combine(folder, "SWAN_1.dat");
            File.WriteAllLines(data, new[]
            {
                "PROJECT 'Test' '1'",
                "MODE NONSTATIONARY TWODIMENSIONAL",
                "COORDINATES CARTESIAN",
                "CGRID REG 0. 0. 0. 200. 100. 2 1 CIRCLE 36 0.05 1.0",
                "INPGRID BOTTOM REG 0. 0. 0. 2 1 100. 100. EXCEPTION -99.",
                @"READ BOT 1 '..\GD\DT\bottom.bot' 1 0 FREE",
                "GEN3",
                "TABLE 'COMPGRID' NOHEAD 'waves.tab' HS PER DIR OUTPUT 20210301.000000 1 HR",
                "COMPUTE NONSTAT 20210301.000000 1 HR 20210301.020000",
                "STOP"
            });
            File.WriteAllLines(Path.Combine(exe, "Nomfich.dat"), new[] { "ROOT_SRT : " + res + Path.DirectorySeparatorChar, "SWAN_DAT : " + data });

            var model = new SWANModel();
            model.ModelEngine.Executable = model.DefaultExecutable;
            model.ModelEngine.ExecuteEngine(exe, 1);

            Assert.Equal(ModelEngineExitStatus.NO_ERRORS, model.ModelEngine.ExitStatus);
            using (var results = HDFFileHandler.LoadGridBasedHDFFile(Path.Combine(res, "SWAN_1.hdf5"), "/Results", false))
            {
                Assert.Equal(new[] { Start, Start.AddHours(1), Start.AddHours(2) }, results.Instants);
                Assert.Equal(new[] { "mean wave direction", "mean wave period", "significant wave height" }, results.ParameterInFile.Select(p => p.Name).OrderBy(n => n));
            }

            // A first table the conversion refuses (DSPR) fails the run, though the table after it converts.
            var lines = File.ReadAllLines(data).ToList();
            lines.Insert(7, "TABLE 'COMPGRID' NOHEAD 'spread.tab' DSPR OUTPUT 20210301.000000 1 HR");
            File.WriteAllLines(data, lines);
            model.ModelEngine.ExecuteEngine(exe, 1);
            Assert.Equal(ModelEngineExitStatus.EXECUTION_FAILED, model.ModelEngine.ExitStatus);
            Assert.Contains("not allowed prop DSPR", model.ModelEngine.ModelLog);

            File.Delete(Path.Combine(folder, "GD", "DT", "bottom.bot"));
            model.ModelEngine.ExecuteEngine(exe, 1);
            Assert.Equal(ModelEngineExitStatus.EXECUTION_FAILED, model.ModelEngine.ExitStatus);
            Assert.Contains("bottom.bot", model.ModelEngine.ModelLog);
        }

        [Fact]
        public void TheDefaultSwanCommandFilesRunIsConvertedWithItsBottomInTheExeFolder()
        {
            string exe = Path.Combine(folder, "exe"), res = Path.Combine(folder, "res"), data = Path.Combine(folder, "SWAN_1.dat");
            Directory.CreateDirectory(exe);
            Directory.CreateDirectory(res);
            SWANModel.CreateDefaultModuleDataFile(data, "SWAN");
            // READ BOT 1 'Bathymetry.bot': a bare name, read from the folder SWAN runs in; 11 x 11 points.
            File.WriteAllLines(Path.Combine(exe, "Bathymetry.bot"), Enumerable.Repeat(string.Join(" ", Enumerable.Repeat("10", 11)), 11));
            File.WriteAllLines(Path.Combine(exe, "Nomfich.dat"), new[] { "ROOT_SRT : " + res + Path.DirectorySeparatorChar, "SWAN_DAT : " + data });

            var model = new SWANModel();
            model.ModelEngine.Executable = model.DefaultExecutable;
            model.ModelEngine.ExecuteEngine(exe, 1);

            Assert.Equal(ModelEngineExitStatus.NO_ERRORS, model.ModelEngine.ExitStatus);
            Assert.True(File.Exists(Path.Combine(res, "SWAN_1.hdf5")));
        }
    }
}
