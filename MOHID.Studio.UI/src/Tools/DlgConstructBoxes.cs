/*
 * Builds a boxes grid data file from a grid layer and a polygon layer chosen by the user, then
 * shows it on the map. On load the two binding sources are filled: one with the grid layers, one
 * with the layers PolygonLayers accepts. The process button reads both current selections, copies
 * the box geometries on the UI thread, runs CreateBoxes on a background task, and inserts the
 * written file as the top layer. The presistableLayer field links runs, so each new run first
 * removes the previous result.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Properties;
using SharpMap.Layers;

#endregion Using directives

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window that writes a MOHID boxes file: a grid data file on the cells of a grid layer where each
    /// cell holds the number of the polygon (box) of a polygon layer its centre lies in, counted from 1 in the
    /// layer's order, and 0 outside every box; the result is loaded as a map layer.
    /// </summary>
    public partial class DlgConstructBoxes : GenericMapToolWindow
    {
        /// <summary>
        /// Layer from the last successful run; it stays null before the first run, and also when a
        /// run fails after the old layer was removed.
        /// </summary>
        PresistableLayer presistableLayer;

        public DlgConstructBoxes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a message about the first missing input, or an empty string when both a grid
        /// layer and a polygon layer are loaded.
        /// </summary>
        public override string ValidateWindow()
        {
            if (LayerManager.GetLayerByType(typeof(FastGridLayer)).Count == 0)
                return Resources.DlgConstructGridDataFromGridAndXYZ_ValidateWindow_1;
            if (PolygonLayers(LayerManager).Count == 0)
                return "Load a polygon layer (the boxes) in the map first.";
            return "";
        }

        /// <summary>The vector layers of the map (geometry files, shapefiles) whose first feature is a polygon or multipolygon.</summary>
        internal static IList<PresistableLayer> PolygonLayers(LayerManager layerManager)
        {
            IList<PresistableLayer> polygons = new List<PresistableLayer>();
            foreach (var layer in layerManager.Layers.Where(l => !l.TemporaryLayer))
            {
                var vectorLayer = layer.Layer as VectorLayer;
                if (vectorLayer == null || vectorLayer.DataSource == null)
                    continue;
                // The data source is opened only to read its first feature and is closed again.
                // Only feature 0 decides the type, so an empty layer is skipped.
                vectorLayer.DataSource.Open();
                if (vectorLayer.DataSource.GetFeatureCount() > 0 &&
                    (vectorLayer.DataSource.GetFeature(0).Geometry is IPolygon || vectorLayer.DataSource.GetFeature(0).Geometry is IMultiPolygon))
                    polygons.Add(layer);
                vectorLayer.DataSource.Close();
            }
            return polygons;
        }

        private void DlgConstructBoxes_Load(object sender, EventArgs e)
        {
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridLayer));
            presistableLayerBindingSourcePolys.DataSource = PolygonLayers(LayerManager);
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            var gridLayer = presistableLayerBindingSource.Current as PresistableLayer;
            var polygonLayer = presistableLayerBindingSourcePolys.Current as PresistableLayer;
            // If either combo box has no selection, the click does nothing.
            if (gridLayer == null || polygonLayer == null)
                return;
            if (!checkIfOutputFileIsValid(fileNameTextBox.Text))
                return;
            // Only Yes overwrites an existing file; No and Cancel both stop the run.
            if (File.Exists(fileNameTextBox.Text) &&
                MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // Removing the previous result first means the map never keeps a stale layer from an
            // earlier run.
            if (presistableLayer != null)
                LayerManager.RemoveLayer(presistableLayer, true, true);
            presistableLayer = null;
            var grid = ((FastGridLayer)gridLayer.Layer).Grid;
            var dataSource = ((VectorLayer)polygonLayer.Layer).DataSource;
            dataSource.Open();
            // All geometries over the layer's full extent are copied into a list before the source
            // closes. The background task then reads only this list, and its order sets the box
            // numbers.
            var boxes = dataSource.GetGeometriesInView(dataSource.GetExtents()).ToList();
            dataSource.Close();
            var outputFileName = fileNameTextBox.Text;
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = false;
            StartProgressWithoutMax();
            try
            {
                // Only CreateBoxes runs off the UI thread. After the await, the code runs on the
                // UI thread again to add the layer. An exception from the task is rethrown here
                // and shown by the catch below.
                await Task.Factory.StartNew(() => CreateBoxes(grid, boxes, outputFileName));

                presistableLayer = LayerFactory.GridDataLayer(outputFileName);
                LayerManager.InsertTopLayer(presistableLayer);
                MessageBox.Show("Boxes file created", Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RecentFileManager.Instance.AddFile(outputFileName, FileTypes.GridData, FileSubTypes.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                EndProgress();
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the boxes grid data of the grid: each cell the number (from 1) of the first box that holds its
        /// centre, 0 outside every box.
        /// </summary>
        public static void CreateBoxes(Grid grid, IList<IGeometry> boxes, string outputFileName)
        {
            var gridData = new GridData(grid, 0) { FileName = outputFileName };
            // Every cell is visited, with i from 0 to IUB-1 and j from 0 to JUB-1. Because of the
            // break, a centre inside boxes[1] and boxes[2] gets 2, the number of the first match.
            for (int i = 0; i < grid.IUB; i++)
            {
                for (int j = 0; j < grid.JUB; j++)
                {
                    var centre = grid.CenterPoint(i, j);
                    for (int box = 0; box < boxes.Count; box++)
                    {
                        if (boxes[box].Contains(centre))
                        {
                            gridData.Values[i, j] = box + 1;
                            break;
                        }
                    }
                }
            }
            // The file is written once, after every cell is set. An exception in the loop means
            // this call writes no file.
            gridData.Save();
        }
    }
}
