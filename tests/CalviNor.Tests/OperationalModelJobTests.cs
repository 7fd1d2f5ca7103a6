using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Utils.Progress;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using Quartz;
using Quartz.Impl;
using Xunit;
using OperationalConfiguration = MOHID.Operational.Configuration.Configuration;

namespace CalviNor.Tests
{
    // 063's OperationalModelJob on Quartz 3, fired as a scheduler of operational models would fire it (the domain
    // and a ProgressStatus in its data map, 063's ModelExecutionListener reporting the end): it prepares the run of
    // a MOHID Water domain, runs the engine (MohidWaterEngine over the MOHID Water stand-in in MohidExe/x86, set in
    // the operational configuration) in the domain's exe folder and stores and indexes the results.
    [Collection("Database")]
    public class OperationalModelJobTests : IDisposable
    {
        private readonly DatabaseFixture db;
        // No '-' in the folder: the job reads a '-' in a final file's path as a dated (multi) restart file.
        private readonly string root = Path.Combine(Path.GetTempPath(), "calvinorop" + Guid.NewGuid().ToString("N"));
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string previousEngine;

        public OperationalModelJobTests(DatabaseFixture db)
        {
            this.db = db;
            var configuration = OperationalConfiguration.CurrentConfiguration;
            previousEngine = configuration.MohidWater;
            configuration.MohidWater = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidExe", "x86", "MOHIDWater_release_single.exe");
            configuration.Save();
        }

        public void Dispose()
        {
            var configuration = OperationalConfiguration.CurrentConfiguration;
            configuration.MohidWater = previousEngine;
            configuration.Save();
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }

        [Fact]
        public void AColdStartRunIsPreparedRunByTheEngineAndItsResultsAndRestartFilesAreStoredAndIndexed()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string dir = Path.Combine(root, "cold");
            WriteSimulation(dir, true, true);
            long id = AddDomain("Cold " + tag, dir);

            RunJob(id);

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                var domain = dal.ModelDomain.GetByID(id);
                var run = Assert.Single(domain.ModelRuns);
                Assert.Null(run.DataPreparationError);
                Assert.Null(run.ModelExecutionError);
                // Cold start: the spin-up hours before the previous full hour, up to the forecast hours after it.
                Assert.True(run.ColdStart);
                Assert.Equal(TimeSpan.FromHours(2), run.SpinUpPeriod);
                Assert.Equal(run.StartInstant.AddHours(3), run.EndInstant);
                Assert.Equal(0, run.StartInstant.Minute);
                using (var model = new EnterData(Path.Combine(dir, "data", "Model_1.dat"), FileAccess.Read, true))
                {
                    DateTime start = DateTime.MinValue, end = DateTime.MinValue;
                    model.GetData("START", ref start);
                    model.GetData("END", ref end);
                    Assert.Equal(run.StartInstant, start);
                    Assert.Equal(run.EndInstant, end);
                }

                // The results from the end of the spin-up on are copied to storage under the valid start and indexed.
                string prefix = run.ValidStartInstant.ToString("yyyyMMddHHmm") + "_";
                string stored = Path.Combine(dir, "store", prefix + "WaterProperties_1.hdf5");
                Assert.True(File.Exists(Path.Combine(dir, "store", prefix + "Hydrodynamic_1.hdf5")));
                Assert.True(File.Exists(stored));
                var datasets = dal.HDFDataset.GetByModelDomain(domain);
                Assert.Equal(new[] { "salinity " + tag, "temperature " + tag, "velocity U", "velocity V", "water level" }, datasets.Select(x => x.Parameter.Name).Distinct().OrderBy(x => x));
                Assert.Equal(new[] { run.ValidStartInstant, run.EndInstant }, datasets.Select(x => x.DataSetInstant).Distinct().OrderBy(x => x));
                var temperature = datasets.First(x => x.Parameter.Name == "temperature " + tag).Parameter;
                var field = ModelledHDFFileHandler.GetModelGridData(dal, domain, temperature, run.EndInstant);
                Assert.Equal(15.5, field.Values[0, 0]);

