using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using PT.FrameworkIntegration.UI.Controls;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;
using Point = NetTopologySuite.Geometries.Point;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// The "Grid Location" time series tool: points picked on the map, or taken from a point layer, over a grid
    /// (or grid data) layer are written as the MOHID time series location file that a module's
    /// TIME_SERIE_LOCATION keyword names: one &lt;BeginTimeSerie&gt; block per point with its NAME, COORD_X,
    /// COORD_Y and the grid cell holding it (LOCALIZATION_I, LOCALIZATION_J, counted from 1).
    /// </summary>
    public class DlgConstructGridDataTimeSeriesLocation : GenericMapToolWindow
    {
        /// <summary>A point of the file: its name, coordinates and cell in the chosen grid (null outside it).</summary>
        public class TimeSeriesLocation
        {
            public string Name { get; set; }
            public double X { get; set; }
            public double Y { get; set; }
            public int? I { get; set; }
            public int? J { get; set; }
        }

        /// <summary>The single list behind the grid, the temporary layer and the saved file.</summary>
        private readonly List<TimeSeriesLocation> locations = new List<TimeSeriesLocation>();

        public DlgConstructGridDataTimeSeriesLocation()
        {
            InitializeComponent();
        }

        /// <summary>The window needs a grid (or grid data) layer to locate the points in.</summary>
        public override string ValidateWindow()
        {
            // Both layer types count, so a single grid data layer is enough to open the tool.
            if (gridLayers().Count == 0)
                return "Load a grid or grid data layer in the map first.";
            return "";
        }

        private IList<PresistableLayer> gridLayers()
        {
            // Grid data layers are listed before plain grid layers, so the first grid data layer
            // is the one chosen by default.
            return LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Concat(LayerManager.GetLayerByType(typeof(FastGridLayer))).ToList();
        }

        /// <summary>The grid of the chosen layer.</summary>
        private Grid currentGrid
        {
            get
            {
                // Current is null while the list is empty, and refreshDataSources then clears
                // every point's cell.
                PresistableLayer pl = gridLayerBindingSource.Current as PresistableLayer;
                if (pl == null)
                    return null;
                // Any other entry is a grid layer, because gridLayers lists only these two types.
                if (pl.Layer is FastGridDataLayer)
                    return ((FastGridDataLayer)pl.Layer).GridData.Grid;
                return ((FastGridLayer)pl.Layer).Grid;
            }
        }

        #region Events

        private void DlgConstructGridDataTimeSeriesLocation_Load(object sender, EventArgs e)
        {
            // Inserted on top so the picked points are drawn above the grid.
            LayerManager.InsertTopLayer(geoTempLayer);
            // Removed again in FormClosing, so the map stops calling into a closed tool.
            MapBox.ActiveToolChanged += MapBox_ActiveToolChanged;
            gridLayerBindingSource.DataSource = gridLayers();
            pointLayerBindingSource.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Geometry)
                .Concat(LayerManager.GetLayerByType(PresistableLayer.LayerTypes.XYZPointLayer)).ToList();
            // Bound once the lists are there: under Mono a combo box bound before its window is docked can stay empty.
            kryptonComboBoxGridLayer.DataSource = gridLayerBindingSource;
            kryptonComboBoxPointLayer.DataSource = pointLayerBindingSource;
            // The point layers are read once here, so layers loaded later are not offered.
            kryptonButtonAddFromLayer.Enabled = pointLayerBindingSource.Count > 0;
            // The file the project's modules read their time series locations from, when a project is open.
            if (ExplorerWindow != null && ExplorerWindow.CurrentProject != null)
                fileNameTextBox.Text = ExplorerWindow.CurrentProject.TimeSeriesLocationFile;
            gridLayerBindingSource.CurrentChanged += (s, a) => refreshDataSources();
            locationBindingSource.CurrentChanged += locationBindingSource_CurrentChanged;
            // Called once directly to bind the empty table and set the state of the remove
            // buttons.
            refreshDataSources();
        }

        private void DlgConstructGridDataTimeSeriesLocation_FormClosing(object sender, FormClosingEventArgs e)
        {
            MapBox.ActiveToolChanged -= MapBox_ActiveToolChanged;
        }

        private void MapBox_ActiveToolChanged(MapBox.Tools tool)
        {
            // Keeps the check button in step when the tool changes elsewhere, including the
            // restore in MapBox_GeometryDefined.
            kryptonCheckButtonSelectOnMap.Checked = tool == MapBox.Tools.DrawPoint;
        }

        private void kryptonCheckButtonSelectOnMap_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButtonSelectOnMap.Checked)
            {
                // Remembered so that unchecking, or a pick made without Control, returns to this
                // tool.
                previousTool = MapBox.ActiveTool;
                MapBox.ActiveTool = MapBox.Tools.DrawPoint;
            }
            else
            {
                MapBox.ActiveTool = previousTool;
            }
        }

        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {
            // The point is converted through LayerManager before its coordinates are kept, and any
            // geometry that is not a point is ignored.
            IPoint point = LayerManager.GetTransformedGeometry(geometry) as IPoint;
            if (point == null)
                return;
            // A null name makes addLocation give the point a numbered name.
            addLocation(null, point);
            refreshDataSources();
            // Holding Control keeps picking points; otherwise the tool set before is restored.
            if (ModifierKeys != Keys.Control)
                MapBox.ActiveTool = previousTool;
        }

        private void kryptonButtonAddFromLayer_Click(object sender, EventArgs e)
        {
            PresistableLayer pl = pointLayerBindingSource.Current as PresistableLayer;
            if (pl == null)
                return;
            if (pl.Layer is FastPointLayer)
            {
                // Points of this layer carry no names here, so every one gets a numbered name.
                foreach (IPoint p in ((FastPointLayer)pl.Layer).XYZPoints.Geometries)
                    addLocation(null, p);
            }
            else
            {
                // A geometry layer gives its points under their names; its lines and polygons are left out.
                NamedGeometryProvider ngp = ((VectorLayer)pl.Layer).DataSource as NamedGeometryProvider;
                foreach (NamedGeometry ng in ngp.NamedGeometryCollection.NamedGeometries.Where(g => g.Geometry is IPoint))
                    addLocation(string.IsNullOrEmpty(ng.Name) ? null : ng.Name.Trim(), (IPoint)ng.Geometry);
            }
            refreshDataSources();
        }

        private void locationBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Remove needs a current row, while Remove All needs only a non-empty list.
            kryptonButtonRemove.Enabled = locationBindingSource.Current != null;
            kryptonButtonRemoveAll.Enabled = locations.Count > 0;
        }

        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            TimeSeriesLocation current = locationBindingSource.Current as TimeSeriesLocation;
            if (current == null)
                return;
            // The object is found by reference, since TimeSeriesLocation does not override Equals.
            locations.Remove(current);
            refreshDataSources();
        }

        private void kryptonButtonRemoveAll_Click(object sender, EventArgs e)
        {
            locations.Clear();
            refreshDataSources();
        }

        private void kryptonDataGridViewLocations_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "MOHID Data Files|*.dat|All Files|*.*";
            // The dialog opens at the name already typed or taken from the project.
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private void kryptonButtonSave_Click(object sender, EventArgs e)
        {
            if (locations.Count == 0)
            {
                MessageBox.Show("Pick at least one point on the map or from a point layer first.", TabText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            TimeSeriesLocation outside = locations.FirstOrDefault(l => l.I == null);
            if (outside != null)
            {
                MessageBox.Show(string.Format("The point {0} lies outside the grid: remove it or choose another grid.", outside.Name), TabText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string fileName = fileNameTextBox.Text;
            // Nothing is written when the name is rejected.
            if (!checkIfOutputFileIsValid(fileName))
                return;

            using (EnterData ed = new EnterData(fileName, FileAccess.Write, true))
            {
                foreach (TimeSeriesLocation l in locations)
                {
                    // For example, a point in grid cell I=0, J=4 is written with LOCALIZATION_I 1
                    // and LOCALIZATION_J 5, because refreshDataSources has already added one to
                    // each.
                    ed.WriteLine("<BeginTimeSerie>");
                    ed.WriteLine("NAME", l.Name);
                    ed.WriteLine("COORD_X", l.X);
                    ed.WriteLine("COORD_Y", l.Y);
                    ed.WriteLine("LOCALIZATION_I", l.I.Value);
                    ed.WriteLine("LOCALIZATION_J", l.J.Value);
                    ed.WriteLine("<EndTimeSerie>");
                }
                ed.Save();
            }

            // The tool stays open on No, so more points can be added and saved again.
            if (MessageBox.Show(string.Format("The time series locations were saved in {0}. Close the tool?", fileName), TabText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
        }

        #endregion

        /// <summary>Adds a point; a point without a name is named by its place in the list.</summary>
        private void addLocation(string name, IPoint p)
        {
            // The number is the count after adding: with two points listed the next is Point_3.
            // After a removal the number can match a name already in the list; for example,
            // removing Point_1 from three points makes the next one Point_3 again.
            locations.Add(new TimeSeriesLocation { Name = name ?? "Point_" + (locations.Count + 1).ToString(), X = p.X, Y = p.Y });
        }

        /// <summary>Finds each point's cell in the chosen grid, then rebuilds the grid view and the temporary layer.</summary>
        private void refreshDataSources()
        {
            Grid grid = currentGrid;
            foreach (TimeSeriesLocation l in locations)
            {
                // With no grid, or no cell found, both indexes end up null.
                GridPoint cell = grid == null ? null : grid.GetGridPoint(new Point(l.X, l.Y));
                // The file counts cells from 1, the grid from 0.
                l.I = cell == null ? (int?)null : cell.I + 1;
                l.J = cell == null ? (int?)null : cell.J + 1;
            }
            // A new SortableBindingList is built on each refresh, so the table shows the current
            // items and can be sorted.
            locationBindingSource.DataSource = new SortableBindingList<TimeSeriesLocation>(locations);
            // Called directly so the two remove buttons follow the new count.
            locationBindingSource_CurrentChanged(null, null);
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        private void refreshTempLayerDataSource()
        {
            // The temporary layer is cleared and refilled with one named point per location, so it
            // always matches the list.
            NamedGeometryProvider ngp = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;
            ngp.NamedGeometryCollection.NamedGeometries.Clear();
            foreach (TimeSeriesLocation l in locations)
                ngp.AddNamedGeometry(new NamedGeometry(l.Name, new Point(l.X, l.Y)));
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private CollapsingHeaderGroup kryptonHeaderGroupGrid;
        private KryptonComboBox kryptonComboBoxGridLayer;
        private CollapsingHeaderGroup kryptonHeaderGroupPoints;
        private KryptonCheckButton kryptonCheckButtonSelectOnMap;
        private KryptonComboBox kryptonComboBoxPointLayer;
        private KryptonButton kryptonButtonAddFromLayer;
        private CollapsingHeaderGroup kryptonHeaderGroupLocations;
        private KryptonDataGridView kryptonDataGridViewLocations;
        private KryptonButton kryptonButtonRemove;
        private KryptonButton kryptonButtonRemoveAll;
        private CollapsingHeaderGroup kryptonHeaderGroupSave;
        private KryptonLabel kryptonLabelFileName;
        private KryptonTextBox fileNameTextBox;
        private KryptonButton kryptonButtonBrowse;
        private KryptonButton kryptonButtonSave;
        private BindingSource gridLayerBindingSource;
        private BindingSource pointLayerBindingSource;
        /// <summary>
        /// Backs the locations table; its Current drives the Remove button.
        /// </summary>
        private BindingSource locationBindingSource;
        private SaveFileDialog saveFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // This also disposes the three binding sources, which were created inside this
                // container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo boxes get no DataSource here; Load binds them once their lists exist.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridLayerBindingSource = new BindingSource(components) { DataSource = typeof(PresistableLayer) };
            pointLayerBindingSource = new BindingSource(components) { DataSource = typeof(PresistableLayer) };
            locationBindingSource = new BindingSource(components) { DataSource = typeof(TimeSeriesLocation) };
            saveFileDialog1 = new SaveFileDialog { DefaultExt = "dat" };
            AnchorStyles topWide = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            kryptonComboBoxGridLayer = ToolWindowLayout.At(new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "LayerName" }, 4, 4, 220);
            kryptonHeaderGroupGrid = ToolWindowLayout.HeaderGroup("Grid", DockStyle.Top, 60, kryptonComboBoxGridLayer);

            kryptonCheckButtonSelectOnMap = ToolWindowLayout.At(new KryptonCheckButton(), 4, 4, 220);
            kryptonCheckButtonSelectOnMap.Values.Text = "Select On Map";
            kryptonCheckButtonSelectOnMap.Values.Image = Studio.UI.Properties.Resources.Location;
            kryptonCheckButtonSelectOnMap.Click += kryptonCheckButtonSelectOnMap_Click;
            kryptonComboBoxPointLayer = ToolWindowLayout.At(new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "LayerName" }, 4, 34, 220);
            kryptonButtonAddFromLayer = ToolWindowLayout.Button("Add Points Of Layer", null, 4, 62, 220, topWide);
            kryptonButtonAddFromLayer.Click += kryptonButtonAddFromLayer_Click;
            kryptonHeaderGroupPoints = ToolWindowLayout.HeaderGroup("Points", DockStyle.Top, 118, kryptonCheckButtonSelectOnMap, kryptonComboBoxPointLayer, kryptonButtonAddFromLayer);

            kryptonDataGridViewLocations = ToolWindowLayout.Grid("kryptonDataGridViewLocations", locationBindingSource, 120,
                ToolWindowLayout.Column("Name", "Name", 70, false), ToolWindowLayout.Column("X", "X", 50, true), ToolWindowLayout.Column("Y", "Y", 50, true),
                ToolWindowLayout.Column("I", "I", 24, true), ToolWindowLayout.Column("J", "J", 24, true));
            kryptonDataGridViewLocations.CellEndEdit += kryptonDataGridViewLocations_CellEndEdit;
            kryptonButtonRemove = ToolWindowLayout.Button("Remove", Studio.UI.Properties.Resources.Delete3, 4, 130, 107, AnchorStyles.Bottom | AnchorStyles.Left);
            kryptonButtonRemove.Click += kryptonButtonRemove_Click;
            kryptonButtonRemoveAll = ToolWindowLayout.Button("Remove All", Studio.UI.Properties.Resources.table_new, 117, 130, 107, AnchorStyles.Bottom | AnchorStyles.Right);
            kryptonButtonRemoveAll.Click += kryptonButtonRemoveAll_Click;
            kryptonHeaderGroupLocations = ToolWindowLayout.HeaderGroup("Time Series Locations", DockStyle.Fill, 190, kryptonDataGridViewLocations, kryptonButtonRemove, kryptonButtonRemoveAll);

            kryptonLabelFileName = ToolWindowLayout.At(new KryptonLabel(), 4, 4, 220);
            kryptonLabelFileName.Values.Text = "Time series location file:";
            fileNameTextBox = ToolWindowLayout.At(new KryptonTextBox(), 4, 30, 188);
            kryptonButtonBrowse = ToolWindowLayout.Button("...", null, 196, 30, 28, AnchorStyles.Top | AnchorStyles.Right);
            kryptonButtonBrowse.Click += kryptonButtonBrowse_Click;
            kryptonButtonSave = ToolWindowLayout.Button("Save Locations", Studio.UI.Properties.Resources.Save, 4, 56, 220, topWide);
            kryptonButtonSave.Click += kryptonButtonSave_Click;
            kryptonHeaderGroupSave = ToolWindowLayout.HeaderGroup("Save", DockStyle.Bottom, 112, kryptonLabelFileName, fileNameTextBox, kryptonButtonBrowse, kryptonButtonSave);

            // Docking takes the last added control first: the fill group goes first, the top group last.
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupLocations);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupSave);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupPoints);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupGrid);

            Name = "DlgConstructGridDataTimeSeriesLocation";
            Text = TabText = "Grid Time Series Location";
            Load += DlgConstructGridDataTimeSeriesLocation_Load;
            FormClosing += DlgConstructGridDataTimeSeriesLocation_FormClosing;
        }

        #endregion
    }
}
