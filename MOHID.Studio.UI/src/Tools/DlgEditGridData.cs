/*
 * Lets the user pick cells of a grid data layer and edit their values. Cells are collected into
 * one shared HashSet of GridDataPoint by a box query on the map, by the geometries of another
 * layer, or by a value range, and every path ends in addGridDataPointsToSelection. That method
 * merges the points using the chosen behaviour and resets the binding source. The reset drives
 * gridDataPointBindingSource_ListChanged, which redraws the chosen cell polygons on a temporary
 * map layer and rebinds the grid view. Operations write into GridData.Values and Mapping, copy
 * each stored value back into its point and rebuild the layer's colour buffer, while the save,
 * save-as and revert buttons persist or reload the grid file.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Properties;
using PT.FrameworkIntegration.UI.Controls;
using PT.FrameworkIntegration.UI.Forms;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Extensions;
using SharpMap.Forms;
using SharpMap.Layers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetTopologySuite.Geometries;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// A docked map tool window. InitializeComponent builds the controls and DlgEditGridData_Load
    /// fills the binding sources. Load must run before any other handler, because the
    /// fastGridDataLayer and geometryCollection properties read the Current items of those sources.
    /// </summary>
    public class DlgEditGridData : GenericMapToolWindow
    {
        /// <summary>
        /// Help text, title and image for the tool, each set once in DlgEditGridData_Load.
        /// </summary>
        private string helpText, helpTextTitle; private System.Drawing.Image helpImage; // help of the tool (older GenericMapToolWindow fields)
        #region Fields
        /// <summary>
        /// Lists every FastGridDataLayer in the layer manager and backs the layer combo. Its
        /// Current item is the grid that every edit, query and save in this window acts on.
        /// </summary>
        private BindingSource presistableLayerBindingSource;
        /// <summary>
        /// Backs the point grid view. Its DataSource is rebuilt from gridDataPoints when Load runs
        /// and after every Reset, so the set is the store and this is only what the view reads.
        /// </summary>
        private BindingSource gridDataPointBindingSource;
        private CollapsingHeaderGroup kryptonHeaderGroup3;
        private KryptonButton kryptonButton1;
        private KryptonButton kryptonButtonSaveAndClose;
        private CollapsingHeaderGroup kryptonHeaderGroup1;
        private KryptonLabel kryptonLabel1;
        private KryptonComboBox presistableLayerKryptonComboBox;
        private CollapsingHeaderGroup kryptonHeaderGroup2;
        private KryptonLabel kryptonLabel2;
        private KryptonButton kryptonButtonRemoveAll;
        private KryptonButton kryptonButtonRemove;
        private KryptonCheckButton kryptonCheckButtonSelectOnMap;
        private KryptonDataGridView gridDataPointKryptonDataGridView;
        private CollapsingHeaderGroup kryptonHeaderGroup4;
        private KryptonButton kryptonButtonProcessOperation;
        private KryptonTextBox kryptonTextBoxUserValue;
        private KryptonRadioButton kryptonRadioButtonSelectedPoints;
        private KryptonLabel kryptonLabel3;
        private KryptonRadioButton kryptonRadioButtonAllPoints;
        private CollapsingHeaderGroup kryptonHeaderGroupByGeometry;
        private KryptonLabel kryptonLabel8;
        private KryptonLabel kryptonLabel7;
        private KryptonComboBox kryptonComboBoxSelectMethod;
        private KryptonLabel kryptonLabel13;
        private KryptonRadioButton kryptonRadioButtonIntersects;
        private KryptonComboBox kryptonComboBox1;
        private KryptonRadioButton kryptonRadioButtonContains;
        private KryptonRadioButton kryptonRadioButtonDistance;
        private KryptonTextBox kryptonTextBoxDist;
        private KryptonHeaderGroup kryptonHeaderGroupByMouse;
        private KryptonLabel kryptonLabel12;
        private KryptonLabel kryptonLabel10;
        /// <summary>
        /// Lists the geometry layers for the by-geometry query. Its Current item feeds both
        /// geometryCollection and the projection lookup in the query handler.
        /// </summary>
        private BindingSource presistableLayerBindingSourceGeo;
        private KryptonLabel kryptonLabel5;
        private KryptonComboBox kryptonComboBoxOperation;
        private KryptonLabel kryptonLabel4;
        private KryptonComboBox kryptonComboBoxBehaviour;
        private KryptonLabel kryptonLabel6;
        private KryptonButton kryptonButton2;
        private KryptonHeaderGroup kryptonHeaderGroupByValueFilter;
        private KryptonTextBox kryptonTextBoxMaxValue;
        private KryptonLabel kryptonLabel11;
        private KryptonLabel kryptonLabel9;
        private KryptonTextBox kryptonTextBoxMinValue;
        private KryptonButton kryptonButton3;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private KryptonButton kryptonButtonSaveAs;
        /// <summary>
        /// Asks for the target path in kryptonButtonSaveAs_Click. Its FileName is filled in first
        /// with a suggested versioned name.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// The container that the three binding sources are created in, disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region Properties
        /// <summary>
        /// Each handler reads this afresh from the combo, so choosing another layer sends every
        /// later edit, query and save to that layer's grid.
        /// </summary>
        private FastGridDataLayer fastGridDataLayer
        {
            // This assumes the current combo item is a PresistableLayer wrapping a
            // FastGridDataLayer. With no current item, it throws. ValidateWindow stops the window
            // from opening when no such layer exists.
            get { return (presistableLayerBindingSource.Current as PresistableLayer).Layer as FastGridDataLayer; }
        }

        /// <summary>
        /// Values, Mapping, Grid and FileName of the edited grid are all reached through this
        /// property.
        /// </summary>
        private GridData gridData
        {
            get { return fastGridDataLayer.GridData; }
        }

        /// <summary>
        /// Returns the geometries of the layer chosen in kryptonComboBox1 in that layer's own
        /// projection. The query handler reprojects them afterwards when a transformation exists.
        /// </summary>
        private IGeometryCollection geometryCollection
        {
            get
            {
                // This works only when the chosen geometry layer is a VectorLayer backed by a
                // NamedGeometryProvider. Any other layer throws here.
                return ((((VectorLayer)(presistableLayerBindingSourceGeo.Current as PresistableLayer).Layer).DataSource)
                    as NamedGeometryProvider).NamedGeometryCollection.Geometry;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Builds only the controls. Layer lists, event hooks and the temporary map layer are set
        /// up later in the Load handler.
        /// </summary>
        public DlgEditGridData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selection itself, read by the grid view, the temporary map layer and the operations.
        /// HashSet uses GridDataPoint's Equals and GetHashCode, so whether two points for the same
        /// cell count as one depends on that type.
        /// </summary>
        private HashSet<GridDataPoint> gridDataPoints = new HashSet<GridDataPoint>();
        #endregion

        #region GenericMapToolWindow methods
        public override string ValidateWindow()
        {
            // An empty string means the window may open. Otherwise the resource message explains
            // why it cannot.
            return LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Count == 0
                ? Resources.DlgEditGridData_ValidateWindow_1
                : "";
        }
        #endregion

        /// <summary>
        /// Sets up state in a fixed order: combos first, then the layer lists, then the point
        /// binding with its handlers, then the temporary layer and the map hook.
        /// </summary>
        private void DlgEditGridData_Load(object sender, EventArgs e)
        {
            helpText = Resources.DlgEditGridData_DlgEditGridData_Load_2;

            helpImage = Resources.EditGridData;
            helpTextTitle = TabText;

            kryptonComboBoxSelectMethod.SelectedIndexChanged += kryptonComboBoxSelectMethod_SelectedIndexChanged;

            // The handler is attached before SelectedIndex is set, so that setting index 0 raises
            // it and shows only the by-mouse panel at startup.
            kryptonComboBoxSelectMethod.SelectedIndex = 0;
            // Behaviour and operation start at their first items, which the handlers treat as
            // add-to-set and set-value.
            kryptonComboBoxBehaviour.SelectedIndex = 0;
            kryptonComboBoxOperation.SelectedIndex = 0;

            // The first FastGridDataLayer becomes Current. Every later read of fastGridDataLayer
            // depends on this.
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
            presistableLayerBindingSourceGeo.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Geometry);

            // The geometry selection group is disabled when no geometry layer exists. The
            // geometryCollection property needs a current geometry layer and cannot run without
            // one.
            if (presistableLayerBindingSourceGeo.Count == 0)
            {
                kryptonHeaderGroupByGeometry.Enabled = false;
            }

            // The handlers are attached before DataSource is assigned, so the list change that the
            // assignment raises reaches them.
            gridDataPointBindingSource.ListChanged += gridDataPointBindingSource_ListChanged;
            gridDataPointBindingSource.CurrentChanged += gridDataPointBindingSource_CurrentChanged;
            gridDataPointBindingSource.DataSource = new SortableBindingList<GridDataPoint>(gridDataPoints);

            // load temp layer with grid data points
            LayerManager.InsertTopLayer(geoTempLayer);

            // Keeps the select-on-map check button in step with the map's active tool.
            MapBox.ActiveToolChanged += MapBox_ActiveToolChanged;
        }

        /// <summary>
        /// Shows exactly one of the three selection panels. Indices 0, 1 and 2 must match the item
        /// order of kryptonComboBoxSelectMethod, and any other index, including -1, throws.
        /// </summary>
        private void kryptonComboBoxSelectMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (kryptonComboBoxSelectMethod.SelectedIndex == 0)
            {
                kryptonHeaderGroupByMouse.Visible = true;
                kryptonHeaderGroupByGeometry.Visible = false;
                kryptonHeaderGroupByValueFilter.Visible = false;
            }
            else if (kryptonComboBoxSelectMethod.SelectedIndex == 1)
            {
                kryptonHeaderGroupByMouse.Visible = false;
                kryptonHeaderGroupByGeometry.Visible = true;
                kryptonHeaderGroupByValueFilter.Visible = false;
            }
            else if (kryptonComboBoxSelectMethod.SelectedIndex == 2)
            {
                kryptonHeaderGroupByMouse.Visible = false;
                kryptonHeaderGroupByGeometry.Visible = false;
                kryptonHeaderGroupByValueFilter.Visible = true;
            }
            else
            {
                throw new InvalidOperationException("invalid operation");
            }
        }

        private void MapBox_ActiveToolChanged(MapBox.Tools tool)
        {
            // This keeps the check button in step when the query tool is switched on or off
            // elsewhere.
            kryptonCheckButtonSelectOnMap.Checked = MapBox.ActiveTool == MapBox.Tools.QueryBox;
        }

        /// <summary>
        /// Only a Reset rebuilds anything. The handlers in this class raise a Reset through
        /// ResetBindings after each change to gridDataPoints, while single-item changes leave the
        /// map as it is.
        /// </summary>
        private void gridDataPointBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                // update cells on map                
                NamedGeometryProvider geoProvider = (NamedGeometryProvider)((VectorLayer)geoTempLayer.Layer).DataSource;
                // The temporary layer is emptied first so that cells which left the set also leave
                // the map.
                geoProvider.NamedGeometryCollection.NamedGeometries.Clear();
                // This transforms from the grid's projection into the temporary layer's
                // projection. When no transformation is returned, the cell polygons are drawn as
                // they are.
                CoordinateTransformation cTransform = LayerManager.CreateCoordinateTransformationBetweenLayers(gridData.Grid.ProjProjectionString, geoTempLayer.ProjectionInfoString);

                if (cTransform == null)
                {
                    foreach (GridDataPoint gdp in gridDataPoints)
                        geoProvider.AddNamedGeometry(new NamedGeometry(gdp.ToString(), gdp.Grid.Polygons[gdp.I - 1, gdp.J - 1]));
                }
                else
                {
                    // Each cell polygon is reprojected from the grid into the temporary layer's
                    // projection before it is added, and GeometryFactory.Default builds the
                    // results.
                    foreach (GridDataPoint gdp in gridDataPoints)
                        geoProvider.AddNamedGeometry(new NamedGeometry(gdp.ToString(), GeometryTransform.TransformPolygon(gdp.Grid.Polygons[gdp.I - 1, gdp.J - 1], cTransform.Source, cTransform.Target, NetTopologySuite.Geometries.GeometryFactory.Default)));
                }

                // Redraws the map now that the temporary layer holds the new polygons.
                MapBox.Refresh();

                // Replacing the DataSource raises another Reset. The handler is detached first so
                // that it does not rebuild the map geometries and rebind recursively, then it is
                // attached again. The binding list is rebuilt after every reset so the grid view
                // lists the current contents of gridDataPoints.
                gridDataPointBindingSource.ListChanged -= gridDataPointBindingSource_ListChanged;
                gridDataPointBindingSource.DataSource = new SortableBindingList<GridDataPoint>(gridDataPoints);
                gridDataPointBindingSource.ListChanged += gridDataPointBindingSource_ListChanged;
            }
        }

        private void gridDataPointBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Operations and removal need at least one listed point. With an empty list, these
            // controls are disabled.
            if (gridDataPointBindingSource.Current == null)
            {
                kryptonButtonRemove.Enabled = false;
                kryptonButtonRemoveAll.Enabled = false;
                kryptonHeaderGroup4.Enabled = false;
            }
            else
            {
                kryptonButtonRemove.Enabled = true;
                kryptonButtonRemoveAll.Enabled = true;
                kryptonHeaderGroup4.Enabled = true;
            }
        }

        /// <summary>
        /// Removes the points behind the rows selected in the view. MultiSelect is off and whole
        /// rows are selected, so this is at most one row.
        /// </summary>
        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            // Binding is suspended while rows are removed from the set. This stops the grid from
            // reacting to a half-changed list, and ResetBindings then redraws it once.
            gridDataPointBindingSource.SuspendBinding();

            foreach (DataGridViewRow row in gridDataPointKryptonDataGridView.SelectedRows)
            {
                GridDataPoint gdp = row.DataBoundItem as GridDataPoint;
                gridDataPoints.Remove(gdp);
            }

            // ResetBindings raises a Reset, which redraws the map and rebinds the view from the
            // reduced set.
            gridDataPointBindingSource.ResumeBinding();
            gridDataPointBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// The Reset handler then also empties the temporary map layer.
        /// </summary>
        private void kryptonButtonRemoveAll_Click(object sender, EventArgs e)
        {
            gridDataPoints.Clear();

            gridDataPointBindingSource.ResetBindings(false);
        }

        protected override void MapBox_MapQueried(FeatureDataTable data)
        {
            GridData gd = gridData;
            gd.Grid.ResetProjection();
            IList<GridDataPoint> selectedPoints = new List<GridDataPoint>();

            foreach (FeatureDataRow fdr in data.AsEnumerable())
            {
                GridDataPoint gdp = new GridDataPoint(gd,
                    Convert.ToInt32(fdr[1]),
                    Convert.ToInt32(fdr[2]),
                    Convert.ToDouble(fdr[0]));
                selectedPoints.Add(gdp);
            }

            addGridDataPointsToSelection(selectedPoints);
            // Points the map's query layer back at the current grid layer after each query.
            MapControl.SetQueryLayer((PresistableLayer)presistableLayerBindingSource.Current);

            // Holding Control keeps the query tool active so further boxes can be added. Otherwise
            // the tool that was active before selection is restored.
            if (ModifierKeys != Keys.Control)
                MapBox.ActiveTool = previousTool;
        }

        /// <summary>
        /// The common end of all three selection paths. Example with the set {A,B} and new points
        /// {B,C}: add gives {A,B,C}, toggle gives {A,C}, remove gives {A}, replace gives {B,C}. Any
        /// other behaviour index throws.
        /// </summary>
        private void addGridDataPointsToSelection(IList<GridDataPoint> selectedPoints)
        {
            gridDataPointBindingSource.SuspendBinding();

            lock (gridDataPoints)
            {
                // Behaviour index 0 adds to the set and 1 toggles membership. Index 2 removes the
                // new points, and 3 replaces the whole set with them. These indices must match the
                // order of the combo items.
                if (kryptonComboBoxBehaviour.SelectedIndex == 0)
                {
                    gridDataPoints.UnionWith(selectedPoints);
                }
                else if (kryptonComboBoxBehaviour.SelectedIndex == 1)
                {
                    gridDataPoints.SymmetricExceptWith(selectedPoints);
                }
                else if (kryptonComboBoxBehaviour.SelectedIndex == 2)
                {
                    gridDataPoints.ExceptWith(selectedPoints);
                }
                else if (kryptonComboBoxBehaviour.SelectedIndex == 3)
                {
                    gridDataPoints.Clear();
                    gridDataPoints.UnionWith(selectedPoints);
                }
                else
                {
                    throw new NotImplementedException("Not implemented");
                }
            }

            // Resuming and then resetting lets the Reset handler redraw the map and rebind the
            // view once for the whole change.
            gridDataPointBindingSource.ResumeBinding();
            gridDataPointBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Switching on remembers the current tool. Switching off, or finishing a query without
        /// Control held, puts that tool back.
        /// </summary>
        private void kryptonCheckButtonSelectOnMap_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButtonSelectOnMap.Checked)
            {
                previousTool = MapBox.ActiveTool;
                MapControl.SetQueryLayer((PresistableLayer)presistableLayerBindingSource.Current);
                MapBox.ActiveTool = MapBox.Tools.QueryBox;
            }
            else
            {
                MapBox.ActiveTool = previousTool;
            }
        }

        private void gridDataPointKryptonDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = gridDataPointKryptonDataGridView.Rows[e.RowIndex];
            GridDataPoint gdp = row.DataBoundItem as GridDataPoint;
            // Example: a point with I=3 and J=5 writes Values[2,4].
            gridData.Values[gdp.I - 1, gdp.J - 1] = gdp.Value;

            fastGridDataLayer.ResetColorVertexBuffer();
            MapBox.Refresh();
        }

        /// <summary>
        /// Applies one arithmetic or mask operation to the listed points. It writes to the grid
        /// first, then copies the stored values into the points and resets the view.
        /// </summary>
        private void kryptonButtonProcessOperation_Click(object sender, EventArgs e)
        {
            double userValue = 0;
            try
            {
                userValue = NumberConverter.ConvertToDouble(kryptonTextBoxUserValue.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.DlgEditGridData_kryptonButtonProcessOperation_Click_Invalid_User_Value, Resources.DlgEditGridData_kryptonButtonProcessOperation_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An unparsable value aborts the operation and resets the box, so no cell is
                // changed.
                kryptonTextBoxUserValue.Text = (0).ToString("N2");
                return;
            }

            // Rows are mapped back to their bound points, and the operation works on those same
            // objects, so the reset at the end shows the new values.
            IList<GridDataPoint> selectedPoints = new List<GridDataPoint>();
            // "All points" means every point listed in the selection grid, not every cell of the
            // data grid.
            if (kryptonRadioButtonSelectedPoints.Checked)
            {
                // As in removal, SelectedRows holds at most one row here.
                foreach (DataGridViewRow row in gridDataPointKryptonDataGridView.SelectedRows)
                    selectedPoints.Add(row.DataBoundItem as GridDataPoint);
            }
            else
            {
                foreach (DataGridViewRow row in gridDataPointKryptonDataGridView.Rows)
                    selectedPoints.Add(row.DataBoundItem as GridDataPoint);
            }

            // Operation indices must match the combo item order: set, add, multiply, mask off,
            // mask on. Each branch reads the stored cell value back into the point so the list
            // shows exactly what the grid holds.
            if (kryptonComboBoxOperation.SelectedIndex == 0) // =
            {
                foreach (GridDataPoint gdp in selectedPoints)
                {
                    gridData.Values[gdp.I - 1, gdp.J - 1] = userValue;
                    gdp.Value = gridData.Values[gdp.I - 1, gdp.J - 1];
                }
            }
            else if (kryptonComboBoxOperation.SelectedIndex == 1) // +
            {
                foreach (GridDataPoint gdp in selectedPoints)
                {
                    // Example: a value of 2.5 with a user value of 1 becomes 3.5.
                    gridData.Values[gdp.I - 1, gdp.J - 1] += userValue;
                    gdp.Value = gridData.Values[gdp.I - 1, gdp.J - 1];
                }
            }
            else if (kryptonComboBoxOperation.SelectedIndex == 2) // *
            {
                foreach (GridDataPoint gdp in selectedPoints)
                {
                    // Example: 2.5 with a user value of 2 becomes 5, and a user value of 0 sets
                    // every chosen cell to 0.
                    gridData.Values[gdp.I - 1, gdp.J - 1] *= userValue;
                    gdp.Value = gridData.Values[gdp.I - 1, gdp.J - 1];
                }
            }
            else if (kryptonComboBoxOperation.SelectedIndex == 3) // MASK OFF
            {
                foreach (GridDataPoint gdp in selectedPoints)
                {
                    // Mask off writes -99 into the cell and clears its Mapping flag. Mask on
                    // writes the user value and sets the flag again.
                    gridData.Values[gdp.I - 1, gdp.J - 1] = -99;
                    gdp.Value = gridData.Values[gdp.I - 1, gdp.J - 1];
                    gridData.Mapping[gdp.I - 1, gdp.J - 1] = false;
                }
                fastGridDataLayer.ResetColorVertexBuffer();
            }
            else if (kryptonComboBoxOperation.SelectedIndex == 4) // MASK ON
            {
                foreach (GridDataPoint gdp in selectedPoints)
                {
                    gridData.Values[gdp.I - 1, gdp.J - 1] = userValue;
                    gdp.Value = gridData.Values[gdp.I - 1, gdp.J - 1];
                    gridData.Mapping[gdp.I - 1, gdp.J - 1] = true;
                }
                fastGridDataLayer.ResetColorVertexBuffer();
            }

            // The style is reset after every operation so colour ranges follow the new values.
            fastGridDataLayer.ResetColorVertexBuffer();

            // The reset makes the view show the updated point values and redraws the chosen cells
            // on the temporary layer.
            gridDataPointBindingSource.ResetBindings(false);
        }

        private void DlgEditGridData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The selection is emptied when the window closes.
            gridDataPoints.Clear();
        }

        /// <summary>
        /// Writes the grid to its current FileName and refreshes all layers. Closing is left to the
        /// user's answer to the question that follows.
        /// </summary>
        private void kryptonButtonSaveAndClose_Click(object sender, EventArgs e)
        {
            gridData.Save();

            LayerManager.ForceRefresh();

            if (MessageBox.Show(Resources.DlgEditGridData_kryptonButtonSaveAndClose_Click_, Resources.DlgEditGridData_kryptonButtonSaveAndClose_Click_Exit_Tool, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // This reverts the grid by reading the file again from disk and copying its values
            // over the in-memory grid. Edits that were not saved are lost.
            GridData gd = new GridData(gridData.FileName);
            // Values are copied into the live GridData and not swapped for the new object, so the
            // layer keeps the same GridData instance.
            GridDataHandler.CopyGridDataValues(gd, gridData);
            // The colour buffer is rebuilt from the reloaded values before the refresh.
            fastGridDataLayer.ResetColorVertexBuffer();
            LayerManager.ForceRefresh();
        }

        private void kryptonCheckButtonQueryByGeometry_Click(object sender, EventArgs e)
        {
            GridData gd = gridData;
            gd.Grid.ResetProjection();

            // make sure the geoemtry provider is in the same projection as the grid data gridDataPoints
            CoordinateTransformation cTransform = LayerManager.CreateCoordinateTransformationBetweenLayers(((PresistableLayer)presistableLayerBindingSourceGeo.Current).ProjectionInfoString, gd.Grid.ProjProjectionString);
            // When no transformation is returned, the geometries are used in their own
            // coordinates.
            IGeometryCollection geoCollection = geometryCollection;

            if (cTransform != null)
                geoCollection = GeometryTransform.TransformGeometryCollection(geometryCollection, cTransform.Source, cTransform.Target, NetTopologySuite.Geometries.GeometryFactory.Default);

            // select points based on current action :
            IList<GridDataPoint> selectedPoints = null;
            // Intersects keeps any cell whose polygon touches or overlaps some geometry. Union
            // across the geometries drops repeats by GridDataPoint equality.
            if (kryptonRadioButtonIntersects.Checked)
            {
                selectedPoints = new List<GridDataPoint>();
                foreach (IGeometry geometry in geoCollection.Geometries)
                    selectedPoints = gd.GridDataPoints.Where(gdp => geometry.Intersects(gdp.Polygon)).Union(selectedPoints).ToList();
            }
            else if (kryptonRadioButtonContains.Checked)
            {
                // Contains keeps a cell only when one single geometry holds its whole polygon. A
                // cell that spans two adjacent geometries is kept by neither.
                selectedPoints = new List<GridDataPoint>();
                foreach (IGeometry geometry in geoCollection.Geometries)
                    selectedPoints = selectedPoints.Union(gd.GridDataPoints.Where(gdp => geometry.Contains(gdp.Polygon))).ToList();
            }
            else if (kryptonRadioButtonDistance.Checked)
            {
                // Distance mode measures against the whole collection in one filter and does not
                // loop over the geometries.
                double distanceInMeters = 0;
                try
                {
                    distanceInMeters = NumberConverter.ConvertToDouble(kryptonTextBoxDist.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.DlgEditGridData_kryptonCheckButtonQueryByGeometry_Click_Invalid_Distance, Resources.DlgEditGridData_kryptonButtonProcessOperation_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    kryptonTextBoxDist.Text = (0).ToString("N2");
                    return;
                }

                if (gd.Grid.GeographicCoordinates)
                {
                    // On a geographic grid, the distance typed in metres is turned into degrees.
                    // It is divided by the length of one degree of longitude at the map centre.
                    // For example, 1000 m divided by about 111000 m per degree gives about 0.009
                    // degrees, which then compares against Distance values in grid units.
                    distanceInMeters = distanceInMeters / GPSUtility.CalculateDistanceBetweenGPSCoordinates(LayerManager.Map.Center.X, LayerManager.Map.Center.Y, LayerManager.Map.Center.X + 1, LayerManager.Map.Center.Y);
                }
                // Distance is measured to the whole collection, so a cell is kept when it is
                // strictly closer than the limit to any geometry in it. A limit of 0 selects
                // nothing.
                selectedPoints = gd.GridDataPoints.Where(gdp => geoCollection.Distance(gdp.Polygon) < distanceInMeters).ToList();
            }

            IList<GridDataPoint> workingPoints = new List<GridDataPoint>();

            // correct index base:
            foreach (GridDataPoint gdp in selectedPoints.Distinct())
            {
                workingPoints.Add(new GridDataPoint(gridData, gdp.I + 1, gdp.J + 1, gdp.Value));
            }

            // The chosen behaviour then merges these points into the set.
            addGridDataPointsToSelection(workingPoints);
        }

        /// <summary>
        /// Selects every cell whose value lies within the typed range.
        /// </summary>
        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            GridData gd = gridData;
            gd.Grid.ResetProjection();

            // A bad maximum resets its box to 1 and a bad minimum resets its box to 0. Either ends
            // the handler before anything is selected.
            double maxValue = 0;
            double minValue = 0;

            try { maxValue = NumberConverter.ConvertToDouble(kryptonTextBoxMaxValue.Text); }
            catch (Exception) { MessageBox.Show(Resources.DlgEditGridData_kryptonButton3_Click_Invalid_Maximum_Value, Resources.DlgEditGridData_kryptonButtonProcessOperation_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error); kryptonTextBoxMaxValue.Text = (1).ToString("N2"); return; }

            try { minValue = NumberConverter.ConvertToDouble(kryptonTextBoxMinValue.Text); }
            catch (Exception) { MessageBox.Show(Resources.DlgEditGridData_kryptonButton3_Click_Invalid_Minimum_Value, Resources.DlgEditGridData_kryptonButtonProcessOperation_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error); kryptonTextBoxMinValue.Text = (0).ToString("N2"); return; }

            if (maxValue <= minValue)
                MessageBox.Show(Resources.DlgEditGridData_kryptonButton3_Click_Maximum_Value_must_be_greater_then_Minimum_Value, Resources.DlgEditGridData_kryptonButtonProcessOperation_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Both bounds are inclusive. A cell equal to the minimum or the maximum is selected.
            IList<GridDataPoint> selectedPoints = gd.GridDataPoints.Where(gdb => gdb.Value >= minValue && gdb.Value <= maxValue).ToList();
            // Example: with a minimum of 0 and a maximum of 10, values 0, 5 and 10 are kept and
            // 10.5 is not.
            IList<GridDataPoint> workingPoints = new List<GridDataPoint>();

            // correct index base:
            foreach (GridDataPoint gdp in selectedPoints)
            {
                // This uses the same zero-based to one-based shift as the geometry query. Without
                // it, every selected cell would sit one row and one column off from the cell that
                // matched the range.
                workingPoints.Add(new GridDataPoint(gridData, gdp.I + 1, gdp.J + 1, gdp.Value));
            }

            // Merges into the set with the chosen behaviour, as the other two selection paths do.
            addGridDataPointsToSelection(workingPoints);
        }

        /// <summary>
        /// Writes the edited grid to a new file and adds that file as a new layer styled like the
        /// current one. The edited layer stays tied to its original file.
        /// </summary>
        private void kryptonButtonSaveAs_Click(object sender, EventArgs e)
        {
            string gridDataName = Path.GetFileNameWithoutExtension(gridData.FileName);

            int version = 1;
            // A trailing "_v<number>" is bumped by one. For example, "bathy_v3" suggests
            // "bathy_v4". If the text after the last "_v" is not an integer, Convert throws and is
            // ignored. version then stays 1 and the name is kept whole, so "a_vx" suggests
            // "a_vx_v1". A name with no "_v" suggests "<name>_v1".
            if (gridDataName.ToLower().LastIndexOf("_v") != -1)
            {
                // increment original grid data version
                try
                {
                    version = Convert.ToInt32(gridDataName.Substring(gridDataName.ToLower().LastIndexOf("_v") + 2));
                    version++;

                    // Only the part before the last "_v" is kept, so "bathy_v3" becomes "bathy"
                    // before the new number is added.
                    gridDataName = gridDataName.Substring(0, gridDataName.ToLower().LastIndexOf("_v"));
                }
                catch (Exception) { }
            }

            saveFileDialog1.FileName = gridDataName + "_v" + version;

            // Cancelling the dialog leaves the grid and the layer list unchanged.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Any layer already loaded from the target file is removed before it is
                    // overwritten. Otherwise two layers would show the same file, one of them
                    // holding stale data.
                    if (File.Exists(saveFileDialog1.FileName))
                    {
                        IList<PresistableLayer> previousLayer =
                            LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Where(x => x.FileName == saveFileDialog1.FileName).
                            ToList();
                        foreach (PresistableLayer presistableLayer in previousLayer)
                        {
                            LayerManager.RemoveLayer(presistableLayer);
                        }
                    }

                    // just to create a new object
                    GridData gd = new GridData(gridData.FileName);

                    // save name of original file
                    string originalFileName = gridData.FileName;

                    // save as new name
                    gridData.SaveAs(saveFileDialog1.FileName);

                    // copy data from original module + crop
                    GridDataHandler.CopyGridDataValues(gd, gridData);

                    // save, now we have both values and mapping
                    fastGridDataLayer.ResetColorVertexBuffer();
                    LayerManager.ForceRefresh();
                    // The file name is put back after SaveAs, so later Save or revert calls on
                    // this layer still target the original file and not the new one.
                    gridData.FileName = originalFileName;

                    // pretty hacky !!!
                    PresistableLayer current = LayerFactory.GridDataLayer(saveFileDialog1.FileName);
                    current.LayerStyle = (presistableLayerBindingSource.Current as PresistableLayer).LayerStyle.Clone();
                    LayerManager.AddLayer(current);

                    // remember index before cleaning binding
                    int index = presistableLayerBindingSource.Position;
                    // Replacing DataSource picks up the layer just added. Setting Position back to
                    // the earlier index stops the combo from jumping to another layer.
                    presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
                    presistableLayerBindingSource.Position = index;

                    // This asks the same exit question as the save-and-close button.
                    if (MessageBox.Show(Resources.DlgEditGridData_kryptonButtonSaveAndClose_Click_, Resources.DlgEditGridData_kryptonButtonSaveAndClose_Click_Exit_Tool, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Close();
                }
                catch (Exception)
                {
                    // Any failure in the steps above, whether removing, saving or adding a layer,
                    // ends here with one message. Steps already done are not undone.
                    MessageBox.Show(Resources.DlgEditGridData_kryptonButtonSaveAs_Click_Failed_to_save_file_, Resources.DlgEditGridData_kryptonButtonProcessOperation_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Designer
        /// <summary>
        /// Disposes the container that holds the three binding sources, then the base window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The behaviour, select-method and operation combos get their items
        /// from resources in the order that the index checks in the handlers expect. The grid view
        /// binds the I, J and Value columns, and only Value can be edited.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgEditGridData));
            kryptonHeaderGroup2 = new CollapsingHeaderGroup();
            kryptonComboBoxBehaviour = new KryptonComboBox();
            kryptonLabel6 = new KryptonLabel();
            kryptonComboBoxSelectMethod = new KryptonComboBox();
            kryptonHeaderGroupByMouse = new KryptonHeaderGroup();
            kryptonLabel12 = new KryptonLabel();
            kryptonCheckButtonSelectOnMap = new KryptonCheckButton();
            kryptonLabel7 = new KryptonLabel();
            kryptonHeaderGroupByGeometry = new CollapsingHeaderGroup();
            kryptonButton2 = new KryptonButton();
            kryptonRadioButtonIntersects = new KryptonRadioButton();
            kryptonLabel8 = new KryptonLabel();
            kryptonComboBox1 = new KryptonComboBox();
            presistableLayerBindingSourceGeo = new BindingSource(components);
            kryptonRadioButtonContains = new KryptonRadioButton();
            kryptonRadioButtonDistance = new KryptonRadioButton();
            kryptonTextBoxDist = new KryptonTextBox();
            kryptonHeaderGroupByValueFilter = new KryptonHeaderGroup();
            kryptonTextBoxMaxValue = new KryptonTextBox();
            kryptonLabel11 = new KryptonLabel();
            kryptonLabel9 = new KryptonLabel();
            kryptonTextBoxMinValue = new KryptonTextBox();
            kryptonButton3 = new KryptonButton();
            kryptonLabel13 = new KryptonLabel();
            kryptonLabel10 = new KryptonLabel();
            kryptonLabel2 = new KryptonLabel();
            kryptonButtonRemoveAll = new KryptonButton();
            kryptonButtonRemove = new KryptonButton();
            gridDataPointKryptonDataGridView = new KryptonDataGridView();
            dataGridViewTextBoxColumn3 = new KryptonDataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new KryptonDataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new KryptonDataGridViewTextBoxColumn();
            gridDataPointBindingSource = new BindingSource(components);
            kryptonHeaderGroup1 = new CollapsingHeaderGroup();
            kryptonLabel1 = new KryptonLabel();
            presistableLayerKryptonComboBox = new KryptonComboBox();
            presistableLayerBindingSource = new BindingSource(components);
            kryptonHeaderGroup4 = new CollapsingHeaderGroup();
            kryptonLabel5 = new KryptonLabel();
            kryptonComboBoxOperation = new KryptonComboBox();
            kryptonLabel4 = new KryptonLabel();
            kryptonButtonProcessOperation = new KryptonButton();
            kryptonTextBoxUserValue = new KryptonTextBox();
            kryptonRadioButtonSelectedPoints = new KryptonRadioButton();
            kryptonLabel3 = new KryptonLabel();
            kryptonRadioButtonAllPoints = new KryptonRadioButton();
            kryptonHeaderGroup3 = new CollapsingHeaderGroup();
            kryptonButtonSaveAs = new KryptonButton();
            kryptonButton1 = new KryptonButton();
            kryptonButtonSaveAndClose = new KryptonButton();
            saveFileDialog1 = new SaveFileDialog();
            ((ISupportInitialize)kryptonSplitContainerBasePanel).BeginInit();
            ((ISupportInitialize)kryptonSplitContainerBasePanel.Panel1).BeginInit();
            kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            ((ISupportInitialize)kryptonSplitContainerBasePanel.Panel2).BeginInit();
            kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
            kryptonSplitContainerBasePanel.SuspendLayout();
            ((ISupportInitialize)kryptonPanelToolDescription).BeginInit();
            kryptonPanelToolDescription.SuspendLayout();
            ((ISupportInitialize)this.kryptonPanelMain).BeginInit();
            this.kryptonPanelMain.SuspendLayout();
            ((ISupportInitialize)kryptonHeaderGroup2).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup2.Panel).BeginInit();
            kryptonHeaderGroup2.Panel.SuspendLayout();
            kryptonHeaderGroup2.SuspendLayout();
            ((ISupportInitialize)kryptonComboBoxBehaviour).BeginInit();
            ((ISupportInitialize)kryptonComboBoxSelectMethod).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroupByMouse).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroupByMouse.Panel).BeginInit();
            kryptonHeaderGroupByMouse.Panel.SuspendLayout();
            kryptonHeaderGroupByMouse.SuspendLayout();
            ((ISupportInitialize)kryptonHeaderGroupByGeometry).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroupByGeometry.Panel).BeginInit();
            kryptonHeaderGroupByGeometry.Panel.SuspendLayout();
            kryptonHeaderGroupByGeometry.SuspendLayout();
            ((ISupportInitialize)kryptonComboBox1).BeginInit();
            ((ISupportInitialize)presistableLayerBindingSourceGeo).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroupByValueFilter).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroupByValueFilter.Panel).BeginInit();
            kryptonHeaderGroupByValueFilter.Panel.SuspendLayout();
            kryptonHeaderGroupByValueFilter.SuspendLayout();
            ((ISupportInitialize)gridDataPointKryptonDataGridView).BeginInit();
            ((ISupportInitialize)gridDataPointBindingSource).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup1).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup1.Panel).BeginInit();
            kryptonHeaderGroup1.Panel.SuspendLayout();
            kryptonHeaderGroup1.SuspendLayout();
            ((ISupportInitialize)presistableLayerKryptonComboBox).BeginInit();
            ((ISupportInitialize)presistableLayerBindingSource).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup4).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup4.Panel).BeginInit();
            kryptonHeaderGroup4.Panel.SuspendLayout();
            kryptonHeaderGroup4.SuspendLayout();
            ((ISupportInitialize)kryptonComboBoxOperation).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup3).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup3.Panel).BeginInit();
            kryptonHeaderGroup3.Panel.SuspendLayout();
            kryptonHeaderGroup3.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroup1);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroup2);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroup4);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroup3);
            resources.ApplyResources(kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
            // 
            // kryptonPanelToolDescription
            // 
            resources.ApplyResources(kryptonPanelToolDescription, "kryptonPanelToolDescription");
            kryptonPanelToolDescription.StateNormal.Color1 = Color.White;
            // 
            // progressBarForTools
            // 
            resources.ApplyResources(progressBarForTools, "progressBarForTools");
            // 
            // kryptonPanelMain
            // 
            resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
            this.kryptonPanelMain.StateNormal.Color1 = Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = PaletteColorStyle.Rounding4;
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(kryptonHeaderGroup2, "kryptonHeaderGroup2");
            kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            kryptonHeaderGroup2.InitialStateCollapsed = false;
            kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            resources.ApplyResources(kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonComboBoxBehaviour);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonLabel6);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonComboBoxSelectMethod);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonHeaderGroupByMouse);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonHeaderGroupByGeometry);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonHeaderGroupByValueFilter);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonLabel13);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonLabel10);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonLabel2);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonButtonRemoveAll);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonButtonRemove);
            kryptonHeaderGroup2.Panel.Controls.Add(gridDataPointKryptonDataGridView);
            kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            kryptonHeaderGroup2.ValuesPrimary.Image = (Image)resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image");
            // 
            // kryptonComboBoxBehaviour
            // 
            resources.ApplyResources(kryptonComboBoxBehaviour, "kryptonComboBoxBehaviour");
            kryptonComboBoxBehaviour.DropDownWidth = 236;
            kryptonComboBoxBehaviour.Items.AddRange(new object[] {
                resources.GetString("kryptonComboBoxBehaviour.Items"),
                resources.GetString("kryptonComboBoxBehaviour.Items1"),
                resources.GetString("kryptonComboBoxBehaviour.Items2"),
                resources.GetString("kryptonComboBoxBehaviour.Items3")});
            kryptonComboBoxBehaviour.Name = "kryptonComboBoxBehaviour";
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(kryptonLabel6, "kryptonLabel6");
            kryptonLabel6.Name = "kryptonLabel6";
            kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonComboBoxSelectMethod
            // 
            resources.ApplyResources(kryptonComboBoxSelectMethod, "kryptonComboBoxSelectMethod");
            kryptonComboBoxSelectMethod.DropDownWidth = 236;
            kryptonComboBoxSelectMethod.Items.AddRange(new object[] {
                resources.GetString("kryptonComboBoxSelectMethod.Items"),
                resources.GetString("kryptonComboBoxSelectMethod.Items1"),
                resources.GetString("kryptonComboBoxSelectMethod.Items2")});
            kryptonComboBoxSelectMethod.Name = "kryptonComboBoxSelectMethod";
            // 
            // kryptonHeaderGroupByMouse
            // 
            resources.ApplyResources(kryptonHeaderGroupByMouse, "kryptonHeaderGroupByMouse");
            kryptonHeaderGroupByMouse.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            kryptonHeaderGroupByMouse.HeaderVisibleSecondary = false;
            kryptonHeaderGroupByMouse.Name = "kryptonHeaderGroupByMouse";
            kryptonHeaderGroupByMouse.Panel.Controls.Add(kryptonLabel12);
            kryptonHeaderGroupByMouse.Panel.Controls.Add(kryptonCheckButtonSelectOnMap);
            kryptonHeaderGroupByMouse.Panel.Controls.Add(kryptonLabel7);
            resources.ApplyResources(kryptonHeaderGroupByMouse.Panel, "kryptonHeaderGroupByMouse.Panel");
            kryptonHeaderGroupByMouse.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupByMouse.ValuesPrimary.Heading");
            kryptonHeaderGroupByMouse.ValuesPrimary.Image = (Image)resources.GetObject("kryptonHeaderGroupByMouse.ValuesPrimary.Image");
            // 
            // kryptonLabel12
            // 
            resources.ApplyResources(kryptonLabel12, "kryptonLabel12");
            kryptonLabel12.Name = "kryptonLabel12";
            kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
            // 
            // kryptonCheckButtonSelectOnMap
            // 
            resources.ApplyResources(kryptonCheckButtonSelectOnMap, "kryptonCheckButtonSelectOnMap");
            kryptonCheckButtonSelectOnMap.Name = "kryptonCheckButtonSelectOnMap";
            kryptonCheckButtonSelectOnMap.Values.Image = Resources.Select_Area;
            kryptonCheckButtonSelectOnMap.Values.Text = resources.GetString("kryptonCheckButtonSelectOnMap.Values.Text");
            kryptonCheckButtonSelectOnMap.Click += kryptonCheckButtonSelectOnMap_Click;
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(kryptonLabel7, "kryptonLabel7");
            kryptonLabel7.Name = "kryptonLabel7";
            kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonHeaderGroupByGeometry
            // 
            resources.ApplyResources(kryptonHeaderGroupByGeometry, "kryptonHeaderGroupByGeometry");
            kryptonHeaderGroupByGeometry.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            kryptonHeaderGroupByGeometry.HeaderVisibleSecondary = false;
            kryptonHeaderGroupByGeometry.InitialStateCollapsed = false;
            kryptonHeaderGroupByGeometry.Name = "kryptonHeaderGroupByGeometry";
            kryptonHeaderGroupByGeometry.Panel.Controls.Add(kryptonButton2);
            kryptonHeaderGroupByGeometry.Panel.Controls.Add(kryptonRadioButtonIntersects);
            kryptonHeaderGroupByGeometry.Panel.Controls.Add(kryptonLabel8);
            kryptonHeaderGroupByGeometry.Panel.Controls.Add(kryptonComboBox1);
            kryptonHeaderGroupByGeometry.Panel.Controls.Add(kryptonRadioButtonContains);
            kryptonHeaderGroupByGeometry.Panel.Controls.Add(kryptonRadioButtonDistance);
            kryptonHeaderGroupByGeometry.Panel.Controls.Add(kryptonTextBoxDist);
            resources.ApplyResources(kryptonHeaderGroupByGeometry.Panel, "kryptonHeaderGroupByGeometry.Panel");
            kryptonHeaderGroupByGeometry.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupByGeometry.ValuesPrimary.Heading");
            kryptonHeaderGroupByGeometry.ValuesPrimary.Image = (Image)resources.GetObject("kryptonHeaderGroupByGeometry.ValuesPrimary.Image");
            // 
            // kryptonButton2
            // 
            resources.ApplyResources(kryptonButton2, "kryptonButton2");
            kryptonButton2.Name = "kryptonButton2";
            kryptonButton2.Values.Image = Resources.Search_Find_162;
            kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            kryptonButton2.Click += kryptonCheckButtonQueryByGeometry_Click;
            // 
            // kryptonRadioButtonIntersects
            // 
            kryptonRadioButtonIntersects.Checked = true;
            resources.ApplyResources(kryptonRadioButtonIntersects, "kryptonRadioButtonIntersects");
            kryptonRadioButtonIntersects.Name = "kryptonRadioButtonIntersects";
            kryptonRadioButtonIntersects.Values.Text = resources.GetString("kryptonRadioButtonIntersects.Values.Text");
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(kryptonLabel8, "kryptonLabel8");
            kryptonLabel8.Name = "kryptonLabel8";
            kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonComboBox1
            // 
            resources.ApplyResources(kryptonComboBox1, "kryptonComboBox1");
            kryptonComboBox1.DataSource = presistableLayerBindingSourceGeo;
            kryptonComboBox1.DisplayMember = "LayerName";
            kryptonComboBox1.DropDownWidth = 234;
            kryptonComboBox1.Name = "kryptonComboBox1";
            kryptonComboBox1.ValueMember = "DataChanged";
            // 
            // presistableLayerBindingSourceGeo
            // 
            presistableLayerBindingSourceGeo.DataSource = typeof(PresistableLayer);
            // 
            // kryptonRadioButtonContains
            // 
            resources.ApplyResources(kryptonRadioButtonContains, "kryptonRadioButtonContains");
            kryptonRadioButtonContains.Name = "kryptonRadioButtonContains";
            kryptonRadioButtonContains.Values.Text = resources.GetString("kryptonRadioButtonContains.Values.Text");
            // 
            // kryptonRadioButtonDistance
            // 
            resources.ApplyResources(kryptonRadioButtonDistance, "kryptonRadioButtonDistance");
            kryptonRadioButtonDistance.Name = "kryptonRadioButtonDistance";
            kryptonRadioButtonDistance.Values.Text = resources.GetString("kryptonRadioButtonDistance.Values.Text");
            // 
            // kryptonTextBoxDist
            // 
            resources.ApplyResources(kryptonTextBoxDist, "kryptonTextBoxDist");
            kryptonTextBoxDist.Name = "kryptonTextBoxDist";
            // 
            // kryptonHeaderGroupByValueFilter
            // 
            resources.ApplyResources(kryptonHeaderGroupByValueFilter, "kryptonHeaderGroupByValueFilter");
            kryptonHeaderGroupByValueFilter.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            kryptonHeaderGroupByValueFilter.HeaderVisibleSecondary = false;
            kryptonHeaderGroupByValueFilter.Name = "kryptonHeaderGroupByValueFilter";
            kryptonHeaderGroupByValueFilter.Panel.Controls.Add(kryptonTextBoxMaxValue);
            kryptonHeaderGroupByValueFilter.Panel.Controls.Add(kryptonLabel11);
            kryptonHeaderGroupByValueFilter.Panel.Controls.Add(kryptonLabel9);
            kryptonHeaderGroupByValueFilter.Panel.Controls.Add(kryptonTextBoxMinValue);
            kryptonHeaderGroupByValueFilter.Panel.Controls.Add(kryptonButton3);
            resources.ApplyResources(kryptonHeaderGroupByValueFilter.Panel, "kryptonHeaderGroupByValueFilter.Panel");
            kryptonHeaderGroupByValueFilter.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupByValueFilter.ValuesPrimary.Heading");
            kryptonHeaderGroupByValueFilter.ValuesPrimary.Image = (Image)resources.GetObject("kryptonHeaderGroupByValueFilter.ValuesPrimary.Image");
            // 
            // kryptonTextBoxMaxValue
            // 
            resources.ApplyResources(kryptonTextBoxMaxValue, "kryptonTextBoxMaxValue");
            kryptonTextBoxMaxValue.Name = "kryptonTextBoxMaxValue";
            // 
            // kryptonLabel11
            // 
            resources.ApplyResources(kryptonLabel11, "kryptonLabel11");
            kryptonLabel11.Name = "kryptonLabel11";
            kryptonLabel11.Values.Text = resources.GetString("kryptonLabel11.Values.Text");
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(kryptonLabel9, "kryptonLabel9");
            kryptonLabel9.Name = "kryptonLabel9";
            kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // kryptonTextBoxMinValue
            // 
            resources.ApplyResources(kryptonTextBoxMinValue, "kryptonTextBoxMinValue");
            kryptonTextBoxMinValue.Name = "kryptonTextBoxMinValue";
            // 
            // kryptonButton3
            // 
            resources.ApplyResources(kryptonButton3, "kryptonButton3");
            kryptonButton3.Name = "kryptonButton3";
            kryptonButton3.Values.Image = Resources.Search_Find_161;
            kryptonButton3.Values.Text = resources.GetString("kryptonButton3.Values.Text");
            kryptonButton3.Click += kryptonButton3_Click;
            // 
            // kryptonLabel13
            // 
            resources.ApplyResources(kryptonLabel13, "kryptonLabel13");
            kryptonLabel13.Name = "kryptonLabel13";
            kryptonLabel13.Values.Text = resources.GetString("kryptonLabel13.Values.Text");
            // 
            // kryptonLabel10
            // 
            resources.ApplyResources(kryptonLabel10, "kryptonLabel10");
            kryptonLabel10.Name = "kryptonLabel10";
            kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(kryptonLabel2, "kryptonLabel2");
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonButtonRemoveAll
            // 
            resources.ApplyResources(kryptonButtonRemoveAll, "kryptonButtonRemoveAll");
            kryptonButtonRemoveAll.Name = "kryptonButtonRemoveAll";
            kryptonButtonRemoveAll.Values.Image = Resources.List2;
            kryptonButtonRemoveAll.Values.Text = resources.GetString("kryptonButtonRemoveAll.Values.Text");
            kryptonButtonRemoveAll.Click += kryptonButtonRemoveAll_Click;
            // 
            // kryptonButtonRemove
            // 
            resources.ApplyResources(kryptonButtonRemove, "kryptonButtonRemove");
            kryptonButtonRemove.Name = "kryptonButtonRemove";
            kryptonButtonRemove.Values.Image = Resources.Delete3;
            kryptonButtonRemove.Values.Text = resources.GetString("kryptonButtonRemove.Values.Text");
            kryptonButtonRemove.Click += kryptonButtonRemove_Click;
            // 
            // gridDataPointKryptonDataGridView
            // 
            gridDataPointKryptonDataGridView.AllowUserToAddRows = false;
            gridDataPointKryptonDataGridView.AllowUserToDeleteRows = false;
            gridDataPointKryptonDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(gridDataPointKryptonDataGridView, "gridDataPointKryptonDataGridView");
            gridDataPointKryptonDataGridView.AutoGenerateColumns = false;
            gridDataPointKryptonDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                dataGridViewTextBoxColumn3,
                dataGridViewTextBoxColumn4,
                dataGridViewTextBoxColumn1});
            gridDataPointKryptonDataGridView.DataSource = gridDataPointBindingSource;
            gridDataPointKryptonDataGridView.MultiSelect = false;
            gridDataPointKryptonDataGridView.Name = "gridDataPointKryptonDataGridView";
            gridDataPointKryptonDataGridView.RowHeadersVisible = false;
            gridDataPointKryptonDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            gridDataPointKryptonDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridDataPointKryptonDataGridView.CellEndEdit += gridDataPointKryptonDataGridView_CellEndEdit;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "I";
            resources.ApplyResources(dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.DataPropertyName = "J";
            resources.ApplyResources(dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn1.DataPropertyName = "Value";
            resources.ApplyResources(dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // gridDataPointBindingSource
            // 
            gridDataPointBindingSource.DataSource = typeof(GridDataPoint);
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(kryptonHeaderGroup1, "kryptonHeaderGroup1");
            kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            kryptonHeaderGroup1.InitialStateCollapsed = false;
            kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            resources.ApplyResources(kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel1);
            kryptonHeaderGroup1.Panel.Controls.Add(presistableLayerKryptonComboBox);
            kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            kryptonHeaderGroup1.ValuesPrimary.Image = (Image)resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // presistableLayerKryptonComboBox
            // 
            resources.ApplyResources(presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
            presistableLayerKryptonComboBox.DataSource = presistableLayerBindingSource;
            presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            presistableLayerKryptonComboBox.DropDownWidth = 234;
            presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            presistableLayerKryptonComboBox.ValueMember = "DataChanged";
            // 
            // presistableLayerBindingSource
            // 
            presistableLayerBindingSource.DataSource = typeof(PresistableLayer);
            // 
            // kryptonHeaderGroup4
            // 
            resources.ApplyResources(kryptonHeaderGroup4, "kryptonHeaderGroup4");
            kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            kryptonHeaderGroup4.InitialStateCollapsed = false;
            kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonLabel5);
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonComboBoxOperation);
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonLabel4);
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonButtonProcessOperation);
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonTextBoxUserValue);
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonRadioButtonSelectedPoints);
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonLabel3);
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonRadioButtonAllPoints);
            resources.ApplyResources(kryptonHeaderGroup4.Panel, "kryptonHeaderGroup4.Panel");
            kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
            kryptonHeaderGroup4.ValuesPrimary.Image = (Image)resources.GetObject("kryptonHeaderGroup4.ValuesPrimary.Image");
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(kryptonLabel5, "kryptonLabel5");
            kryptonLabel5.Name = "kryptonLabel5";
            kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonComboBoxOperation
            // 
            resources.ApplyResources(kryptonComboBoxOperation, "kryptonComboBoxOperation");
            kryptonComboBoxOperation.DropDownWidth = 236;
            kryptonComboBoxOperation.Items.AddRange(new object[] {
                resources.GetString("kryptonComboBoxOperation.Items"),
                resources.GetString("kryptonComboBoxOperation.Items1"),
                resources.GetString("kryptonComboBoxOperation.Items2"),
                resources.GetString("kryptonComboBoxOperation.Items3"),
                resources.GetString("kryptonComboBoxOperation.Items4")});
            kryptonComboBoxOperation.Name = "kryptonComboBoxOperation";
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(kryptonLabel4, "kryptonLabel4");
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonButtonProcessOperation
            // 
            resources.ApplyResources(kryptonButtonProcessOperation, "kryptonButtonProcessOperation");
            kryptonButtonProcessOperation.Name = "kryptonButtonProcessOperation";
            kryptonButtonProcessOperation.Values.Image = Resources.Execute;
            kryptonButtonProcessOperation.Values.Text = resources.GetString("kryptonButtonProcessOperation.Values.Text");
            kryptonButtonProcessOperation.Click += kryptonButtonProcessOperation_Click;
            // 
            // kryptonTextBoxUserValue
            // 
            resources.ApplyResources(kryptonTextBoxUserValue, "kryptonTextBoxUserValue");
            kryptonTextBoxUserValue.Name = "kryptonTextBoxUserValue";
            // 
            // kryptonRadioButtonSelectedPoints
            // 
            resources.ApplyResources(kryptonRadioButtonSelectedPoints, "kryptonRadioButtonSelectedPoints");
            kryptonRadioButtonSelectedPoints.Name = "kryptonRadioButtonSelectedPoints";
            kryptonRadioButtonSelectedPoints.Values.Text = resources.GetString("kryptonRadioButtonSelectedPoints.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(kryptonLabel3, "kryptonLabel3");
            kryptonLabel3.Name = "kryptonLabel3";
            kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonRadioButtonAllPoints
            // 
            kryptonRadioButtonAllPoints.Checked = true;
            resources.ApplyResources(kryptonRadioButtonAllPoints, "kryptonRadioButtonAllPoints");
            kryptonRadioButtonAllPoints.Name = "kryptonRadioButtonAllPoints";
            kryptonRadioButtonAllPoints.Values.Text = resources.GetString("kryptonRadioButtonAllPoints.Values.Text");
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(kryptonHeaderGroup3, "kryptonHeaderGroup3");
            kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            kryptonHeaderGroup3.InitialStateCollapsed = false;
            kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            kryptonHeaderGroup3.Panel.Controls.Add(kryptonButtonSaveAs);
            kryptonHeaderGroup3.Panel.Controls.Add(kryptonButton1);
            kryptonHeaderGroup3.Panel.Controls.Add(kryptonButtonSaveAndClose);
            resources.ApplyResources(kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            kryptonHeaderGroup3.ValuesPrimary.Image = (Image)resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image");
            // 
            // kryptonButtonSaveAs
            // 
            resources.ApplyResources(kryptonButtonSaveAs, "kryptonButtonSaveAs");
            kryptonButtonSaveAs.Name = "kryptonButtonSaveAs";
            kryptonButtonSaveAs.Values.Image = Resources.Save_As;
            kryptonButtonSaveAs.Values.Text = resources.GetString("kryptonButtonSaveAs.Values.Text");
            kryptonButtonSaveAs.Click += kryptonButtonSaveAs_Click;
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(kryptonButton1, "kryptonButton1");
            kryptonButton1.Name = "kryptonButton1";
            kryptonButton1.Values.Image = Resources.Reset;
            kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            kryptonButton1.Click += kryptonButton1_Click;
            // 
            // kryptonButtonSaveAndClose
            // 
            resources.ApplyResources(kryptonButtonSaveAndClose, "kryptonButtonSaveAndClose");
            kryptonButtonSaveAndClose.Name = "kryptonButtonSaveAndClose";
            kryptonButtonSaveAndClose.Values.Image = Resources.Save;
            kryptonButtonSaveAndClose.Values.Text = resources.GetString("kryptonButtonSaveAndClose.Values.Text");
            kryptonButtonSaveAndClose.Click += kryptonButtonSaveAndClose_Click;
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(saveFileDialog1, "saveFileDialog1");
            // 
            // DlgEditGridData
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "DlgEditGridData";
            ShowInTaskbar = false;
            FormClosing += DlgEditGridData_FormClosing;
            Load += DlgEditGridData_Load;
            ((ISupportInitialize)kryptonSplitContainerBasePanel.Panel1).EndInit();
            kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            ((ISupportInitialize)kryptonSplitContainerBasePanel.Panel2).EndInit();
            kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
            ((ISupportInitialize)kryptonSplitContainerBasePanel).EndInit();
            kryptonSplitContainerBasePanel.ResumeLayout(false);
            ((ISupportInitialize)kryptonPanelToolDescription).EndInit();
            kryptonPanelToolDescription.ResumeLayout(false);
            kryptonPanelToolDescription.PerformLayout();
            ((ISupportInitialize)this.kryptonPanelMain).EndInit();
            this.kryptonPanelMain.ResumeLayout(false);
            ((ISupportInitialize)kryptonHeaderGroup2.Panel).EndInit();
            kryptonHeaderGroup2.Panel.ResumeLayout(false);
            kryptonHeaderGroup2.Panel.PerformLayout();
            ((ISupportInitialize)kryptonHeaderGroup2).EndInit();
            kryptonHeaderGroup2.ResumeLayout(false);
            ((ISupportInitialize)kryptonComboBoxBehaviour).EndInit();
            ((ISupportInitialize)kryptonComboBoxSelectMethod).EndInit();
            ((ISupportInitialize)kryptonHeaderGroupByMouse.Panel).EndInit();
            kryptonHeaderGroupByMouse.Panel.ResumeLayout(false);
            kryptonHeaderGroupByMouse.Panel.PerformLayout();
            ((ISupportInitialize)kryptonHeaderGroupByMouse).EndInit();
            kryptonHeaderGroupByMouse.ResumeLayout(false);
            ((ISupportInitialize)kryptonHeaderGroupByGeometry.Panel).EndInit();
            kryptonHeaderGroupByGeometry.Panel.ResumeLayout(false);
            kryptonHeaderGroupByGeometry.Panel.PerformLayout();
            ((ISupportInitialize)kryptonHeaderGroupByGeometry).EndInit();
            kryptonHeaderGroupByGeometry.ResumeLayout(false);
            ((ISupportInitialize)kryptonComboBox1).EndInit();
            ((ISupportInitialize)presistableLayerBindingSourceGeo).EndInit();
            ((ISupportInitialize)kryptonHeaderGroupByValueFilter.Panel).EndInit();
            kryptonHeaderGroupByValueFilter.Panel.ResumeLayout(false);
            kryptonHeaderGroupByValueFilter.Panel.PerformLayout();
            ((ISupportInitialize)kryptonHeaderGroupByValueFilter).EndInit();
            kryptonHeaderGroupByValueFilter.ResumeLayout(false);
            ((ISupportInitialize)gridDataPointKryptonDataGridView).EndInit();
            ((ISupportInitialize)gridDataPointBindingSource).EndInit();
            ((ISupportInitialize)kryptonHeaderGroup1.Panel).EndInit();
            kryptonHeaderGroup1.Panel.ResumeLayout(false);
            kryptonHeaderGroup1.Panel.PerformLayout();
            ((ISupportInitialize)kryptonHeaderGroup1).EndInit();
            kryptonHeaderGroup1.ResumeLayout(false);
            ((ISupportInitialize)presistableLayerKryptonComboBox).EndInit();
            ((ISupportInitialize)presistableLayerBindingSource).EndInit();
            ((ISupportInitialize)kryptonHeaderGroup4.Panel).EndInit();
            kryptonHeaderGroup4.Panel.ResumeLayout(false);
            kryptonHeaderGroup4.Panel.PerformLayout();
            ((ISupportInitialize)kryptonHeaderGroup4).EndInit();
            kryptonHeaderGroup4.ResumeLayout(false);
            ((ISupportInitialize)kryptonComboBoxOperation).EndInit();
            ((ISupportInitialize)kryptonHeaderGroup3.Panel).EndInit();
            kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((ISupportInitialize)kryptonHeaderGroup3).EndInit();
            kryptonHeaderGroup3.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
