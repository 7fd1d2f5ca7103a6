/*
 * Tests the XY graph module on a small time series file written by the constructor. Each data
 * column becomes a line series of a graph window, repeated loads go to the same window, and the
 * main window's explorer buttons send the file to the graph or to a small real-time graph. The
 * real-time window's axis and display time marker follow the DateTimeManager singleton. Because
 * that singleton and XYGraphModuleStudio.Instance are process-wide, each test removes the display
 * clock's handlers it left behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CalviNor.Utils;
using CalviNor.XYGraph.Manager;
using CalviNor.XYGraph.UI;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Studio.UI;
using MOHID.UI.Studio;
using Qios.DevSuite.Components.Ribbon;
using Xunit;

namespace CalviNor.Tests
{
    // 079's XY graph module: the tools (024, 031) hand it a MOHID time series file and each column becomes
    // a line series of its graph window (a missing file opens none); the real-time graph window moves each
    // small graph's display-time marker and X range with the display time. In MOHID Studio the explorer's
    // time series files go to the graph of the module the main window loaded.
    [Collection("Database")]
    public class XYGraphTests : IDisposable
    {
        /// <summary>
        /// One temporary file per test instance, deleted in Dispose.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "calvinor-buoy-" + Guid.NewGuid().ToString("N") + ".srm");

        public XYGraphTests()
        {
            // Header lines, a column-name line with water_level and velocity_U, and three hourly
            // rows between the begin and end markers. Each row holds seconds, the date parts and
            // the two values.
            File.WriteAllLines(file, new[]
            {
                "Time Serie Results File",
                "NAME                    : Buoy 1",
                "SERIE_INITIAL_DATA      : 2020. 1. 1. 0. 0. 0.",
                "TIME_UNITS              : SECONDS",
                "COORD_X                 : -9.5",
                "COORD_Y                 : 38.5",
                "       Seconds   YY   MM   DD   hh   mm   ss   water_level   velocity_U",
                "<BeginTimeSerie>",
                "0.      2020 1 1 0 0 0   1.50   0.10",
                "3600.   2020 1 1 1 0 0   1.75   0.20",
                "7200.   2020 1 1 2 0 0   1.25  -0.05",
                "<EndTimeSerie>"
            });
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void ATimeSeriesFileBecomesOneLineSeriesPerColumn()
        {
            var module = new XYGraphModuleStudio();
            // Constructing the module makes it the static Instance.
            Assert.Same(module, XYGraphModuleStudio.Instance);
            var window = module.AddTimeSeriesFromFile(file);
            try
            {
                Assert.Equal(2, window.Chart.Series.Count);
                var level = window.Chart.Series[0];
                // The column name water_level is shown with a space.
                Assert.Contains("water level", level.Name);
                Assert.Equal(SeriesChartType.Line, level.ChartType);
                // X values are stored as OLE automation dates and converted back for the
                // comparison.
                Assert.Equal(new[] { new DateTime(2020, 1, 1, 0, 0, 0), new DateTime(2020, 1, 1, 1, 0, 0), new DateTime(2020, 1, 1, 2, 0, 0) },
                    level.Points.Select(p => DateTime.FromOADate(p.XValue)));
                Assert.Equal(new[] { 1.5, 1.75, 1.25 }, level.Points.Select(p => p.YValues[0]));
                Assert.Equal(new[] { 0.1, 0.2, -0.05 }, window.Chart.Series[1].Points.Select(p => p.YValues[0]));

                // The same file again goes to the same window, under names made unique.
                Assert.Same(window, module.AddTimeSeriesFromFile(file));
                Assert.Equal(4, window.Chart.Series.Count);
                Assert.Equal(4, window.Chart.Series.Select(s => s.Name).Distinct().Count());

                // A missing file throws instead of opening a window.
                Assert.Throws<FileNotFoundException>(() => module.AddTimeSeriesFromFile(file + ".none"));
            }
            finally
            {
                // Close and Dispose run in finally, so a failing assert still leaves no window
                // behind.
                window.Close();
                window.Dispose();
            }
        }

        [Fact]
        public void ATimeSeriesFileOfTheExplorerIsDrawnInTheStudiosGraph()
        {
            // A separate folder holding only a copy of the file stands as the General Data folder.
            string folder = Path.Combine(Path.GetTempPath(), "calvinor-graph-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(file, Path.Combine(folder, "buoy.srm"));
            try
            {
                using (var window = new MainForm2 { WindowState = FormWindowState.Normal })
                {
                    window.Show();
                    Application.DoEvents();
                    // A General Data folder holding the file, selected in the explorer's tree.
                    var explorer = window.dockPanelMain.Contents.OfType<ExplorerWindow>().Single();
                    explorer.Pane.ActiveContent = explorer;
                    var tree = ToolWindowHelper.Field<TreeView>(explorer, "treeView1");
                    // The folder node is created with a null first argument and added straight to
                    // the explorer's tree.
                    var node = new GeneralDataFolderTreeNode(null, folder);
                    tree.Nodes.Add(node);
                    tree.SelectedNode = node;
                    Application.DoEvents();

                    var spec = ToolWindowHelper.Field<ButtonSpecHeaderGroup>(explorer, "buttonSpecHeaderGroupLoadTSToGraph");
                    // The header's button of "Load to graph", as the user clicks it.
                    var button = Descendants(ToolWindowHelper.Field<KryptonHeaderGroup>(explorer, "kryptonHeaderGroupTSFiles")).OfType<Button>().Single(b => b.Image == spec.Image);
                    Assert.True(button.Enabled);
                    button.PerformClick();
                    Application.DoEvents();

                    var graph = window.dockPanelMain.Contents.OfType<GraphWindow>().Single();
                    Assert.Equal(2, graph.Chart.Series.Count);
                    Assert.Equal(new[] { 1.5, 1.75, 1.25 }, graph.Chart.Series[0].Points.Select(p => p.YValues[0]));
                    // Loading to the graph also switches the ribbon to its XY Graph tab.
                    Assert.Equal("XY Graph", window.qRibbonMain.ActiveTabPage.Text);

                    // Load to small graph: the file becomes one small graph of the real-time graph window.
                    explorer.Pane.ActiveContent = explorer;
                    Application.DoEvents();
                    spec = ToolWindowHelper.Field<ButtonSpecHeaderGroup>(explorer, "buttonSpecHeaderGroupLoadTSToSmallGraph");
                    Descendants(ToolWindowHelper.Field<KryptonHeaderGroup>(explorer, "kryptonHeaderGroupTSFiles")).OfType<Button>().Single(b => b.Image == spec.Image).PerformClick();
                    Application.DoEvents();
                    Assert.Single(window.dockPanelMain.Contents.OfType<DlgRealTimeGraphWindow>());
                    var small = Assert.Single(explorer.XYGraphModule.RealTimeGraphManager.ucRealTimeGraphs);
                    Assert.Equal("buoy.srm", small.RealTimeGraph.Name);
                    Assert.Equal(new[] { 1.5, 1.75, 1.25 }, small.Chart.Series.Single(s => s.Name.Contains("water level")).Points.Select(p => p.YValues[0]));
                    // The small graph's X range runs from the first instant of the file to its
                    // last.
                    Assert.Equal(new DateTime(2020, 1, 1, 0, 0, 0).ToOADate(), small.Chart.ChartAreas[0].AxisX.Minimum, 6);
                    Assert.Equal(new DateTime(2020, 1, 1, 2, 0, 0).ToOADate(), small.Chart.ChartAreas[0].AxisX.Maximum, 6);
                }
            }
            finally
            {
                // Cleanup runs in finally: the clock's subscribers are dropped before the
                // temporary folder is deleted.
                typeof(DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DateTimeManager.Instance, null);
                Directory.Delete(folder, true);
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            // Yields the control itself first, then all its descendants depth-first.
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants));
        }

        [Fact]
        public void TheRealTimeWindowFollowsTheDisplayTime()
        {
            var dtm = DateTimeManager.Instance;
            // The clock is stopped and its offset reset, so the display time stays the one the
            // test sets below.
            dtm.Stop();
            dtm.ResetOffSet();
            var manager = new UCRealTimeGraphManager();
            int changes = 0;
            // Adding a graph to the manager's list raises SmallGraphListChanged exactly once.
            manager.SmallGraphListChanged += (s, e) => changes++;
            // The window spans six hours back and two hours forward from the display time.
            var graph = new CollapsableRealTimeGraph(new SmallGraph { Name = "Tide", BackHours = 6, ForwardHours = 2 });
            manager.ucRealTimeGraphs.Add(graph);
            Assert.Equal(1, changes);

            var window = new DlgRealTimeGraphWindow { RealTimeGraphManager = manager };
            try
            {
                window.Show();
                Application.DoEvents();
                // The panels are refreshed so the small graph is hosted by this window, as the
                // next assert checks.
                window.RefreshAllPainels();
                Assert.Same(window, graph.FindForm());

                var display = new DateTime(2021, 5, 1, 12, 0, 0);
                dtm.DisplayTime = display;
                Application.DoEvents();

                var area = graph.Chart.ChartAreas[0];
                Assert.Equal(display.AddHours(-6).ToOADate(), area.AxisX.Minimum);
                Assert.Equal(display.AddHours(2).ToOADate(), area.AxisX.Maximum);
                // Every point of the "Display Time" series sits at the display time.
                Assert.All(graph.Chart.Series.FindByName("Display Time").Points, p => Assert.Equal(display.ToOADate(), p.XValue));
            }
            finally
            {
                // The window never leaves the display clock (it hides, HideOnClose); the test takes it off
                // so that the clock's later ticks do not reach a disposed window.
                var field = typeof(DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic);
                // The field is null when nothing is subscribed. Only the handlers whose target is
                // this window are removed; other subscribers are left in place.
                var handlers = (EventHandler<EventArgs>)field.GetValue(dtm);
                foreach (var handler in handlers == null ? new Delegate[0] : handlers.GetInvocationList().Where(h => h.Target == window).ToArray())
                    dtm.DisplayTimeChanged -= (EventHandler<EventArgs>)handler;
                window.Close();
                window.Dispose();
            }
        }
    }
}
