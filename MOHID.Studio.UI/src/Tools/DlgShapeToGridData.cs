/*
 * Lets the user pick a grid layer, a polygon shapefile layer and one of its attribute columns,
 * then writes a grid data file built from them and adds it to the map. On load the two binding
 * sources are filled from the layer manager. Changing the chosen shapefile refills the attribute
 * list from that file's columns. The process click checks the inputs, runs
 * GenerateGridDataFromShape on a worker task and then inserts the new layer. The presistableLayer
 * field carries the layer from the previous run, so each run removes it first.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Properties;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;

#endregion Using directives

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window that builds a grid data file on the cells of a grid layer from a polygon shapefile layer:
    /// each cell whose centre lies in a polygon holds the polygon's value of the chosen (numeric) attribute,
    /// the others -99 (074 ShapefileHandler.ShapeFileToGridData); the result is loaded as a map layer.
    /// </summary>
    public partial class DlgShapeToGridData : GenericMapToolWindow
    {
        /// <summary>
        /// Output layer added by the latest run; null before any run, and reset to null at the
        /// start of each run until the new layer is created.
        /// </summary>
        PresistableLayer presistableLayer;

        public DlgShapeToGridData()
        {
            InitializeComponent();
        }

        public override string ValidateWindow()
        {
            // Grid layers are checked before shapefiles, so when neither is loaded only the grid
            // message is returned; an empty string means the window may open.
            if (LayerManager.GetLayerByType(typeof(FastGridLayer)).Count == 0)
                return Resources.DlgConstructGridDataFromGridAndXYZ_ValidateWindow_1;
            if (PolygonShapeFileLayers(LayerManager).Count == 0)
                return "Load a polygon shapefile layer in the map first.";
            return "";
        }

        /// <summary>The shapefile layers of the map whose first feature is a polygon or multipolygon.</summary>
        internal static IList<PresistableLayer> PolygonShapeFileLayers(LayerManager layerManager)
        {
            IList<PresistableLayer> polygons = new List<PresistableLayer>();
            // Each data source is opened only to read its first feature and closed again. Only
            // that feature's geometry decides, so an empty shapefile is skipped.
            foreach (var layer in layerManager.GetLayerByType(PresistableLayer.LayerTypes.ShapeFile))
            {
                var vectorLayer = layer.Layer as VectorLayer;
                if (vectorLayer == null)
                    continue;
                vectorLayer.DataSource.Open();
                if (vectorLayer.DataSource.GetFeatureCount() > 0 &&
                    (vectorLayer.DataSource.GetFeature(0).Geometry is IPolygon || vectorLayer.DataSource.GetFeature(0).Geometry is IMultiPolygon))
                    polygons.Add(layer);
                vectorLayer.DataSource.Close();
            }
            return polygons;
        }

        /// <summary>The attribute names of the shapefile, in the order of its records' values.</summary>
        internal static IList<string> ShapeFileColumns(string shapeFile)
        {
            // The column names are taken from the schema of a FeatureDataSet filled by a query
            // over the file's whole extent. A name's position in the returned list is the column
            // index later passed to GenerateGridDataFromShape.
            var shp = new ShapeFile(shapeFile, true);
            shp.Open();
            var ds = new FeatureDataSet();
            shp.ExecuteIntersectionQuery(shp.GetExtents(), ds);
            shp.Close();
            var columns = new List<string>();
            foreach (DataColumn column in ds.Tables[0].Columns)
                columns.Add(column.ColumnName);
            return columns;
        }

        private void DlgShapeToGridData_Load(object sender, EventArgs e)
        {
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridLayer));
            // Subscribing before the DataSource is set lets the CurrentChanged raised by the
            // assignment also fill the attribute list for the first shapefile layer.
            presistableLayerBindingSourceShape.CurrentChanged += presistableLayerBindingSourceShape_CurrentChanged;
            presistableLayerBindingSourceShape.DataSource = PolygonShapeFileLayers(LayerManager);
        }

        private void presistableLayerBindingSourceShape_CurrentChanged(object sender, EventArgs e)
        {
            var layer = presistableLayerBindingSourceShape.Current as PresistableLayer;
            // With no shapefile layers Current is null, so the attribute list is cleared.
            kryptonComboBoxAttribute.DataSource = layer == null ? null : ShapeFileColumns(layer.FileName);
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the typed path makes it open on that name.
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            var gridLayer = presistableLayerBindingSource.Current as PresistableLayer;
            var shapeLayer = presistableLayerBindingSourceShape.Current as PresistableLayer;
            if (gridLayer == null || shapeLayer == null)
                return;
            if (kryptonComboBoxAttribute.SelectedIndex < 0)
            {
                MessageBox.Show("Choose the attribute that gives the values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!checkIfOutputFileIsValid(fileNameTextBox.Text))
                return;
            // Any answer but Yes, including Cancel, leaves the existing file untouched and stops.
            if (File.Exists(fileNameTextBox.Text) &&
                MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // The previous output layer is taken off the map before its file may be overwritten.
            if (presistableLayer != null)
                LayerManager.RemoveLayer(presistableLayer, true, true);
            presistableLayer = null;
            // Control values are copied into locals because the worker task must not read
            // controls.
            var shapeFile = shapeLayer.FileName;
            var gridFile = gridLayer.FileName;
            var columnIndex = kryptonComboBoxAttribute.SelectedIndex;
            var outputFileName = fileNameTextBox.Text;
            // Disabling both groups blocks a second run and selection changes while the task
            // works.
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = false;
            StartProgressWithoutMax();
            try
            {
                await Task.Factory.StartNew(() => GenerateGridDataFromShape(shapeFile, columnIndex, gridFile, outputFileName));

                // After the await, execution is back on the UI thread, so the map and message
                // boxes can be used here.
                presistableLayer = LayerFactory.GridDataLayer(outputFileName);
                LayerManager.InsertTopLayer(presistableLayer);
                MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Grid_Data_created, Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RecentFileManager.Instance.AddFile(outputFileName, FileTypes.GridData, FileSubTypes.None);
            }
            catch (Exception ex)
            {
                // Failures from the task or from loading the new layer are shown here instead of
                // escaping the async void handler.
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                EndProgress();
                // Runs on success and failure alike, so the inputs are always enabled again.
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = true;
            }
        }

        /// <summary>Writes the grid data of the grid file from the shapefile's attribute number columnIndex.</summary>
        public static void GenerateGridDataFromShape(string shapeFile, int columnIndex, string gridFile, string outputFileName)
        {
            // Runs on a worker thread and so touches no controls; columnIndex is the attribute's
            // position in the ShapeFileColumns list.
            var gridData = MOHID.Studio.Business.ShapefileHandler.ShapeFileToGridData(shapeFile, columnIndex, gridFile);
            gridData.FileName = outputFileName;
            gridData.Save();
        }
    }
}
