/*
 * Drives the folder-watcher job end to end against the test database. Each test registers an
 * ImportFileFromDrive row for a temp "in" folder, drops a file there, fires the job once, and then
 * checks the database, the storage folder and the log. RunWatcher goes through
 * ImportFileFromDriveManager's own scheduler, while RunFileWatcherPlugin schedules the plugin's
 * JobDetail on a private Quartz scheduler. Both wait for an ImportFileExecutionListener event
 * before returning, so the assertions only run after the job has finished. WriteMohidHdf and its
 * Write helpers produce the grid files the watcher indexes.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using CalviNor.Plugins.Server.FileWatcher;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using Common.Logging;
using Common.Logging.Simple;
using HDF5DotNet;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using Xunit;

namespace CalviNor.Tests
{
    // 063's folder watcher (ImportFileFromDriveJob), started as the Garsaza console starts it (ImportFileFromDriveManager,
    // on Quartz 3) or as the Action Server's File Watcher plugin (053) schedules it, and fired at once: files dropped into a
    // watched folder are indexed in the model domain of the watcher, or stored as a station's series (no model domain).
    [Collection("Database")]
    public class ImportFileFromDriveJobTests : IDisposable
    {
        /// <summary>
        /// Shared database fixture; every test first asserts that its SetupError is empty before
        /// touching the database.
        /// </summary>
        private readonly DatabaseFixture db;
        /// <summary>
        /// Per-test temp folder that holds the watched "in" folder and the storage folder; Dispose
        /// deletes it along with everything in it.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "calvinor-watch-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Eight hex characters appended to the names of domains, parameters, stations and
        /// schedulers, so rows left in the shared database by other tests or runs are not matched.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public ImportFileFromDriveJobTests(DatabaseFixture db)
        {
            this.db = db;
            Directory.CreateDirectory(Path.Combine(root, "in"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private string In(string name) { return Path.Combine(root, "in", name); }
        /// <summary>
        /// Only a path: the tests never create this folder, which is why the non-HDF5 test checks
        /// that it exists before listing it.
        /// </summary>
        private string Store { get { return Path.Combine(root, "store"); } }

        /// <summary>A watcher of the "in" folder for *.hdf5 files of the last day, into a new domain.</summary>
        private long AddWatcher(bool move)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var domain = new ModelDomain("Watched " + tag, ModelDomain.ModelTypes.MohidWater);
                scope.Save(domain);
                // FilterByCreationDate of 24 covers files written moments ago. Move and copy are
                // set as opposites, so exactly one of them applies.
                scope.Save(new ImportFileFromDrive("*.hdf5")
                {
                    Directory = Path.Combine(root, "in"), ModelDomain = domain, FilterByCreationDate = 24,
                    MoveFileToStoreDirectory = move, CopyFileToStoreDirectory = !move, StorageDirectory = Store
                });
                return domain.ID;
            }
        }

        /// <summary>Fires the watcher job now and waits for its run to end.</summary>
        private static void RunWatcher()
        {
            var manager = ImportFileFromDriveManager.Instance;
            var done = new ManualResetEventSlim();
            EventHandler<ImportFileExecutionListenerEventArgs> handler = (s, e) =>
            {
                if (e.ListerernStatus == ImportFileExecutionListenerEventArgs.ListerernStatuses.WasExecuted) done.Set();
            };
            // Subscribed before the job is started and triggered, so even a run that ends quickly
            // still sets done.
            manager.ImportFileExecutionListener.JobExecutionStatusChanged += handler;
            try
            {
                // Built by hand: it has to equal the key under which the manager schedules its job
                // for TriggerJob to reach that job.
                var key = new JobKey("Check for files to import Job", "ImportFileFromDisk");
                manager.StartCheckAndImportFileFromDrive();
                manager.ImportFileScheduler.TriggerJob(key).Wait();
                // Waits up to 120 seconds for the run; a timeout fails the test with this message
                // instead of hanging.
                Assert.True(done.Wait(TimeSpan.FromSeconds(120)), "the watcher job did not run");
                // Until the one-off trigger is gone only the cron trigger may be left, or stopping races with it.
                for (int i = 0; i < 600 && (manager.ImportFileScheduler.GetCurrentlyExecutingJobs().Result.Count > 0 || manager.ImportFileScheduler.GetTriggersOfJob(key).Result.Count > 1); i++)
                    Thread.Sleep(100);
            }
            finally
            {
                // Always stops the manager and unsubscribes, even after a failed wait, so the next
                // test starts the manager afresh and this handler cannot set an old event.
                manager.StopCheckAndImportFileFromDrive();
                manager.ImportFileExecutionListener.JobExecutionStatusChanged -= handler;
            }
        }

        /// <summary>
        /// The Action Server's File Watcher plugin: its job, with the data its JobDetail carries, fired at once on a
        /// scheduler of the test (the plugin schedules it on its cron).
        /// </summary>
        private void RunFileWatcherPlugin()
        {
            // Only the plugin's JobDetail is used; its cron schedule is replaced by a single
            // trigger that fires at once.
            var plugin = new FileWatcherPlugin();
            var listener = new ImportFileExecutionListener("File Watcher test");
            var done = new ManualResetEventSlim();
            listener.JobExecutionStatusChanged += (s, e) =>
            {
                if (e.ListerernStatus == ImportFileExecutionListenerEventArgs.ListerernStatuses.WasExecuted) done.Set();
            };
            // The tag in the instance name keeps this scheduler apart from the manager's scheduler
            // and from those of other tests.
            IScheduler scheduler = new StdSchedulerFactory(new NameValueCollection { { "quartz.scheduler.instanceName", "File Watcher test " + tag } }).GetScheduler().Result;
            try
            {
                // Registered before Start and matched to the plugin job's key, so the listener
                // sees only this job's run.
                scheduler.ListenerManager.AddJobListener(listener, KeyMatcher<JobKey>.KeyEquals(plugin.JobDetail.Key));
                scheduler.Start().Wait();
                scheduler.ScheduleJob(plugin.JobDetail, TriggerBuilder.Create().StartNow().Build()).Wait();
                Assert.True(done.Wait(TimeSpan.FromSeconds(120)), "the watcher job did not run");
            }
            finally
            {
                // Shutdown(true) waits for running jobs to complete before the test reads the
                // database.
                scheduler.Shutdown(true).Wait();
            }
        }

        [Fact]
        public void AnHdf5FileDroppedIntoTheWatchedFolderIsMovedToStorageAndIndexedWithItsDatasets()
        {
            Assert.Equal(string.Empty, db.SetupError);
            long domainId = AddWatcher(true);
            var t0 = new DateTime(2021, 5, 3, 0, 0, 0);
            string file = In("results.hdf5");
            // Two parameters with four hourly instants each: 2 x 4 = 8 result datasets are
            // expected below.
            WriteMohidHdf(file, t0, 4, "tracer " + tag, "level " + tag);

            RunWatcher();

            // The expected stored name puts the first and last day of the file's instants before
            // the original name. All four instants fall on one day, so both parts are the same.
            string stored = Path.Combine(Store, "20210503_20210503_results.hdf5");
            // Move mode: the source file is gone and only the stored copy remains.
            Assert.False(File.Exists(file));
            Assert.True(File.Exists(stored));
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                var domain = dal.ModelDomain.GetByID(domainId);
                // The file is indexed under its stored path, not the path it was dropped at.
                var hdf = dal.HDFFile.GetByPath(stored);
                Assert.NotNull(hdf);
                Assert.Equal(8, hdf.HDFDataSets.Count);
                var datasets = dal.HDFDataset.GetByModelDomain(domain);
                Assert.Equal(8, datasets.Count);
                // Distinct and ordered by name, so "level" comes before "tracer".
                Assert.Equal(new[] { "level " + tag, "tracer " + tag }, datasets.Select(x => x.Parameter.Name).Distinct().OrderBy(x => x));
                Assert.Equal(Enumerable.Range(0, 4).Select(h => t0.AddHours(h)), datasets.Select(x => x.DataSetInstant).Distinct());
                var tracer = datasets.First(x => x.Parameter.Name == "tracer " + tag).Parameter;
                // Asking from hour 1 to hour 2 returns both ends, so the time bounds are
                // inclusive.
                Assert.Equal(new[] { t0.AddHours(1), t0.AddHours(2) },
                    dal.HDFDataset.GetByModelDomainParameterAndTime(domain, tracer, t0.AddHours(1), t0.AddHours(2)).Select(x => x.DataSetInstant));
                // One model run spans the file: four hourly instants start at t0 and end at t0
                // plus 3 hours.
                var run = Assert.Single(domain.ModelRuns);
                Assert.Equal(t0, run.StartInstant);
                Assert.Equal(t0.AddHours(3), run.EndInstant);
                // The import record keeps the path the file was dropped at.
                Assert.Contains(dal.ImportedFile.GetAll(), x => x.FullFileName == file);
            }
        }

        [Fact]
        public void AFileThatIsNotHdf5IsReportedAndNotIndexed()
        {
            Assert.Equal(string.Empty, db.SetupError);
            long domainId = AddWatcher(false);
            string file = In("notes.hdf5");
            // Matches the *.hdf5 pattern by name but is plain text, so opening it as HDF5 has to
            // fail.
            File.WriteAllText(file, "not an HDF5 file");
            // LogManager.Adapter is process-wide, so the old adapter is put back in finally and
            // later tests log as before.
            var previous = LogManager.Adapter;
            var log = new CapturingLoggerFactoryAdapter();
            LogManager.Adapter = log;
            try
            {
                RunWatcher();
            }
            finally
            {
                LogManager.Adapter = previous;
            }

            // The failure is logged at error level, with the file's path in the message.
            Assert.Contains(log.LoggerEvents, e => e.Level == LogLevel.Error && e.RenderedMessage.Contains(file));
            // The file stays in place and nothing reaches the storage folder, which may not exist
            // at all.
            Assert.True(File.Exists(file));
            Assert.False(Directory.Exists(Store) && Directory.GetFiles(Store).Length > 0);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                Assert.Null(dal.HDFFile.GetByPath(file));
                // The domain gets no datasets and no model run.
                Assert.Empty(dal.HDFDataset.GetByModelDomain(dal.ModelDomain.GetByID(domainId)));
                Assert.Empty(dal.ModelDomain.GetByID(domainId).ModelRuns);
            }
        }

        [Fact]
        public void TheFileWatcherPluginsJobStoresTheValuesOfAMohidTimeSeriesFileDroppedIntoItsFolder()
        {
            Assert.Equal(string.Empty, db.SetupError);
            // A time-series watcher (no model domain) of the "in" folder.
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(new ImportFileFromDrive("*.srm") { Directory = Path.Combine(root, "in"), FilterByCreationDate = 24 });
            var t0 = new DateTime(2021, 5, 3, 0, 0, 0);
            string file = In("buoy.srm");
            // Three values with none at hour 2; the stored series must keep exactly these
            // instants, with nothing filled in between.
            MOHIDTimeSeriesReader.WriteTimeSeries("Buoy " + tag, new NetTopologySuite.Geometries.Point(-9.4, 38.6), new Parameter("salinity" + tag, "salinity" + tag), null,
                new[] { new TimeSeriesValue(t0, 35.1), new TimeSeriesValue(t0.AddHours(1), 35.3), new TimeSeriesValue(t0.AddHours(3), 35.2) }, file);

            // Run through the plugin's job instead of the manager.
            RunFileWatcherPlugin();

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var station = new SharedDAL(scope).MonitoringStation.GetByNameAndType("Buoy " + tag, MonitoringStation.MonitoringStationTypes.Station);
                Assert.NotNull(station);
                TimeSeries series = Assert.Single(station.TimeSeries);
                Assert.Equal("salinity" + tag, series.Parameter.Name);
                Assert.Equal(new[] { t0, t0.AddHours(1), t0.AddHours(3) }, series.Values.Select(v => v.Instant));
                Assert.Equal(new[] { 35.1, 35.3, 35.2 }, series.Values.Select(v => v.Value));
                // The dropped file is also recorded as imported, under its original path.
                Assert.Contains(new OperationalDAL(scope).ImportedFile.GetAll(), x => x.FullFileName == file);
            }
        }

        [Fact]
        public void TwoFilesOfAParameterNotYetInTheDatabaseDroppedOneAfterTheOtherBothImport()
        {
            Assert.Equal(string.Empty, db.SetupError);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(new ImportFileFromDrive("*.srm") { Directory = Path.Combine(root, "in"), FilterByCreationDate = 24 });
            var t0 = new DateTime(2021, 5, 3, 0, 0, 0);
            // Each file is dropped and imported in its own run, so the parameter created by the
            // first run already exists when the second run imports.
            foreach (int hour in new[] { 0, 1 })
            {
                MOHIDTimeSeriesReader.WriteTimeSeries("Buoy " + tag, new NetTopologySuite.Geometries.Point(-9.4, 38.6), new Parameter("temperature" + tag, "temperature" + tag), null,
                    new[] { new TimeSeriesValue(t0.AddHours(hour), 15 + hour) }, In("buoy" + hour + ".srm"));
                RunFileWatcherPlugin();
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var station = new SharedDAL(scope).MonitoringStation.GetByNameAndType("Buoy " + tag, MonitoringStation.MonitoringStationTypes.Station);
                // Both values land in the station's single series: 15 from hour 0 and 16 from hour
                // 1.
                Assert.Equal(new[] { 15.0, 16.0 }, Assert.Single(station.TimeSeries).Values.Select(v => v.Value));
            }
        }

        /// <summary>
        /// A MOHID-like grid file: a 3 x 2 cell grid (/Grid corners and mapping), hourly instants from t0 (/Time) and one
        /// 2D field per parameter and instant (/Results/name/name_0000i).
        /// </summary>
        private static void WriteMohidHdf(string path, DateTime t0, int instants, params string[] parameters)
        {
            // Held under HDFReader.HdfLocker, so this writing does not overlap the reader's HDF5
            // calls.
            lock (HDFReader.HdfLocker)
            {
                H5FileId file = H5F.create(path, H5F.CreateMode.ACC_TRUNC);
                H5GroupId grid = H5G.create(file, "/Grid");
                // Corners: 4 x 3 values for 3 x 2 cells, one more than the number of cells in each
                // direction.
                var lon = new double[4, 3];
                var lat = new double[4, 3];
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 3; j++)
                    {
                        // Longitude grows by 0.1 along j and latitude by 0.1 along i, so corner
                        // (3, 2) sits at -9.3, 38.8.
                        lon[i, j] = -9.5 + 0.1 * j;
                        lat[i, j] = 38.5 + 0.1 * i;
                    }
                Write(grid, "Longitude", H5T.H5Type.NATIVE_DOUBLE, lon, 4, 3);
                Write(grid, "Latitude", H5T.H5Type.NATIVE_DOUBLE, lat, 4, 3);
                // The last row has one land cell, marked 0.
                Write(grid, "WaterPoints2D", H5T.H5Type.NATIVE_INT, new int[3, 2] { { 1, 1 }, { 1, 1 }, { 1, 0 } }, 3, 2);
                H5G.close(grid);
                H5GroupId time = H5G.create(file, "/Time");
                // Instants are numbered from 1: Time_00001 holds t0 and Time_0000k holds t0 plus k
                // - 1 hours, stored as year, month, day, hour, minute and second.
                for (int k = 1; k <= instants; k++)
                {
                    var t = t0.AddHours(k - 1);
                    Write(time, "Time_" + k.ToString("00000"), H5T.H5Type.NATIVE_DOUBLE, new double[] { t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second }, 6);
                }
                H5G.close(time);
                H5GroupId results = H5G.create(file, "/Results");
                foreach (var parameter in parameters)
                {
                    H5GroupId group = H5G.create(results, parameter);
                    for (int k = 1; k <= instants; k++)
                        Write(group, parameter + "_" + k.ToString("00000"), H5T.H5Type.NATIVE_DOUBLE, new double[3, 2] { { k, k }, { k, k }, { k, k } }, 3, 2);
                    H5G.close(group);
                }
                H5G.close(results);
                H5F.close(file);
            }
        }

        /// <summary>
        /// Handles only one- and two-dimensional arrays; anything else fails the cast to T[,].
        /// </summary>
        private static void Write<T>(H5GroupId group, string name, H5T.H5Type type, Array values, params long[] dims)
        {
            H5DataSpaceId space = H5S.create_simple(dims.Length, dims);
            H5DataSetId dataSet = H5D.create(group, name, type, space);
            H5Array<T> buffer = values is T[] a1 ? new H5Array<T>(a1) : new H5Array<T>((T[,])values);
            H5D.write(dataSet, new H5DataTypeId(type), buffer);
            H5D.close(dataSet);
            H5S.close(space);
        }

        private static void Write(H5GroupId group, string name, H5T.H5Type type, double[,] values, params long[] dims) { Write<double>(group, name, type, values, dims); }
        private static void Write(H5GroupId group, string name, H5T.H5Type type, double[] values, params long[] dims) { Write<double>(group, name, type, values, dims); }
        private static void Write(H5GroupId group, string name, H5T.H5Type type, int[,] values, params long[] dims) { Write<int>(group, name, type, values, dims); }
    }
}
