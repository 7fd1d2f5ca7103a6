/*
 * Builds the module's ribbon page and wires each button to a dialog or a report. The host then
 * calls InitializeModule, which hands over the main window, the application name and the layer
 * manager, and puts the page on the main ribbon. Dialogs open modally over the main window and are
 * disposed when they close; reports open as documents of the main window's docking area. The
 * stations buttons read the layer manager when clicked, so before InitializeModule, or when the
 * host gives none, they leave the map alone.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using CalviNor.EnvironmentalMonitoring.UI.Reports;
using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using CalviNor.Plugins.Modules.EnvironmentalMonitoring.Reports;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.UI;
using CalviNor.Shared.UI.Reports;
using PT.FrameworkIntegration.DAL;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using IPlugInModule = PT.FrameworkIntegration.UI.Interfaces.IPlugInModule;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// The environmental monitoring module: its ribbon page holds the field campaigns and their visited points, the
    /// spreadsheet imports (time series, profile, boat cruise, bulk, TORRENIA laboratory files) and the values typed by
    /// hand, the monitoring stations (list, the stations layer of the map, a stations shapefile layer), the parameters
    /// and the reports.
    /// Its licence key is 0 (no plugin), so the licence flag changes nothing.
    /// </summary>
    [Export(typeof(IPlugInModule))]
    public class EnvironmentModuleV2 : QRibbonForm, IPlugInModule
    {
        private readonly QRibbonPage qRibbonPage1 = new QRibbonPage { Text = "Environmental Monitoring" };
        /// <summary>
        /// Null until InitializeModule runs. It stays null when the host's object is not a
        /// LayerManager.
        /// </summary>
        private LayerManager layerManager;

        public EnvironmentModuleV2()
        {
            Name = "EnvironmentModuleV2";
            // Each panel is a titled group of buttons made by Item. The lambdas read fields such
            // as layerManager and ApplicationName when clicked, not now, so they see what
            // InitializeModule set.
            AddPanel("Field Campaigns",
                Item("Field Campaigns", Resources.FieldCampaignsImport, (s, e) => Open(new DlgFieldCampaign())),
                Item("Visited Points", Resources.VisitedPointY, qRibbonItemVisitedPoints_ItemActivated));
            AddPanel("Import",
                Item("Time Series", Resources.TimeSeriesImport, (s, e) => Open(new DlgImportXlsValuesTimeSeries())),
                Item("Profile", Resources.ProfileImport, (s, e) => Open(new DlgImportXlsValuesProfile())),
                Item("Boat Cruise", Resources.BoatCruiseImport, (s, e) => Open(new DlgImportXlsValuesBoatCruise())),
                Item("Bulk", Resources.TimeSeriesImport1, (s, e) => Open(new DlgImportXlsValuesBulk())),
                Item("Values by Hand", Resources.ImportValuesByHand, (s, e) => Open(new DlgTimeSeriesValuesInsert())));
            AddPanel("TORRENIA",
                Item("Chemistry", Resources.ChemestryImport, (s, e) => Open(new DlgTorreniaImportXlsChemestry())),
                Item("Profile", Resources.Profile, (s, e) => Open(new DlgTorreniaImportXlsProfile())));
            AddPanel("Stations and Parameters",
                Item("Stations", Resources.MonitoringStation, qRibbonItemStations_ItemActivated),
                Item("Parameters", Resources.Parameters, (s, e) => Open(new DlgParameter())),
                Item("Stations on Map", Resources.AllStations32, qRibbonItemStationsLayer_ItemActivated),
                Item("Stations Layer", Resources.MonitoringStationBlue, (s, e) => Open(new DlgCreateMonitoringStationLayer(layerManager))));
            AddPanel("Reports",
                Item("By Field Campaign", Resources.ReportByFieldCampaign, (s, e) => ShowReport(new DlgTimeSeriesValueByFieldCampaign(CalviNorApplication))),
                Item("Visited Points", Resources.ReportVistedPoints, (s, e) => ShowReport(new DlgVistedPointsByFieldCampaign(CalviNorApplication))),
                Item("By Station", Resources.AllStations32, (s, e) => ShowReport(new DlgByMonitoringStationReport(ApplicationName))),
                Item("By Parameter", Resources.Parameters, (s, e) => ShowReport(new DlgByParameterReport(ApplicationName))),
                Item("Profiles", Resources.Profile16, (s, e) => ShowReport(new DlgMovingTimeSeriesReport(ApplicationName))),
                Item("Min / Max", Resources.TimeSeriesImport16, (s, e) => ShowReport(new DlgMinMaxTimeSeriesReport(ApplicationName))));
        }

        #region IPlugInModule Members

        public GenericMainForm MainWindow { get; set; }

        public string ApplicationName { get; set; }

        /// <summary>
        /// Called by the host. Index sets this page's place among the ribbon's pages.
        /// </summary>
        public void InitializeModule(GenericMainForm mainWindow, int index, string applicationName, object _layerManager, object _mapControl, object explorerWindow, bool isLicensed)
        {
            MainWindow = mainWindow;
            ApplicationName = applicationName;
            // "as" leaves the manager null for any other object, and that switches off every
            // station map action below.
            layerManager = _layerManager as LayerManager;
            // The "Monitoring Stations" layer (073's station actions) is offered once in the map's layer list.
            if (layerManager != null && !layerManager.AllLayersAvailable.Any(l => l.LayerActions is MonitoringStationBOActions))
                BusinessObjectInitializer.InitializeLayersList(layerManager);
            // The page only becomes visible once it is added to the host's main ribbon.
            mainWindow.qRibbonMain.Controls.Add(qRibbonPage1);
            qRibbonPage1.ButtonOrder = index;
        }

        /// <summary>No module state is kept, so there is nothing to save or load.</summary>
        public void SaveModuleState() { }

        public void LoadModuleState() { }

        public Image PluginLogoImage
        {
            get { return Resources.FieldCampaignsImport; }
        }

        public string PluginDescription
        {
            get { return Resources.EnvironmentModuleV2_PluginDescription_Environmental_Module_used_to_Managem_Environment_Campaigns; }
        }

        public string PluginName
        {
            get { return "Environmental Monitoring"; }
        }

        public Version PluginVersion
        {
            // Parsed from the full name of the assembly holding this class, so it is that
            // assembly's version.
            get { return new System.Reflection.AssemblyName(GetType().Assembly.FullName).Version; }
        }

        public long PluginLicenseKey
        {
            get { return 0; }
        }

        #endregion

        /// <summary>The application the reports are for (the one whose name the host gave; MOHID Studio otherwise).</summary>
        private CalviNorApplications CalviNorApplication
        {
            get
            {
                // Takes the first enum value whose application name equals ApplicationName. When
                // none matches, DefaultIfEmpty supplies the fallback, so First never throws.
                return Enum.GetValues(typeof(CalviNorApplications)).Cast<CalviNorApplications>()
                    .Where(a => CalviNor.Generic.UI.Controls.ApplicationName.GetCalviNorApplicationName(a) == ApplicationName)
                    .DefaultIfEmpty(CalviNorApplications.MohidStudio).First();
            }
        }

        private void AddPanel(string title, params QRibbonItem[] items)
        {
            // Items keep the order they are given in, and panels the order of the calls.
            var panel = new QRibbonPanel { Title = title };
            foreach (var item in items)
                panel.Items.Add(item);
            qRibbonPage1.Items.Add(panel);
        }

        private static QRibbonItem Item(string title, Image image, QCompositeEventHandler activated)
        {
            // Titles wrap inside 65×35 pixels under a 32×32 icon. The handler is attached here, so
            // each item has exactly the one given.
            var item = new QRibbonItem();
            item.Configuration.IconConfiguration.IconSize = new Size(32, 32);
            item.Configuration.TitleConfiguration.WrapText = true;
            item.Configuration.TitleConfiguration.MaximumSize = new Size(65, 35);
            item.Title = title;
            item.Image = image;
            item.ItemActivated += activated;
            return item;
        }

        /// <summary>Each dialog is modal and disposed when it closes.</summary>
        private void Open(Form dialog)
        {
            // The using block disposes the dialog after ShowDialog returns, whatever the result.
            using (dialog)
                dialog.ShowDialog(MainWindow);
        }

        /// <summary>A report is a document of the main window's docking area.</summary>
        private void ShowReport(DockContent report)
        {
            // Without a host window or dock panel, the report opens as a form of its own.
            if (MainWindow != null && MainWindow.dockPanelMain != null)
                report.Show(MainWindow.dockPanelMain, DockState.Document);
            else
                report.Show();
        }

        private void qRibbonItemVisitedPoints_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // A short session used only to count the campaigns. It is disposed before the dialog
            // opens, including on the early return.
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                if (new EnvironmentalMonitoringDAL(session).FieldCampaign.GetAll().Count == 0)
                {
                    MessageBox.Show(MainWindow, "There are no field campaigns. Before create a visited point you must create a field campaign.",
                        PluginName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            Open(new DlgVisitedPoint());
        }

        /// <summary>The monitoring stations (073's list): what is added, edited or removed is saved when it closes.</summary>
        private void qRibbonItemStations_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // The session stays open while the dialog runs, because the bound stations were loaded
            // through it. It is disposed only after the dialog closes.
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var stations = new BindingList<MonitoringStation>(new SharedDAL(session).MonitoringStation.GetSortByName());
                Open(new DlgMonitoringStation(session, stations));
            }
            // Without a map there is nothing to redraw.
            if (layerManager == null)
                return;
            // The stations layer reads the stations again (an edited position moves its point).
            foreach (var layer in layerManager.BusinessObjectLayers)
                ((SharpMap.Layers.IBusinessObjectLayer)layer.Layer).DoRefreshObjects();
            // Redraws the map once, after every business object layer has reloaded.
            layerManager.ForceRefresh(true, true);
        }

        /// <summary>Shows the stations marked to be shown on the map as the "Monitoring Stations" layer, or takes it off.</summary>
        private void qRibbonItemStationsLayer_ItemActivated(object sender, QCompositeEventArgs e)
        {
            if (layerManager == null)
                return;
            // Finds the helper that carries the station actions; its layer name is how the map
            // layer is looked up.
            var layerHelper = layerManager.AllLayersAvailable.First(l => l.LayerActions is MonitoringStationBOActions);
            var layer = layerManager.GetLayerByName(layerHelper.LayerName);
            // Works as a toggle: a shown layer is removed, an absent one is created. LayerSelected
            // is set each time so the helper's flag matches the map.
            if (layer != null)
            {
                layerManager.RemoveLayer(layer);
                layerHelper.LayerSelected = false;
                return;
            }
            // The new layer is built from MonitoringStation objects through the helper's actions,
            // in WGS84.
            layerManager.AddLayer(LayerFactory.CreateBusinessObjectLayer<MonitoringStation>(layerHelper.LayerName, layerHelper.LayerActions, null, LayerManager.WGS84_Proj4String));
            layerHelper.LayerSelected = true;
        }
    }
}
