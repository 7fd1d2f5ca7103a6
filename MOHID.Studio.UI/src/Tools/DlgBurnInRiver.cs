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
    /// Tool window that burns the river lines of a geometry (lines) layer into a DTM grid data layer: the
    /// cells the lines cross are lowered to the burn-in depth below the lowest cells around the line, never
    /// rising downstream (GridDataHandler.RiverBurnIn_v2); the result is written to a new grid data file that is
    /// loaded as a map layer.
    /// </summary>
    public partial class DlgBurnInRiver : GenericMapToolWindow
    {
        PresistableLayer presistableLayer;

        public DlgBurnInRiver()
        {
            InitializeComponent();
        }

        public override string ValidateWindow()
        {
            if (LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Count == 0)
                return Resources.DlgRemoveDepressions_ValidateWindow_1;
            if (LineLayers(LayerManager).Count == 0)
                return "Load a geometry layer with the river lines in the map first.";
            return "";
        }

        /// <summary>The geometry (named geometry file) layers of the map whose first feature is a line.</summary>
        internal static IList<PresistableLayer> LineLayers(LayerManager layerManager)
        {
            IList<PresistableLayer> lines = new List<PresistableLayer>();
            foreach (var layer in layerManager.GetLayerByType(PresistableLayer.LayerTypes.Geometry))
            {
                var vectorLayer = layer.Layer as VectorLayer;
                if (vectorLayer == null)
                    continue;
                vectorLayer.DataSource.Open();
                if (vectorLayer.DataSource.GetFeatureCount() > 0 &&
                    (vectorLayer.DataSource.GetFeature(0).Geometry is ILineString || vectorLayer.DataSource.GetFeature(0).Geometry is IMultiLineString))
                    lines.Add(layer);
                vectorLayer.DataSource.Close();
            }
            return lines;
        }

        private void DlgBurnInRiver_Load(object sender, EventArgs e)
        {
            presistableLayerBindingSource.CurrentChanged += presistableLayerBindingSource_CurrentChanged;
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
            presistableLayerBindingSourceLines.DataSource = LineLayers(LayerManager);
            kryptonTextBoxDepth.Text = (1d).ToString();
            kryptonTextBoxSideSlope.Text = (0d).ToString();
        }

        private void presistableLayerBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // For example "D:\dtm\terrain.dat" gives "D:\dtm\terrain_BurnIn.dat".
            var layer = presistableLayerBindingSource.Current as PresistableLayer;
            if (layer != null && !string.IsNullOrEmpty(layer.FileName))
                fileNameTextBox.Text = Path.Combine(Path.GetDirectoryName(layer.FileName), Path.GetFileNameWithoutExtension(layer.FileName) + "_BurnIn.dat");
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            var dtmLayer = presistableLayerBindingSource.Current as PresistableLayer;
            var linesLayer = presistableLayerBindingSourceLines.Current as PresistableLayer;
            if (dtmLayer == null || linesLayer == null)
                return;
            double depth, bufferDistance, sideSlope;
            if (!double.TryParse(kryptonTextBoxDepth.Text, out depth) || !double.TryParse(kryptonTextBoxBuffer.Text, out bufferDistance) || bufferDistance <= 0
                || !double.TryParse(kryptonTextBoxSideSlope.Text, out sideSlope))
            {
                MessageBox.Show("The depth and the slope must be numbers and the search distance a number above 0.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!checkIfOutputFileIsValid(fileNameTextBox.Text))
                return;
            if (File.Exists(fileNameTextBox.Text) &&
                MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            if (presistableLayer != null)
                LayerManager.RemoveLayer(presistableLayer, true, true);
            presistableLayer = null;
            var dtmFile = dtmLayer.FileName;
            var linesFile = linesLayer.FileName;
            var outputFileName = fileNameTextBox.Text;
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = false;
            StartProgressWithoutMax();
            try
            {
                await Task.Factory.StartNew(() => BurnIn(dtmFile, linesFile, bufferDistance, depth, sideSlope, outputFileName));

                presistableLayer = LayerFactory.GridDataLayer(outputFileName);
                LayerManager.InsertTopLayer(presistableLayer);
                MessageBox.Show("River burned in", Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RecentFileManager.Instance.AddFile(outputFileName, FileTypes.GridData, FileSubTypes.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                EndProgress();
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the DTM with the lines burned in: the mapped cells the lines cross are marked undefined (the
        /// value -55 that GridData.UndefinedGridDataPoints stands for) and RiverBurnIn_v2 fills them from the line's
        /// vertices, each burnInDepth below the lowest defined cell within bufferDistance (metres) and at least
        /// sideSlope per metre below the vertex before it.
        /// </summary>
        public static void BurnIn(string dtmFile, string linesFile, double bufferDistance, double burnInDepth, double sideSlope, string outputFileName)
        {
            var dtm = new GridData(dtmFile);
            foreach (var line in NamedGeometryCollection.Load(linesFile).NamedGeometries)
                foreach (var cell in dtm.MappedGridDataPoints.Where(p => line.Geometry.Intersects(p.Polygon)))
                    dtm.Values[cell.I, cell.J] = -55;
            dtm.SaveAs(outputFileName);
            GridDataHandler.RiverBurnIn_v2(linesFile, outputFileName, outputFileName, bufferDistance, burnInDepth, sideSlope);
        }
    }
}
