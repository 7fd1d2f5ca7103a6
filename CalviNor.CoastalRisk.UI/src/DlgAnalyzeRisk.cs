using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.Domain;
using CalviNor.VehicleTracking.Domain;
using CalviNor.Utils;
using CalviNor.GIS.LayerManager;
using SharpMap.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using Common.Logging;
using MOHID.Studio.UI.Tools;

namespace CalviNor.CoastalRisk.UI
{
    public partial class DlgAnalyzeRisk : GenericMapToolWindow
    {
        #region Constants

        /// <summary>
        /// These must match the layer names exactly. They are used both to filter the combo list
        /// and to look layers up by name.
        /// </summary>
        private const string queryLayerNameGeoLocationNonModelled = "Shoreline Contamination Risk (non-modelled)";
        private const string queryLayerNameGeoLocationModelled = "Shoreline Contamination Risk (modelled)";
        private const string queryLayerNameVessel = "Vessel Accident Risk";

        #endregion Constants

        #region Attributes

        /// <summary>
        /// Selected layer
        /// </summary>
        private PresistableLayer layerSelected;

        /// <summary>
        /// Previously selected tool
        /// </summary>
        private SharpMap.Forms.MapBox.Tools previousSelectedTool;

        /// <summary>
        /// Previous layer data actions for points
        /// </summary>
        private SharpMap.Layers.IBusinessObjectLayerDataActions previousLayerDataActionsVessels;

        /// <summary>
        /// Previous layer data axtions for lines
        /// </summary>
        private SharpMap.Layers.IBusinessObjectLayerDataActions previousLayerDataActionsGeoLocations;

        /// <summary>
        /// VesselImpact Risk Collapsible Window
        /// </summary>
        private VesselGeoLocationRiskImpactCollapsableWindow vesselGeoLocationRiskImpactCollapsableWindow;

        /// <summary>
        /// Selected query geolocation
        /// </summary>
        private GeoLocationView selectedQueryGeoLocation;

        /// <summary>
        /// Selected query vessels
        /// </summary>
        private VesselRiskView selectedQueryVessel;

        /// <summary>
        /// Vehicle Mmsi
        /// </summary>
        private string selectedVehicleMmsi = null;

        /// <summary>
        /// GeoLocation Id
        /// </summary>
        private string selectedGeoLocationId = null;

        /// <summary>
        /// True while a run is in progress
        /// </summary>
        private bool isRunning = false;

        #endregion Attributes

        #region Constructors

        public DlgAnalyzeRisk()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region DlgAnalyzeRisk_Load

        private void DlgAnalyzeRisk_Load(object sender, EventArgs e)
        {
            loadLayers();

            // Groups for selected vehicles
            ((DataGridView)kryptonDataGridViewQueryResult).DataSource = bindingSourceBusinessObjectSelected;

            selectObjectKryptonCheckButton.CheckedChanged += new EventHandler(selectObjectKryptonCheckButton_CheckedChanged);

            vesselGeoLocationRiskImpactCollapsableWindow = new VesselGeoLocationRiskImpactCollapsableWindow();
            vesselGeoLocationRiskImpactCollapsableWindow.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
            // The result window is docked into the main panel once here, so later Show calls
            // without a panel reuse that placement.
            vesselGeoLocationRiskImpactCollapsableWindow.Show(DockPanelMain);

            // With HideOnClose set, closing the result window only hides it, so each run can show
            // it again.
            vesselGeoLocationRiskImpactCollapsableWindow.HideOnClose = true;
            vesselGeoLocationRiskImpactCollapsableWindow.Hide();

            // This handler is on a singleton and is removed in DlgAnalyzeRisk_FormClosing, so a
            // closed window is no longer called on time changes.
            DateTimeManager.Instance.DisplayTimeChanged += new EventHandler<EventArgs>(Instance_DisplayTimeChanged);

            bindingSourceBusinessObjectSelected.ListChanged += new ListChangedEventHandler(bindingSourceBusinessObjectSelected_ListChanged);
        }

