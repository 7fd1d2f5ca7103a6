using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalviNor.GeographicFeatures.Domain;
using CalviNor.LogicalTests.Domain;
using CalviNor.Plugins.Server.ReportSender;
using CalviNor.RiskManagement.Business;
using CalviNor.RiskManagement.DAL;
using CalviNor.RiskManagement.Domain;
using CalviNor.RiskManagement.UI;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GsmComm.GsmCommunication;
using NetTopologySuite.IO;
using PT.FrameworkIntegration.DAL;
using Xunit;
using RiskConfiguration = CalviNor.RiskManagement.Domain.Configuration;
using UtilsConfiguration = CalviNor.Utils.Configuration;

namespace CalviNor.Tests
{
    // Risk Management (067-069, 059) on the test database: the risk types the Report Sender plugin (023) seeds,
    // the level of an area from the logical tests of its levels, the daily dissemination the plugin's job runs,
    // the urban risk files fetched from an FTP server (a local pyftpdlib), the outbox of SMS the server's plugin
    // sends through the modem, and the dashboard (070) of the areas' levels.
    [Collection("Database")]
    public class RiskManagementTests : IDisposable
    {
        public RiskManagementTests(DatabaseFixture db)
        {
            Assert.Equal(string.Empty, db.SetupError);
        }

        /// <summary>The tests made here let go of their time series, so that other tests may empty the series tables.</summary>
        public void Dispose()
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Session.CreateSQLQuery("update LogicalTimeSeriesTest set TIMESERIES_ID = null").ExecuteUpdate();
        }

        [Fact]
        public void TheReportSenderPluginSeedsTheFloodAndMeteorologicalRiskTypesOnce()
        {
            new ReportSenderPlugin();
            new ReportSenderPlugin();

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IRiskManagementDAL dal = new RiskManagementDAL(scope);
                Assert.Single(dal.RiskType.GetAll(), t => t.TypeOfRisk == RiskType.RiskTypes.Flood);
                Assert.Single(dal.RiskType.GetAll(), t => t.TypeOfRisk == RiskType.RiskTypes.Meteorological);

                // Flood has no level 0; its levels are ordered and coloured from green to red.
                RiskType flood = dal.RiskType.GetByType(RiskType.RiskTypes.Flood);
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, flood.RiskLevels.Select(l => l.Level));
                Assert.Equal(new[] { "Green", "Yellow", "Orange", "OrangeRed", "Red" }, flood.RiskLevels.Select(l => l.Color.Color.Name));
                Assert.Equal("Flood>OrangeRed", dal.RiskLevel.GetRiskLevel(4, RiskType.RiskTypes.Flood).Name);

