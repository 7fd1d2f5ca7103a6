/*
 * Adds a ribbon page of operational-modelling commands to a host window and is exported through
 * MEF as an IPlugInModule. The host calls InitializeModule, which stores the main window and the
 * GIS and explorer references, moves the page into the host ribbon and, when unlicensed, disables
 * its panels. Each item handler then does one of two things: it shows a modal dialog and disposes
 * it, or it looks up a host tool by group, subgroup and name and passes that tool the stored
 * references. The lookup handlers use MainWindow and these fields, so they depend on
 * InitializeModule having run first.
 */
#region Using Directives

using MOHID.Operational.UI;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion Using Directives

namespace CalviNor.Plugins.Modules.OperationalModelling
{
    [Export(typeof(IPlugInModule))]
    public partial class OperationalModuleV2 : Qios.DevSuite.Components.Ribbon.QRibbonForm, IPlugInModule
    {
        #region Declarations

        /// <summary>
        /// These references are set only in InitializeModule and are passed unchanged to every tool
        /// that the lookup handlers start; any of them can be null.
        /// </summary>
        CalviNor.Studio.API.IExplorerWindowAPI explorerWindow;
        CalviNor.GIS.LayerManager.LayerManager layerManager;
        CalviNor.GIS.UI.MapControl mapControl;

        #endregion Declarations

        public OperationalModuleV2()
            : base()
        {
            // Builds the ribbon page and wires each item's ItemActivated event to the handlers
            // below; the page then sits in this form only until InitializeModule moves it.
            InitializeComponent();
        }

        #region IPlugInModule Members

        public GenericMainForm MainWindow { get; set; }
        public string ApplicationName { get; set; }

        /// <summary>
        /// The explicit implementation forwards the interface's Name to the form's own Name, so the
        /// host reads and renames the form itself.
        /// </summary>
        string IPlugInModule.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        public void InitializeModule(GenericMainForm mainWindow, int index,
            string applicationName, object _layerManager, object _mapControl, object _explorerWindow, Boolean isLicensed)
        {
            this.MainWindow = mainWindow;

            // The "as" cast yields null instead of throwing when the host passes another type;
            // mapControl below works the same way.
            this.explorerWindow = _explorerWindow as CalviNor.Studio.API.IExplorerWindowAPI;

            // When the object is not a LayerManager, the field keeps its current value, which is
            // null on the first call.
            if (_layerManager is CalviNor.GIS.LayerManager.LayerManager)
            {
                this.layerManager = _layerManager as CalviNor.GIS.LayerManager.LayerManager;
            }

            // Adding the page to the host ribbon's Controls takes it out of this form's ribbon;
            // ButtonOrder then places it among the host's pages at the given index.
            mainWindow.qRibbonMain.Controls.Add(this.qRibbonPage1);
            this.qRibbonPage1.ButtonOrder = index;
            this.mapControl = _mapControl as CalviNor.GIS.UI.MapControl;
			
            // All five panels on the page are disabled, so their items stay visible but cannot be
            // activated.
            if (!isLicensed)
            {
                foreach (var panel in this.qRibbonPage1.Items.OfType<Qios.DevSuite.Components.Ribbon.QRibbonPanel>())
                {
					panel.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Both methods are empty, so the module saves and restores no state.
        /// </summary>
        public void SaveModuleState() { }
        public void LoadModuleState() { }

        public Image PluginLogoImage
        {
            get { return CalviNor.Plugins.Modules.OperationalModelling.Properties.Resources.Model; }
        }

        public String PluginDescription
        {
            get { return MOHID.Operational.UI.Properties.Resources.OperationalModuleV2_PluginDescription_Operational_Module_Plugin_for_Running_Operational_Models; }
        }

        public String PluginName
        {
            get { return "Operational Module Plugin"; }
        }

        public Version PluginVersion
        {
            get
            {
                // Parses the assembly's full name and returns the version held in it.
                System.Reflection.AssemblyName assmName = new System.Reflection.AssemblyName(this.GetType().Assembly.FullName);
                return assmName.Version;
            }
        }

        #endregion IPlugInModule Members

        #region Events
        
        private void qRibbonItemModelDomain_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns; the dialog result is
            // ignored.
            using (var dial = new DlgModelDomain())
            {
                dial.ShowDialog();
            }
        }

        private void qRibbonItem1_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            using (var dlg = new DlgHDFFileInModelRun())
            {
                dlg.ShowDialog();
            }
        }

        private void qRibbonItemDataSets_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            using (var dlg = new DlgHDFDataSetInModelRun())
            {
                dlg.ShowDialog();
            }
        }

        private void qRibbonItemHdfFilesImportDatabase_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            // The group, subgroup and name strings must match a tool registered in the host
            // exactly; if nothing matches, the call returns null and the user sees an error box
            // instead of an exception.
            var tool = MainWindow.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Import into data base");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Tool not found!\nPlease check your installation", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This handler serves the second item in the HDF panel and looks up the "Export from data
        /// base" tool, using the same pattern as the handler above.
        /// </summary>
        private void HdfFilesImportDatabase_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            var tool = MainWindow.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Export from data base");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Tool not found!\nPlease check your installation", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void qRibbonItemExtractTimeSeries_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            var tool = MainWindow.GetToolByGroupSubGroupAndName("Not Used", "Time Series", "Extract from indexed HDF");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Tool not found!\nPlease check your installation", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        
        private void qRibbonItemTSWatcher_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            using (var dlg = new DlgImportFileFromDrive())
            {
                // Setting the flag to true picks time-series import; the HDF handler below uses
                // the same dialog type with the flag set to false.
                dlg.IsTheFileTypeTimeSeries = true;
                dlg.ShowDialog();
            }
        }

        private void qRibbonItemHDFWatcher_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            using (var dlg = new DlgImportFileFromDrive())
            {
                dlg.IsTheFileTypeTimeSeries = false;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The designer wires this handler to qRibbonItemLocalModels.
        /// </summary>
        private void qRibbonItemLocalDomains_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            using (var dlg = new DlgModelDomainLocal())
            {
                dlg.ShowDialog();
            }
        }    

        private void qRibbonItemGeneral_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            using (var dlg = new DlgOperationalConfiguration())
            {
                dlg.ShowDialog();
            }
        }

        #endregion Events

        #region IPlugInModule Members


        /// <summary>
        /// This constant is returned whatever isLicensed value the host passed to InitializeModule.
        /// </summary>
        public Int64 PluginLicenseKey
        {
            get { return 10; }
        }

        #endregion

        /// <summary>
        /// The polygon and vector items use the same lookup-and-initialize pattern and differ only
        /// in the tool name.
        /// </summary>
        private void qRibbonItemPolygonLayer_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            var tool = MainWindow.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Database HDF Grid Data Layer");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Tool not found!\nPlease check your installation", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void qRibbonItemVector_ItemActivated(object sender, Qios.DevSuite.Components.QCompositeEventArgs e)
        {
            var tool = MainWindow.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Database HDF Vector Layer");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Tool not found!\nPlease check your installation", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

    }
}