        #endregion DlgAnalyzeRisk_Load

        #region Button events

        private void clearObjectsKryptonButton_Click(object sender, EventArgs e)
        {
            // At most one query object is held. Whichever one is set is dropped along with its id.
            if (selectedQueryGeoLocation != null)
            {
                selectedQueryGeoLocation = null;

                this.selectedGeoLocationId = null;
            }
            else if (selectedQueryVessel != null)
            {
                selectedQueryVessel = null;

                this.selectedVehicleMmsi = null;
            }

            // Emptying the binding raises ListChanged, which disables Clear and Execute.
            bindingSourceBusinessObjectSelected.DataSource = null;
            bindingSourceBusinessObjectSelected.ResetBindings(false);
        }

        private async void executeKryptonButton_Click(object sender, EventArgs e)
        {
            // Leaving query mode first restores the layer's data actions and the previous map tool
            // before the run starts.
            if (this.selectObjectKryptonCheckButton.Checked == true)
            {
                this.selectObjectKryptonCheckButton.Checked = false;
            }

            // A flag holds the run state. It is set with the Cancel image before the
            // computation starts and cleared with the Execute image afterwards, so a click during a run requests
            // cancellation instead of starting another run.
            if (isRunning)
            {
                // If cancel button is pressed
                cts.Cancel();

                executeKryptonButton.Values.Image = Properties.Resources.Execute;
                isRunning = false;
            }
            else
            {
                if (selectedQueryGeoLocation == null && selectedQueryVessel == null)
                {
                    return;
                }

                // A run needs exactly one query object. When both are held, the run stops here.
                if (selectedQueryGeoLocation != null && selectedQueryVessel != null)
                {
                    MessageBox.Show("First select the objects.", "Empty selection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return;
                }

                if (selectObjectKryptonCheckButton.Checked == true)
                {
                    selectObjectKryptonCheckButton.Checked = false;
                }

                executeKryptonButton.Values.Image = Properties.Resources.Cancel;
                isRunning = true;

                // Progress runs on a 0 to 100 scale. Reports go from 5 up to 100 as the analysis
                // advances.
                this.StartProgress(100);

                progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;

                // The worker lambda captures this local and overwrites it through the out
                // parameter. It is read only after the await.
                IList<VesselGeoLocationRiskView> displayVesselGeoLocationRisk = new List<VesselGeoLocationRiskView>();

                // Calculate risk for current geolocation
                await Task.Factory.StartNew(() =>
                {
                    // This runs on a pool thread, so the window controls are touched again only
                    // after the await returns to the UI thread.
                    determineRiskForSelectedLayer(out displayVesselGeoLocationRisk, progressIndicator, cts.Token);
                });

                // A cancelled run leaves the result window as it was.
                if (cts.IsCancellationRequested)
                {
                    return;
                }

                this.vesselGeoLocationRiskImpactCollapsableWindow.Show();

                this.vesselGeoLocationRiskImpactCollapsableWindow.ClearDataGridView();

                // The result is null when the location analysis failed. The window is then left
                // cleared.
                if (displayVesselGeoLocationRisk != null)
                {
                    this.vesselGeoLocationRiskImpactCollapsableWindow.SetValues(displayVesselGeoLocationRisk);
                }

                executeKryptonButton.Values.Image = Properties.Resources.Execute;
                isRunning = false;

                this.EndProgress();
            }
        }

        #endregion Button events

        #region Methods

        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
        }

        /// <summary>
        /// Runs the analysis for the held query object. A location yields the vessels that endanger
        /// it, and a vessel yields the locations it endangers.
        /// </summary>
        private void determineRiskForSelectedLayer(out IList<VesselGeoLocationRiskView> displayList, IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            // The out list is assigned before any early return, so a run cancelled at this point
            // yields an empty list.
            displayList = new List<VesselGeoLocationRiskView>();

            progress.Report(new Tuple<int, string>(5, "Executing"));

            if (cts.IsCancellationRequested)
            {
                return;
            }

            // A held location takes precedence over a held vessel, and only one direction of
            // analysis runs.
            if (this.selectedQueryGeoLocation != null)
            {
                determineImpactRiskOnVessels(progress, cts, out displayList);
            }
            else if (this.selectedQueryVessel != null)
            {
                determineImpactRiskOnGeoLocations(progress, cts, out displayList);
            }

            progress.Report(new Tuple<int, string>(100, "Executing"));
        }

        private void selectObjectKryptonCheckButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the button puts the map into query mode on the chosen layer. Unchecking it
            // restores the layer and the tool.
            if (selectObjectKryptonCheckButton.Checked == true)
            {
                // Disable combobox box with layers to qery
                presistableLayerKryptonComboBox.Enabled = false;

                // Select query layer
                defineCurrentQueryLayer();

                // Dont allow to display Query Dialog form
                MapControl.AllowDlgQueryResults = false;
            }
            else
            {
                // Enable combobox box with layers to query
                presistableLayerKryptonComboBox.Enabled = true;

                // Restore layer initial properties
                restoreQueryLayerInitialProperties();

                // Allow to display Query Dialog form
                MapControl.AllowDlgQueryResults = true;
            }
        }

        private void bindingSourceBusinessObjectSelected_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Clear and Execute are enabled only while the grid binding holds an object. A single
            // bound object gives a Count of 1.
            if (bindingSourceBusinessObjectSelected.Count == 0)
            {
                clearObjectsKryptonButton.Enabled = false;
                executeKryptonButton.Enabled = false;
            }
            else
            {
                clearObjectsKryptonButton.Enabled = true;
                executeKryptonButton.Enabled = true;
            }
        }

        private void Instance_DisplayTimeChanged(object sender, EventArgs e)
        {
            // After a time change the layers are looked up again, and the combo is rebound to the
            // freshly filtered list.
            this.presistableLayerBindingSource.DataSource = null;
            this.loadLayers();

            // With a query object still held, the analysis is rerun for the new display time
            // through the same handler the Execute button uses.
            if(this.selectedQueryGeoLocation != null || this.selectedQueryVessel != null)
            {
                executeKryptonButton_Click(sender, e);
                this.MapBox.Refresh();
                this.executeKryptonButton.Enabled = true;
            }
        }

        #endregion Methodss

        #region Analyze Risk & Query Geolocation

        /// <summary>
        /// Determine Impact Risk On Vessels
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="cts"></param>
        /// <param name="displayVesselGeoLocationRisk"></param>
        private void determineImpactRiskOnVessels(IProgress<Tuple<int, string>> progress, CancellationToken cts, out IList<VesselGeoLocationRiskView> displayVesselGeoLocationRisk)
        {
            // Get generic layer
            SharpMap.Layers.BusinessObjectLayer<VesselRiskView> layerVessel = (SharpMap.Layers.BusinessObjectLayer<VesselRiskView>)(LayerManager.GetLayerByName(queryLayerNameVessel).Layer);
            // Both casts assume the vessel layer holds VesselRiskView objects. Any other layer or
            // provider type throws InvalidCastException.
            SharpMap.Data.Providers.BusinessObjectProvider<VesselRiskView> businessObjectProviderVessel = (SharpMap.Data.Providers.BusinessObjectProvider<VesselRiskView>)layerVessel.DataSource;

            progress.Report(new Tuple<int, string>(10, "Executing"));

            // Vessels to highlight
            IList<VehiclePosition> segmentsToHighlight = this.vesselGeoLocationRiskImpactCollapsableWindow.GetVesselsToHighlight(this.selectedQueryGeoLocation,
                                                                                                                                  businessObjectProviderVessel.BusinessObjects,
                                                                                                                                  progress, cts, out displayVesselGeoLocationRisk);
            // On cancellation the vessel highlights are left untouched.
            if (cts.IsCancellationRequested)
            {
                return;
            }

            progress.Report(new Tuple<int, string>(80, "Executing"));

            // Highlight the vessels that affect the Geolocation
            foreach (VesselRiskView vehicle in businessObjectProviderVessel.BusinessObjects)
            {
                // Every vessel's flag is overwritten, so highlights from an earlier run are
                // cleared in the same pass.
                vehicle.IsSelected = segmentsToHighlight.Contains(vehicle.VehiclePosition);
            }

            progress.Report(new Tuple<int, string>(90, "Executing"));
        }

        /// <summary>
        /// Determine Impact Risk On GeoLocations
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="cts"></param>
        /// <param name="displayVesselGeoLocationRisk"></param>
        private void determineImpactRiskOnGeoLocations(IProgress<Tuple<int, string>> progress, System.Threading.CancellationToken cts, out IList<VesselGeoLocationRiskView> displayVesselGeoLocationRisk)
        {
            try
            {
                var logger = LogManager.GetLogger(typeof(DlgAnalyzeRisk));

                // If this list is empty, the index below throws, and the catch then hands back a
                // null result.
                IList<VesselRiskView> vesselPositions = CoastalRiskHandler.GetVesselRiskViewList(this.selectedQueryVessel);

                progress.Report(new Tuple<int, string>(10, "Executing"));
                logger.Debug("%% Coastal Risk UI: 10%");

                logger.Debug("%% Coastal Risk UI: Vessel MMSI - " + vesselPositions[0].MMSI);


                // Geolocations to highlight
                IList<GeoLocationView> geoLocationToHighlight = this.vesselGeoLocationRiskImpactCollapsableWindow.GetGeoLocationsToHighlight(vesselPositions,
                                                                                                                                              progress, cts, out displayVesselGeoLocationRisk);

                PresistableLayer layerImpactGeolocationNonModelled = LayerManager.GetLayerByName(queryLayerNameGeoLocationNonModelled);
                PresistableLayer layerImpactGeolocationModelled = LayerManager.GetLayerByName(queryLayerNameGeoLocationModelled);

                if (cts.IsCancellationRequested)
                {
                    return;
                }


                progress.Report(new Tuple<int, string>(90, "Executing"));
                logger.Debug("%% Coastal Risk UI: 90%");

                // Bussiness object means the GeoLocationView
                SharpMap.Data.Providers.BusinessObjectProvider<GeoLocationView> businessObjectsNon = (SharpMap.Data.Providers.BusinessObjectProvider<GeoLocationView>)((SharpMap.Layers.BusinessObjectLayer<GeoLocationView>)layerImpactGeolocationNonModelled.Layer).DataSource;
                SharpMap.Data.Providers.BusinessObjectProvider<GeoLocationView> businessObjectsModl = (SharpMap.Data.Providers.BusinessObjectProvider<GeoLocationView>)((SharpMap.Layers.BusinessObjectLayer<GeoLocationView>)layerImpactGeolocationModelled.Layer).DataSource;


                if (cts.IsCancellationRequested)
                {
                    return;
                }

                progress.Report(new Tuple<int, string>(93, "Executing"));

                logger.Debug("%% Coastal Risk UI: 93%");

                // Highlight the GeoLocations that affect the query risk vessel

                foreach (GeoLocationView geo in businessObjectsNon.BusinessObjects)
                {
                    // Matching is by name: a location is highlighted when its LabelProperty equals
                    // the Name of any result. Locations without a match are set to false.
                    if (geoLocationToHighlight.Where(g => geo.LabelProperty == g.Name).FirstOrDefault() != null)
                    {
                        geo.IsSelected = true;
                    }
                    else
                    {
                        geo.IsSelected = false;
                    }
                }

                progress.Report(new Tuple<int, string>(96, "Executing"));


                // Same name matching for the modelled layer.
                foreach (GeoLocationView geo in businessObjectsModl.BusinessObjects)
                {
                    if (geoLocationToHighlight.Where(g => geo.LabelProperty == g.Name).FirstOrDefault() != null)
                    {
                        geo.IsSelected = true;
                    }
                    else
                    {
                        geo.IsSelected = false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure in this analysis is logged and turned into a null result, which the
                // caller treats as nothing to list.
                LogManager.GetLogger(typeof(DlgAnalyzeRisk)).Error("%% Coastal Risk UI: Error on Dlg Analyze Risk", ex);
                displayVesselGeoLocationRisk = null;
            }
        }

        /// <summary>
        /// Handles a map query while a location layer is the query layer. Only the first row is
        /// used, and a row whose Object is not a GeoLocationView leaves the selection null.
        /// </summary>
        private void mapBox_MapQueriedGeoLocations(SharpMap.Data.FeatureDataTable data)
        {
            // Takes out the query geolocation object
            selectedQueryGeoLocation = data.Rows[0]["Object"] as GeoLocationView;

            if (selectedQueryGeoLocation != null)
            {
                this.selectedGeoLocationId = selectedQueryGeoLocation.ID.ToString();
            }

            bindingSourceBusinessObjectSelected.DataSource = selectedQueryGeoLocation;
            bindingSourceBusinessObjectSelected.ResetBindings(false);

            kryptonDataGridViewQueryResult.Refresh();
                    ((DataGridView)kryptonDataGridViewQueryResult).RowHeadersVisible = false;

                    ((DataGridView)kryptonDataGridViewQueryResult).SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Only the label column stays visible, filling the grid width.
            foreach (DataGridViewColumn column in ((DataGridView) kryptonDataGridViewQueryResult).Columns)
            {
                if (column.Name == "LabelProperty")
                {
                    column.Visible = true;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    column.Visible = false;
                }
            }
        }

        /// <summary>
        /// mapBox_MapQueriedAnalyzeVessels
        /// </summary>
        /// <param name="data"></param>
        private void mapBox_MapQueriedAnalyzeVessels(SharpMap.Data.FeatureDataTable data)
        {
            // Takes out the query vessel object
            selectedQueryVessel = data.Rows[0]["Object"] as VesselRiskView;

            // The MMSI is kept alongside the selected vessel view.
            if (selectedQueryVessel != null)
            {
                this.selectedVehicleMmsi = selectedQueryVessel.MMSI;
            }

            bindingSourceBusinessObjectSelected.DataSource = selectedQueryVessel;
            bindingSourceBusinessObjectSelected.ResetBindings(false);

            kryptonDataGridViewQueryResult.Refresh();
                    ((DataGridView)kryptonDataGridViewQueryResult).RowHeadersVisible = false;

                    ((DataGridView)kryptonDataGridViewQueryResult).SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Only the vessel name column stays visible, filling the grid width.
            foreach (DataGridViewColumn column in ((DataGridView) kryptonDataGridViewQueryResult).Columns)
            {
                if (column.Name == "VesselName")
                {
                    column.Visible = true;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    column.Visible = false;
                }
            }
        }

        /// <summary>
        /// Load layers for analyze risk
        /// </summary>
        private void loadLayers()
        {
            IList<PresistableLayer> layerList = this.LayerManager.GetLayerByType(PresistableLayer.LayerTypes.BusinessObjectLayer);

            IList<PresistableLayer> layerListFiltered = new List<PresistableLayer>();

            // Only the three named business object layers are offered. A layer with any other name
            // is left out of the combo.
            foreach (PresistableLayer l in layerList)
            {
                // Filter layers
                if (l.LayerName == queryLayerNameGeoLocationNonModelled || 
                    l.LayerName == queryLayerNameGeoLocationModelled ||
                    l.LayerName == queryLayerNameVessel)
                {
                    layerListFiltered.Add(l);
                }
            }

            this.presistableLayerBindingSource.DataSource = layerListFiltered;
        }

        /// <summary>
        /// DefineCurrentQueryLayer
        /// </summary>
        private void defineCurrentQueryLayer()
        {
            // To detect if previous selected layers was replaced by a new layer selected
            if (layerSelected != null)
            {
                // In selected layer not exists the old layer, this means this show was replaced by a new layer selected
                if (!((this.layerSelected) == (LayerManager.GetLayerByName(((PresistableLayer)presistableLayerBindingSource.Current).LayerName))))
                {
                    // Layers are compared by reference. Switching to a different layer drops the
                    // previous selection, while reselecting the same layer keeps it.
                    deleteSelectedObjects();
                }
            }

            layerSelected = LayerManager.GetLayerByName(((PresistableLayer)presistableLayerBindingSource.Current).LayerName);

            MapControl.SetQueryLayer(layerSelected);

            // Change active tool for query
            previousSelectedTool = MapControl.mapBox.ActiveTool;
            // The previous tool is kept so restoreQueryLayerInitialProperties can put it back when
            // query mode ends.
            MapControl.mapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Query;

            // Layers excepts Analyze Risk
            if (layerSelected.LayerName == queryLayerNameGeoLocationNonModelled || layerSelected.LayerName == queryLayerNameGeoLocationModelled)
            {
                // The layer's data actions are saved and removed while this window queries it, and
                // restoreQueryLayerInitialProperties puts them back. That method also removes the
                // MapQueried handler added here, so it must see the same layerSelected; the layer
                // combo stays disabled while the button is checked.
                previousLayerDataActionsGeoLocations = ((SharpMap.Layers.BusinessObjectLayer<GeoLocationView>)layerSelected.Layer).LayerDataActions;
                ((SharpMap.Layers.BusinessObjectLayer<GeoLocationView>)layerSelected.Layer).LayerDataActions = null;

                // Add event, for query Analyze Risk layer
                MapControl.mapBox.MapQueried += mapBox_MapQueriedGeoLocations;
            }
            else if (layerSelected.LayerName == queryLayerNameVessel)
            {
                // Same save, clear and subscribe as for the location layers, paired with the
                // vessel branch of restoreQueryLayerInitialProperties.
                previousLayerDataActionsVessels = ((SharpMap.Layers.BusinessObjectLayer<VesselRiskView>)layerSelected.Layer).LayerDataActions;
                ((SharpMap.Layers.BusinessObjectLayer<VesselRiskView>)layerSelected.Layer).LayerDataActions = null;

                // Add event, for query Analyze Risk layer
                MapControl.mapBox.MapQueried += mapBox_MapQueriedAnalyzeVessels;
            }
        }

        
        /// <summary>
        /// Drops the query object, its ids and the grid binding, and hides the result window.
        /// Called on a layer switch and when the window closes.
        /// </summary>
        private void deleteSelectedObjects()
        {
            // Unselect last objects

            // 1. From layers
            this.selectedQueryVessel = null;
            this.selectedVehicleMmsi = null;
            this.selectedGeoLocationId = null;
            this.selectedQueryGeoLocation = null;

            clearBusinessObjectLayerSelection();

            // 2. From grid
            bindingSourceBusinessObjectSelected.DataSource = null;
            bindingSourceBusinessObjectSelected.ResetBindings(false);

            // The result window is created in Load, so it may not exist yet.
            if (vesselGeoLocationRiskImpactCollapsableWindow != null)
            {
                this.vesselGeoLocationRiskImpactCollapsableWindow.Hide();
            }
        }

        /// <summary>
        /// clearBusinessObjectLayerSelection
        /// </summary>
        private void clearBusinessObjectLayerSelection()
        {

            // With a location held, the vessel highlights are cleared. With a vessel held, the
            // location highlights are cleared. All four selection fields end up null either way.
            if (selectedQueryGeoLocation != null)
            {
                SharpMap.Layers.BusinessObjectLayer<VesselRiskView> layerVessel = (SharpMap.Layers.BusinessObjectLayer<VesselRiskView>)(LayerManager.GetLayerByName(queryLayerNameVessel).Layer);
                SharpMap.Data.Providers.BusinessObjectProvider<VesselRiskView> businessObjectProviderVessel = (SharpMap.Data.Providers.BusinessObjectProvider<VesselRiskView>)layerVessel.DataSource;

                // Remove highlight, because the selection is null
                foreach (VesselRiskView vessel in businessObjectProviderVessel.BusinessObjects)
                {
                    vessel.IsSelected = false;
                }
            }
            else if (this.selectedQueryVessel != null)
            {
                this.selectedQueryVessel = null;

                SharpMap.Layers.BusinessObjectLayer<GeoLocationView> layerImpactGeolocationNonModelled = (SharpMap.Layers.BusinessObjectLayer<GeoLocationView>)(LayerManager.GetLayerByName(queryLayerNameGeoLocationNonModelled).Layer);
                SharpMap.Data.Providers.BusinessObjectProvider<GeoLocationView> businessObjectProviderMain = (SharpMap.Data.Providers.BusinessObjectProvider<GeoLocationView>)layerImpactGeolocationNonModelled.DataSource;

                foreach (GeoLocationView geo in businessObjectProviderMain.BusinessObjects)
                {
                    geo.IsSelected = false;
                }

                SharpMap.Layers.BusinessObjectLayer<GeoLocationView> layerImpactGeolocationModelled = (SharpMap.Layers.BusinessObjectLayer<GeoLocationView>)(LayerManager.GetLayerByName(queryLayerNameGeoLocationModelled).Layer);
                SharpMap.Data.Providers.BusinessObjectProvider<GeoLocationView> businessObjectProviderModelled = (SharpMap.Data.Providers.BusinessObjectProvider<GeoLocationView>)layerImpactGeolocationModelled.DataSource;

                foreach (GeoLocationView geo in businessObjectProviderModelled.BusinessObjects)
                {
                    geo.IsSelected = false;
                }
            }

            this.MapBox.Refresh();

            selectedQueryGeoLocation = null;
            this.selectedGeoLocationId = null;
            this.selectedQueryVessel = null;
            this.selectedVehicleMmsi = null;
        }

        private void restoreQueryLayerInitialProperties()
        {
            // Nothing has been swapped out before a layer has been chosen.
            if (layerSelected != null)
            {
                // Restore layer data action and remove events for Analyze Risk layer
                if (layerSelected.LayerName == queryLayerNameGeoLocationNonModelled || layerSelected.LayerName == queryLayerNameGeoLocationModelled)
                {
                    ((SharpMap.Layers.BusinessObjectLayer<GeoLocationView>)layerSelected.Layer).LayerDataActions = previousLayerDataActionsGeoLocations;
                    MapBox.MapQueried -= mapBox_MapQueriedGeoLocations;
                }
                else if (layerSelected.LayerName == queryLayerNameVessel)
                {
                    ((SharpMap.Layers.BusinessObjectLayer<VesselRiskView>)layerSelected.Layer).LayerDataActions = previousLayerDataActionsVessels;
                    MapBox.MapQueried -= mapBox_MapQueriedAnalyzeVessels;
                }

                // Restore previous selected tool
                MapBox.ActiveTool = previousSelectedTool;
            }
        }

        private void selectObjectKryptonCheckButton_Click(object sender, EventArgs e)
        {
        }

        #endregion Analyze Risk & Query Geolocation

        #region Events

        /// <summary>
        /// DlgAnalyzeRisk_FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgAnalyzeRisk_FormClosing(object sender, FormClosingEventArgs e)
        {
            DateTimeManager.Instance.DisplayTimeChanged -= Instance_DisplayTimeChanged;
            this.selectObjectKryptonCheckButton.CheckedChanged -= selectObjectKryptonCheckButton_Click;
            this.bindingSourceBusinessObjectSelected.ListChanged -= bindingSourceBusinessObjectSelected_ListChanged;

            // Query mode is undone here only while the button is still checked. Unchecking it has
            // already restored the layer.
            if (selectObjectKryptonCheckButton.Checked == true)
            {
                restoreQueryLayerInitialProperties();
            }
        }

        /// <summary>
        /// GenericMapToolWindow_FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void GenericMapToolWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The selection and its highlights are dropped before the base closing logic runs.
            deleteSelectedObjects();

            base.GenericMapToolWindow_FormClosing(sender, e);
        }

        #endregion Events
        
    }
}
