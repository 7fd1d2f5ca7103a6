/*
 * Lets the user build a set of points, each with X, Y, Z and a name, by clicking on the map or
 * loading a file, and keeps one list of them in step with an editable grid and a map layer. Every
 * change, whether a map click, a grid edit, a map edit or a removal, first edits the list. It then
 * rebinds the grid to a new binding list and rebuilds the layer's content through
 * refreshTempLayerDataSource. A flag fixed in the constructor chooses XYZ mode (a fast point layer
 * and .xyz files) or named-point mode (a vector layer over a named-geometry provider and XML
 * files). geoTempLayer must already hold a layer when Load runs. Closing switches layer editing
 * off, and saving either asks for a new path and adds the result as a layer or overwrites the
 * known file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MOHID.Studio.Business.Views;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.GIS.UI;
using GeoAPI.Geometries;
using SharpMap.Forms;
using SharpMap.Layers;
using NetTopologySuite.Geometries;
using SharpMap.Data.Providers;
using CalviNor.GIS.LayerManager;
using Point = NetTopologySuite.Geometries.Point;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window that collects points clicked on the map or loaded from a file, keeps them in an
    /// editable grid, mirrors them on a temporary layer and saves them as an XYZ or named-geometry
    /// XML file.
    /// </summary>
    public class DlgConstructNamedPoints : GenericMapToolWindow
    {
        private string helpText, helpTextTitle; private System.Drawing.Image helpImage; // help of the tool (older GenericMapToolWindow fields)
        /// <summary>
        /// Path loaded in Load and overwritten on save; null or empty means a new set, for which
        /// Save asks for a path. It is not assigned after a Save As, so saving again in the same
        /// window opens the dialog again.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Load builds a layer that matches this flag, and refreshTempLayerDataSource casts the
        /// layer to the matching type, so the flag must not change once Load has run.
        /// </summary>
        public bool ConstructAsXYZPoints { get; set; }
        /// <summary>
        /// The single list behind the grid, the temporary layer and the saved file; every change
        /// rebuilds the other two from it.
        /// </summary>
        IList<NamedPoint> points = new List<NamedPoint>();
        /// <summary>
        /// True when the window edits a layer that is already on the map: that layer is neither
        /// inserted on load nor removed on close, and saving writes straight back to its file.
        /// </summary>
        bool isExistingLayer = false;

        /// <summary>
        /// Creates a new instance of type <see cref="DlgConstructNamedPoints"/>.
        /// </summary>
        public DlgConstructNamedPoints(bool constructAsXYZPoints, string fileName)
        {
            // InitializeComponent runs first so the controls and the designer-wired handlers exist
            // before the mode-specific title, help image and icon are set.
            InitializeComponent();
            ConstructAsXYZPoints = constructAsXYZPoints;
            if (ConstructAsXYZPoints)
            {
                TabText = Studio.UI.Properties.Resources.DlgConstructNamedPoints_DlgConstructNamedPoints_Construct_XYZ_Points;
                helpImage = Studio.UI.Properties.Resources.CreateXYZPoints;
                Icon = Studio.UI.Properties.Resources.CreateXYZPointsIcon;
            }
            else
            {
                TabText = Studio.UI.Properties.Resources.DlgConstructNamedPoints_DlgConstructNamedPoints_Construct_Named_Points;
                helpImage = Studio.UI.Properties.Resources.PointsCreateNew;
                Icon = Studio.UI.Properties.Resources.PointsCreateNewIcon;
            }

            // A null or empty name makes Load start with an empty list.
            this.fileName = fileName;
        }
        /// <summary>
        /// Edits an existing named-point layer in place; always named-point mode, never XYZ.
        /// </summary>
        public DlgConstructNamedPoints(PresistableLayer pl)
        {
            InitializeComponent();
            ConstructAsXYZPoints = false;
            isExistingLayer = true;
            TabText = Studio.UI.Properties.Resources.DlgConstructNamedPoints_DlgConstructNamedPoints_Construct_Named_Points;
            helpImage = Studio.UI.Properties.Resources.PointsCreateNew;
            Icon = Studio.UI.Properties.Resources.PointsCreateNewIcon;
            // The layer's own file becomes the save target, and the layer itself becomes
            // geoTempLayer, so grid and map edits show on it directly.
            fileName = pl.FileName;
            geoTempLayer = pl;
        }

        #region Events

        /// <summary>
        /// Order matters here: the layer is set up and inserted, any file is read into points and
        /// drawn, and only then is the grid bound, so the first binding already shows the loaded
        /// points.
        /// </summary>
        private void DlgConstructNamedPoints_Load(object sender, EventArgs e)
        {
            helpTextTitle = TabText;
            if (ConstructAsXYZPoints)
            {
                helpText = Studio.UI.Properties.Resources.DlgConstructNamedPoints_DlgConstructNamedPoints_Load_11;
            }
            else
            {
                helpText = Studio.UI.Properties.Resources.DlgConstructNamedPoints_DlgConstructNamedPoints_Load_1;
            }

            // F02 gives two fixed decimals, so the elevation box starts as zero with two decimals;
            // map clicks read this text back as Z.
            kryptonTextBox1.Text = (0.0).ToString("F02", cultureInfoUS);
            if (ConstructAsXYZPoints)
            {
                // XYZ mode replaces the temporary layer with a fresh point layer that takes the
                // name of the one already assigned, so geoTempLayer must be set before Load runs.
                FastPointLayer newTmpLayer = new FastPointLayer(this.geoTempLayer.Layer.LayerName, new IPoint[] { }, LayerManager.GetProjInfoForNewLayers());
                // The new layer is wrapped as an XYZ point layer with the default gradient style
                // and replaces geoTempLayer, so refreshTempLayerDataSource later finds a
                // FastPointLayer behind it.
                PresistableLayer pl = new CalviNor.GIS.LayerManager.PresistableLayer(PresistableLayer.LayerTypes.XYZPointLayer, newTmpLayer, StyleFactory.GetDefaultGradientStyle());
                geoTempLayer = pl;
                kryptonTextBox1.Enabled = true;
            }
            else
            {
                // Named points have no elevation input: the Z column is hidden and the elevation
                // label and box are disabled.
                zDataGridViewTextBoxColumn.Visible = false;
                kryptonLabel1.Enabled = false;
                kryptonTextBox1.Enabled = false;
                // Editing is turned on so points can be dragged on the map; the result comes back
                // through MapControl_GeometryEditionConcluded.
                geoTempLayer.EditEnable = true;
            }

            // A layer passed in from the map is already in the layer list, so only a newly built
            // temporary layer is inserted.
            if(!isExistingLayer)
                LayerManager.InsertTopLayer(geoTempLayer);

            // The file is read only after the layer is in place, because
            // refreshTempLayerDataSource writes into geoTempLayer.
            if(!string.IsNullOrEmpty(fileName))
            {
                if (ConstructAsXYZPoints)
                {
                    XYZPoints xyzpoints = XYZPoints.CreateFromFile(fileName);
                    // XYZ files carry no names, so points are numbered by position as they are
                    // added: the third point read becomes Point_3.
                    foreach (IPoint p in xyzpoints)
                        points.Add(new NamedPoint(p.X, p.Y, p.Z, "Point_" + (points.Count + 1).ToString()));
                }
                else
                {
                    // In named mode each point keeps the name and Z stored in the file.
                    NamedGeometryCollection geos = NamedGeometryCollection.Load(fileName);
                    foreach (NamedGeometry ng in geos.NamedGeometries)
                    {
                        // Each geometry in the file is expected to be a point.
                        IPoint p = ng.Geometry as IPoint;
                        points.Add(new NamedPoint(p.X, p.Y, p.Z, ng.Name));
                    }
                }
                refreshTempLayerDataSource();
            }

            // Handlers are hooked before the binding source gets its data so the first current-row
            // change updates the remove buttons.
            MapBox.ActiveToolChanged += new MapBox.ActiveToolChangedHandler(MapBox_ActiveToolChanged);
            namedPointBindingSource.CurrentChanged += new EventHandler(namedPointBindingSource_CurrentChanged);
            // Each row is bound to a NamedPoint object from points, so cell edits change those
            // objects; after every add or removal the grid is given a new binding list.
            namedPointBindingSource.DataSource = new SortableBindingList<NamedPoint>(points);
            LayerManager.ForceRefresh(true, false);
        }

        void namedPointBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Both remove buttons follow whether a row is current, so an empty grid disables
            // Remove All as well.
            kryptonButtonRemove.Enabled = namedPointBindingSource.Current == null ? false : true;
            kryptonButtonRemoveAll.Enabled = namedPointBindingSource.Current == null ? false : true;
        }

        /// <summary>
        /// Keeps the check button in step when the tool changes elsewhere, for example when
        /// MapBox_GeometryDefined restores the previous tool after a click.
        /// </summary>
        void MapBox_ActiveToolChanged(MapBox.Tools tool)
        {
            kryptonCheckButtonSelectOnMap.Checked = MapBox.ActiveTool == MapBox.Tools.DrawPoint ? true : false;
        }

        /// <summary>
        /// Remove a row from the grid data.
        /// </summary>
        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            string txt = Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButtonRemove_Click_Remove_the_selected_point_;
            // The message is turned plural by swapping the singular word for the plural one inside
            // the resource text.
            if (gridDataPointKryptonDataGridView.SelectedRows.Count > 1)
                txt = txt.Replace(Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButtonRemove_Click_point, Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButtonRemove_Click_points);

            // Only Yes removes; No and Cancel both leave the list unchanged.
            if (MessageBox.Show(txt, Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButtonRemove_Click_Remove_points, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in gridDataPointKryptonDataGridView.SelectedRows)
                {
                    // The bound item is the NamedPoint held in points, so removing it takes that
                    // entry out of the shared list used by grid, layer and save.
                    NamedPoint np = row.DataBoundItem as NamedPoint;
                    points.Remove(np);
                }
                // A new binding list over the same points makes the grid show the change.
                namedPointBindingSource.DataSource = new SortableBindingList<NamedPoint>(points);
                refreshTempLayerDataSource();
                LayerManager.ForceRefresh();
            }
        }

        private void kryptonButtonRemoveAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButtonRemoveAll_Click_Remove_all_the_points_, Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButtonRemoveAll_Click_Remove_all_points, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Clear keeps the same list object, so the grid, layer and save code go on working
                // with it.
                points.Clear();
                namedPointBindingSource.DataSource = new SortableBindingList<NamedPoint>(points);
                refreshTempLayerDataSource();
                LayerManager.ForceRefresh();
            }
        }

        /// <summary>
        /// Copies coordinates from a finished map edit back into the list, then rebinds the grid
        /// and rebuilds the layer from the updated list.
        /// </summary>
        protected override void MapControl_GeometryEditionConcluded(object o, GeometryEditionConcludedEventArgs eventArgs)
        {
            NamedGeometry ng = eventArgs.BusinessObject.BusinessObject as NamedGeometry;
            // Points are matched by name, so every grid point that shares the edited geometry's
            // name takes its new coordinates.
            if(ng != null)
            {
                foreach (NamedPoint np in points)
                {
                    if(np.Name == ng.Name)
                    {
                        IPoint p = ng.Geometry as IPoint;
                        np.X = p.X;
                        np.Y = p.Y;
                        np.Z = p.Z;
                    }
                }
            }
            // The grid and layer are rebuilt even when the edited object is not a named geometry.
            namedPointBindingSource.DataSource = new SortableBindingList<NamedPoint>(points);
            refreshTempLayerDataSource();
        }

        /// <summary>
        /// Handles a finished click of the DrawPoint tool: the clicked point becomes a new
        /// NamedPoint at the end of the list, and grid and layer are rebuilt from it.
        /// </summary>
        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {
            // The clicked geometry is moved into the coordinate system used for new layers before
            // it is stored.
            IPoint point = LayerManager.GetTransformedGeometry(geometry) as IPoint;
            // Z comes from the elevation box and is not rounded; in named-point mode that box is
            // disabled but still read.
            point.Z = NumberConverter.ConvertToDouble(kryptonTextBox1.Text);
            // X and Y are rounded to the number of decimals in the up-down control, 4 by default:
            // 123.456789 becomes 123.4568. The name starts from the count and skips names already
            // in use.
            int n = points.Count + 1;
            // Example: with Point_1 and Point_3 in the list, the count gives n = 3; Point_3 is
            // taken, so n rises to 4 and the new point is Point_4.
            while (points.Any(q => q.Name == "Point_" + n.ToString()))
                n++;
            // Math.Round accepts 0 to 15 decimals, so the up-down control's range has to stay
            // within that span.
            NamedPoint p = new NamedPoint(Math.Round(point.X, (int)kryptonNumericUpDown1.Value), Math.Round(point.Y, (int)kryptonNumericUpDown1.Value), point.Z, "Point_" + n.ToString());
            points.Add(p);
            namedPointBindingSource.DataSource = new SortableBindingList<NamedPoint>(points);
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
            // Holding Control keeps the draw tool active for placing several points; otherwise the
            // tool set before drawing is restored.
            if (ModifierKeys != Keys.Control)
                MapBox.ActiveTool = previousTool;
        }

        /// <summary>
        /// previousTool is stored only when drawing starts, so unchecking the button or a finished
        /// click without Control returns to the tool that was active before the button was pressed.
        /// </summary>
        private void kryptonCheckButtonSelectOnMap_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButtonSelectOnMap.Checked)
            {
                // The current tool is remembered so it can be restored when drawing ends.
                previousTool = MapBox.ActiveTool;
                MapBox.ActiveTool = MapBox.Tools.DrawPoint;
            }
            else
            {
                MapBox.ActiveTool = previousTool;
            }
        }

        private void gridDataPointKryptonDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Grid edits change the bound points directly; the layer is rebuilt so the map shows
            // them.
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        /// <summary>
        /// Rebuilds the temporary layer's content wholesale from the points list; nothing is
        /// updated in place.
        /// </summary>
        private void refreshTempLayerDataSource()
        {
            // In XYZ mode the layer's point set is replaced by a new XYZPoints built from X, Y and
            // Z; names are not carried onto this layer.
            if (ConstructAsXYZPoints)
            {
                FastPointLayer newTmpLayer = geoTempLayer.Layer as FastPointLayer;
                IList<IPoint> addPoints = new List<IPoint>();
                foreach (NamedPoint np in points)
                    addPoints.Add(new Point(np.X, np.Y, np.Z));
                newTmpLayer.XYZPoints = new XYZPoints(addPoints.ToArray());
            }
            else
            {
                // In named mode the layer must be a VectorLayer whose data source is a
                // NamedGeometryProvider; it gets one named point geometry per list entry, in list
                // order.
                NamedGeometryProvider ngp = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;
                // Old geometries are cleared first so removed or renamed points do not remain on
                // the layer.
                ngp.NamedGeometryCollection.NamedGeometries.Clear();
                foreach (NamedPoint np in points)
                    ngp.AddNamedGeometry(new NamedGeometry(np.Name, new Point(np.X, np.Y, np.Z)));
            }
        }

        /// <summary>
        /// An existing layer stays on the map showing the last rebuilt points; those changes reach
        /// its file only if Save was used.
        /// </summary>
        private void DlgEditGridData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Editing is switched off on every close; a temporary layer created by this window is
            // also taken off the map.
            geoTempLayer.EditEnable = false;
            if(!isExistingLayer)
                LayerManager.RemoveLayer(geoTempLayer);
        }

        /// <summary>
        /// Writes the points list to disk in the mode's format; the list, not the layer, is what
        /// gets saved.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // Layer editing is switched off before saving, even if the save dialog is then
            // cancelled.
            geoTempLayer.EditEnable = false;
            // Only a new, unsaved set asks for a file name and adds the result as a map layer;
            // otherwise the known file is overwritten.
            if (string.IsNullOrEmpty(fileName) && !isExistingLayer)
            {
                if (ConstructAsXYZPoints)
                {
                    // The filter offers .xyz first, and the suggested name XYZPoints replaces the
                    // designer's default NamedPoints.
                    saveFileDialog1.Filter = "XYZ Files|*.xyz|All Files|*.*";
                    saveFileDialog1.FileName = "XYZPoints";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Names are dropped: the XYZ file holds only coordinates, so loading it
                        // again renames the points by position.
                        IList<IPoint> addPoints = new List<IPoint>();
                        foreach (NamedPoint np in points)
                            addPoints.Add(new Point(np.X, np.Y, np.Z));
                        XYZPoints xyzpoints = new XYZPoints(addPoints.ToArray());
                        xyzpoints.SaveAs(saveFileDialog1.FileName);

                        // The saved file is reloaded as a layer; it goes in at index 1 unless a
                        // layer of that name already exists, in which case the user is only told.
                        PresistableLayer pl = CalviNor.GIS.LayerManager.LayerFactory.XYZLayer(saveFileDialog1.FileName, LayerManager.GetProjInfoForNewLayers());
                        if (LayerManager.GetLayerByName(pl.LayerName) == null)
                            LayerManager.InsertLayer(1, pl);
                        else
                            System.Windows.Forms.MessageBox.Show(Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_1, Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_Add_Layer, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                        // Yes closes the window, whose closing handler removes the temporary
                        // layer; the saved layer inserted above stays on the map.
                        if (System.Windows.Forms.MessageBox.Show(Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_2, Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_Points, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            Close();
                    }
                }
                else
                {
                    // The XML branch keeps the designer's default file name NamedPoints.
                    saveFileDialog1.Filter = "XML Files|*.xml|All Files|*.*";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        NamedGeometryCollection geos = new NamedGeometryCollection();
                        // The projection comes from the temporary layer's map layer.
                        geos.Proj4String = geoTempLayer.Layer.Proj4Projection;
                        foreach (NamedPoint np in points)
                            geos.AddNamedGeometry(new NamedGeometry(np.Name, new Point(np.X, np.Y, np.Z)));
                        geos.SaveAs(saveFileDialog1.FileName);
                        // The saved XML is reloaded with the default symbol style and added as in
                        // the XYZ branch.
                        PresistableLayer pl = CalviNor.GIS.LayerManager.LayerFactory.GeometryLayer(saveFileDialog1.FileName, StyleFactory.GetDefaultSymbolStyle());
                        if (LayerManager.GetLayerByName(pl.LayerName) == null)
                            LayerManager.InsertLayer(1, pl);
                        else
                            System.Windows.Forms.MessageBox.Show(Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_1, Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_Add_Layer, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        if (System.Windows.Forms.MessageBox.Show(Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_2, Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_Points, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            Close();
                    }
                    else
                        return;
                }
            }
            else
            {
                if (ConstructAsXYZPoints)
                {
                    // The known file is replaced without a confirmation prompt.
                    IList<IPoint> addPoints = new List<IPoint>();
                    foreach (NamedPoint np in points)
                        addPoints.Add(new Point(np.X, np.Y, np.Z));
                    XYZPoints xyzpoints = new XYZPoints(addPoints.ToArray());
                    xyzpoints.SaveAs(fileName);
                }
                else
                {
                    NamedGeometryCollection geos = new NamedGeometryCollection();
                    // When overwriting, the projection is taken from the persistable layer's own
                    // projection string.
                    geos.Proj4String = geoTempLayer.ProjectionInfoString;
                    foreach (NamedPoint np in points)
                    {
                        Point p = new Point(np.X, np.Y, np.Z);
                        p.Z = np.Z;
                        geos.AddNamedGeometry(new NamedGeometry(np.Name, p));
                    }
                    geos.SaveAs(fileName);
                }

                // The window stays open unless the user chooses to close it after saving.
                if (System.Windows.Forms.MessageBox.Show(Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_2, Studio.UI.Properties.Resources.DlgConstructNamedPoints_kryptonButton2_Click_Points, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    Close();
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Holds components created with it, here the binding source, so Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: three collapsing groups hold the point input controls, the grid
        /// with its remove buttons, and the save button. AutoGenerateColumns is off, so the grid
        /// shows only the four columns bound to X, Y, Z and Name, and the decimals box starts at 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgConstructNamedPoints));
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonButtonRemoveAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.gridDataPointKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.xDataGridViewTextBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.yDataGridViewTextBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.zDataGridViewTextBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.namedPointBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckButtonSelectOnMap = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDown1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
            this.kryptonSplitContainerBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).BeginInit();
            this.kryptonPanelToolDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.kryptonPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataPointKryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedPointBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            resources.ApplyResources(this.kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
            // 
            // kryptonPanelToolDescription
            // 
            resources.ApplyResources(this.kryptonPanelToolDescription, "kryptonPanelToolDescription");
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding5;
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.HeaderSecondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonRemoveAll);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonRemove);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.gridDataPointKryptonDataGridView);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonButtonRemoveAll
            // 
            resources.ApplyResources(this.kryptonButtonRemoveAll, "kryptonButtonRemoveAll");
            this.kryptonButtonRemoveAll.Name = "kryptonButtonRemoveAll";
            this.kryptonButtonRemoveAll.Values.Image = Studio.UI.Properties.Resources.table_new;
            this.kryptonButtonRemoveAll.Values.Text = resources.GetString("kryptonButtonRemoveAll.Values.Text");
            this.kryptonButtonRemoveAll.Click += new System.EventHandler(this.kryptonButtonRemoveAll_Click);
            // 
            // kryptonButtonRemove
            // 
            resources.ApplyResources(this.kryptonButtonRemove, "kryptonButtonRemove");
            this.kryptonButtonRemove.Name = "kryptonButtonRemove";
            this.kryptonButtonRemove.Values.Image = Studio.UI.Properties.Resources.Delete3;
            this.kryptonButtonRemove.Values.Text = resources.GetString("kryptonButtonRemove.Values.Text");
            this.kryptonButtonRemove.Click += new System.EventHandler(this.kryptonButtonRemove_Click);
            // 
            // gridDataPointKryptonDataGridView
            // 
            this.gridDataPointKryptonDataGridView.AllowUserToAddRows = false;
            this.gridDataPointKryptonDataGridView.AllowUserToDeleteRows = false;
            this.gridDataPointKryptonDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridDataPointKryptonDataGridView, "gridDataPointKryptonDataGridView");
            this.gridDataPointKryptonDataGridView.AutoGenerateColumns = false;
            this.gridDataPointKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDataGridViewTextBoxColumn,
            this.yDataGridViewTextBoxColumn,
            this.zDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn});
            this.gridDataPointKryptonDataGridView.DataSource = this.namedPointBindingSource;
            this.gridDataPointKryptonDataGridView.MultiSelect = false;
            this.gridDataPointKryptonDataGridView.Name = "gridDataPointKryptonDataGridView";
            this.gridDataPointKryptonDataGridView.RowHeadersVisible = false;
            this.gridDataPointKryptonDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridDataPointKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDataPointKryptonDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDataPointKryptonDataGridView_CellEndEdit);
            // 
            // xDataGridViewTextBoxColumn
            // 
            this.xDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.xDataGridViewTextBoxColumn.DataPropertyName = "X";
            resources.ApplyResources(this.xDataGridViewTextBoxColumn, "xDataGridViewTextBoxColumn");
            this.xDataGridViewTextBoxColumn.Name = "xDataGridViewTextBoxColumn";
            // 
            // yDataGridViewTextBoxColumn
            // 
            this.yDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.yDataGridViewTextBoxColumn.DataPropertyName = "Y";
            resources.ApplyResources(this.yDataGridViewTextBoxColumn, "yDataGridViewTextBoxColumn");
            this.yDataGridViewTextBoxColumn.Name = "yDataGridViewTextBoxColumn";
            // 
            // zDataGridViewTextBoxColumn
            // 
            this.zDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.zDataGridViewTextBoxColumn.DataPropertyName = "Z";
            resources.ApplyResources(this.zDataGridViewTextBoxColumn, "zDataGridViewTextBoxColumn");
            this.zDataGridViewTextBoxColumn.Name = "zDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // namedPointBindingSource
            // 
            this.namedPointBindingSource.DataSource = typeof(MOHID.Studio.Business.Views.NamedPoint);
            // 
            // kryptonCheckButtonSelectOnMap
            // 
            resources.ApplyResources(this.kryptonCheckButtonSelectOnMap, "kryptonCheckButtonSelectOnMap");
            this.kryptonCheckButtonSelectOnMap.Name = "kryptonCheckButtonSelectOnMap";
            this.kryptonCheckButtonSelectOnMap.Values.Image = Studio.UI.Properties.Resources.Location;
            this.kryptonCheckButtonSelectOnMap.Values.Text = resources.GetString("kryptonCheckButtonSelectOnMap.Values.Text");
            this.kryptonCheckButtonSelectOnMap.Click += new System.EventHandler(this.kryptonCheckButtonSelectOnMap_Click);
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.HeaderSecondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton2);
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonButton2
            // 
            resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Values.Image = Studio.UI.Properties.Resources.Save;
            this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.HeaderSecondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.InitialStateCollapsed = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel12);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDown1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckButtonSelectOnMap);
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabel12
            // 
            resources.ApplyResources(this.kryptonLabel12, "kryptonLabel12");
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonNumericUpDown1
            // 
            resources.ApplyResources(this.kryptonNumericUpDown1, "kryptonNumericUpDown1");
            this.kryptonNumericUpDown1.Name = "kryptonNumericUpDown1";
            this.kryptonNumericUpDown1.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonTextBox1
            // 
            resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "NamedPoints";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // DlgConstructNamedPoints
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgConstructNamedPoints";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgEditGridData_FormClosing);
            this.Load += new System.EventHandler(this.DlgConstructNamedPoints_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).EndInit();
            this.kryptonSplitContainerBasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).EndInit();
            this.kryptonPanelToolDescription.ResumeLayout(false);
            this.kryptonPanelToolDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
            this.kryptonPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDataPointKryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedPointBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridDataPointKryptonDataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton kryptonCheckButtonSelectOnMap;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemove;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemoveAll;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        /// <summary>
        /// Elevation text read as Z for each clicked point; it starts at zero with two decimals and
        /// is enabled only in XYZ mode.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        /// <summary>
        /// Feeds the grid; its DataSource is replaced with a new list over points after each add or
        /// removal.
        /// </summary>
        private System.Windows.Forms.BindingSource namedPointBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        /// <summary>
        /// Number of decimals used to round the X and Y of clicked points; starts at 4.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn yDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn zDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;

        #endregion
    }
}