                RiskType meteo = dal.RiskType.GetByType(RiskType.RiskTypes.Meteorological);
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, dal.RiskLevel.GetRiskLevelSortByName(RiskType.RiskTypes.Meteorological).Select(l => l.Level));
                Assert.Equal(System.Drawing.Color.Gray.ToArgb(), meteo.RiskLevels[0].Color.Color.ToArgb());
            }

            // A shapefile that cannot be read loads no areas.
            Assert.False(RiskManagementDeploy.LoadAreasFromShapeFile(Path.Combine(Path.GetTempPath(), "no such areas.shp"),
                GeoReferenceBase.GeoReferenceBaseTypes.District));
        }

        [Fact]
        public void AnAreaIsAtTheHighestLevelWhoseLogicalTestAlarms()
        {
            RiskManagementDeploy.SetUpFloodRisk();
            var t0 = new DateTime(2021, 5, 10, 0, 0, 0);
            long areaId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                TimeSeries river = NewSeries(scope, Tuple.Create(t0.AddHours(1), 2.5), Tuple.Create(t0.AddHours(5), 0.5));
                TimeSeries rain = NewSeries(scope, Tuple.Create(t0.AddHours(1), 1.0), Tuple.Create(t0.AddHours(3), 6.0));
                var riverHigh = Test(scope, river, 1.0);
                var riverVeryHigh = Test(scope, river, 2.0);
                var rainHeavy = Test(scope, rain, 5.0);
                var both = new LogicalCombination { Name = "river and rain " + Guid.NewGuid(), LogicalTest1 = riverVeryHigh, LogicalTest2 = rainHeavy, LogicalOperator = LogicalCombination.LogicalOperators.And };
                scope.Save(both);
                areaId = NewArea(scope, RiskType.RiskTypes.Flood, riverHigh, riverVeryHigh, both).ID;
            }

            var area = new AreaAtRisk { ID = areaId };
            // No value yet: every test is unknown, the area stays at its lowest level.
            Assert.Equal(1, RiskManagementManager.Instance.DetermineRiskLevel(area, t0).Level);
            // River at 2.5: levels 2 and 3 alarm, the combination does not (rain at 1).
            Assert.Equal(3, RiskManagementManager.Instance.DetermineRiskLevel(area, t0.AddHours(2)).Level);
            // Rain at 6 as well: the combination raises the area to level 4; level 5 has no test.
            Assert.Equal(4, RiskManagementManager.Instance.DetermineRiskLevel(area, t0.AddHours(4)).Level);
            // River down to 0.5 (the latest value counts): no alarm left.
            Assert.Equal(1, RiskManagementManager.Instance.DetermineRiskLevel(area, t0.AddHours(6)).Level);
        }

        [Fact]
        public void TheDailyDisseminationMailsAndQueuesAnSMSForEachSubscriptionTheAreaReachesOnce()
        {
            RiskManagementDeploy.SetUpMeteorologicRisk();
            var now = new DateTime(2022, 6, 15, 10, 0, 0);
            DateTimeManager.Instance.VirtualTime = now;
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            long areaId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                TimeSeries wind = NewSeries(scope, Tuple.Create(now.AddHours(-1), 25.0));
                AreaAtRisk area = NewArea(scope, RiskType.RiskTypes.Meteorological, Test(scope, wind, 10.0), Test(scope, wind, 20.0), Test(scope, wind, 30.0));
                areaId = area.ID;
                IList<RiskLevel> levels = area.RiskType.RiskLevels;
                var ana = new Person("Ana " + id, "ana." + id + "@localhost.test", "+35191" + id);
                var rui = new Person("Rui " + id, "rui." + id + "@localhost.test", "+35192" + id);
                var eva = new Person("Eva " + id, "eva." + id + "@localhost.test", "+35193" + id);
                var group = new PersonGroup("Civil protection " + id);
                group.Persons.Add(rui);
                foreach (object o in new object[] { ana, rui, eva, group })
                    scope.Save(o);
                // Wind at 25 alarms the tests of levels 1 and 2, not that of level 3.
                scope.Save(new RiskInformation(area, levels[2], ana, true, true));
                scope.Save(new RiskInformation(area, levels[1], group, true, false));
                scope.Save(new RiskInformation(area, levels[3], eva, true, true));
            }

            using (var sink = new SmtpSink())
            {
                WithSmtp(sink.Port, RiskManagementHandler.PerformRiskDissimination);
                WithSmtp(sink.Port, RiskManagementHandler.PerformRiskDissimination);

                Assert.Equal(2, sink.Messages.Count);
                Assert.Single(sink.Messages, m => m.Contains("ana." + id + "@localhost.test"));
                Assert.Single(sink.Messages, m => m.Contains("rui." + id + "@localhost.test"));
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IRiskManagementDAL dal = new RiskManagementDAL(scope);
                RiskStatus status = dal.AreaAtRisk.GetByID(areaId).RiskStatusList.Single();
                Assert.Equal(now.Date.AddHours(12), status.Date);
                Assert.Equal(2, status.RiskLevel.Level);
                string address = "ana." + id + "@localhost.test";
                Assert.True(scope.Session.QueryOver<Email>().Where(e => e.Address == address).SingleOrDefault().SuccessSend);
                SMSMessage sms = dal.SMSMessage.GetAll().Single(s => s.PhoneNumber.EndsWith(id));
                Assert.Equal("+35191" + id, sms.PhoneNumber);
                Assert.Equal(SMSMessage.SMSMessageTypes.Outbox, sms.SMSMessageType);
                Assert.Contains(dal.SMSMessage.GetOutboxMessages(1000), s => s.ID == sms.ID);
            }
        }

        [Fact]
        public void AMailTheServerRefusesIsRecordedAsNotSentAndTheSMSIsStillQueued()
        {
            RiskManagementDeploy.SetUpMeteorologicRisk();
            var now = new DateTime(2022, 7, 1, 9, 0, 0);
            DateTimeManager.Instance.VirtualTime = now;
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                TimeSeries wind = NewSeries(scope, Tuple.Create(now.AddHours(-2), 12.0));
                AreaAtRisk area = NewArea(scope, RiskType.RiskTypes.Meteorological, Test(scope, wind, 10.0));
                var ana = new Person("Ana " + id, "ana." + id + "@localhost.test", "+35194" + id);
                scope.Save(ana);
                scope.Save(new RiskInformation(area, area.RiskType.RiskLevels[1], ana, true, true));
            }

            WithSmtp(FreePort(), RiskManagementHandler.PerformRiskDissimination);

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                string address = "ana." + id + "@localhost.test";
                Assert.False(scope.Session.QueryOver<Email>().Where(e => e.Address == address).SingleOrDefault().SuccessSend);
                Assert.Single(new RiskManagementDAL(scope).SMSMessage.GetAll(), s => s.PhoneNumber == "+35194" + id);
            }
        }

        [Fact]
        public void TheRiskFilesOfTheLastDaysAreFetchedOverFTPAndTheirLevelsStored()
        {
            string code = "C" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpperInvariant();
            long geoId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                IRiskManagementDAL dal = new RiskManagementDAL(scope);
                if (dal.RiskType.GetByType(RiskType.RiskTypes.Urban) == null)
                {
                    var urban = new RiskType { Description = "Urban", TypeOfRisk = RiskType.RiskTypes.Urban };
                    for (int level = 1; level <= 5; level++)
                        urban.AddNewStateLevel(new RiskLevel("Urban " + level, level, null));
                    scope.Save(urban);
                }
                var geo = new GeoReferenceBase("County " + code, code, GeoReferenceBase.GeoReferenceBaseTypes.Counties, null);
                scope.Save(geo);
                geoId = geo.ID;
            }

            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string served = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rm-ftp-" + code)).FullName;
            string storage = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rm-files-" + code)).FullName;
            string daily = "rcm_stats24_" + yesterday.ToString("dd-MM-yyyy") + ".dbf";
            string old = "rcm_stats24_" + yesterday.AddDays(-9).ToString("dd-MM-yyyy") + ".dbf";
            // The daily file's first row names an area that has no geographic reference.
            WriteRiskFile(Path.Combine(served, daily), Tuple.Create("X" + code.Substring(1), 2), Tuple.Create(code, 3));
            WriteRiskFile(Path.Combine(served, old), code, 5);
            WriteRiskFile(Path.Combine(served, "rcm_statsobs_" + yesterday.ToString("dd-MM-yyyy") + ".dbf"), code, 5);
            // The server holds the tables only (the writer adds a code-page file beside each).
            foreach (string cpg in Directory.GetFiles(served, "*.cpg"))
                File.Delete(cpg);

            int port = FreePort();
            RiskConfiguration config = RiskConfiguration.CurrentConfiguration;
            string host = config.FTPHost, user = config.FTPUsername, password = config.FTPPassword, directory = config.FTPDirectory, storageDirectory = config.FTPStorageDirectory;
            Process server = StartFtpServer(served, port);
            try
            {
                SetFtp("127.0.0.1:" + port, "anonymous", "rm@localhost.test", "/", storage);
                Assert.True(FTPHandler.FetchFTPFiles(-7));
                // A file already in storage is not fetched again.
                Assert.True(FTPHandler.FetchFTPFiles(-7));

                // Nothing listens there: the fetch reports the failure.
                SetFtp("127.0.0.1:" + FreePort(), "anonymous", "rm@localhost.test", "/", storage);
                Assert.False(FTPHandler.FetchFTPFiles(-7));
            }
            finally
            {
                SetFtp(host, user, password, directory, storageDirectory);
                server.Kill();
                server.WaitForExit();
            }

            Assert.Equal(new[] { daily }, Directory.GetFiles(storage).Select(Path.GetFileName));
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IRiskManagementDAL dal = new RiskManagementDAL(scope);
                AreaAtRisk area = dal.AreaAtRisk.GetAreaAtRiskByAreaCode(code, dal.RiskType.GetByType(RiskType.RiskTypes.Urban));
                Assert.Equal(geoId, area.GeoReferenceBase.ID);
                RiskStatus status = area.RiskStatusList.Single();
                Assert.Equal(yesterday.AddDays(1.5), status.Date);
                Assert.Equal(3, status.RiskLevel.Level);
            }
        }

        [Fact]
        public void TheServersOutboxPluginSendsTheQueuedSMSThroughTheModemOnItsScheduleAndMarksThemSent()
        {
            string number = "+35196" + Guid.NewGuid().ToString("N").Substring(0, 7);
            long id;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                // The most urgent and oldest message goes first.
                var sms = new SMSMessage(SMSMessage.SMSMessageTypes.Outbox, SMSMessage.SMSPriorityTypes.Critical, number, "Risco para Porto: Laranja (Nivel 3).", new DateTime(2000, 1, 1));
                scope.Save(sms);
                id = sms.ID;
            }

            // Started as the server starts it: on the outbox schedule of RiskManagement.config (every 20 s).
            var plugin = new SendOutboxSMSPlugin();
            Assert.True(plugin.Start());
            SMSMessage sent = null;
            try
            {
                for (int i = 0; i < 120 && (sent == null || sent.SMSMessageType != SMSMessage.SMSMessageTypes.Sent); i++)
                {
                    Thread.Sleep(500);
                    using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
                        sent = new RiskManagementDAL(scope).SMSMessage.GetByID(id);
                }
            }
            finally
            {
                plugin.Stop();
                new Quartz.Impl.StdSchedulerFactory().GetScheduler(plugin.Name).Result.Shutdown(true).Wait();
            }

            Assert.Equal(SMSMessage.SMSMessageTypes.Sent, sent.SMSMessageType);
            Assert.Equal(1, sent.SMSSendTryNumber);
            var modem = (GsmCommMain)plugin.JobDetail.JobDataMap["comm"];
            Assert.Single(modem.SentMessages, m => m.DestinationAddress == number && m.UserDataText == "Risco para Porto: Laranja (Nivel 3).");
        }

        [Fact]
        public void TheDashboardShowsEachAreaAtTheColourOfItsLevel()
        {
            RiskManagementDeploy.SetUpFloodRisk();
            long high, low;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                TimeSeries river = NewSeries(scope, Tuple.Create(new DateTime(2000, 1, 1), 2.5));
                high = NewArea(scope, RiskType.RiskTypes.Flood, Test(scope, river, 1.0), Test(scope, river, 2.0), Test(scope, river, 3.0)).ID;
                low = NewArea(scope, RiskType.RiskTypes.Flood, Test(scope, river, 3.0)).ID;
            }

            // As a host shows the dashboard: the gauges of the areas whose ids it keeps, refreshed every 5 s.
            var manager = new UCDashBoardManager(false);
            try
            {
                manager.DashBoardAreaAtRisk = new[] { high, low };
                // The 5 s timer can tick before the new gauges load their colours.
                manager.ForceRefresh();
                using (var form = new Form())
                {
                    form.Controls.AddRange(manager.ucDashBoards.ToArray<Control>());
                    // Each gauge takes the colours of its area's levels as it loads.
                    form.Show();
                    manager.ForceRefresh();
                    // River at 2.5: the tests of levels 2 and 3 of the first area alarm (Orange); none of the second.
                    var expected = new[] { System.Drawing.Color.Orange, System.Drawing.Color.Green };
                    SpinWait.SpinUntil(() => manager.Dashboards.Select(d => d.CurrentColor).SequenceEqual(expected), TimeSpan.FromSeconds(12));
                    Assert.Equal(expected, manager.Dashboards.Select(d => d.CurrentColor));
                }
            }
            finally
            {
                StopRefresh(manager);
            }
        }

        [Fact]
        public void AGaugeWithoutAStoredLevelOrWhoseAreaWasDeletedIsShownDisabled()
        {
            RiskManagementDeploy.SetUpFloodRisk();
            long areaId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var geo = new GeoReferenceBase("Area " + Guid.NewGuid(), null, GeoReferenceBase.GeoReferenceBaseTypes.District, null);
                scope.Save(geo);
                var area = new AreaAtRisk(geo, new RiskManagementDAL(scope).RiskType.GetByType(RiskType.RiskTypes.Flood));
                scope.Save(area);
                areaId = area.ID;
            }

            // The stored (historical) levels, of which the area has none yet.
            var manager = new UCDashBoardManager(true);
            StopRefresh(manager);
            manager.DashBoardAreaAtRisk = new[] { areaId };
            manager.ForceRefresh();
            Assert.False(manager.Dashboards.Single().Enabled);

            // The area is deleted while its gauge is shown, in either mode.
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Delete(scope.Session.Get<AreaAtRisk>(areaId));
            manager.ForceRefresh();
            manager.ShowHistoricalRiskResults = false;
            manager.ForceRefresh();
            Assert.False(manager.Dashboards.Single().Enabled);
            Assert.Equal(new[] { areaId }, manager.DashBoardAreaAtRisk);
        }

        [Fact]
        public void ADashboardManagerReportsAFailedSaveAndStopsRefreshingOnceDisposed()
        {
            int refreshes = 0;
            using (var manager = new UCDashBoardManager(false))
            {
                manager.UCDashboardListChanged += (s, e) => Interlocked.Increment(ref refreshes);
                // A layout saved into a folder that is not there is not saved.
                Assert.Throws<DirectoryNotFoundException>(() => manager.Save(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "layout.xml")));
            }
            // The timer's first tick would come after 1 s.
            Thread.Sleep(1500);
            Assert.Equal(0, refreshes);
        }

        [Fact]
        public void ClearingTheTestFilterOfTheRiskLevelsDialogKeepsTheTestOfTheLevel()
        {
            RiskManagementDeploy.SetUpFloodRisk();
            long areaId;
            string testName;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                LogicalTimeSeriesTest test = Test(scope, NewSeries(scope, Tuple.Create(new DateTime(2000, 1, 1), 1.0)), 2.0);
                testName = test.Name;
                areaId = NewArea(scope, RiskType.RiskTypes.Flood, test).ID;
            }

            using (var dialog = new DlgRiskLevelAtAreaAtRisk(RiskType.RiskTypes.Flood))
            {
                dialog.Show();
                Application.DoEvents();
                var areas = ToolWindowHelper.Field<BindingSource>(dialog, "areaAtRiskBindingSource");
                areas.Position = areas.List.Cast<AreaAtRisk>().ToList().FindIndex(a => a.ID == areaId);
                var levels = ToolWindowHelper.Field<BindingSource>(dialog, "riskLevelAtAreaAtRiskBindingSource");
                levels.Position = 1;
                var level = (RiskLevelAtAreaAtRisk)levels.Current;
                Assert.Equal(testName, level.LogicalTest.Name);

                // The user narrows the test list, then clears the filter again.
                var filter = ToolWindowHelper.Field<Control>(dialog, "kryptonTextBoxFilter");
                filter.Text = "series at";
                filter.Text = "";
                Assert.Equal(testName, level.LogicalTest?.Name);
            }
        }

        [Fact]
        public void TheTestFilterOfTheRiskLevelsDialogWorksForAnAreaWithoutLevels()
        {
            long areaId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                IRiskManagementDAL dal = new RiskManagementDAL(scope);
                // A risk type whose levels are not defined yet.
                RiskType drought = dal.RiskType.GetByType(RiskType.RiskTypes.Drought);
                if (drought == null)
                    scope.Save(drought = new RiskType { Description = "Drought", TypeOfRisk = RiskType.RiskTypes.Drought });
                var geo = new GeoReferenceBase("Area " + Guid.NewGuid(), null, GeoReferenceBase.GeoReferenceBaseTypes.District, null);
                scope.Save(geo);
                var area = new AreaAtRisk(geo, drought);
                scope.Save(area);
                areaId = area.ID;
            }

            using (var dialog = new DlgRiskLevelAtAreaAtRisk(RiskType.RiskTypes.Drought))
            {
                dialog.Show();
                Application.DoEvents();
                var areas = ToolWindowHelper.Field<BindingSource>(dialog, "areaAtRiskBindingSource");
                areas.Position = areas.List.Cast<AreaAtRisk>().ToList().FindIndex(a => a.ID == areaId);
                Assert.Null(ToolWindowHelper.Field<BindingSource>(dialog, "riskLevelAtAreaAtRiskBindingSource").Current);

                ToolWindowHelper.Field<Control>(dialog, "kryptonTextBoxFilter").Text = "series at";
                Assert.All(ToolWindowHelper.Field<BindingSource>(dialog, "logicalTestBindingSource").List.Cast<LogicalTest>(), t => Assert.Contains("series at", t.Name));
            }
        }

        [Fact]
        public void EditingADayOfWeekTestShowsItsDayAndARenameKeepsIt()
        {
            var test = new DayOfWeekTest { Name = "day " + Guid.NewGuid(), DayOfWeek = DayOfWeekTypes.Saturday };
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(test);

            // As the list's Edit opens it, on the list's scope: only the name is changed, then OK.
            object shown = null;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            using (var dialog = new CalviNor.LogicalTests.UI.DlgLogicalDayOfWeekAddOrEdit(scope, scope.Session.Get<DayOfWeekTest>(test.ID)))
            using (var script = new UiScript())
            {
                script.Step(() => dialog.Visible)
                    .Step(() =>
                    {
                        shown = ToolWindowHelper.Field<ComboBox>(dialog, "day").SelectedItem;
                        ToolWindowHelper.Field<TextBox>(dialog, "nameTextBox").Text = test.Name + " renamed";
                        UiScript.Click(dialog, "btnOK");
                    })
                    .Step(() => !dialog.Visible);
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Null(script.Error);
            }
            Assert.Equal(DayOfWeekTypes.Saturday, shown);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
                Assert.Equal(DayOfWeekTypes.Saturday, scope.Session.Get<DayOfWeekTest>(test.ID).DayOfWeek);
        }

        /// <summary>Stops the manager's refresh timer, which has no stop of its own.</summary>
        private static void StopRefresh(UCDashBoardManager manager)
        {
            var timer = (System.Threading.Timer)typeof(UCDashBoardManager).GetField("refreshTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
            using (var stopped = new ManualResetEvent(false))
                if (timer.Dispose(stopped))
                    stopped.WaitOne();
        }

        private static TimeSeries NewSeries(ISessionScope scope, params Tuple<DateTime, double>[] values)
        {
            var parameter = new Parameter("level " + Guid.NewGuid().ToString("N"));
            scope.Save(parameter);
            var station = new MonitoringStation("Gauge " + Guid.NewGuid().ToString("N"), MonitoringStation.MonitoringStationTypes.Station,
                new NetTopologySuite.Geometries.Point(-8.6, 41.1));
            scope.Save(station);
            var series = new TimeSeries(parameter, new NetTopologySuite.Geometries.Point(-8.6, 41.1), TimeSeries.TimeSeriesTypes.Surface);
            foreach (var value in values)
                series.AddSeriesValue(new TimeSeriesValue(value.Item1, value.Item2));
            station.AddTimeSeries(series);
            scope.Save(series);
            return series;
        }

        private static LogicalTimeSeriesTest Test(ISessionScope scope, TimeSeries series, double threshold)
        {
            var test = new LogicalTimeSeriesTest { Name = "series at " + threshold + " " + Guid.NewGuid(), TimeSeries = series, Threshold = threshold };
            scope.Save(test);
            return test;
        }

        /// <summary>A new area of the risk type whose levels above the lowest get the tests, in order (as the level dialog sets them).</summary>
        private static AreaAtRisk NewArea(ISessionScope scope, RiskType.RiskTypes type, params LogicalTest[] testsFromTheSecondLevel)
        {
            IRiskManagementDAL dal = new RiskManagementDAL(scope);
            var geo = new GeoReferenceBase("Area " + Guid.NewGuid(), null, GeoReferenceBase.GeoReferenceBaseTypes.District, null);
            scope.Save(geo);
            var area = new AreaAtRisk(geo, dal.RiskType.GetByType(type));
            scope.Save(area);
            IList<RiskLevelAtAreaAtRisk> levels = dal.RiskLevelAtAreaAtRisk.GetAllRiskByArea(area);
            for (int i = 0; i < testsFromTheSecondLevel.Length; i++)
                levels[i + 1].LogicalTest = testsFromTheSecondLevel[i];
            foreach (RiskLevelAtAreaAtRisk level in levels)
                scope.SaveOrUpdate(level);
            return area;
        }

        private static void WithSmtp(int port, Action send)
        {
            UtilsConfiguration config = UtilsConfiguration.CurrentConfiguration;
            string server = config.SMTPServer, from = config.MailFrom, user = config.SMTPUsername;
            int oldPort = config.SMTPPort;
            bool ssl = config.SMTPSSL;
            try
            {
                config.SMTPServer = "127.0.0.1";
                config.SMTPPort = port;
                config.SMTPSSL = false;
                config.SMTPUsername = "";
                config.MailFrom = "risk@localhost.test";
                config.Save();
                send();
            }
            finally
            {
                config = UtilsConfiguration.CurrentConfiguration;
                config.SMTPServer = server;
                config.SMTPPort = oldPort;
                config.SMTPSSL = ssl;
                config.SMTPUsername = user;
                config.MailFrom = from;
                config.Save();
            }
        }

        private static void SetFtp(string host, string user, string password, string directory, string storage)
        {
            // The configuration is read from its file once and then kept.
            RiskConfiguration config = RiskConfiguration.CurrentConfiguration;
            config.FTPHost = host;
            config.FTPUsername = user;
            config.FTPPassword = password;
            config.FTPDirectory = directory;
            config.FTPStorageDirectory = storage;
            config.Save();
        }

        /// <summary>A risk statistics table as the files have it: the area code first, the level in column 13.</summary>
        private static void WriteRiskFile(string file, string code, int level)
        {
            WriteRiskFile(file, Tuple.Create(code, level));
        }

        /// <summary>A risk statistics table of several rows (area code, level).</summary>
        private static void WriteRiskFile(string file, params Tuple<string, int>[] rows)
        {
            var header = new DbaseFileHeader();
            header.AddColumn("CODE", 'C', rows.Max(r => r.Item1.Length), 0);
            for (int i = 1; i < 13; i++)
                header.AddColumn("STAT" + i, 'N', 8, 2);
            header.AddColumn("RISK", 'N', 2, 0);
            using (var writer = new DbaseFileWriter(file))
            {
                writer.Write(header);
                foreach (var r in rows)
                {
                    var row = new List<object> { r.Item1 };
                    for (int i = 1; i < 13; i++)
                        row.Add(i * 1.5);
                    row.Add(r.Item2);
                    writer.Write(row);
                }
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>pyftpdlib (python3-pyftpdlib) serving the folder read-only to anonymous users on 127.0.0.1.</summary>
        private static Process StartFtpServer(string folder, int port)
        {
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d \"" + folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return server;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            server.Kill();
            throw new InvalidOperationException("The FTP server (python3 -m pyftpdlib) did not start.");
        }
    }
}
