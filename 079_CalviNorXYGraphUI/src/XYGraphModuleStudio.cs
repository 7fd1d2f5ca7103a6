using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using CalviNor.Shared.Domain;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.XYGraph.UI
{
    /// <summary>
    /// The XY graph module of MOHID Studio, found by the main window like every module. While it is
    /// loaded, Instance is the module and the tools hand it the time series files they write
    /// (AddTimeSeriesFromFile): each column of the file becomes a line series of the open graph window,
    /// or of a new one docked as a document of the main window.
    /// </summary>
    [Export(typeof(IPlugInModule))]
    public class XYGraphModuleStudio : IPlugInModule
    {
        private GraphWindow graphWindow;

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

        public void SaveModuleState()
        {
        }

        public void LoadModuleState()
        {
        }

        /// <summary>
        /// Adds every series of the MOHID time series file to the graph window (opened first when none is)
        /// and returns the window.
        /// </summary>
        public GraphWindow AddTimeSeriesFromFile(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Time series file not found", fileName);
            if (graphWindow == null || graphWindow.IsDisposed)
            {
                graphWindow = new GraphWindow();
                if (MainWindow != null && MainWindow.dockPanelMain != null)
                    graphWindow.Show(MainWindow.dockPanelMain, DockState.Document);
                else
                    graphWindow.Show();
            }
            using (var reader = new MOHIDTimeSeriesReader(fileName, FileAccess.Read))
            {
                foreach (TimeSeries series in reader.GetTimeSeries())
                    graphWindow.AddTimeSeries(series);
            }
            graphWindow.Activate();
            return graphWindow;
        }
    }
}
