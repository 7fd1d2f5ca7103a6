/*
 * Acts as a plugin module that the host finds through its MEF export as an IPlugInModule. The
 * constructor runs the designer setup, which builds a ribbon panel with four items on this form's
 * own ribbon. InitializeModule must come after that: it moves the panel into a tab named SNIRH on
 * the host's main ribbon, creating the tab only if no page already has that caption. Each ribbon
 * item opens its own modal dialog. The metadata properties return fixed text, a resource image and
 * the assembly version.
 */
using System;
using System.ComponentModel.Composition;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Qios.DevSuite.Components.Ribbon;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Modules.EnvironmentalMonitoring.SNIRH
{
    [Export(typeof(IPlugInModule))]
    public partial class EnvironmentModuleV2 : QRibbonForm, IPlugInModule
    {
        /// <summary>
        /// Created and configured by InitializeComponent; of these, only qRibbonPanelSNIRH is
        /// passed on to the host ribbon.
        /// </summary>
        private QRibbonCaption qRibbonCaption1;
        private QRibbon qRibbon1;
        private QRibbonPage qRibbonPage1;
        private QRibbonPanel qRibbonPanelSNIRH;
        private QRibbonItem qRibbonItemCYVOLORParameter;
        private QRibbonItem qRibbonItemCYVOLORStation;
        private QRibbonItem qRibbonItemFlowConverter;
        private QRibbonItem qRibbonItemDownloader;

        /// <summary>
        /// _mainForm is set through MainWindow by InitializeModule, while _appName changes only
        /// through the ApplicationName setter, because InitializeModule does not store its
        /// applicationName argument.
        /// </summary>
        private PT.FrameworkIntegration.UI.Forms.GenericMainForm _mainForm;
        private string _appName;

        public EnvironmentModuleV2()
        {
            InitializeComponent();
        }

        #region IPlugInModule Members

        public PT.FrameworkIntegration.UI.Forms.GenericMainForm MainWindow
        {
            get
            {
                return this._mainForm;
            }
            set
            {
                this._mainForm = value;
            }

        }

        public string ApplicationName
        {
            get
            {
                return this._appName;
            }
            set
            {
                this._appName = value;
            }
        }


        public string PluginDescription
        {
            get { return "Plugin to configure automatic download from CYVOLOR Monitoring Stations"; }
        }

        public string PluginName
        {
            get { return "SNIRH Data Downloader"; }
        }

        public System.Drawing.Image PluginLogoImage
        {
            get
            {
                return EnvironmentalMonitoring.SNIRH.Properties.Resources.CYVOLORPeriodicDownload;
            }
        }

        public Version PluginVersion
        {
            get
            {
                // Parses the full name of the assembly that holds the runtime type, so the version
                // is that assembly's version, not a fixed value.
                System.Reflection.AssemblyName thisAssemblyName = new System.Reflection.AssemblyName(this.GetType().Assembly.FullName);
                return thisAssemblyName.Version;
            }
        }

        public void InitializeModule(PT.FrameworkIntegration.UI.Forms.GenericMainForm mainWindow, int index, string applicationName,
            object _layerManager, object _mapControl, object explorerWindow)
        {
            // Get main form
            MainWindow = mainWindow;

            // Check if Tabpage with name "SNIRH" is already included in the mainform
            QRibbonPage tabModule = mainWindow.qRibbonMain.Controls.Cast<QRibbonPage>().FirstOrDefault(qRibbonPage => qRibbonPage.Text=="SNIRH");

            // The caption must match "SNIRH" exactly, so several modules can share one tab. Cast
            // above throws if the host ribbon holds any control that is not a QRibbonPage.
            if (tabModule == null)
            {
                tabModule = new QRibbonPage
                {
                    Text = "SNIRH"
                };

                mainWindow.qRibbonMain.Controls.Add(tabModule);
                // The order comes from index only when this module creates the tab; a module that
                // joins an existing tab leaves its order unchanged.
                tabModule.ButtonOrder = index;
            }
            
            // The panel's ItemActivated handlers stay bound to this instance, so clicks in the
            // host ribbon run the methods below.
            tabModule.Items.Add(qRibbonPanelSNIRH);
        }

        /// <summary>
        /// The host's (newer) form of InitializeModule: this module predates licensing (its key is 0, no plugin), so the
        /// licence flag changes nothing.
        /// </summary>
        public void InitializeModule(PT.FrameworkIntegration.UI.Forms.GenericMainForm mainWindow, int index, string applicationName,
            object _layerManager, object _mapControl, object explorerWindow, bool isLicensed)
        {
            // The isLicensed flag is ignored, so both overloads do the same work.
            InitializeModule(mainWindow, index, applicationName, _layerManager, _mapControl, explorerWindow);
        }

        public long PluginLicenseKey
        {
            get { return 0; }
        }

        /// <summary>
        /// Neither state method persists or restores anything.
        /// </summary>
        public void SaveModuleState()
        {
        }

        public void LoadModuleState()
        {
        }

        #endregion

        #region Button Activated

        /// <summary>
        /// Every click creates a new dialog and blocks on ShowDialog until it closes. The dialog
        /// result is not used; the other three handlers work the same way.
        /// </summary>
        private void qRibbonItemCYVOLORParameter_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            var dialog =  new CalviNor.EnvironmentalMonitoring.UI.DlgCyvolorParameter();
            dialog.ShowDialog();
        }

        private void qRibbonItemCYVOLORStation_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgCyvolorMonitoringStation();
            dialog.ShowDialog();
        }

        private void qRibbonItemFlowConverter_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgFlowConverter();
            dialog.ShowDialog();
        }

        private void qRibbonItemDownloader_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgPeriodicCyvolorDownload();
            dialog.ShowDialog();
        }
        #endregion
    }
}
