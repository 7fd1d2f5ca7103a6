using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.XYGraph.Manager;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.XYGraph.UI
{
    /// <summary>
    /// The XY graph module of MOHID Studio, found by the main window like every module. While it is
    /// loaded, Instance is the module and the tools hand it the time series files they write
    /// (AddTimeSeriesFromFile): each column of the file becomes a line series of the open graph window,
    /// or of a new one docked as a document of the main window. A file can also become a small graph of
    /// the real-time graph window (AddTimeSeriesFromFileToSmallGraph), which follows the display time;
    /// RealTimeGraphManager holds those small graphs.
    /// </summary>
    [Export(typeof(IPlugInModule))]
    public class XYGraphModuleStudio : IPlugInModule
    {
        private GraphWindow graphWindow;
        private DlgRealTimeGraphWindow realTimeGraphWindow;
        private readonly UCRealTimeGraphManager realTimeGraphManager = new UCRealTimeGraphManager();

        /// <summary>The loaded module, or null when the module is not installed.</summary>
        public static XYGraphModuleStudio Instance { get; private set; }

        public XYGraphModuleStudio()
        {
            Name = "XY Graph";
            Instance = this;
        }

        public string Name { get; set; }

        public GenericMainForm MainWindow { get; set; }

        public string ApplicationName { get; set; }

        public Image PluginLogoImage
        {
            get { return null; }
        }

        public string PluginDescription
        {
            get { return "XY graphs of time series"; }
        }

        public string PluginName
        {
            get { return "XY Graph"; }
        }

        public Version PluginVersion
        {
            get { return GetType().Assembly.GetName().Version; }
        }

        public long PluginLicenseKey
        {
            get { return 0; }
        }

        public void InitializeModule(GenericMainForm mainWindow, int index, string applicationName, object layerManager, object mapControl, object explorerWindow, bool isLicensed)
        {
            MainWindow = mainWindow;
            ApplicationName = applicationName;
            Instance = this;
        }

        /// <summary>The small graphs of the real-time graph window.</summary>
        public UCRealTimeGraphManager RealTimeGraphManager
        {
            get { return realTimeGraphManager; }
        }

        public void SaveModuleState()
        {
        }

        public void LoadModuleState()
        {
        }

        /// <summary>
        /// Shows the graph window (a new one, docked as a document of the main window, when none is open)
        /// and returns it.
        /// </summary>
        public GraphWindow ShowGraphWindow()
        {
            if (graphWindow == null || graphWindow.IsDisposed)
            {
                graphWindow = new GraphWindow();
                if (MainWindow != null && MainWindow.dockPanelMain != null)
                    graphWindow.Show(MainWindow.dockPanelMain, DockState.Document);
                else
                    graphWindow.Show();
            }
            graphWindow.Activate();
            return graphWindow;
        }

        /// <summary>
        /// Adds every series of the MOHID time series file to the graph window (opened first when none is)
        /// and returns the window.
        /// </summary>
        public GraphWindow AddTimeSeriesFromFile(string fileName)
        {
            IList<TimeSeries> timeSeries = readTimeSeries(fileName);
            ShowGraphWindow();
            foreach (TimeSeries series in timeSeries)
                graphWindow.AddTimeSeries(series);
            return graphWindow;
        }

        /// <summary>
        /// Adds the MOHID time series file as one small graph (named as the file, a line series for each of
        /// its series) to the real-time graph window, opened first when none is, and returns the window.
        /// The graph first spans the file's instants, and keeps those hours before and after the display
        /// time as the display time moves.
        /// </summary>
        public DlgRealTimeGraphWindow AddTimeSeriesFromFileToSmallGraph(string fileName)
        {
            IList<TimeSeries> timeSeries = readTimeSeries(fileName);
            var instants = timeSeries.SelectMany(series => series.Values).Select(value => value.Instant).ToList();
            DateTime first = instants.Count > 0 ? instants.Min() : DateTimeManager.Instance.DisplayTime;
            DateTime last = instants.Count > 0 ? instants.Max() : first;
            if (last < first.AddHours(1))
                last = first.AddHours(1);
            DateTime displayTime = DateTimeManager.Instance.DisplayTime;
            var graph = new SmallGraph
            {
                Name = Path.GetFileName(fileName),
                BackHours = (displayTime - first).TotalHours,
                ForwardHours = (last - displayTime).TotalHours
            };
            var smallGraph = new CollapsableRealTimeGraph(graph);
            foreach (TimeSeries series in timeSeries)
            {
                var chartSeries = new Series(series.ToString()) { ChartType = SeriesChartType.Line };
                SeriesFactory.BindSeriesValues(chartSeries, series.Values);
                smallGraph.Chart.Series.Add(chartSeries);
            }

            if (realTimeGraphWindow == null || realTimeGraphWindow.IsDisposed)
            {
                realTimeGraphWindow = new DlgRealTimeGraphWindow { RealTimeGraphManager = realTimeGraphManager };
                if (MainWindow != null && MainWindow.dockPanelMain != null)
                    realTimeGraphWindow.Show(MainWindow.dockPanelMain);
                else
                    realTimeGraphWindow.Show();
            }
            realTimeGraphManager.ucRealTimeGraphs.Add(smallGraph);
            realTimeGraphWindow.Show();
            realTimeGraphWindow.Activate();
            return realTimeGraphWindow;
        }

        private static IList<TimeSeries> readTimeSeries(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Time series file not found", fileName);
            using (var reader = new MOHIDTimeSeriesReader(fileName, FileAccess.Read))
            {
                return reader.GetTimeSeries();
            }
        }
    }
}
