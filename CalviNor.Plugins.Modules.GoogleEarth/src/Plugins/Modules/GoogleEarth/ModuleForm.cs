using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using CalviNor.GoogleEarth.UI;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.Plugins.Modules.GoogleEarth
{
    /// <summary>
    /// The Google Earth module, found by MOHID Studio like its other modules.
    /// Like the Oil Mapping module it lends its ribbon page to the main window: "Google Earth" docks the Google
    /// Earth window as a document, "Camera Tours" docks DlgCreatePoints beside it. ServerRootFolder is the
    /// folder of KML files the window fetches from http://localhost:8080/ (MyDocuments/webroot), where the
    /// camera tours are saved too. The module is not among the licensed add-ons (key 0).
    /// </summary>
    [Export(typeof(IPlugInModule))]
    public class ModuleForm : QRibbonForm, IPlugInModule
    {
        private QRibbon qRibbon1;
        private QRibbonPage qRibbonPageGoogleEarth;
        private QRibbonPanel qRibbonPanelGoogleEarth;
        private QRibbonItem qRibbonItemGoogleEarth;
        private QRibbonItem qRibbonItemCameraTours;
        private DlgDockableGoogleEarthWindow_v2 googleEarthWindow;

        public ModuleForm()
        {
            InitializeComponent();
        }

        public static string ServerRootFolder
        {
            get
            {
                string path = Path.Combine(ConfigurationBase.MyDocumentsFolder, "webroot");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        #region IPlugInModule Members

        public GenericMainForm MainWindow { get; set; }
        public string ApplicationName { get; set; }

        string IPlugInModule.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        public void InitializeModule(GenericMainForm mainWindow, int index, string applicationName, object _layerManager, object _mapControl, object _explorerWindow, bool isLicensed)
        {
            this.MainWindow = mainWindow;
            this.ApplicationName = applicationName;
            mainWindow.qRibbonMain.Controls.Add(this.qRibbonPageGoogleEarth);
            this.qRibbonPageGoogleEarth.ButtonOrder = index;
        }

        public void SaveModuleState()
        {
        }

        public void LoadModuleState()
        {
        }

        public Image PluginLogoImage
        {
            get { return Properties.Resources.GoogleEarthMarker16; }
        }

        public string PluginDescription
        {
            get { return "Plugin - Google Earth"; }
        }

        public string PluginName
        {
            get { return "Google Earth Plugin"; }
        }

        public Version PluginVersion
        {
            get { return GetType().Assembly.GetName().Version; }
        }

        public long PluginLicenseKey
        {
            get { return 0; }
        }

        #endregion

        /// <summary>The Google Earth window, docked as a document of the main window (made again once closed).</summary>
        private DlgDockableGoogleEarthWindow_v2 showGoogleEarthWindow()
        {
            if (googleEarthWindow == null || googleEarthWindow.IsDisposed)
                googleEarthWindow = new DlgDockableGoogleEarthWindow_v2();
            googleEarthWindow.Show(MainWindow.dockPanelMain, DockState.Document);
            return googleEarthWindow;
        }

        private void qRibbonItemGoogleEarth_ItemActivated(object sender, QCompositeEventArgs e)
        {
            showGoogleEarthWindow();
        }

        private void qRibbonItemCameraTours_ItemActivated(object sender, QCompositeEventArgs e)
        {
            new DlgCreatePoints(showGoogleEarthWindow()).Show(MainWindow.dockPanelMain);
        }

        private void InitializeComponent()
        {
            this.qRibbon1 = new QRibbon();
            this.qRibbonPageGoogleEarth = new QRibbonPage();
            this.qRibbonPanelGoogleEarth = new QRibbonPanel();
            this.qRibbonItemGoogleEarth = new QRibbonItem();
            this.qRibbonItemCameraTours = new QRibbonItem();
            this.qRibbon1.SuspendLayout();
            this.SuspendLayout();
            this.qRibbon1.ActiveTabPage = this.qRibbonPageGoogleEarth;
            this.qRibbon1.Controls.Add(this.qRibbonPageGoogleEarth);
            this.qRibbon1.Name = "qRibbon1";
            this.qRibbonPageGoogleEarth.Items.Add(this.qRibbonPanelGoogleEarth);
            this.qRibbonPageGoogleEarth.Name = "qRibbonPageGoogleEarth";
            this.qRibbonPageGoogleEarth.Text = "Google Earth";
            this.qRibbonPanelGoogleEarth.Items.Add(this.qRibbonItemGoogleEarth);
            this.qRibbonPanelGoogleEarth.Items.Add(this.qRibbonItemCameraTours);
            this.qRibbonPanelGoogleEarth.Title = "Google Earth";
            this.qRibbonItemGoogleEarth.Title = "Google Earth";
            this.qRibbonItemGoogleEarth.ToolTipText = "Shows the Google Earth window";
            this.qRibbonItemGoogleEarth.ItemActivated += new QCompositeEventHandler(this.qRibbonItemGoogleEarth_ItemActivated);
            this.qRibbonItemCameraTours.Title = "Camera Tours";
            this.qRibbonItemCameraTours.ToolTipText = "Camera positions and tours of the Google Earth window";
            this.qRibbonItemCameraTours.ItemActivated += new QCompositeEventHandler(this.qRibbonItemCameraTours_ItemActivated);
            this.Controls.Add(this.qRibbon1);
            this.Name = "ModuleForm";
            this.Text = "Google Earth";
            this.qRibbon1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
