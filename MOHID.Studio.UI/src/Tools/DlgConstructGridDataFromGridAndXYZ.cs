#region Using directives

using System;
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
    /// Tool window that builds a grid data file on the cells of a grid layer from a set of XYZ points (an XYZ
    /// layer of the map or an XYZ file): each cell holds the inverse-distance weighted mean of the points within
    /// the search radius of its centre (GridDataFactory), the fill value where there is none; the result is
    /// loaded as a map layer.
    /// </summary>
    public partial class DlgConstructGridDataFromGridAndXYZ : GenericMapToolWindow
    {
        /// <summary>The last result loaded in the map, replaced by the next run.</summary>
        PresistableLayer presistableLayer;

        public DlgConstructGridDataFromGridAndXYZ()
        {
            InitializeComponent();
        }

        public override string ValidateWindow()
        {
            if (LayerManager.GetLayerByType(typeof(FastGridLayer)).Count == 0)
                return Resources.DlgConstructGridDataFromGridAndXYZ_ValidateWindow_1;
            return "";
        }

        private void DlgConstructGridDataFromGridAndXYZ_Load(object sender, EventArgs e)
        {
            presistableLayerBindingSource.CurrentChanged += presistableLayerBindingSource_CurrentChanged;
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridLayer));
            presistableLayerBindingSourceXYZ.CurrentChanged += presistableLayerBindingSourceXYZ_CurrentChanged;
            presistableLayerBindingSourceXYZ.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.XYZPointLayer);
            kryptonTextBoxFillValue.Text = (-99d).ToString();
        }

        private void presistableLayerBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // The default radius reaches three cells of the grid.
            var layer = presistableLayerBindingSource.Current as PresistableLayer;
            if (layer != null)
                kryptonTextBoxRadius.Text = (3 * ((FastGridLayer)layer.Layer).Grid.MinGridSpacing).ToString("G6");
        }

        private void presistableLayerBindingSourceXYZ_CurrentChanged(object sender, EventArgs e)
        {
            var layer = presistableLayerBindingSourceXYZ.Current as PresistableLayer;
            if (layer != null)
                kryptonTextBoxXYZFile.Text = layer.FileName;
        }

        private void kryptonButtonBrowseXYZ_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                kryptonTextBoxXYZFile.Text = openFileDialog1.FileName;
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
            if (gridLayer == null)
                return;
            var grid = ((FastGridLayer)gridLayer.Layer).Grid;

            var message = CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints(grid.IUB * grid.JUB);
            if (!String.IsNullOrEmpty(message))
            {
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!File.Exists(kryptonTextBoxXYZFile.Text))
            {
                MessageBox.Show("Choose an XYZ layer or an existing XYZ file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            double radius, fillValue;
            if (!double.TryParse(kryptonTextBoxRadius.Text, out radius) || radius <= 0 || !double.TryParse(kryptonTextBoxFillValue.Text, out fillValue))
            {
                MessageBox.Show("The search radius must be a number above 0 and the fill value a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            var xyzFile = kryptonTextBoxXYZFile.Text;
            var outputFileName = fileNameTextBox.Text;
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonButtonbtnProcess.Enabled = false;
            StartProgressWithoutMax();
            try
            {
                await Task.Factory.StartNew(() => GenerateGridDataFromXYZ(grid, xyzFile, radius, fillValue, outputFileName));

                presistableLayer = LayerFactory.GridDataLayer(outputFileName);
                LayerManager.InsertTopLayer(presistableLayer);
                MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Grid_Data_created, Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RecentFileManager.Instance.AddFile(outputFileName, FileTypes.GridData, FileSubTypes.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                EndProgress();
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonButtonbtnProcess.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the grid data of the grid from the points of the XYZ file (in the grid's coordinates): the
        /// inverse-distance weighted mean of the points within radius of each cell's centre, fillValue (also the
        /// file's fill value) where no point is that near.
        /// </summary>
        public static void GenerateGridDataFromXYZ(Grid grid, string xyzFile, double radius, double fillValue, string outputFileName)
        {
            var points = XYZPoints.CreateFromFile(xyzFile).Geometries.Cast<IPoint>().Select(p => p.Coordinate);
            var gridData = GridDataFactory.CreateFromPointsByInterpolationIWD(new GridData(grid) { FillValue = fillValue }, points, radius, fillValue);
            gridData.FileName = outputFileName;
            gridData.Save();
        }
    }
}