                // The final files become the domain's restart files at the end of the run; res is emptied.
                Assert.Equal(new[] { "Hydrodynamic", "WaterProperties" }, domain.RestartFiles.Select(x => x.Module).OrderBy(x => x));
                Assert.All(domain.RestartFiles, x => Assert.Equal(run.EndInstant, x.Instant));
                Assert.All(domain.RestartFiles, x => Assert.True(File.Exists(x.Path)));
                Assert.Empty(Directory.GetFiles(Path.Combine(dir, "res")));
            }
        }

        [Fact]
        public void RestartFilesAtTheHindcastStartMakeAHotStartOfTheRunAndItsModuleFiles()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string dir = Path.Combine(root, "hot");
            WriteSimulation(dir, true, true);
            long id = AddDomain("Hot " + tag, dir);
            DateTime restart = DateTimeManager.Instance.PreviousFullHour.AddHours(-3);
            string hydrodynamic = Path.Combine(dir, "store", "Hydrodynamic_0.fin");
            string waterProperties = Path.Combine(dir, "store", "WaterProperties_0.fin5");
            File.WriteAllLines(hydrodynamic, new[] { "water level : 0.5" });
            File.WriteAllLines(waterProperties, new[] { "temperature " + tag + " : 20", "salinity " + tag + " : 35" });
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var domain = scope.Session.Get<ModelDomain>(id);
                domain.AddRestartFile(new RestartFile(restart, hydrodynamic, "Hydrodynamic"));
                domain.AddRestartFile(new RestartFile(restart, waterProperties, "WaterProperties"));
                domain.AddRestartFile(new RestartFile(restart.AddHours(-5), hydrodynamic, "Hydrodynamic"));
                scope.SaveOrUpdate(domain);
            }

            RunJob(id);

            // The module files are set for a continuing run: initial files named in nomfich (the water properties'
            // without its group digit), CONTINUOUS and OLD on, the slow start off (its configured value kept aside).
            using (var nomfich = new EnterData(Path.Combine(dir, "exe", "Nomfich.dat"), FileAccess.Read, true))
            {
                string cndi = null, eul = null;
                nomfich.GetData("IN_CNDI", ref cndi);
                nomfich.GetData("EUL_INI", ref eul);
                Assert.Equal(hydrodynamic, cndi);
                Assert.Equal(waterProperties.Substring(0, waterProperties.Length - 1), eul);
            }
            using (var hydro = new EnterData(Path.Combine(dir, "data", "Hydrodynamic_1.dat"), FileAccess.Read, true))
            {
                bool continuous = false;
                double slowStart = -1, keptSlowStart = -1;
                hydro.GetData("CONTINUOUS", ref continuous);
                hydro.GetData("SLOWSTART", ref slowStart);
                hydro.GetData("ACTION_BEACH_SLOWSTART", ref keptSlowStart);
                Assert.True(continuous);
                Assert.Equal(0.0, slowStart);
                Assert.Equal(3600.0, keptSlowStart);
            }
            Assert.Contains("OLD : 1", File.ReadAllText(Path.Combine(dir, "data", "WaterProperties_1.dat")).Replace("  ", " "));

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                var domain = dal.ModelDomain.GetByID(id);
                var run = Assert.Single(domain.ModelRuns);
                Assert.Null(run.ModelExecutionError);
                Assert.False(run.ColdStart);
                Assert.Equal(restart, run.StartInstant);
                Assert.Equal(TimeSpan.Zero, run.SpinUpPeriod);
                Assert.Equal(restart.AddHours(4), run.EndInstant);
                Assert.Equal(new[] { restart, run.EndInstant }, new[] { dal.HDFDataset.GetByModelDomain(domain).Min(x => x.DataSetInstant), dal.HDFDataset.GetByModelDomain(domain).Max(x => x.DataSetInstant) });
            }
        }

        [Fact]
        public void ARunThatCannotBePreparedOrWhoseEngineFailsIsSavedWithItsErrorAndStoresNothing()
        {
            Assert.Equal(string.Empty, db.SetupError);
            // Without IN_MODEL the time control cannot be written: the engine is not started.
            string unprepared = Path.Combine(root, "unprepared");
            WriteSimulation(unprepared, false, true);
            long unpreparedId = AddDomain("Unprepared " + tag, unprepared);
            // Without IN_BATIM the engine stops: its log is the run's execution error.
            string failing = Path.Combine(root, "failing");
            WriteSimulation(failing, true, false);
            long failingId = AddDomain("Failing " + tag, failing);

            RunJob(unpreparedId);
            RunJob(failingId);

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                var run = Assert.Single(dal.ModelDomain.GetByID(unpreparedId).ModelRuns);
                Assert.False(string.IsNullOrEmpty(run.DataPreparationError));
                Assert.Null(run.ModelExecutionError);
                Assert.False(File.Exists(Path.Combine(unprepared, "exe", "ModelLog_0")));

                var domain = dal.ModelDomain.GetByID(failingId);
                run = Assert.Single(domain.ModelRuns);
                Assert.Null(run.DataPreparationError);
                Assert.Contains("IN_BATIM", run.ModelExecutionError);
                Assert.Empty(dal.HDFDataset.GetByModelDomain(domain));
                Assert.Empty(domain.RestartFiles);
                Assert.Empty(Directory.GetFiles(Path.Combine(failing, "store")));
            }
        }

        [Fact]
        public void AChildThatWouldStartHotUnderAColdFatherKeepsItsPreparationError()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string fatherDir = Path.Combine(root, "father"), childDir = Path.Combine(root, "child");
            WriteSimulation(fatherDir, true, true);
            WriteSimulation(childDir, true, true);
            long fatherId = AddDomain("Father " + tag, fatherDir), childId = AddDomain("Child " + tag, childDir);
            // The father has no restart file and starts cold, 2 hours (its spin-up) before the last full hour; the
            // child has one at that instant.
            string hydrodynamic = Path.Combine(childDir, "store", "Hydrodynamic_0.fin");
            File.WriteAllLines(hydrodynamic, new[] { "water level : 0.5" });
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var father = scope.Session.Get<ModelDomain>(fatherId);
                var child = scope.Session.Get<ModelDomain>(childId);
                father.AddChildDomain(child);
                child.AddRestartFile(new RestartFile(DateTimeManager.Instance.PreviousFullHour.AddHours(-2), hydrodynamic, "Hydrodynamic"));
                scope.SaveOrUpdate(father);
            }

            RunJob(fatherId);

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                Assert.True(Assert.Single(dal.ModelDomain.GetByID(fatherId).ModelRuns).ColdStart);
                Assert.Equal("Hotstart time miss match [Child Hot - Father Cold]", Assert.Single(dal.ModelDomain.GetByID(childId).ModelRuns).DataPreparationError);
            }
        }

        /// <summary>
        /// A MOHID Water domain of the simulation in dir; its result properties are parameters of the database,
        /// loaded by the parameter manager as a program does at its start.
        /// </summary>
        private long AddDomain(string name, string dir)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                foreach (var parameter in new[] { "water level", "velocity U", "velocity V", "temperature " + tag, "salinity " + tag })
                    ParameterManager.Instance.CheckParameterExistenceInDb(scope, parameter);
            }
            ParameterManager.Instance.Init();
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var domain = new ModelDomain(name, ModelDomain.ModelTypes.MOHIDWaterModel)
                {
                    WorkingDirectory = Path.Combine(dir, "exe"),
                    StorageDirectory = Path.Combine(dir, "store"),
                    HindcastHours = 3,
                    SpinUpHours = 2,
                    ForecastHours = 1
                };
                scope.Save(domain);
                return domain.ID;
            }
        }

        /// <summary>Fires the job for the domain once and waits for its end.</summary>
        private static void RunJob(long domainId)
        {
            ModelDomain domain;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
                domain = new OperationalDAL(scope).ModelDomain.GetByID(domainId);
            IScheduler scheduler = new StdSchedulerFactory(new System.Collections.Specialized.NameValueCollection
            {
                { "quartz.scheduler.instanceName", "OperationalModels" + Guid.NewGuid().ToString("N") },
                { "quartz.threadPool.threadCount", "1" }
            }).GetScheduler().Result;
            var listener = new ModelExecutionListener("Model execution");
            var done = new ManualResetEventSlim();
            listener.JobExecutionStatusChanged += (s, e) =>
            {
                if (e.ListerernStatus == ModelExecutionListenerEventArgs.ListerernStatuses.WasExecuted) done.Set();
            };
            scheduler.ListenerManager.AddJobListener(listener);
            var job = JobBuilder.Create<OperationalModelJob>().WithIdentity(domain.Name, "Operational Models").Build();
            job.JobDataMap["ModelDomain"] = domain;
            job.JobDataMap["ProgressStatus"] = new ProgressStatus(domain.Name);
            scheduler.ScheduleJob(job, TriggerBuilder.Create().StartNow().Build()).Wait();
            scheduler.Start().Wait();
            try
            {
                Assert.True(done.Wait(TimeSpan.FromSeconds(120)), "the model job did not run");
            }
            finally
            {
                scheduler.Shutdown(true).Wait();
            }
        }

        /// <summary>
        /// A MOHID Water simulation: exe/Nomfich.dat naming the model, grid, hydrodynamic and water properties
        /// files in data/ and the outputs in res/ (paths as on this machine); a 2 x 3 cell geographic grid with one land
        /// cell; hourly output.
        /// </summary>
        private void WriteSimulation(string dir, bool withModel, bool withGrid)
        {
            foreach (var folder in new[] { "exe", "data", "res", "store" })
                Directory.CreateDirectory(Path.Combine(dir, folder));
            var nomfich = new List<string>();
            if (withModel) nomfich.Add("IN_MODEL : ../data/Model_1.dat");
            if (withGrid) nomfich.Add("IN_BATIM : ../data/Bathymetry.dat");
            nomfich.AddRange(new[]
            {
                "IN_DAD3D : ../data/Hydrodynamic_1.dat", "OUT_DESF : ../res/Hydrodynamic_1.hdf5", "OUT_FIN : ../res/Hydrodynamic_1.fin",
                "IN_CNDI : ../res/Hydrodynamic_0.fin",
                "DISPQUAL : ../data/WaterProperties_1.dat", "EUL_HDF : ../res/WaterProperties_1.hdf5", "EUL_FIN : ../res/WaterProperties_1.fin",
                "EUL_INI : ../res/WaterProperties_0.fin"
            });
            File.WriteAllLines(Path.Combine(dir, "exe", "Nomfich.dat"), nomfich);
            File.WriteAllLines(Path.Combine(dir, "data", "Model_1.dat"), new[] { "START : 2000 01 01 00 00 00", "END : 2000 01 01 01 00 00", "DT : 60" });
            File.WriteAllLines(Path.Combine(dir, "data", "Hydrodynamic_1.dat"), new[] { "CONTINUOUS : 0", "SLOWSTART : 3600", "OUTPUT_TIME : 0 3600" });
            File.WriteAllLines(Path.Combine(dir, "data", "WaterProperties_1.dat"), new[]
            {
                "OUTPUT_TIME : 0 3600",
                "<beginproperty>", "NAME : temperature " + tag, "DEFAULTVALUE : 15.5", "OLD : 0", "<endproperty>",
                "<beginproperty>", "NAME : salinity " + tag, "DEFAULTVALUE : 36", "OLD : 0", "<endproperty>"
            });
            File.WriteAllLines(Path.Combine(dir, "data", "Bathymetry.dat"), new[]
            {
                "COORD_TIP : 4", "ILB_IUB : 1 2", "JLB_JUB : 1 3", "ORIGIN : -9.5 38.5", "GRID_ANGLE : 0",
                "CONSTANT_SPACING_X : 1", "CONSTANT_SPACING_Y : 1", "DX : 0.1", "DY : 0.1", "FILL_VALUE : -99",
                "<BeginGridData2D>", "10", "12", "-99", "15", "20", "25", "<EndGridData2D>"
            });
        }
    }
}
