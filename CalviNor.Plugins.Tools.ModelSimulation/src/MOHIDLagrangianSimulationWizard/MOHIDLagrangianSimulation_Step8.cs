/*
 * Lets the user pick one spill origin (a point or a polygon) and the release settings for a
 * Lagrangian simulation, with a map to draw on. The constructor sets control ranges, writes
 * default SpillSettings values and binds the controls to them. LoadSettings, called from
 * OnShowStep, copies the layers and view of the caller's LayerManager into the step's own manager
 * and adds a temporary layer for drawn origins. Origins come from drawing on the map
 * (MapBox_GeometryDefined), from a geometry file, or from a .tgz/.zip archive of XML files, and go
 * into spillPoints or spillPolygons. After each change, refreshDataSources rebinds the grid and
 * refreshTempLayerDataSource redraws the temporary layer. OnNext calls SaveSettings, which accepts
 * exactly one checked origin, and Closing removes the step's layers and event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using DotSpatial.Projections;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using MOHID.Studio.Business.Views;

using NetTopologySuite.Geometries;
using PT.FrameworkIntegration.DAL;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;
using SharpMap.Styles;
using CalviNor.Generic.UI.Controls;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    public partial class MOHIDLagrangianSimulation_Step8 : TSWizards.BaseStep
    {

        #region Private Members

        /// <summary>
        /// Origins for point mode. selectedPointLayers reads grid row i as spillPoints[i], and
        /// SaveSettings copies the checked entries into the settings.
        /// </summary>
        IList<NamedPoint> spillPoints = new List<NamedPoint>();
        /// <summary>
        /// Origins for area mode. The mode switch and the add-origin button clear both lists, so
        /// origins of only one kind are ever held at a time.
        /// </summary>
        IList<NamedPolygon> spillPolygons = new List<NamedPolygon>();


        PT.FrameworkIntegration.DAL.ISessionScope scope;
        /// <summary>
        /// The manager passed in by the caller. LoadSettings reads its layers, projection, extent,
        /// center and zoom, while the map control draws with the separate LayerManager property.
        /// </summary>
        LayerManager _layerManager;
        /// <summary>
        /// Temporary vector layer created in LoadSettings; its NamedGeometryProvider holds the
        /// geometries drawn for the current origins. refreshTempLayerDataSource and
        /// kryptonDataGridView_CellClick cast its data source, so both depend on LoadSettings
        /// having run first.
        /// </summary>
        private PresistableLayer geoTempLayer;

        private MapBox.Tools previousTool;
        /// <summary>
        /// Set after the first LoadSettings has copied the layers, so entering the step again
        /// neither re-adds them nor rebuilds the temporary layer.
        /// </summary>
        private bool layerManagerUpdated = false;


        #endregion

        #region Public Members
        /// <summary>
        /// Settings object shared with the wizard. The constructor writes defaults into it, the
        /// bound controls edit it, and SaveSettings stores the chosen origin and its center in it.
        /// </summary>
        public Views.MOHIDLagrangianSimulation.SpillSettings SimulationSpillSettings { get; set; }
        /// <summary>
        /// Read only by VerifySpillLocation, which takes the coastline file path from CoastLine.
        /// </summary>
        public Views.MOHIDLagrangianSimulation.GeneralSettings GeneralSettings { get; set; }
        public bool StepSaved { get; set; }

        /// <summary>
        /// Passes straight through to the map control, so the map draws with whichever manager was
        /// assigned last; the constructor assigns a new one.
        /// </summary>
        public CalviNor.GIS.LayerManager.LayerManager LayerManager
        {
            get
            {
                return mapControl1.LayerManager;
            }
            set
            {
                mapControl1.LayerManager = value;
            }
        }

        /// <summary>
        /// The SharpMap box inside the map control. Its ActiveTool decides whether a click pans or
        /// draws, and its GeometryDefined event delivers the drawn shape.
        /// </summary>
        public MapBox MapBox
        {
            get
            {
                return mapControl1.mapBox;
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilt on every read. It walks the grid rows and, where the Use checkbox in column 0
        /// holds true, takes the point at the same position in spillPoints; a null cell counts as
        /// unchecked. Rows are taken to follow list order. Example: three rows with only the second
        /// checked give a list holding spillPoints[1].
        /// </summary>
        private IList<NamedPoint> selectedPointLayers
        {
            get
            {
                IList<NamedPoint> selected = new List<NamedPoint>();
                int i = 0;
                foreach (DataGridViewRow row in kryptonDataGridView.Rows)
                {
                    var cell = row.Cells[0] as DataGridViewCheckBoxCell;
                    if (cell.Value != null && (bool)cell.Value)
                        selected.Add(spillPoints[i]);
                    i++;
                }
                return selected;
            }
        }

        /// <summary>
        /// Same walk as selectedPointLayers, but it indexes spillPolygons, so it is meaningful only
        /// while the grid is bound to the polygon source.
        /// </summary>
        private IList<NamedPolygon> selectedPolygonLayers
        {
            get
            {
                IList<NamedPolygon> selected = new List<NamedPolygon>();
                int i = 0;
                foreach (DataGridViewRow row in kryptonDataGridView.Rows)
                {
                    var cell = row.Cells[0] as DataGridViewCheckBoxCell;
                    if (cell.Value != null && (bool)cell.Value)
                        selected.Add(spillPolygons[i]);
                    i++;
                }
                return selected;
            }
        }


        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run before any control is touched. The constructor then gives
        /// each numeric control its range and step and writes matching defaults into the settings,
        /// replacing what they carried in: depth 0 (0–10), flow rate 0.5 (0–10 by 0.1), particles
        /// per step 10 (1–30), amount 1000 (1–10000 by 10), particles 300 (100–3000 by 10), units
        /// "m3", point mode, instantaneous release. spillSettingsBindingSource is bound after these
        /// writes, so the controls show the defaults.
        /// </summary>
        public MOHIDLagrangianSimulation_Step8(ISessionScope scope, LayerManager layerManager
            , Views.MOHIDLagrangianSimulation.SpillSettings spillSettings, Views.MOHIDLagrangianSimulation.GeneralSettings generalSettings)
        {
            this.scope = scope;

            _layerManager = layerManager;
            SimulationSpillSettings = spillSettings;
            GeneralSettings = generalSettings;

            InitializeComponent();

            // The step's map gets a manager of its own rather than the caller's; LoadSettings
            // later copies the layers into it.
            LayerManager = new LayerManager();
            LayerManager.Map = mapControl1.mapBox.Map;

            toolTipOpenEMSAPolygon.SetToolTip(kryptonButtonAddPolygonFromEMSA, "Add Polygon From EMSA");
            toolTipOpenPolygonFromFile.SetToolTip(kryptonButtonAddPolygonFromFile, "Add Polygon From File");
            toolTipAddGeometry.SetToolTip(kryptonButtonAddOrigin, "Add new origin (point or polygon by clicking on Map");
            toolTipDeleteGeometry.SetToolTip(kryptonButtonRemove, "Remove selected origin from list");
            toolTipClearGeometries.SetToolTip(kryptonButtonRemoveAll, "Remove all origins rom list");

            // default settings

            namedPointsBindingSource.DataSource = spillPoints;
            // Bound to the plain lists here; refreshDataSources later rebinds both sources to
            // SortableBindingList wrappers.
            namedPolygonBindingSource.DataSource = spillPolygons;

            kryptonNumericUpDownDepth.Minimum = 0;
            kryptonNumericUpDownDepth.Maximum = 10;
            kryptonNumericUpDownDepth.DecimalPlaces = 0;
            kryptonNumericUpDownDepth.Increment = 1;
            SimulationSpillSettings.SpillDepth = 0;

            kryptonNumericUpDownFlowRate.Minimum = 0;
            kryptonNumericUpDownFlowRate.Maximum = 10;
            kryptonNumericUpDownFlowRate.DecimalPlaces = 1;
            // Convert.ToDecimal(0.1) gives 0.1m, which matches the one decimal place shown.
            kryptonNumericUpDownFlowRate.Increment = Convert.ToDecimal(0.1);
            SimulationSpillSettings.SpillFlowRate = 0.5;

            kryptonNumericUpDownParticlesTimeStep.Minimum = 1;
            kryptonNumericUpDownParticlesTimeStep.Maximum = 30;
            kryptonNumericUpDownParticlesTimeStep.DecimalPlaces = 0;
            kryptonNumericUpDownParticlesTimeStep.Increment = 1;
            SimulationSpillSettings.SpillParticlesPerTimeStep = 10;

            kryptonNumericUpDownAmount.Minimum = 1;
            kryptonNumericUpDownAmount.Maximum = 10000;
            kryptonNumericUpDownAmount.DecimalPlaces = 0;
            kryptonNumericUpDownAmount.Increment = 10;
            SimulationSpillSettings.SpillAmountValue = 1000;

            kryptonNumericUpDownParticles.Minimum = 100;
            kryptonNumericUpDownParticles.Maximum = 3000;
            kryptonNumericUpDownParticles.DecimalPlaces = 0;
            kryptonNumericUpDownParticles.Increment = 10;
            SimulationSpillSettings.SpillParticles = 300;

            SimulationSpillSettings.SpillAmountUnits = "m3";

            SimulationSpillSettings.SpillByPoints = true;
            SimulationSpillSettings.SpillContinuous = false;

            // bind to data source
            spillSettingsBindingSource.DataSource = SimulationSpillSettings;

            // Drawn shapes arrive through this event after kryptonButtonAddOrigin_Click picks a
            // drawing tool. Closing removes these three handlers.
            MapBox.GeometryDefined += new SharpMap.Forms.MapBox.GeometryDefinedHandler(MapBox_GeometryDefined);

            namedPointsBindingSource.CurrentChanged += new EventHandler(namedPointsBindingSource_CurrentChanged);
            namedPolygonBindingSource.CurrentChanged += new EventHandler(namedPolygonsBindingSource_CurrentChanged);
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Public so the wizard can call it; OnShowStep also calls it. The first call copies
        /// layers, projection, extent, center and zoom from the caller's manager. It turns on WGS84
        /// mouse coordinates, which MapBox_GeometryDefined and refreshTempLayerDataSource read, and
        /// puts a fresh empty temporary layer on top. Every call then applies the substance rules
        /// and updates which controls are visible.
        /// </summary>
        public void LoadSettings()
        {

            if (!layerManagerUpdated)
            {
                foreach (PresistableLayer layer in _layerManager.Layers)
                {
                    LayerManager.AddLayer(layer, false);
                }

                LayerManager.ProjectionInfo = _layerManager.ProjectionInfo;
                LayerManager.MaxX = _layerManager.MaxX;
                LayerManager.MinX = _layerManager.MinX;
                LayerManager.MaxY = _layerManager.MaxY;
                LayerManager.MinY = _layerManager.MinY;
                LayerManager.MaxX = _layerManager.MaxX;
                LayerManager.Map.Center = _layerManager.Map.Center;
                LayerManager.Map.Zoom = _layerManager.Map.Zoom;
                LayerManager.TransformMouseCoordinatesToWGS84 = true;

                // A layer with this name may already be among the copied layers. It is removed
                // first so that only the new layer receives origins.
                PresistableLayer tempLayer = LayerManager.GetLayerByName("TemporaryGeometryLayer");
                if (tempLayer != null)
                {
                    LayerManager.RemoveLayer(tempLayer, true, true);
                }

                geoTempLayer = LayerFactory.EmptyGeometryLayer(System.IO.Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationTempFolder
                    , "TemporaryGeometryLayer.xml"), new StyleManager());

                // The new layer takes the manager's default projection before it is inserted. Its
                // ProjectionInfoString is later the source projection when
                // kryptonDataGridView_CellClick zooms.
                LayerManager.SetDefaultProjectionOnTemporaryLayer(geoTempLayer);

                geoTempLayer.TemporaryLayer = true;
                LayerManager.InsertTopLayer(geoTempLayer, true);

                LayerManager.ForceRefresh();

                layerManagerUpdated = true;

            }

            // when lagrangian constituent spill is chosen, disable the spill continuous source type
            bool enableContinuous = (SimulationSpillSettings.SpillSubstance.Type == Domain.SpillSubstance.SubstanceType.None
                || SimulationSpillSettings.SpillSubstance.Type == Domain.SpillSubstance.SubstanceType.ChemicalSpill
                || SimulationSpillSettings.SpillSubstance.Type == Domain.SpillSubstance.SubstanceType.AirborneEmission);

            // If continuous release was chosen but the current substance does not allow it, the
            // settings switch to instantaneous and ResetBindings(false) pushes the values back to
            // the radio buttons. Example: SpillContinuous true with a LargeFloatingObject
            // substance becomes SpillContinuous false and SpillInstantaneous true.
            if (SimulationSpillSettings.SpillContinuous && !enableContinuous)
            {
                SimulationSpillSettings.SpillContinuous = false;
                SimulationSpillSettings.SpillInstantaneous = true;
                spillSettingsBindingSource.ResetBindings(false);
            }

            kryptonRadioButtonContinuous.Enabled = enableContinuous;
            
            // when a large floating object is chosen, hide the spill dept property
            bool hideDepth = SimulationSpillSettings.SpillSubstance.Type == Domain.SpillSubstance.SubstanceType.LargeFloatingObject;
            // The depth label and input are hidden only for LargeFloatingObject; any other type
            // shows them again, so visibility follows the current substance on every call.
            if (hideDepth)
            {
                kryptonLabel1.Visible = false;
                kryptonNumericUpDownDepth.Visible = false;
            }
            else
            {
                kryptonLabel1.Visible = true;
                kryptonNumericUpDownDepth.Visible = true;
            }

            // A null sender makes both handlers only update visibility and the tool. The null
            // checks skip writing bindings, clearing the origin lists and rebuilding the grid
            // columns.
            kryptonRadioButtonSpillPoints_CheckedChanged(null, null);
            kryptonRadioButtonIntantaneous_CheckedChanged(null, null);
        }

        #endregion


        /// <summary>
        /// Rebuilds the grid layout for the current mode. It first removes the four extra columns
        /// the archive loader adds, then binds the grid to the point or polygon source and drops
        /// the Z or Polygon column. The remaining columns are ordered with Use first, and X, Y or
        /// Name are added as plain columns if binding did not create them.
        /// </summary>
        private void ResetGridViewColumns()
        {
            if (kryptonDataGridView.Columns.Contains("Instant")) kryptonDataGridView.Columns.Remove("Instant");
            if (kryptonDataGridView.Columns.Contains("Area (m2)")) kryptonDataGridView.Columns.Remove("Area (m2)");
            if (kryptonDataGridView.Columns.Contains("Length (m)")) kryptonDataGridView.Columns.Remove("Length (m)");
            if (kryptonDataGridView.Columns.Contains("Width (m)")) kryptonDataGridView.Columns.Remove("Width (m)");

            if (SimulationSpillSettings.SpillByPoints)
            {
                kryptonDataGridView.DataSource = namedPointsBindingSource;
                // optional set columns to display
                if (kryptonDataGridView.Columns.Contains("Z")) kryptonDataGridView.Columns.Remove("Z");

                // i counts display positions: Use 0, X 1, Y 2, then Name 3 when that column is
                // present.
                int i = 0;
                kryptonDataGridView.Columns["Use"].DisplayIndex = i;
                kryptonDataGridView.Columns["Use"].Width = 30;

                if (!kryptonDataGridView.Columns.Contains("X")) kryptonDataGridView.Columns.Add("X", "X");
                i++;
                kryptonDataGridView.Columns["X"].DisplayIndex = i;

                if (!kryptonDataGridView.Columns.Contains("Y")) kryptonDataGridView.Columns.Add("Y", "Y");
                i++;
                kryptonDataGridView.Columns["Y"].DisplayIndex = i;

                if (kryptonDataGridView.Columns.Contains("Name")) {
                    i++;
                    kryptonDataGridView.Columns["Name"].DisplayIndex = i;
                }
            }
            else
            {
                kryptonDataGridView.DataSource = namedPolygonBindingSource;
                if (kryptonDataGridView.Columns.Contains("Polygon")) kryptonDataGridView.Columns.Remove("Polygon");

                int i = 0;
                kryptonDataGridView.Columns["Use"].DisplayIndex = i;
                kryptonDataGridView.Columns["Use"].Width = 30;

                if (!kryptonDataGridView.Columns.Contains("Name")) kryptonDataGridView.Columns.Add("Name", "Name");
                i++;
                kryptonDataGridView.Columns["Name"].DisplayIndex = i;


            }

            // set all as read only: will force the selction of a complete row and not a single, messy cell
            for (int i=1; i<kryptonDataGridView.Columns.Count; i++)
            {
                // The loop starts at 1 because column 0 is the designer's Use checkbox, which must
                // stay editable; every other column fills the width.
                kryptonDataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                kryptonDataGridView.Columns[i].ReadOnly = true;
                kryptonDataGridView.Columns[i].Visible = true;
            }
        }

        /// <summary>
        /// Loads the settings and raises the ShowStep event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnShowStep(TSWizards.ShowStepEventArgs e)
        {
            // LoadSettings runs when the step is entered going forward (from the previous step).
            if (e.Direction == TSWizards.BaseWizard.StepDirection.Previous)
            {
                // Runs only when e.Direction is StepDirection.Previous. The layer copy inside it
                // still happens once, because of layerManagerUpdated.
                LoadSettings();
            }
            base.OnShowStep(e);
        }


        /// <summary>
        /// Remove and Remove All follow the polygon source: both are enabled only while it has a
        /// current item, so an empty list disables them.
        /// </summary>
        void namedPolygonsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            kryptonButtonRemove.Enabled = namedPolygonBindingSource.Current != null;
            kryptonButtonRemoveAll.Enabled = namedPolygonBindingSource.Current != null;

        }

        /// <summary>
        /// Point-mode counterpart. Whichever source changed last sets the state of the two buttons.
        /// </summary>
        void namedPointsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            kryptonButtonRemove.Enabled = namedPointsBindingSource.Current != null;
            kryptonButtonRemoveAll.Enabled = namedPointsBindingSource.Current != null;
        }


        /// <summary>
        /// canContinue starts true and SaveSettings only ever sets it to false, so the wizard moves
        /// on only when validation passed.
        /// </summary>
        protected override void OnNext()
        {
            bool canContinue = true;
            SaveSettings(ref canContinue);
            if (canContinue)
                base.OnNext();
        }

        /// <summary>
        /// Checks the origin chosen in the current mode and stores it. Exactly one row must be
        /// checked: none, or more than one, shows an error, sets canContinue to false and returns
        /// without touching the settings. NaN coordinates are rejected the same way. On success the
        /// chosen list goes into SpillOrigins or SpillAreas, and SpillCenter gets the mean X and Y.
        /// With one origin that is the origin itself: point (-8.7, 40.5) gives center (-8.7, 40.5).
        /// </summary>
        public void SaveSettings(ref bool canContinue)
        {
            
            if (SimulationSpillSettings.SpillByPoints)
            {
                if (selectedPointLayers.Count == 0)
                {
                    MessageBoxHandler.ShowErrorMessage("There is no spill point selected. \nSelect a point or Draw one on map", "Spill Location");
                    canContinue = false;
                    return;
                }
                else if (selectedPointLayers.Count > 1)
                {
                    MessageBoxHandler.ShowErrorMessage("There is more than one spill point selected. \nSelect ONLY one point", "Spill Location");
                    canContinue = false;
                    return;
                }
                // selectedPointLayers is rebuilt from the grid on each read, so the count checks,
                // this loop and the assignment each walk the rows again.
                foreach (var dd in selectedPointLayers)
                {
                    if (Double.IsNaN(dd.X) || Double.IsNaN(dd.Y))
                    {
                        MessageBoxHandler.ShowErrorMessage("There is one spill with NaN location. \nRemove the location first", "Spill Location");
                        canContinue = false;
                        return;
                    }
                }
                SimulationSpillSettings.SpillOrigins = selectedPointLayers;
                SimulationSpillSettings.SpillCenter.X = SimulationSpillSettings.SpillOrigins.Average(x => x.X);
                SimulationSpillSettings.SpillCenter.Y = SimulationSpillSettings.SpillOrigins.Average(x => x.Y);
            }
            else
            {
                if (selectedPolygonLayers.Count == 0)
                {
                    MessageBoxHandler.ShowErrorMessage("There is no spill polygon selected. \nSelect an existing polygon or draw one on map", "Spill Location");
                    canContinue = false;
                    return;
                }
                else if (selectedPolygonLayers.Count > 1)
                {
                    MessageBoxHandler.ShowErrorMessage("There is more than one spill polygon selected. \nSelect ONLY one polygon", "Spill Location");
                    canContinue = false;
                    return;
                }
                foreach (var dd in selectedPolygonLayers)
                {
                    if (Double.IsNaN(dd.Polygon.Centroid.X) || Double.IsNaN(dd.Polygon.Centroid.Y))
                    {
                        MessageBoxHandler.ShowErrorMessage("There is one spill with NaN location. \nRemove the location first", "Spill Location");
                        canContinue = false;
                        return;
                    }
                }
                SimulationSpillSettings.SpillAreas = selectedPolygonLayers;
                // For a polygon the center is its centroid; for example, a square from (0,0) to
                // (2,2) gives center (1,1).
                SimulationSpillSettings.SpillCenter.X = SimulationSpillSettings.SpillAreas.Average(x => x.Polygon.Centroid.X);
                SimulationSpillSettings.SpillCenter.Y = SimulationSpillSettings.SpillAreas.Average(x => x.Polygon.Centroid.Y);
            }    
        }

        /// <summary>
        /// Handles the points radio button. It is the only mode button with a handler, so it fires
        /// on every switch between points and areas. With a real sender it first writes the Checked
        /// binding, so SpillByAreas already holds the new mode, then clears both lists and the
        /// layer and rebuilds the columns. With a null sender it only updates visibility. The file
        /// and archive buttons and their tooltips appear only in area mode, and the tool returns to
        /// Pan in both cases.
        /// </summary>
        private void kryptonRadioButtonSpillPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                OnRadioButtonCheckedCHanged(sender, e);
            }

            kryptonButtonAddPolygonFromFile.Visible = SimulationSpillSettings.SpillByAreas;
            kryptonButtonAddPolygonFromEMSA.Visible = SimulationSpillSettings.SpillByAreas;
            toolTipOpenEMSAPolygon.Active = SimulationSpillSettings.SpillByAreas;
            toolTipOpenPolygonFromFile.Active = SimulationSpillSettings.SpillByAreas;

            if (sender != null)
            {
                // Switching mode discards the origins of both kinds.
                spillPoints.Clear();
                spillPolygons.Clear();
                refreshDataSources();
                refreshTempLayerDataSource();
            }

            MapBox.ActiveTool = MapBox.Tools.Pan;

            if (sender != null)
            {
                ResetGridViewColumns();
            }
        }

        /// <summary>
        /// Clears both lists first, so a drawn origin always replaces the previous one.
        /// MapBox_GeometryDefined adds the new origin when the user finishes drawing.
        /// </summary>
        private void kryptonButtonAddOrigin_Click(object sender, EventArgs e)
        {
            spillPoints.Clear();
            spillPolygons.Clear();
            refreshDataSources();
            refreshTempLayerDataSource();

            // start adding points or polygons
            if (SimulationSpillSettings.SpillByPoints)
            {
                MapBox.ActiveTool = MapBox.Tools.DrawPoint;
            }
            else
            {
                MapBox.ActiveTool = MapBox.Tools.DrawPolygon;
            }
        }

        /// <summary>
        /// Receives a shape drawn on the map. It builds a transformation from the mouse coordinate
        /// system to WGS84: WGS84 when TransformMouseCoordinatesToWGS84 is set, otherwise the
        /// manager's projection. A null transformation means the geometry from
        /// GetTransformedGeometry is used as is. A point is checked against the coastline directly
        /// and a polygon through its centroid. On land an error is shown and nothing is added;
        /// otherwise the origin is named by its 1-based position, e.g. "spill origin 1".
        /// </summary>
        protected void MapBox_GeometryDefined(IGeometry geometry)
        {           

            string proj4ForLayerManager = "";
            if (LayerManager.TransformMouseCoordinatesToWGS84)
            {
                proj4ForLayerManager = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
            }
            else if (LayerManager.ProjectionInfo != null)
            {
                proj4ForLayerManager = LayerManager.ProjectionInfo.ToProj4String();
            }
            CoordinateTransformation coordinateTransformation = LayerManager.CreateCoordinateTransformationBetweenLayers(proj4ForLayerManager, DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String());

            // spill by points
            if (SimulationSpillSettings.SpillByPoints)
            {
                IPoint point;
                // transform the geometry according to the proj string of the mapbox.
                if (coordinateTransformation == null)
                {
                    // The cast relies on the tool being DrawPoint; kryptonButtonAddOrigin_Click
                    // chooses the tool from the same SpillByPoints flag tested above.
                    point = (IPoint)LayerManager.GetTransformedGeometry(geometry);
                }
                else
                {
                    point = GeometryTransform.TransformPoint((IPoint)LayerManager.GetTransformedGeometry(geometry), coordinateTransformation.Source, coordinateTransformation.Target, GeometryFactory.Default);
                }
                
                
                // test if location is in land or in sea
                if (!VerifySpillLocation(point))
                {
                   // The return skips the reset to Pan, so DrawPoint stays active and the user can
                   // click a new location right away.
                   MessageBoxHandler.ShowErrorMessage("Spill Location is in land! Select another location", "Location Verification");
                   return;
                }

                // add the new point to the list
                spillPoints.Add(new NamedPoint(point.X, point.Y, 0, "spill origin " + (spillPoints.Count + 1).ToString()));
                // refresh grid and temp layer
                refreshDataSources();
                refreshTempLayerDataSource();
                LayerManager.ForceRefresh();
                MapBox.ActiveTool = MapBox.Tools.Pan;
            }
            else
            {
                IPolygon polygon;
                // transform the geometry acording to the proj string of the mapbox.

                if (coordinateTransformation == null)
                {
                    polygon = (IPolygon)LayerManager.GetTransformedGeometry(geometry);
                }
                else
                {
                    polygon = GeometryTransform.TransformPolygon((IPolygon)LayerManager.GetTransformedGeometry(geometry), coordinateTransformation.Source, coordinateTransformation.Target, GeometryFactory.Default);
                }

            
                // test if location is in land or in sea
                if (!VerifySpillLocation(polygon.Centroid))
                {
                    // As with points, a polygon whose centroid is on land is dropped and
                    // DrawPolygon stays active.
                    MessageBoxHandler.ShowErrorMessage("Spill Location is in land! Select another location", "Location Verification");
                   return;
                }

                // add the new polygon to the list
                spillPolygons.Add(new NamedPolygon(polygon, "spill area " + (spillPolygons.Count + 1).ToString()));
                // refresh grid and temp layer
                refreshDataSources();
                refreshTempLayerDataSource();
                LayerManager.ForceRefresh();
                MapBox.ActiveTool = MapBox.Tools.Pan;
            }
        }


        /// <summary>
        /// Ticks the Use checkbox of one cell when the grid has rows. refreshDataSources calls it
        /// with (0, 0), so after every refresh the first origin is checked. A value already true is
        /// kept, EndEdit commits the change, and an empty grid is left alone.
        /// </summary>
        private void CheckGeometry(int row, int column)
        {
            if (kryptonDataGridView.Rows.Count > 0)
            {
                DataGridViewCheckBoxCell cell = ((DataGridViewCheckBoxCell) kryptonDataGridView.Rows[row].Cells[column]);
                // The designer sets FalseValue to null for this column, so both tests catch the
                // same unchecked state.
                if (cell.Value == cell.FalseValue || cell.Value == null)
                {
                    cell.Value = true;
                }
                kryptonDataGridView.EndEdit();
            }
        }

        /// <summary>
        /// Returns false when any coastline geometry intersects the point, which is reported to the
        /// user as land, and true otherwise. The point is accepted without a check when the
        /// CoastLine file does not exist or its collection has no Proj4String. The coastline is
        /// read from disk on every call and brought to WGS84, the same system the origins are
        /// converted to.
        /// </summary>
        private bool VerifySpillLocation(IPoint point)
        {
            bool verify = true;
            if (System.IO.File.Exists(GeneralSettings.CoastLine))
            {
                CalviNor.Shared.Domain.NamedGeometryCollection coastline = CalviNor.Shared.Domain.NamedGeometryCollection.Load(GeneralSettings.CoastLine);
                if (!string.IsNullOrEmpty(coastline.Proj4String))
                {
                    CoordinateTransformation transformation = new CoordinateTransformation();
                    transformation.Source = ProjectionInfo.FromProj4String(coastline.Proj4String);
                    transformation.Target = KnownCoordinateSystems.Geographic.World.WGS1984;
                    var transformedPolygon = coastline.Geometry;
                    // The coastline is transformed only when its projection differs from WGS84;
                    // otherwise the loaded geometry is used as is.
                    if (transformation.Source != transformation.Target)
                    {
                        transformedPolygon = GeometryTransform.TransformGeometryCollection(coastline.Geometry, transformation.Source, transformation.Target, GeometryFactory.Default);
                    }

                    foreach (IGeometry geom in transformedPolygon.Geometries)
                    {
                        if (geom.Intersects(point))
                        {
                            verify = false;
                            break;
                        }
                    }
                }
            }

            return verify;
        }

        /// <summary>
        /// Rebinds both sources to new SortableBindingList wrappers over the lists, then rebuilds
        /// the columns and checks the first row. Callers change spillPoints or spillPolygons first
        /// and call this afterwards, so the grid shows the new contents.
        /// </summary>
        private void refreshDataSources()
        {
            namedPolygonBindingSource.DataSource = new SortableBindingList<NamedPolygon>(spillPolygons);
            namedPointsBindingSource.DataSource = new SortableBindingList<NamedPoint>(spillPoints);

            ResetGridViewColumns();
            CheckGeometry(0, 0);
        }

        /// <summary>
        /// Redraws the temporary layer from the list of the current mode. Each origin is
        /// transformed from WGS84 into the mouse coordinate system, and a null transformation adds
        /// the geometry unchanged. Needs geoTempLayer, so LoadSettings must have run. Each entry
        /// keeps its list name, which kryptonDataGridView_CellClick matches to find the geometry to
        /// zoom to.
        /// </summary>
        private void refreshTempLayerDataSource()
        {
            NamedGeometryProvider nDataSource = (NamedGeometryProvider)((VectorLayer)geoTempLayer.Layer).DataSource;

            string proj4ForLayerManager = "";
            if (LayerManager.TransformMouseCoordinatesToWGS84)
            {
                proj4ForLayerManager = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
            }
            else if (LayerManager.ProjectionInfo != null)
            {
                proj4ForLayerManager = LayerManager.ProjectionInfo.ToProj4String();
            }
            CoordinateTransformation coordinateTransformation = LayerManager.CreateCoordinateTransformationBetweenLayers(DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String(), proj4ForLayerManager);

            nDataSource.NamedGeometryCollection.NamedGeometries.Clear();
            if (SimulationSpillSettings.SpillByPoints)
            {
                // The layer collection is cleared before the current list is added, so the
                // layer always shows exactly the geometries in the list.
                if (spillPoints.Count == 0)
                {
                    nDataSource.NamedGeometryCollection.NamedGeometries.Clear();
                }
                else
                {
                    foreach (NamedPoint point in spillPoints)
                    {
                        if (coordinateTransformation == null)
                        {
                            IPoint pointToAdd = GeometryFactory.Default.CreatePoint(new Coordinate(point.X, point.Y));
                            nDataSource.AddNamedGeometry(new NamedGeometry(point.Name, pointToAdd));
                        }
                        else
                        {
                            IPoint pointToAdd = GeometryTransform.TransformPoint(GeometryFactory.Default.CreatePoint(new Coordinate(point.X, point.Y)), coordinateTransformation.Source, coordinateTransformation.Target, GeometryFactory.Default);
                            nDataSource.AddNamedGeometry(new NamedGeometry(point.Name, pointToAdd));
                        }
                    }
                }
            }
            else
            {
                if (spillPolygons.Count == 0)
                {
                    nDataSource.NamedGeometryCollection.NamedGeometries.Clear();
                }
                else
                {
                    foreach (NamedPolygon polygon in spillPolygons)
                    {
                       if (coordinateTransformation == null)
                        {
                            nDataSource.AddNamedGeometry(new NamedGeometry(polygon.Name, polygon.Polygon));
                        }
                        else
                        {
                            IPolygon polygonToAdd = GeometryTransform.TransformPolygon(polygon.Polygon, coordinateTransformation.Source, coordinateTransformation.Target, GeometryFactory.Default);
                            nDataSource.AddNamedGeometry(new NamedGeometry(polygon.Name, polygonToAdd));
                        }
                    }
                }
            }
            LayerManager.ForceRefresh(true, true);
        }

        /// <summary>
        /// Does nothing when no row is selected. It asks with Yes/No/Cancel and acts only on Yes.
        /// It then removes each selected row's bound item from the list of the current mode,
        /// refreshes the grid and layer, and redraws the map; the refresh checks the first
        /// remaining origin.
        /// </summary>
        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            string msg = "";
            if (kryptonDataGridView.SelectedRows.Count > 0)
            {
                if (SimulationSpillSettings.SpillByPoints)
                {
                    msg = "Remove Selected Point?";
                }
                else
                {
                    msg = "Remove Selected Polygon?";
                }
                if (MessageBox.Show(msg, "Remove Geometry", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (DataGridViewRow item in kryptonDataGridView.SelectedRows)
                    {
                        if (SimulationSpillSettings.SpillByPoints)
                        {
                            var selectedPoint = item.DataBoundItem as NamedPoint;
                            spillPoints.Remove(selectedPoint);
                        }
                        else
                        {
                            var selectedPolygon = item.DataBoundItem as NamedPolygon;
                            spillPolygons.Remove(selectedPolygon);
                        }
                    }
                    refreshDataSources();
                    refreshTempLayerDataSource();
                    LayerManager.ForceRefresh();
                }
            }
        }

        /// <summary>
        /// After a Yes answer it clears only the list of the current mode; No and Cancel leave
        /// everything as it was.
        /// </summary>
        private void kryptonButtonRemoveAll_Click(object sender, EventArgs e)
        {
            string msg = "";
            if (SimulationSpillSettings.SpillByPoints)
            {
                msg = "Remove ALL Points?";
            }
            else
            {
                msg = "Remove ALL Polygons?";
            }
            if (MessageBox.Show(msg, "Remove all Geometries", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (SimulationSpillSettings.SpillByPoints)
                {
                    spillPoints.Clear();
                }
                else
                {
                    spillPolygons.Clear();
                }
                
                refreshDataSources();
                refreshTempLayerDataSource();
                LayerManager.ForceRefresh();
            }
        }


        /// <summary>
        /// Replaces the polygon list with the polygons from a geometry file. Polygons keep their
        /// names from the file. Each part of a MultiPolygon gets the file name plus the list count
        /// plus one, so a two-part "slick" on an empty list gives "slick1" and "slick2". Other
        /// geometry types are skipped. A load error shows a message, and polygons added before it
        /// stay. The refresh and zoom at the end also run when the dialog is cancelled.
        /// </summary>
        private void kryptonButtonAddPolygonFromFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                spillPolygons.Clear();
                refreshDataSources();
                refreshTempLayerDataSource();

                // all files are saved in WGS 84
                string proj4Wgs84 = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                try
                {
                    CalviNor.Shared.Domain.NamedGeometryCollection coll = CalviNor.Shared.Domain.NamedGeometryCollection.Load(openFileDialog1.FileName);
                    foreach (NamedGeometry geom in coll.NamedGeometries)
                    {
                        // Built for each geometry but always with the same arguments, so every
                        // geometry in the file gets the same transformation, from the file's
                        // Proj4String to WGS84.
                        CoordinateTransformation coordinateTransformation = LayerManager.CreateCoordinateTransformationBetweenLayers(coll.Proj4String, proj4Wgs84);
                        if (geom.Geometry is IPolygon)
                        {
                            if (coordinateTransformation == null)
                            {
                                
                                spillPolygons.Add(new NamedPolygon(geom.Geometry as IPolygon, geom.Name));
                            }
                            else
                            {
                                IPolygon polygonToAdd = GeometryTransform.TransformPolygon(geom.Geometry as IPolygon, coordinateTransformation.Source, coordinateTransformation.Target, GeometryFactory.Default);
                                spillPolygons.Add(new NamedPolygon(polygonToAdd, geom.Name));
                            }
                        }
                        else if (geom.Geometry is MultiPolygon)
                        {

                            MultiPolygon multipolygon = geom.Geometry as MultiPolygon;

                            foreach (IGeometry multiGeom in multipolygon.Geometries)
                            {
                                if (multiGeom is IPolygon)
                                {

                                    if (coordinateTransformation == null)
                                    {
                                        
                                        spillPolygons.Add(new NamedPolygon(multiGeom as IPolygon, geom.Name + (spillPolygons.Count + 1).ToString()));
                                        
                                    }
                                    else
                                    {
                                        IPolygon polygonToAdd = GeometryTransform.TransformPolygon(multiGeom as IPolygon, coordinateTransformation.Source, coordinateTransformation.Target, GeometryFactory.Default);
                                        spillPolygons.Add(new NamedPolygon(polygonToAdd, geom.Name + (spillPolygons.Count + 1).ToString()));
                                    }
                                }
                            }

                        }

                    }

                    // The confirmation appears only if at least one polygon was read; a file
                    // without polygons gives no message.
                    if (spillPolygons.Count > 0) MessageBox.Show("File Loaded", "Loading Polygon from File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error loading file : " + ex.Message, "Loading Polygon from file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            refreshDataSources();
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
            // Accepts a null sender and args; it zooms to the current polygon when there is one.
            kryptonDataGridView_CellClick(null, null);
        }

        /// <summary>
        /// Wired in the designer to the continuous radio button, so it runs whenever that button's
        /// check flips, in either direction. With a real sender the Checked binding is written
        /// first, so SpillContinuous holds the new value before visibility is set. LoadSettings
        /// calls it with null to refresh visibility only.
        /// </summary>
        private void kryptonRadioButtonIntantaneous_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                OnRadioButtonCheckedCHanged(sender, e);
            }

            // if constant, the inflow is dependent on the total spill value, spill instantaneous is used to hide or not the 
            // instantaneous controls
            kryptonNumericUpDownFlowRate.Visible = SimulationSpillSettings.SpillContinuous;
            kryptonNumericUpDownParticlesTimeStep.Visible = SimulationSpillSettings.SpillContinuous;
            kryptonLabel2.Visible = SimulationSpillSettings.SpillContinuous;
            kryptonLabel3.Visible = SimulationSpillSettings.SpillContinuous;

            // if instantaneous, the total need to be reached inside the model: no unit of time needed
            kryptonNumericUpDownAmount.Visible = SimulationSpillSettings.SpillInstantaneous;
            kryptonNumericUpDownParticles.Visible = SimulationSpillSettings.SpillInstantaneous;
            kryptonComboBoxAmountUnits.Visible = SimulationSpillSettings.SpillInstantaneous;
            kryptonLabel4.Visible = SimulationSpillSettings.SpillInstantaneous;
            kryptonLabel5.Visible = SimulationSpillSettings.SpillInstantaneous;
            kryptonLabel10.Visible = SimulationSpillSettings.SpillInstantaneous;
            kryptonLabel11.Visible = SimulationSpillSettings.SpillInstantaneous;

        }

        /// <summary>
        /// After a Use checkbox edit the temporary layer is rebuilt. It still shows every origin in
        /// the list, checked or not.
        /// </summary>
        private void kryptonDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        /// <summary>
        /// Loads polygons from a .tgz or .zip archive of XML event files, replacing the polygon
        /// list. From each file that has a gml:posList element, the event id becomes the name
        /// prefix, and each gml:Polygon becomes an origin named id_n, transformed from its srs to
        /// WGS84. Timestamp, area, length and width are kept per name and shown afterwards as extra
        /// grid columns. Any exception stops loading with an error message, and finally clears the
        /// temporary folder either way.
        /// </summary>
        private void kryptonButtonAddPolygonFromEMSA_Click(object sender, EventArgs e)
        {
            // Keyed by polygon name. Add throws on a repeated name, for example two files with the
            // same event id, and that ends loading through the catch below.
            Dictionary<string, List<string>> emsaAreaCodes = new Dictionary<string, List<string>>();
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                spillPolygons.Clear();
                refreshDataSources();
                refreshTempLayerDataSource();

                string eventFolder = FileHandler.GetTempDirectory();
                try
                {
                    // An empty path means no folder could be created; the throw goes to the catch,
                    // which shows the message.
                    if (string.IsNullOrEmpty(eventFolder))
                    {
                        throw new Exception("Could not create temp directory.");
                    }

                    string fExt = System.IO.Path.GetExtension(openFileDialog2.FileName);
                    if (fExt == ".tgz")
                    {
                        // Reads the gzip layer and then the tar layer into eventFolder; the
                        // streams are closed after extraction.
                        System.IO.Stream inStream = System.IO.File.OpenRead(openFileDialog2.FileName);
                        System.IO.Stream gzipStream = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(inStream);
                        ICSharpCode.SharpZipLib.Tar.TarArchive tarArchive = ICSharpCode.SharpZipLib.Tar.TarArchive.CreateInputTarArchive(gzipStream);
                        tarArchive.ExtractContents(eventFolder);
                        tarArchive.Close();

                        gzipStream.Close();
                        inStream.Close();
                        gzipStream.Dispose();
                        inStream.Dispose();
                    }
                    else if (fExt == ".zip")
                    {
                        var fz = new ICSharpCode.SharpZipLib.Zip.FastZip();
                        fz.ExtractZip(openFileDialog2.FileName, eventFolder, null);
                    }
                    else
                    {
                        throw new System.IO.InvalidDataException("Can only load .tgz or .zip file.");
                    }

                    // Reads only files directly in eventFolder that end in ".xml"; files in
                    // subfolders of the archive are not read.
                    IList<string> xmlFiles = System.IO.Directory.GetFiles(eventFolder).Where(x => x.EndsWith(".xml")).ToList();

                    int i = 0;
                    foreach (string xmlFile in xmlFiles)
                    {
                        string xmlFileText = System.IO.File.ReadAllText(xmlFile);
                        System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                        // With no resolver, external references in the document are not fetched.
                        xml.XmlResolver = null;
                        xml.LoadXml(xmlFileText);




                        // Only used to test that the file has at least one posList; files without
                        // one add nothing.
                        System.Xml.XmlNodeList polyList = xml.GetElementsByTagName("gml:posList");


                        // GetElementsByTagName matches literal prefixed names such as
                        // "csn:eventid", while SelectSingleNode below resolves the prefixes
                        // through this manager.
                        System.Xml.XmlNamespaceManager xnm = new System.Xml.XmlNamespaceManager(xml.NameTable);
                        xnm.AddNamespace("csn", "http://www.emsa.europa.eu/csndc");
                        xnm.AddNamespace("gml", "http://www.opengis.net/gml");


                        if (polyList.Count > 0)
                        {
                            string name = "Default Spill";
                            // Replaces the default at once. The first csn:eventid and
                            // csn:timeStamp in the file apply to all its polygons.
                            name = xml.GetElementsByTagName("csn:eventid")[0].InnerText;
                            string timestamp = xml.GetElementsByTagName("csn:timeStamp")[0].InnerText;

                            // Restarts at 1 for each file, so names run id_1, id_2 within each
                            // event.
                            int polyId = 1;
                            System.Xml.XmlNodeList polygons = xml.GetElementsByTagName("gml:Polygon");
                            foreach (System.Xml.XmlNode polygon in polygons)
                            {
                                // Used when the Polygon element has no attributes; otherwise the
                                // text of its first attribute is taken as the srs.
                                string srs = "EPSG:4326";
                                if (polygon.Attributes.Count > 0)
                                {
                                    srs = polygon.Attributes[0].InnerText;
                                }

                                // Length of the text after the last colon. "EPSG:4326" has length
                                // 9 and its last colon at 4, giving start 5 and length 4, so the
                                // parsed code is 4326. A value with no colon gives start 0 and the
                                // whole string.
                                int index = srs.Length - (srs.LastIndexOf(":") + 1);
                                int epsgCode = Convert.ToInt32(srs.Substring(srs.LastIndexOf(":") + 1, index));


                                string name2 = name + "_" + polyId;


                                // Each polygon must contain csn:area, csn:length and csn:width
                                // descendants. If one is missing, SelectSingleNode returns null
                                // and InnerText throws, which ends loading through the catch. The
                                // list order (timestamp, area, length, width) matches the extra
                                // columns Instant, Area, Length, Width.
                                var area = polygon.SelectSingleNode(".//csn:area", xnm).InnerText;
                                var length = polygon.SelectSingleNode(".//csn:length", xnm).InnerText;
                                var width = polygon.SelectSingleNode(".//csn:width", xnm).InnerText;


                                emsaAreaCodes.Add(name2, new List<string>() { timestamp, area, length, width });

                                var polyNode = polygon.SelectSingleNode(".//gml:posList", xnm);

                                // posList is split on single spaces and read in pairs, the first
                                // value as Y and the second as X, using the invariant culture.
                                // Example: "40.5 -8.7 40.6 -8.6" gives (X -8.7, Y 40.5) and (X
                                // -8.6, Y 40.6).
                                var coords = polyNode.InnerText.Split(' ');

                                NetTopologySuite.Geometries.CoordinateList cList = new NetTopologySuite.Geometries.CoordinateList();
                                for (int j = 0; j < coords.Count(); j += 2)
                                {
                                    Coordinate newc = new Coordinate();
                                    newc.Y = Convert.ToDouble(coords[j], System.Globalization.CultureInfo.InvariantCulture);
                                    newc.X = Convert.ToDouble(coords[j + 1], System.Globalization.CultureInfo.InvariantCulture);
                                    cList.Add(newc);
                                }


                                // CreatePolygon builds a LinearRing from these coordinates, which
                                // needs the first and last coordinates to match. An open ring
                                // throws and ends loading through the catch.
                                IPolygon geom = NetTopologySuite.Geometries.GeometryFactory.Default.CreatePolygon(cList.ToArray());


                                string geomWGS84 = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                                ProjectionInfo pr2 = ProjectionInfo.FromEpsgCode(epsgCode);




                                // Transforms from the EPSG projection to WGS84; a null
                                // transformation keeps the coordinates as parsed.
                                CoordinateTransformation coordinateTransformation = LayerManager.CreateCoordinateTransformationBetweenLayers(pr2.ToProj4String(), geomWGS84);
                                if (coordinateTransformation == null)
                                {
                                    spillPolygons.Add(new NamedPolygon(geom, name2));
                                }
                                else
                                {
                                    geom = GeometryTransform.TransformPolygon(geom, coordinateTransformation.Source, coordinateTransformation.Target, GeometryFactory.Default);
                                    spillPolygons.Add(new NamedPolygon(geom, name2));
                                }


                                polyId += 1;
                                // i counts polygons across all files and decides between the
                                // success message and the not-found message.
                                i++;
                            }
                        }
                    }
                    if (i > 0)
                        MessageBox.Show("Successfully loaded file with " + i + " polygons.", "Loading Polygon from EMSA file", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Could not find any polygon in file.", "Loading Polygon from EMSA file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error loading file : " + ex.Message, "Loading Polygon from EMSA file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    try
                    {
                        // Only top-level files are deleted before Directory.Delete, which fails if
                        // subfolders remain; that failure is reported in its own message box.
                        foreach (string fileName in System.IO.Directory.GetFiles(eventFolder))
                        {
                            System.IO.File.Delete(fileName);
                        }

                        System.IO.Directory.Delete(eventFolder);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error deleting temp files : " + ex.Message, "Loading Polygon from EMSA file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }




            // Runs even when the dialog was cancelled. It also rebuilds the columns, which removes
            // the extra columns of an earlier load until they are added again below.
            refreshDataSources();
            refreshTempLayerDataSource();


            // Add columns
            if (emsaAreaCodes.Count > 0)
            {
                // Each tuple gives the column name, Visible, ReadOnly, Resizable and AutoSizeMode;
                // Use stays editable and Name is hidden. The four extra columns are added unbound,
                // and any later refreshDataSources removes them.
                var colToAdd = new List<Tuple<string, bool, bool, DataGridViewTriState, DataGridViewAutoSizeColumnMode>>()
                {
                    Tuple.Create("Use", true, false, DataGridViewTriState.False, DataGridViewAutoSizeColumnMode.NotSet),
                    Tuple.Create("Name", false, true, DataGridViewTriState.True, DataGridViewAutoSizeColumnMode.AllCells),
                    Tuple.Create("Instant", true, true, DataGridViewTriState.True, DataGridViewAutoSizeColumnMode.AllCells),
                    Tuple.Create("Area (m2)", true, true, DataGridViewTriState.True, DataGridViewAutoSizeColumnMode.Fill),
                    Tuple.Create("Length (m)", true, true, DataGridViewTriState.True, DataGridViewAutoSizeColumnMode.Fill),
                    Tuple.Create("Width (m)", true, true, DataGridViewTriState.True, DataGridViewAutoSizeColumnMode.Fill)
                };

                int idx = 0;
                foreach (var item in colToAdd)
                {
                    if (!kryptonDataGridView.Columns.Contains(item.Item1)) kryptonDataGridView.Columns.Add(item.Item1, item.Item1);
                    kryptonDataGridView.Columns[item.Item1].DisplayIndex = idx;
                    kryptonDataGridView.Columns[item.Item1].Visible = item.Item2;
                    kryptonDataGridView.Columns[item.Item1].ReadOnly = item.Item3;
                    kryptonDataGridView.Columns[item.Item1].Resizable = item.Item4;
                    kryptonDataGridView.Columns[item.Item1].AutoSizeMode = item.Item5;
                    idx += 1;
                }

                // add info to rows
                foreach (DataGridViewRow row in kryptonDataGridView.Rows)
                {
                    List<string> item;

                    // Finds the row's metadata by the value in column index 1, which is taken as
                    // the polygon name.
                    emsaAreaCodes.TryGetValue(Convert.ToString(kryptonDataGridView[1, row.Index].Value), out item);

                    int i = 0;
                    foreach (DataGridViewColumn col in kryptonDataGridView.Columns)
                    {
                        // Fills the columns with Index above 1 in index order from the stored
                        // list: timestamp, area, length, width. Values that parse as numbers in
                        // the current culture are rounded, so area "1234.6" becomes 1235. Other
                        // text is stored as is, and rows whose name has no entry get "N.A." in
                        // every extra column.
                        if (col.Index > 1)
                        {
                            if (item != null)
                            {
                                double d;
                                if (double.TryParse(item[i], out d))
                                {
                                    kryptonDataGridView[col.Index, row.Index].Value = Math.Round(d);
                                }
                                else
                                {
                                    kryptonDataGridView[col.Index, row.Index].Value = item[i];
                                }
                                i++;

                            }
                            else
                            {
                                kryptonDataGridView[col.Index, row.Index].Value = "N.A.";
                            }
                        }
                    }
                }
                kryptonDataGridView.EndEdit();
            }
            LayerManager.ForceRefresh();

            kryptonDataGridView_CellClick(null, null);

        }

        /// <summary>
        /// In area mode with a current polygon, zooms the map to the temporary-layer geometry with
        /// the same name. The envelope grows on each side by 30 percent of its width and height, so
        /// width 10 and height 4 become 16 and 6.4. It is then transformed from the temporary
        /// layer's projection to the manager's before ZoomToBox. In point mode nothing happens, and
        /// if several geometries share the name, each one zooms and the last sets the view.
        /// </summary>
        private void kryptonDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SimulationSpillSettings.SpillByAreas && namedPolygonBindingSource.Current != null)
            {
                NamedGeometryProvider nDataSource = (NamedGeometryProvider)((VectorLayer)geoTempLayer.Layer).DataSource;
                foreach (NamedGeometry geom in nDataSource.NamedGeometryCollection.NamedGeometries)
                {
                    var selectedLayer = namedPolygonBindingSource.Current as NamedPolygon;
                    if (geom.Name == selectedLayer.Name)
                    {
                        double scale = 30;
                        Envelope env = geom.Geometry.EnvelopeInternal.Clone();
                        env.ExpandBy((scale / 100) * env.Width, (scale / 100) * env.Height);

                        string proj4ForLayerManager = "";
                        if (LayerManager.ProjectionInfo != null)
                        {
                            proj4ForLayerManager = LayerManager.ProjectionInfo.ToProj4String();
                        }
                        CoordinateTransformation coordinateTransformation = LayerManager.CreateCoordinateTransformationBetweenLayers(geoTempLayer.ProjectionInfoString, proj4ForLayerManager);
                        if (coordinateTransformation != null)
                        {
                            env = GeometryTransform.TransformBox(env, coordinateTransformation.Source, coordinateTransformation.Target);
                        }

                        MapBox.Map.ZoomToBox(env);
                        MapBox.Refresh();
                        LayerManager.ForceRefresh();
                    }
                }

            }
        }

        /// <summary>
        /// The SelectedItem binding uses the default update mode, which writes on validation.
        /// Writing each binding on commit puts the chosen unit into SpillAmountUnits at once, and
        /// reading it back refreshes the control.
        /// </summary>
        private void OnSelectionChangeCommittedComboBox(object sender, EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonComboBox cb = sender as ComponentFactory.Krypton.Toolkit.KryptonComboBox;
            IEnumerable<Binding> res = from Binding b in cb.DataBindings select b;

            foreach (Binding b in res)
            {
                b.WriteValue();
                b.ReadValue();
            }
        }

        /// <summary>
        /// Writes the radio button's Checked binding into SpillSettings before the calling handler
        /// reads the mode flags. It casts the sender, so callers pass it only real radio buttons.
        /// </summary>
        private void OnRadioButtonCheckedCHanged(object sender, EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonRadioButton cb = sender as ComponentFactory.Krypton.Toolkit.KryptonRadioButton;
            IEnumerable<Binding> res = from Binding b in cb.DataBindings select b;

            foreach (Binding b in res)
            {
                b.WriteValue();
                b.ReadValue();
            }
        }

        /// <summary>
        /// Undoes what LoadSettings and the constructor set up. ToList takes a snapshot so layers
        /// can be removed while iterating. The new delegate instances unsubscribe the original
        /// handlers because delegates compare equal by target and method.
        /// </summary>
        public void Closing()
        {
            // remove all layers
            // this is done here because we use the live layers and not the copied presistible layers (that way we do not need to regenerate the thumbnails on every use of the seafloor polygons)
            foreach (PresistableLayer layer in LayerManager.Layers.ToList())
            {
                LayerManager.RemoveLayer(layer, true, false);
            }

            MapBox.GeometryDefined -= new SharpMap.Forms.MapBox.GeometryDefinedHandler(MapBox_GeometryDefined);

            namedPointsBindingSource.CurrentChanged -= new EventHandler(namedPointsBindingSource_CurrentChanged);
            namedPolygonBindingSource.CurrentChanged -= new EventHandler(namedPolygonsBindingSource_CurrentChanged);

        }        
    }
}
