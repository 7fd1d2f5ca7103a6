using System;
using System.Collections.Generic;
using System.IO;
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

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window, as DlgConstructNamedPoints is for points, that collects lines or polygons drawn on the map
    /// (clicks add vertices, a double click ends the geometry), keeps them named in an editable grid, mirrors
    /// them on the temporary layer and saves them as a MOHID line (.lin) or polygon (.xy) file, or as a
    /// named-geometry XML file, which is then added to the map as a layer. DlgConstructNamedLines and
    /// DlgConstructNamedPolygons fix the kind.
    /// </summary>
    public class DlgConstructNamedGeometries : GenericMapToolWindow
    {
        private readonly bool constructPolygons;
        /// <summary>"Line" or "Polygon": the names of new geometries and the texts of the window.</summary>
        private readonly string kindName;
        /// <summary>The MOHID file extension of the kind (.lin or .xy).</summary>
        private readonly string mohidExtension;

        /// <summary>The single list behind the grid, the temporary layer and the saved file.</summary>
        private readonly List<NamedGeometry> geometries = new List<NamedGeometry>();

        protected DlgConstructNamedGeometries(bool constructPolygons)
        {
            this.constructPolygons = constructPolygons;
            kindName = constructPolygons ? "Polygon" : "Line";
            mohidExtension = constructPolygons ? ".xy" : ".lin";
            InitializeComponent();
        }

        #region Events

        private void DlgConstructNamedGeometries_Load(object sender, EventArgs e)
        {
            LayerManager.InsertTopLayer(geoTempLayer);
            MapBox.ActiveToolChanged += MapBox_ActiveToolChanged;
            namedGeometryBindingSource.CurrentChanged += namedGeometryBindingSource_CurrentChanged;
            refreshDataSources();
        }

        private void DlgConstructNamedGeometries_FormClosing(object sender, FormClosingEventArgs e)
        {
            MapBox.ActiveToolChanged -= MapBox_ActiveToolChanged;
        }

        private void MapBox_ActiveToolChanged(MapBox.Tools tool)
        {
            kryptonCheckButtonDrawOnMap.Checked = tool == DrawTool;
        }

        private MapBox.Tools DrawTool
        {
            get { return constructPolygons ? MapBox.Tools.DrawPolygon : MapBox.Tools.DrawLine; }
        }

        private void kryptonCheckButtonDrawOnMap_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButtonDrawOnMap.Checked)
            {
                previousTool = MapBox.ActiveTool;
                MapBox.ActiveTool = DrawTool;
            }
            else
            {
                MapBox.ActiveTool = previousTool;
            }
        }

        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {
            // The map gives a line for the line tool and a polygon for the polygon tool; anything else
            // (a point of another tool) is not for this window.
            if (constructPolygons ? !(geometry is IPolygon) : !(geometry is ILineString))
                return;
            // The drawn geometry is moved into the coordinate system of new layers before it is stored.
            IGeometry drawn = LayerManager.GetTransformedGeometry(geometry);
            geometries.Add(new NamedGeometry(kindName + "_" + (geometries.Count + 1).ToString(), drawn));
            refreshDataSources();
            // Holding Control keeps the draw tool for the next geometry; otherwise the tool set before
            // drawing is restored.
            if (ModifierKeys != Keys.Control)
                MapBox.ActiveTool = previousTool;
        }

        private void namedGeometryBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            kryptonButtonRemove.Enabled = namedGeometryBindingSource.Current != null;
            kryptonButtonRemoveAll.Enabled = geometries.Count > 0;
        }

        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            NamedGeometry current = namedGeometryBindingSource.Current as NamedGeometry;
            if (current == null)
                return;
            geometries.Remove(current);
            refreshDataSources();
        }

        private void kryptonButtonRemoveAll_Click(object sender, EventArgs e)
        {
            geometries.Clear();
            refreshDataSources();
        }

        private void kryptonDataGridViewGeometries_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A renamed geometry is shown under its new name.
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = constructPolygons
                ? "MOHID Polygon Files|*.xy|XML Files|*.xml|All Files|*.*"
                : "MOHID Line Files|*.lin|XML Files|*.xml|All Files|*.*";
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private void kryptonButtonSave_Click(object sender, EventArgs e)
        {
            if (geometries.Count == 0)
            {
                MessageBox.Show(string.Format("Draw at least one {0} on the map first.", kindName.ToLower()), TabText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string fileName = fileNameTextBox.Text;
            if (!checkIfOutputFileIsValid(fileName))
                return;
            // NamedGeometryCollection writes by extension: the MOHID file of the kind, or the XML file.
            string extension = Path.GetExtension(fileName).ToLower();
            if (extension != mohidExtension && extension != ".xml")
            {
                MessageBox.Show(string.Format("Save the {0}s as a MOHID file ({1}) or as a geometry file (.xml).", kindName.ToLower(), mohidExtension), TabText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            NamedGeometryCollection geos = new NamedGeometryCollection();
            geos.Proj4String = geoTempLayer.Layer.Proj4Projection;
            foreach (NamedGeometry ng in geometries)
                geos.AddNamedGeometry(new NamedGeometry(ng.Name, ng.Geometry));
            geos.SaveAs(fileName);

            // The saved file is loaded as a layer below the temporary one, unless a layer of that name
            // is already on the map.
            PresistableLayer pl = LayerFactory.GeometryLayer(fileName, constructPolygons ? StyleFactory.GetDefaultPolygonStyle() : StyleFactory.GetDefaultLineStyle());
            if (LayerManager.GetLayerByName(pl.LayerName) == null)
                LayerManager.InsertLayer(1, pl);
            else
                MessageBox.Show(string.Format("A layer named {0} is already on the map: the file was saved but not added again.", pl.LayerName), TabText, MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (MessageBox.Show(string.Format("The {0}s were saved in {1}. Close the tool?", kindName.ToLower(), fileName), TabText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
        }

        #endregion

        /// <summary>Rebuilds the grid and the temporary layer from the list.</summary>
        private void refreshDataSources()
        {
            namedGeometryBindingSource.DataSource = new SortableBindingList<NamedGeometry>(geometries);
            namedGeometryBindingSource_CurrentChanged(null, null);
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        private void refreshTempLayerDataSource()
        {
            NamedGeometryProvider ngp = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;
            ngp.NamedGeometryCollection.NamedGeometries.Clear();
            foreach (NamedGeometry ng in geometries)
                ngp.AddNamedGeometry(new NamedGeometry(ng.Name, ng.Geometry));
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private CollapsingHeaderGroup kryptonHeaderGroupDraw;
        private KryptonLabel kryptonLabelDraw;
        private KryptonCheckButton kryptonCheckButtonDrawOnMap;
        private CollapsingHeaderGroup kryptonHeaderGroupGeometries;
        private KryptonDataGridView kryptonDataGridViewGeometries;
        private KryptonDataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private KryptonDataGridViewTextBoxColumn geometryDataGridViewTextBoxColumn;
        private KryptonButton kryptonButtonRemove;
        private KryptonButton kryptonButtonRemoveAll;
        private CollapsingHeaderGroup kryptonHeaderGroupSave;
        private KryptonLabel kryptonLabelFileName;
        private KryptonTextBox fileNameTextBox;
        private KryptonButton kryptonButtonBrowse;
        private KryptonButton kryptonButtonSave;
        private BindingSource namedGeometryBindingSource;
        private SaveFileDialog saveFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            namedGeometryBindingSource = new BindingSource(components) { DataSource = typeof(NamedGeometry) };
            saveFileDialog1 = new SaveFileDialog { DefaultExt = mohidExtension.Substring(1) };

            kryptonLabelDraw = ToolWindowLayout.At(new KryptonLabel(), 4, 4, 220);
            kryptonLabelDraw.Values.Text = "Click the vertices, double click to end.";
            kryptonCheckButtonDrawOnMap = ToolWindowLayout.At(new KryptonCheckButton(), 4, 30, 220);
            kryptonCheckButtonDrawOnMap.Values.Text = "Draw On Map";
            kryptonCheckButtonDrawOnMap.Values.Image = Studio.UI.Properties.Resources.Location;
            kryptonCheckButtonDrawOnMap.Click += kryptonCheckButtonDrawOnMap_Click;
            kryptonHeaderGroupDraw = ToolWindowLayout.HeaderGroup("Draw " + kindName + "s", DockStyle.Top, 86, kryptonLabelDraw, kryptonCheckButtonDrawOnMap);

            nameDataGridViewTextBoxColumn = ToolWindowLayout.Column("Name", "Name", 90, false);
            geometryDataGridViewTextBoxColumn = ToolWindowLayout.Column("GeometryWKT", "Geometry", 120, true);
            geometryDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            kryptonDataGridViewGeometries = ToolWindowLayout.Grid("kryptonDataGridViewGeometries", namedGeometryBindingSource, 120, nameDataGridViewTextBoxColumn, geometryDataGridViewTextBoxColumn);
            kryptonDataGridViewGeometries.CellEndEdit += kryptonDataGridViewGeometries_CellEndEdit;
            kryptonButtonRemove = ToolWindowLayout.Button("Remove", Studio.UI.Properties.Resources.Delete3, 4, 130, 107, AnchorStyles.Bottom | AnchorStyles.Left);
            kryptonButtonRemove.Click += kryptonButtonRemove_Click;
            kryptonButtonRemoveAll = ToolWindowLayout.Button("Remove All", Studio.UI.Properties.Resources.table_new, 117, 130, 107, AnchorStyles.Bottom | AnchorStyles.Right);
            kryptonButtonRemoveAll.Click += kryptonButtonRemoveAll_Click;
            kryptonHeaderGroupGeometries = ToolWindowLayout.HeaderGroup(kindName + "s", DockStyle.Fill, 190, kryptonDataGridViewGeometries, kryptonButtonRemove, kryptonButtonRemoveAll);

            kryptonLabelFileName = ToolWindowLayout.At(new KryptonLabel(), 4, 4, 220);
            kryptonLabelFileName.Values.Text = "File (" + mohidExtension + " or .xml):";
            fileNameTextBox = ToolWindowLayout.At(new KryptonTextBox(), 4, 30, 188);
            kryptonButtonBrowse = ToolWindowLayout.Button("...", null, 196, 30, 28, AnchorStyles.Top | AnchorStyles.Right);
            kryptonButtonBrowse.Click += kryptonButtonBrowse_Click;
            kryptonButtonSave = ToolWindowLayout.Button("Save " + kindName + "s", Studio.UI.Properties.Resources.Save, 4, 56, 220, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            kryptonButtonSave.Click += kryptonButtonSave_Click;
            kryptonHeaderGroupSave = ToolWindowLayout.HeaderGroup("Save " + kindName + "s", DockStyle.Bottom, 112, kryptonLabelFileName, fileNameTextBox, kryptonButtonBrowse, kryptonButtonSave);

            // Docking takes the last added control first: the fill group is added first so that it
            // takes the room the other two leave.
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupGeometries);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupSave);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupDraw);

            Name = constructPolygons ? "DlgConstructNamedPolygons" : "DlgConstructNamedLines";
            Text = TabText = "Construct Named " + kindName + "s";
            Load += DlgConstructNamedGeometries_Load;
            FormClosing += DlgConstructNamedGeometries_FormClosing;
        }

        #endregion
    }
}
