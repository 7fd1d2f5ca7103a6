/*
 * Tests the CYVOLOR download path against a local HTTP server that serves static pages.
 * SnirhStandIn starts that server once for the test class as a class fixture and kills it
 * afterwards. The class also joins the Database collection, so the schema exists before its
 * constructor runs. The first test calls the downloader directly and needs no stored rows. The
 * second test stores download rows and commits them, fires the plugin's job once on a private
 * Quartz scheduler, and waits for the job's "Finished" progress report. It then reads the stored
 * series back in a new scope.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Plugins.Server.CyvolorDownloader;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;
using Quartz;
using Quartz.Impl;
using NHibernate.Linq;
using NHibernate.Linq;
using Xunit;
using MonitoringStationTypes = CalviNor.Shared.Domain.MonitoringStation.MonitoringStationTypes;

namespace CalviNor.Tests
{
    /// <summary>
    /// The SNIRH stand-in (the static pages of stubs/SNIRH) served by python3 -m http.server on the port of App.config's
    /// "SNIRH URL", for the tests of one class.
    /// </summary>
    public class SnirhStandIn : IDisposable
    {
        private readonly Process server;

        public SnirhStandIn()
        {
            var site = new Uri(System.Configuration.ConfigurationManager.AppSettings["SNIRH URL"]);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder, one parent at a time, until it reaches a
            // folder that contains stubs/SNIRH.
            while (!Directory.Exists(Path.Combine(root, "stubs", "SNIRH")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // The server binds to loopback only and listens on the port taken from the configured
            // URL, so the downloader reaches it through that same URL.
            server = Process.Start(new ProcessStartInfo("python3",
                "-m http.server " + site.Port + " --bind 127.0.0.1 --directory \"" + Path.Combine(root, "stubs", "SNIRH") + "\"")
                { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            server.ErrorDataReceived += (s, e) => { };
            // Both redirected streams are read asynchronously so the child process's output is
            // drained; a full pipe could otherwise stall it.
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            // Polls for up to about 10 s (100 tries, 100 ms apart); a WebException means the
            // server is not listening yet, and the first successful GET ends the constructor.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new WebClient().OpenRead(site)) return;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("the SNIRH stand-in did not start");
        }

        /// <summary>
        /// Stops the server after the last test of the class.
        /// </summary>
        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            server.Dispose();
        }
    }

    // The CYVOLOR downloads: 049's CYVOLORDownloader reading the SNIRH data page (its stand-in), and 020's job as the Action
    // Server's plugin runs it, storing each active download through TimeSeriesHandler.BestTimeSeriesToDataBase.
    [Collection("Database")]
    public class CyvolorDownloadTests : IClassFixture<SnirhStandIn>
    {
        // The stand-in's page: four hourly-ish water levels, instants written day first.
        private static readonly DateTime[] Instants =
        {
            new DateTime(2021, 3, 1, 10, 0, 0), new DateTime(2021, 3, 1, 11, 0, 0), new DateTime(2021, 3, 1, 12, 0, 0), new DateTime(2021, 3, 13, 13, 0, 0)
        };
        /// <summary>
        /// The raw page values, which are stored unchanged when a download has no linear
        /// conversion, as in the plugin test.
        /// </summary>
        private static readonly double[] Levels = { 0.40, 1.50, 2.50, 4.50 };

        public CyvolorDownloadTests(DatabaseFixture db)
        {
            // Fails every test of the class early if the shared schema setup reported an error.
            Assert.Equal(string.Empty, db.SetupError);
        }

        /// <summary>
        /// Ignores every progress report except the "Finished" one, which releases the test's wait.
        /// </summary>
        private class Progress : IProgress<Tuple<int, string>>
        {
            public readonly ManualResetEventSlim Finished = new ManualResetEventSlim();

            public void Report(Tuple<int, string> value)
            {
                if (value.Item2 == "Finished")
                    Finished.Set();
            }
        }

        /// <summary>A stored CYVOLOR station and a CYVOLOR parameter tied to a stored parameter.</summary>
        private static PeriodicCyvolorDownload NewDownload(ISessionScope scope, FlowConverter converter)
        {
            // A random 8-character suffix keeps names unique across runs on a database that
            // persists between them.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var parameter = new Parameter("water level " + tag, "water level " + tag, "m");
            scope.Save(parameter);
            var station = new CyvolorMonitoringStation("Ponte " + tag, "19F/01H", 1627758916, 41.45, -8.29, true, true) { StationType = MonitoringStationTypes.Hidro };
            scope.Save(station);
            var cyvolorParameter = new CyvolorParameter(1, "Nivel hidrometrico") { Parameter = parameter };
            scope.Save(cyvolorParameter);
            // The converter is saved before the download that refers to it.
            if (converter != null)
                scope.Save(converter);
            var download = new PeriodicCyvolorDownload(station, cyvolorParameter) { FlowConverter = converter };
            scope.Save(download);
            return download;
        }

        [Fact]
        public void TheDownloaderReadsEachInstantAndValueOfThePageAndConvertsTheValuesLinearly()
        {
            var station = new CyvolorMonitoringStation("Ponte", "19F/01H", 1627758916, 41.45, -8.29, true, true);
            var parameter = new CyvolorParameter(1, "Nivel hidrometrico") { Parameter = new Parameter("water level", "water level", "m") };

            // The last two arguments are the factor (10) and the added value (1), which give 1.50
            // · 10 + 1 = 16, 2.50 · 10 + 1 = 26 and 4.50 · 10 + 1 = 46.
            TimeSeries series = CYVOLORDownloader.DownloadTimeSeries(station, parameter, new DateTime(2021, 3, 1), new DateTime(2021, 3, 14), 10, 1);

            Assert.NotNull(series);
            Assert.Same(parameter.Parameter, series.Parameter);
            Assert.Equal(Instants, series.Values.Select(v => v.Instant));
            // value · factor + added value: 0.40 · 10 + 1 = 5
            Assert.Equal(new[] { 5.0, 16.0, 26.0, 46.0 }, series.Values.Select(v => Math.Round(v.Value, 9)));
        }

        [Fact]
        public void ThePluginsJobStoresTheLevelsOfEachActiveDownloadAndTheChannelFlowOfItsRatingCurve()
        {
            long stationId, parameterId, inactiveStationId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                // Deactivates downloads left by earlier runs so the job processes only the two
                // created here.
                foreach (var other in scope.Session.Query<PeriodicCyvolorDownload>().ToList())
                    other.Active = false;
                // The arguments 2, 1.5 and 0.5 are the A, B and Hmin of the rating curve checked
                // below.
                var download = NewDownload(scope, new FlowConverter("Ponte", 2, 1.5, 0.5));
                stationId = download.CyvolorMonitoringStation.ID;
                parameterId = download.CyvolorParameter.Parameter.ID;
                var inactive = NewDownload(scope, null);
                inactive.Active = false;
                inactiveStationId = inactive.CyvolorMonitoringStation.ID;
                // The channel flow series needs a stored parameter with this name, so one is
                // created only if it is missing.
                if (new SharedDAL(scope).Parameter.GetByName(ParameterManager.ChannelFlow) == null)
                    scope.Save(new Parameter(ParameterManager.ChannelFlow, ParameterManager.ChannelFlow, "m3/s"));
            }
            // The server loads the stored parameters before it starts its plugins (ActionService).
            ParameterManager.Instance.InitDefault();

            // The plugin's own job, fired at once on a scheduler of the test (the plugin schedules it on its cron).
            var plugin = new CyvolorDownloadPlugin();
            var progress = new Progress();
            plugin.JobDetail.JobDataMap["Progress"] = progress;
            // A unique instance name keeps this scheduler separate from any scheduler that the
            // Quartz factory already holds under the same name.
            IScheduler scheduler = new StdSchedulerFactory(new NameValueCollection { { "quartz.scheduler.instanceName", "Cyvolor test " + Guid.NewGuid() } }).GetScheduler().Result;
            try
            {
                scheduler.Start().Wait();
                // A trigger that starts now and has no repeat fires the job exactly once.
                scheduler.ScheduleJob(plugin.JobDetail, TriggerBuilder.Create().StartNow().Build()).Wait();
                Assert.True(progress.Finished.Wait(TimeSpan.FromSeconds(120)), "the download job did not finish");
            }
            finally
            {
                // Shutdown(true) waits for running jobs, so no job is still running when the
                // stored rows are read.
                scheduler.Shutdown(true).Wait();
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var dal = new SharedDAL(scope);
                var station = dal.MonitoringStation.GetByID(stationId);
                TimeSeries levels = Assert.Single(station.TimeSeries, ts => ts.Parameter.ID == parameterId);
                Assert.Equal(Instants, levels.Values.Select(v => v.Instant));
                Assert.Equal(Levels, levels.Values.Select(v => Math.Round(v.Value, 9)));
                // Q = A·(h − Hmin)^B = 2·(h − 0.5)^1.5, and 0 at or below Hmin.
                TimeSeries flow = Assert.Single(station.TimeSeries, ts => ts.Parameter.Name == ParameterManager.ChannelFlow);
                Assert.Equal(Instants, flow.Values.Select(v => v.Instant));
                // For levels 0.40, 1.50, 2.50 and 4.50: 0.40 is at or below 0.5, giving 0; 2·1^1.5
                // = 2; 2·2^1.5 ≈ 5.657; and 2·4^1.5 = 2·8 = 16.
                Assert.Equal(new[] { 0, 2, Math.Round(2 * Math.Pow(2, 1.5), 9), 16 }, flow.Values.Select(v => Math.Round(v.Value, 9)));
                // An inactive download is not run.
                Assert.Empty(dal.MonitoringStation.GetByID(inactiveStationId).TimeSeries);
            }
        }
    }
}
