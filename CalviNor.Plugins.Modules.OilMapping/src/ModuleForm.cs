/*
 * A plugin module, exported through MEF, that adds an "Oil Mapping" ribbon page to a host main
 * window. The host calls InitializeModule, which stores the window and the layer manager, map
 * control and explorer window it is given, moves the ribbon page built in InitializeComponent into
 * the host's ribbon, and disables its panels when unlicensed. Each ribbon item's handler either
 * opens one of three modal dialogs or asks the host for a tool by group, subgroup and name. A
 * found tool is initialized with the stored references. A tool that is not found produces an error
 * message box.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.Composition;

using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Plugins.Modules.OilMapping.Properties;
using MOHID.Operational.UI;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using CalviNor.Studio.API;

#endregion

namespace CalviNor.Plugins.Modules.OilMapping
{
    /// <summary>
    /// The Export attribute lets MEF composition find this class as an IPlugInModule
    /// implementation.
    /// </summary>
    [Export(typeof(IPlugInModule))]
    public class ModuleForm : QRibbonForm, IPlugInModule
    {
        /// <summary>
        /// Assigned only when InitializeModule receives a LayerManager instance; otherwise it stays
        /// null and tools receive null.
        /// </summary>
        private LayerManager layerManager;
        private MapControl mapControl;
        /// <summary>
        /// Set with an "as" cast, so it is null when the host passes an object of another type.
        /// </summary>
        private IExplorerWindowAPI explorerWindow;

        public ModuleForm()
        {
            InitializeComponent();
        }

        public string PluginDescription
        {
            get
            {
                return "Plugin - Oil Mapping";
            }
        }

        public string PluginName
        {
            get
            {
                return "Oil Mapping Plugin";
            }
        }

        public Image PluginLogoImage
        {
            get
            {
                return Resources.SimulationRiskProbablistic;
            }
        }

        /// <summary>
        /// Parsing the assembly's full name yields the version of the assembly that contains this
        /// class; it is recomputed on each read.
        /// </summary>
        public Version PluginVersion
        {
            get
            {
                var assemblyName = new AssemblyName(GetType().Assembly.FullName);

                return assemblyName.Version;
            }
        }

        #region IPlugInModule Members

        public GenericMainForm MainWindow { get; set; }
        public string ApplicationName { get; set; }

        /// <summary>
        /// Handlers dereference MainWindow, so this must run before any ribbon item can be
        /// activated. Index becomes the page's ButtonOrder, which places its tab among those of
        /// other modules. When isLicensed is false the page is still added, but its panels are
        /// disabled.
        /// </summary>
        public void InitializeModule(GenericMainForm mainWindow, int index, string applicationName, object _layerManager, object _mapControl, object _explorerWindow, bool isLicensed)
        {
            this.MainWindow = mainWindow;
            this.ApplicationName = applicationName;

            if (_layerManager != null)
            {
                // Anything that is not a LayerManager is ignored, leaving the field unchanged.
                if (_layerManager is LayerManager)
                {
                    this.layerManager = _layerManager as LayerManager;
                }
            }

            this.explorerWindow = _explorerWindow as IExplorerWindowAPI;

            // A WinForms control has a single parent, so adding the page to the host ribbon moves
            // it out of qRibbon1 on this form.
            mainWindow.qRibbonMain.Controls.Add(this.qRibbonPageOilMapping);
            this.qRibbonPageOilMapping.ButtonOrder = index;

            this.mapControl = _mapControl as MapControl;

            if (!isLicensed)
            {
                // OfType keeps only panels; the page holds three, so all of its items become
                // unusable. Separators and items inside the panels are not touched directly.
                foreach (QRibbonPanel item in this.qRibbonPageOilMapping.Items.OfType<QRibbonPanel>())
                {
                    item.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Persists nothing; calls have no effect.
        /// </summary>
        public void SaveModuleState()
        {
        }

        /// <summary>
        /// Restores nothing; calls have no effect.
        /// </summary>
        public void LoadModuleState()
        {
        }

        #endregion

        /// <summary>
        /// ShowDialog blocks until the dialog closes, then the using block disposes it. The same
        /// applies to the two handlers that follow.
        /// </summary>
        private void qRibbonItemModelDomain_ItemActivated(object sender, QCompositeEventArgs e)
        {
            using (var dialog = new DlgModelDomain())
            {
                dialog.ShowDialog();
            }
        }

        private void qRibbonItemHdfFiles_ItemActivated(object sender, QCompositeEventArgs e)
        {
            using (var dialog = new DlgHDFFileInModelRun())
            {
                dialog.ShowDialog();
            }
        }

        private void qRibbonItemDataSets_ItemActivated(object sender, QCompositeEventArgs e)
        {
            using (var dialog = new DlgHDFDataSetInModelRun())
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// A lookup that finds nothing returns null here, which leads to the message box instead of
        /// an exception. The handlers below repeat this pattern with different group, subgroup and
        /// name triples.
        /// </summary>
        private void qRibbonItemHdfFilesImportDatabase_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var tool = this.MainWindow.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Import into data base");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                MessageBox.Show("Tool not found!\nPlease check your installation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to the item titled "Export", and it looks up the export tool despite its Import
        /// name.
        /// </summary>
        private void HdfFilesImportDatabase_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var tool = this.MainWindow.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Export from data base");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                MessageBox.Show("Tool not found!\nPlease check your installation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void qRibbonItemExtractTimeSeries_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var tool = this.MainWindow.GetToolByGroupSubGroupAndName("Not Used", "Time Series", "Extract from indexed HDF");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                MessageBox.Show("Tool not found!\nPlease check your installation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void qRibbonItemWindFrequency_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // Wired to the item titled "W. Analyser".
            var tool = this.MainWindow.GetToolByGroupSubGroupAndName("Simulations", "Oil Spill", "Wind Analyser");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                MessageBox.Show("Tool not found!\nPlease check your installation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void qRibbonItemRiskDeterministic_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var tool = this.MainWindow.GetToolByGroupSubGroupAndName("Simulations", "Oil Spill", "Deterministic Oil Mapping");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                MessageBox.Show("Tool not found!\nPlease check your installation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void qRibbonItemRiskProbablistic_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var tool = this.MainWindow.GetToolByGroupSubGroupAndName("Simulations", "Oil Spill", "Probablistic Oil Mapping");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                MessageBox.Show("Tool not found!\nPlease check your installation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lookups in this and the next handler use the "File Conversion" group, unlike the
        /// oil-spill tools above.
        /// </summary>
        private void qRibbonItemNCEP_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var tool = this.MainWindow.GetToolByGroupSubGroupAndName("File Conversion", "Online Data", "HDF from NCEP");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                MessageBox.Show("Tool not found!\nPlease check your installation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void qRibbonMyOcean_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var tool = this.MainWindow.GetToolByGroupSubGroupAndName("File Conversion", "Online Data", "HDF from MyOcean");

            if (tool != null)
            {
                tool.InitializeTool(this.MainWindow, this.layerManager, this.mapControl, this.explorerWindow);
            }
            else
            {
                MessageBox.Show("Tool not found!\nPlease check your installation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region IPlugInModule Members

        /// <summary>
        /// Explicit interface implementation that forwards to the form's Control.Name, so both
        /// names always hold the same value.
        /// </summary>
        string IPlugInModule.Name
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }

        #endregion

        /// <summary>
        /// A constant; every instance reports the same key.
        /// </summary>
        public long PluginLicenseKey
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so this null check is what stops Dispose
            // from throwing here.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Only ever checked for null during disposal.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Hosts the page only until InitializeModule moves the page to the main window's ribbon.
        /// </summary>
        private QRibbon qRibbon1;
        /// <summary>
        /// The one page handed to the host; its items are the three panels below.
        /// </summary>
        private QRibbonPage qRibbonPageOilMapping;
        /// <summary>
        /// Holds the three dialog items, then a separator, then the two online-data conversion
        /// items.
        /// </summary>
        private QRibbonPanel qRibbonPanelModelResults;
        private QRibbonItem qRibbonItemModelDomain;
        private QRibbonItem qRibbonItemHdfFiles;
        private QRibbonItem qRibbonItemDataSets;
        /// <summary>
        /// Holds the import, export and time-series tool items.
        /// </summary>
        private QRibbonPanel qRibbonPanelHdfFiles;
        private QRibbonItem qRibbonItemHdfFilesImportDatabase;
        /// <summary>
        /// The item shown as "Export"; its field name does not match its title.
        /// </summary>
        private QRibbonItem HdfFilesImportDatabase;
        private QRibbonItem qRibbonItemExtractTimeSeries;
        /// <summary>
        /// Titled "Oil Mapping" at runtime; holds the wind analyser and the two simulation items.
        /// </summary>
        private QRibbonPanel qRibbonPanelRiskAnalyze;
        private QRibbonItem qRibbonItemRiskDeterministic;
        private QRibbonItem qRibbonItemRiskProbablistic;
        private QRibbonItem qRibbonItemWindFrequency;
        /// <summary>
        /// Separates the database dialog items from the NCEP and MyOcean conversion items in the
        /// same panel.
        /// </summary>
        private QRibbonSeparator qRibbonSeparator1;
        private QRibbonItem qRibbonItemNCEP;
        private QRibbonItem qRibbonMyOcean;

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleForm));
            this.qRibbon1 = new Qios.DevSuite.Components.Ribbon.QRibbon();
            this.qRibbonPageOilMapping = new Qios.DevSuite.Components.Ribbon.QRibbonPage();
            this.qRibbonPanelModelResults = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemModelDomain = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemHdfFiles = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemDataSets = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonSeparator1 = new Qios.DevSuite.Components.Ribbon.QRibbonSeparator();
            this.qRibbonItemNCEP = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonMyOcean = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonPanelHdfFiles = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemHdfFilesImportDatabase = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.HdfFilesImportDatabase = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemExtractTimeSeries = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonPanelRiskAnalyze = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemWindFrequency = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemRiskDeterministic = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemRiskProbablistic = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbon1)).BeginInit();
            this.qRibbon1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonPageOilMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // qRibbon1
            // 
            this.qRibbon1.ActiveTabPage = this.qRibbonPageOilMapping;
            this.qRibbon1.Controls.Add(this.qRibbonPageOilMapping);
            this.qRibbon1.Location = new System.Drawing.Point(1, 12);
            this.qRibbon1.Name = "qRibbon1";
            this.qRibbon1.PersistGuid = new System.Guid("b5c72229-faef-4c51-a257-6c2dd778ecef");
            this.qRibbon1.Size = new System.Drawing.Size(922, 125);
            this.qRibbon1.TabIndex = 0;
            this.qRibbon1.Text = "NCEP to HDF";
            // 
            // qRibbonPageOilMapping
            // 
            this.qRibbonPageOilMapping.ButtonOrder = 0;
            this.qRibbonPageOilMapping.Items.Add(this.qRibbonPanelModelResults);
            this.qRibbonPageOilMapping.Items.Add(this.qRibbonPanelHdfFiles);
            this.qRibbonPageOilMapping.Items.Add(this.qRibbonPanelRiskAnalyze);
            this.qRibbonPageOilMapping.Location = new System.Drawing.Point(2, 31);
            this.qRibbonPageOilMapping.Name = "qRibbonPageOilMapping";
            this.qRibbonPageOilMapping.PersistGuid = new System.Guid("81d26d67-e599-4a55-971e-6748408e80a4");
            this.qRibbonPageOilMapping.Size = new System.Drawing.Size(916, 90);
            this.qRibbonPageOilMapping.Text = "Oil Mapping";
            // 
            // qRibbonPanelModelResults
            // 
            this.qRibbonPanelModelResults.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonPanelModelResults.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanelModelResults.Icon")));
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonItemModelDomain);
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonItemHdfFiles);
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonItemDataSets);
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonSeparator1);
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonItemNCEP);
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonMyOcean);
            this.qRibbonPanelModelResults.Title = "Model Results";
            // 
            // qRibbonItemModelDomain
            // 
            this.qRibbonItemModelDomain.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemModelDomain.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemModelDomain.Configuration.StretchVertical = true;
            this.qRibbonItemModelDomain.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemModelDomain.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(50, 0);
            this.qRibbonItemModelDomain.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemModelDomain.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemModelDomain.Icon")));
            this.qRibbonItemModelDomain.Title = "Domain";
            this.qRibbonItemModelDomain.ToolTipText = "Allows to add, edit and delete model domains.";
            this.qRibbonItemModelDomain.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemModelDomain_ItemActivated);
            // 
            // qRibbonItemHdfFiles
            // 
            this.qRibbonItemHdfFiles.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemHdfFiles.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemHdfFiles.Configuration.StretchVertical = true;
            this.qRibbonItemHdfFiles.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemHdfFiles.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemHdfFiles.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemHdfFiles.Icon")));
            this.qRibbonItemHdfFiles.Title = "Files";
            this.qRibbonItemHdfFiles.ToolTipText = "Shows all indexed HDF file in the database";
            this.qRibbonItemHdfFiles.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemHdfFiles_ItemActivated);
            // 
            // qRibbonItemDataSets
            // 
            this.qRibbonItemDataSets.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemDataSets.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemDataSets.Configuration.StretchVertical = true;
            this.qRibbonItemDataSets.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemDataSets.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemDataSets.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemDataSets.Icon")));
            this.qRibbonItemDataSets.Title = "Datasets";
            this.qRibbonItemDataSets.ToolTipText = "Shows all indexed datasets in the database";
            this.qRibbonItemDataSets.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemDataSets_ItemActivated);
            // 
            // qRibbonItemNCEP
            // 
            this.qRibbonItemNCEP.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemNCEP.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemNCEP.Configuration.StretchVertical = true;
            this.qRibbonItemNCEP.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemNCEP.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(60, 0);
            this.qRibbonItemNCEP.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemNCEP.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemNCEP.Icon")));
            this.qRibbonItemNCEP.Title = "NCEP";
            this.qRibbonItemNCEP.ToolTipText = "Converts files from NCEP to HDF";
            this.qRibbonItemNCEP.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemNCEP_ItemActivated);
            // 
            // qRibbonMyOcean
            // 
            this.qRibbonMyOcean.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonMyOcean.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonMyOcean.Configuration.StretchVertical = true;
            this.qRibbonMyOcean.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonMyOcean.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(60, 0);
            this.qRibbonMyOcean.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonMyOcean.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonMyOcean.Icon")));
            this.qRibbonMyOcean.Title = "MyOcean";
            this.qRibbonMyOcean.ToolTipText = "Converts files from My Ocean to HDF";
            this.qRibbonMyOcean.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonMyOcean_ItemActivated);
            // 
            // qRibbonPanelHdfFiles
            // 
            this.qRibbonPanelHdfFiles.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonPanelHdfFiles.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanelHdfFiles.Icon")));
            this.qRibbonPanelHdfFiles.Items.Add(this.qRibbonItemHdfFilesImportDatabase);
            this.qRibbonPanelHdfFiles.Items.Add(this.HdfFilesImportDatabase);
            this.qRibbonPanelHdfFiles.Items.Add(this.qRibbonItemExtractTimeSeries);
            this.qRibbonPanelHdfFiles.Title = "HDF Files in database";
            // 
            // qRibbonItemHdfFilesImportDatabase
            // 
            this.qRibbonItemHdfFilesImportDatabase.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemHdfFilesImportDatabase.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemHdfFilesImportDatabase.Configuration.StretchVertical = true;
            this.qRibbonItemHdfFilesImportDatabase.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemHdfFilesImportDatabase.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemHdfFilesImportDatabase.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemHdfFilesImportDatabase.Icon")));
            this.qRibbonItemHdfFilesImportDatabase.Title = "Import";
            this.qRibbonItemHdfFilesImportDatabase.ToolTipText = "Imports and indexes information from a HDF File in the data base.";
            this.qRibbonItemHdfFilesImportDatabase.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemHdfFilesImportDatabase_ItemActivated);
            // 
            // HdfFilesImportDatabase
            // 
            this.HdfFilesImportDatabase.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.HdfFilesImportDatabase.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.HdfFilesImportDatabase.Configuration.StretchVertical = true;
            this.HdfFilesImportDatabase.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.HdfFilesImportDatabase.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(50, 0);
            this.HdfFilesImportDatabase.Configuration.TitleConfiguration.StretchVertical = true;
            this.HdfFilesImportDatabase.Icon = ((System.Drawing.Icon)(resources.GetObject("HdfFilesImportDatabase.Icon")));
            this.HdfFilesImportDatabase.Title = "Export";
            this.HdfFilesImportDatabase.ToolTipText = "Exports information from the database to an HDF File";
            this.HdfFilesImportDatabase.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.HdfFilesImportDatabase_ItemActivated);
            // 
            // qRibbonItemExtractTimeSeries
            // 
            this.qRibbonItemExtractTimeSeries.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemExtractTimeSeries.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemExtractTimeSeries.Configuration.StretchVertical = true;
            this.qRibbonItemExtractTimeSeries.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemExtractTimeSeries.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemExtractTimeSeries.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemExtractTimeSeries.Icon")));
            this.qRibbonItemExtractTimeSeries.Title = "Timeseries";
            this.qRibbonItemExtractTimeSeries.ToolTipText = "Extracts a time series from the indexes information in the database.";
            this.qRibbonItemExtractTimeSeries.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemExtractTimeSeries_ItemActivated);
            // 
            // qRibbonPanelRiskAnalyze
            // 
            this.qRibbonPanelRiskAnalyze.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonPanelRiskAnalyze.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanelRiskAnalyze.Icon")));
            this.qRibbonPanelRiskAnalyze.Items.Add(this.qRibbonItemWindFrequency);
            this.qRibbonPanelRiskAnalyze.Items.Add(this.qRibbonItemRiskDeterministic);
            this.qRibbonPanelRiskAnalyze.Items.Add(this.qRibbonItemRiskProbablistic);
            this.qRibbonPanelRiskAnalyze.Title = "Oil Mapping";
            // 
            // qRibbonItemWindFrequency
            // 
            this.qRibbonItemWindFrequency.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemWindFrequency.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemWindFrequency.Configuration.StretchVertical = true;
            this.qRibbonItemWindFrequency.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemWindFrequency.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemWindFrequency.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemWindFrequency.Icon")));
            this.qRibbonItemWindFrequency.Title = "W. Analyser";
            this.qRibbonItemWindFrequency.ToolTipText = "Runs the Wind Frequency Analyser Tool.";
            this.qRibbonItemWindFrequency.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemWindFrequency_ItemActivated);
            // 
            // qRibbonItemRiskDeterministic
            // 
            this.qRibbonItemRiskDeterministic.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemRiskDeterministic.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemRiskDeterministic.Configuration.StretchVertical = true;
            this.qRibbonItemRiskDeterministic.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemRiskDeterministic.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemRiskDeterministic.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemRiskDeterministic.Icon")));
            this.qRibbonItemRiskDeterministic.Title = "Deterministic";
            this.qRibbonItemRiskDeterministic.ToolTipText = "Runs a deterministic oil mapping simulation.";
            this.qRibbonItemRiskDeterministic.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemRiskDeterministic_ItemActivated);
            // 
            // qRibbonItemRiskProbablistic
            // 
            this.qRibbonItemRiskProbablistic.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.North;
            this.qRibbonItemRiskProbablistic.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemRiskProbablistic.Configuration.StretchVertical = true;
            this.qRibbonItemRiskProbablistic.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemRiskProbablistic.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemRiskProbablistic.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemRiskProbablistic.Icon")));
            this.qRibbonItemRiskProbablistic.Title = "Probablistic";
            this.qRibbonItemRiskProbablistic.ToolTipText = "Runs a probablistic oil mapping simulation.";
            this.qRibbonItemRiskProbablistic.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemRiskProbablistic_ItemActivated);
            // 
            // ModuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(925, 249);
            this.Controls.Add(this.qRibbon1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModuleForm";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.qRibbon1)).EndInit();
            this.qRibbon1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonPageOilMapping)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
