using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalviNor.Models.Base;
using CalviNor.Models.MohidWater.NumericalModel;
using CalviNor.Models.MohidWater.NumericalModel.Modules;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using Xunit;

namespace CalviNor.Tests
{
    // The MOHID Water model of MOHID Studio (066 MohidWaterModel/MohidWaterModule over 065's module
    // objects): a module's data file is written from its object (as the property editor and the simulation
    // wizard do), and the engine runs the MOHID Water program (the stand-in in MohidExe/x86) on a
    // Nomfich.dat, with its exit status for each way a run can fail.
    [Collection("HDF5")]
    public class MohidWaterModelTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "calvinor-mohid-" + Guid.NewGuid().ToString("N"));

        public MohidWaterModelTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static INumericalModule Module(string name)
        {
            return new MohidWaterModel().Modules.Single(m => m.Name == name);
        }

        [Fact]
        public void AModuleWritesItsDataFileFromTheObjectTheEditorChanged()
        {
            string file = Path.Combine(folder, "Model_1.dat");
            var module = Module("Model");
            module.CreateDefaultFile(module.Name, file);

            var model = Assert.IsType<ModuleModel>(module.GetObjectFromFile(file, null));
            Assert.Equal(15, model.Dt);
            model.Start = new DateTime(2021, 3, 1, 6, 0, 0);
            model.End = new DateTime(2021, 3, 2, 6, 0, 0);
            model.Dt = 30;
            model.Lagrangian = true;
            module.WriteObjectToFile(model, file);

            using (var data = new EnterData(file, FileAccess.Read, true))
            {
                DateTime start = DateTime.MinValue, end = DateTime.MinValue;
                double dt = 0, maxDt = 0;
                bool lagrangian = false, waves = false;
                Assert.True(data.GetData("START", ref start));
                Assert.True(data.GetData("END", ref end));
                Assert.True(data.GetData("DT", ref dt));
                Assert.True(data.GetData("MAXDT", ref maxDt));
                Assert.True(data.GetData("LAGRANGIAN", ref lagrangian));
                Assert.False(data.GetData("WAVES", ref waves));
                Assert.Equal(new DateTime(2021, 3, 1, 6, 0, 0), start);
                Assert.Equal(new DateTime(2021, 3, 2, 6, 0, 0), end);
                Assert.Equal(30, dt);
                Assert.Equal(60, maxDt);
                Assert.True(lagrangian);
            }
        }

        [Fact]
        public void TheTideDischargesAndFreeVerticalMovementDefaultFilesReadBackWithTheirOwnEntriesOnly()
        {
            string tideFile = Path.Combine(folder, "Tide_1.dat");
            Module("Tide").CreateDefaultFile("Tide", tideFile);
            var tide = Assert.IsType<ModuleTide>(Module("Tide").GetObjectFromFile(tideFile, null));
            Assert.Single(tide.TideGauges);

            string dischargesFile = Path.Combine(folder, "Discharges_1.dat");
            Module("Discharges").CreateDefaultFile("Discharges", dischargesFile);
            var discharges = Assert.IsType<ModuleDischarges>(Module("Discharges").GetObjectFromFile(dischargesFile, null));
            Assert.Single(discharges.Discharges);

            string fvmFile = Path.Combine(folder, "FreeVerticalMovement_1.dat");
            Module("FreeVerticalMovement").CreateDefaultFile("FreeVerticalMovement", fvmFile);
            var fvm = Assert.IsType<ModuleFreeVerticalMovement>(Module("FreeVerticalMovement").GetObjectFromFile(fvmFile, null));
            Assert.Equal(new[] { "cohesive sediment" }, fvm.FreeVerticalMovementProperties.Select(p => p.Name));
        }

        [Fact]
        public void TheInterfaceModulesWriteTheirBlocksAndReadThemBack()
        {
            string airFile = Path.Combine(folder, "InterfaceWaterAir_1.dat");
            Module("InterfaceWaterAir").CreateDefaultFile("InterfaceWaterAir", airFile);
            var air = (ModuleInterfaceWaterAir)Module("InterfaceWaterAir").GetObjectFromFile(airFile, null);
            Assert.Equal(new[] { "wind stress", "latent heat", "sensible heat", "surface radiation", "net long wave radiation",
                "downward long wave radiation", "upward long wave radiation", "non solar flux" }, air.InterfaceWaterAirProperties.Select(p => p.Name));
            using (var data = new EnterData(airFile, FileAccess.Read, true))
            {
                Assert.True(data.ExtractBlock("<beginrugosity>", "<endrugosity>"));
                IList<double> rugosity = null;
                Assert.True(data.GetData("DEFAULTVALUE", ref rugosity));
                Assert.Equal(0.0025, rugosity[0]);
            }

            string bottomFile = Path.Combine(folder, "InterfaceSedimentWater_1.dat");
            var bottom = new ModuleInterfaceSedimentWater();
            bottom.CreateErosionDepositon();
            bottom.AddNewPropertyConstant("cohesive sediment", "mg/l", 12.5);
            // A property's time series output does not turn the module's own on.
            bottom.InterfaceSedimentWaterProperties[0].TimeSerie = true;
            Module("InterfaceSedimentWater").WriteObjectToFile(bottom, bottomFile);
            Assert.False(((ModuleInterfaceSedimentWater)Module("InterfaceSedimentWater").GetObjectFromFile(bottomFile, null)).TimeSerie);
            using (var data = new EnterData(bottomFile, FileAccess.Read, true))
            {
                IList<double> value = null;
                Assert.True(data.ExtractBlock("<begin_critical_shear_erosion>", "<end_critical_shear_erosion>"));
                Assert.True(data.GetData("DEFAULTVALUE", ref value));
                Assert.Equal(0.4, value[0]);
                data.RewindBuffer();
                Assert.True(data.ExtractBlock("<beginproperty>", "<endproperty>"));
                Assert.True(data.GetData("DEFAULTVALUE", ref value));
                Assert.Equal(12.5, value[0]);
            }
        }

        [Fact]
        public void TheWavesSourcesAndTheWaterPropertiesExtinctionReadBackAsSaved()
        {
            string wavesFile = Path.Combine(folder, "Waves_1.dat");
            var waves = new ModuleWaves();
            waves.AddNewPropertyTimeSeries("wave height", "m", "buoy.srw", 3);
            waves.AddNewPropertyHDF("wave period", "s", "ww3.hdf5");
            Module("Waves").WriteObjectToFile(waves, wavesFile);
            var read = ((ModuleWaves)Module("Waves").GetObjectFromFile(wavesFile, null)).WavesProperties;
            Assert.Equal(new[] { "TIMESERIES", "HDF" }, read.Select(p => p.FileInTime));
            Assert.Equal(new[] { 3, -1 }, read.Select(p => p.DataColumn));

            string waterFile = Path.Combine(folder, "WaterProperties_1.dat");
            var water = new ModuleWaterProperties { SWExtinctionType = 1, SWPercentage = 0.55, SWExtinctionCoef = 0.2, LWExtinctionType = 3, LWPercentage = 0.45, LWExtinctionCoef = 0.1 };
            water.AddNewPropertyConstant("temperature", "C", 15);
            // A property's time series output does not turn the module's own on.
            water.WaterProperties[0].TimeSerie = true;
            Module("WaterProperties").WriteObjectToFile(water, waterFile);
            var back = (ModuleWaterProperties)Module("WaterProperties").GetObjectFromFile(waterFile, null);
            Assert.Equal(new object[] { 1, 0.55, 0.2, 3, 0.45, 0.1, false },
                new object[] { back.SWExtinctionType, back.SWPercentage, back.SWExtinctionCoef, back.LWExtinctionType, back.LWPercentage, back.LWExtinctionCoef, back.TimeSerie });
        }

        [Fact]
        public void AModuleWithoutAnObjectGetsAnEmptyFileThatOpensAsText()
        {
            string file = Path.Combine(folder, "Sediment_1.dat");
            MohidWaterModel.CreateDefaultModuleDataFile(file, "Sediment");
            Assert.Equal(string.Empty, File.ReadAllText(file));
            Assert.Throws<NotSupportedException>(() => new MohidWaterModule("Sediment", "SEDIMENT_DAT").GetObjectFromFile(file, null));
            Assert.Throws<NotSupportedException>(() => new MohidWaterModule("Sediment", "SEDIMENT_DAT").WriteObjectToFile(new object(), file));
        }

        [Fact]
        public void TheConfigurationNamesTheProgramRelativeToTheApplication()
        {
            var model = new MohidWaterModel();
            string standard = model.DefaultExecutable;
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidExe", "x86", "MOHIDWater_release_single.exe"), standard);

            model.LoadConfiguration(Path.Combine(folder, "missing.cfg"));
            Assert.Equal(standard, model.DefaultExecutable);

            string configuration = Path.Combine(folder, "MOHID Water.cfg");
            File.WriteAllText(configuration, "DEFAULT_EXECUTABLE : Engines/MohidWater.exe\n");
            model.LoadConfiguration(configuration);
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Engines/MohidWater.exe"), model.DefaultExecutable);
        }

        /// <summary>A 2 x 3 cell bathymetry, a Model file of 2 hours and a Nomfich.dat naming them and the Hydrodynamic files.</summary>
        private string PrepareRun(bool withModel)
        {
            string exe = Path.Combine(folder, "exe"), data = Path.Combine(folder, "data"), res = Path.Combine(folder, "res");
            Directory.CreateDirectory(exe);
            Directory.CreateDirectory(data);
            Directory.CreateDirectory(res);
            var bathymetry = new GridData(Grid.BuildConstantGrid(0, 0, 0, 100, 100, 3, 2, 5));
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 3; j++)
                    bathymetry.Values[i, j] = 10 + i + j;
            bathymetry.SaveAs(Path.Combine(data, "Bathymetry.dat"));

            var model = new ModuleModel { Start = new DateTime(2021, 3, 1), End = new DateTime(2021, 3, 1, 2, 0, 0), Dt = 60 };
            Assert.Equal("", model.WriteToFile(Path.Combine(data, "Model_1.dat")));
            var hydrodynamic = new ModuleHydrodynamic();
            hydrodynamic.AddNewPropertyConstant("water level", "m", 0.5);
            Assert.Equal("", hydrodynamic.WriteToFile(Path.Combine(data, "Hydrodynamic_1.dat")));

            File.WriteAllLines(Path.Combine(exe, "Nomfich.dat"), new[]
            {
                "ROOT_SRT : " + res + Path.DirectorySeparatorChar,
                "IN_BATIM : " + Path.Combine(data, "Bathymetry.dat"),
                withModel ? "IN_MODEL : " + Path.Combine(data, "Model_1.dat") : "",
                "IN_DAD3D : " + Path.Combine(data, "Hydrodynamic_1.dat"),
                "OUT_DESF : " + Path.Combine(res, "Hydrodynamic_1.hdf5"),
                "OUT_FIN : " + Path.Combine(res, "Hydrodynamic_1.fin")
            });
            return exe;
        }

        [Fact]
        public void TheEngineRunsTheProgramOnTheNomfichAndKeepsItsLog()
        {
            string exe = PrepareRun(true);
            var model = new MohidWaterModel();
            model.ModelEngine.Executable = model.DefaultExecutable;
            model.ModelEngine.ExecuteEngine(exe, 1);

            Assert.Equal(ModelEngineExitStatus.NO_ERRORS, model.ModelEngine.ExitStatus);
            Assert.Equal(Path.Combine(exe, "ModelLog_1"), model.ModelEngine.LogFile);
            Assert.Contains("successfully terminated", model.ModelEngine.ModelLog);
            Assert.Equal(0, model.ModelEngine.ProcessID);
            Assert.True(File.Exists(Path.Combine(folder, "res", "Hydrodynamic_1.fin")));

            using (var results = HDFFileHandler.LoadGridBasedHDFFile(Path.Combine(folder, "res", "Hydrodynamic_1.hdf5"), "/Results", false))
            {
                Assert.Equal(3, results.Instants.Count);
                Assert.Equal(new DateTime(2021, 3, 1, 2, 0, 0), results.Instants.Last());
                Assert.Contains(results.ParameterInFile, p => p.Name == "water level");
            }
        }

        [Fact]
        public void TheEngineTellsWhyARunCouldNotStartOrFailed()
        {
            var engine = new MohidWaterEngine(new MohidWaterModel().DefaultExecutable);
            engine.ExecuteEngine(Path.Combine(folder, "none"), 1);
            Assert.Equal(ModelEngineExitStatus.INVALID_DIRECTORY, engine.ExitStatus);

            engine.ExecuteEngine(folder, 1);
            Assert.Equal(ModelEngineExitStatus.FILES_NOT_FOUND, engine.ExitStatus);
            Assert.Contains("Nomfich.dat", engine.ModelLog);

            string exe = PrepareRun(false);
            engine.ExecuteEngine(exe, 2);
            Assert.Equal(ModelEngineExitStatus.EXECUTION_FAILED, engine.ExitStatus);
            Assert.Contains("IN_MODEL", engine.ModelLog);

            var missing = new MohidWaterEngine(Path.Combine(folder, "MOHIDWater.exe"));
            missing.ExecuteEngine(exe, 3);
            Assert.Equal(ModelEngineExitStatus.EXECUTABLE_NOT_FOUND, missing.ExitStatus);
        }
    }
}
