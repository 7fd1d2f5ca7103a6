using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using MOHID.Studio.UI.Properties;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window of the "Interpolate" HDF tool: every 2D result of a grid based HDF5 file carried onto the
    /// grid of a grid data layer of the map (its cells, mapping and values as bathymetry), instant by instant,
    /// by the chosen GridDataFactory method (071 HDFFileHandler.InterpolateHDFFileToNewGrid); the new file's
    /// first parameter is loaded as a map layer.
    /// </summary>
    public partial class DlgInterpolateHDF : GenericMapToolWindow
    {
        public DlgInterpolateHDF()
        {
            InitializeComponent();
        }

        /// <summary>The target grid is a grid data layer: an empty string means one is on the map.</summary>
        public override string ValidateWindow()
        {
            if (LayerManager.GetLayerByType(typeof(SharpMap.Layers.FastGridDataLayer)).Count == 0)
                return Resources.DlgRemoveDepressions_ValidateWindow_1;
            return "";
        }

        private void DlgInterpolateHDF_Load(object sender, EventArgs e)
        {
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(SharpMap.Layers.FastGridDataLayer));
            // The items follow the order of GridDataFactory.GridInterpolationMethods, as the index is cast to it.
            kryptonComboBoxMethod.SelectedIndex = (int)GridDataFactory.GridInterpolationMethods.MIN;
        }

        private void kryptonButtonBrowseInput_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBoxInput.Text = openFileDialog1.FileName;
                // Example: "D:\res\Hydrodynamic_1.hdf5" gives "D:\res\Hydrodynamic_1_Interpolated.hdf5".
                fileNameTextBox.Text = Path.Combine(Path.GetDirectoryName(openFileDialog1.FileName), Path.GetFileNameWithoutExtension(openFileDialog1.FileName) + "_Interpolated.hdf5");
            }
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileNameTextBox.Text = saveFileDialog1.FileName;
            }
        }

        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            // The same button starts and cancels a run; cancelling stops between fields.
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonButtonbtnProcess.Values.Image = Resources.Execute;
                return;
            }

            string inputFile = kryptonTextBoxInput.Text;
            if (string.IsNullOrEmpty(inputFile) || !File.Exists(inputFile))
            {
                MessageBox.Show("Choose the HDF file to interpolate.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var targetLayer = presistableLayerBindingSource.Current as PresistableLayer;
            // The target is read from its file: the map may hold the layer's corners reprojected.
            GridData target = new GridData(targetLayer.FileName);
            // Geographic targets take the source's longitudes and latitudes (when it has them).
            bool useLatLon = target.Grid.GeographicCoordinates;
            string parameterName;
            try
            {
                using (var source = HDFFileHandler.LoadGridBasedHDFFile(inputFile, "/Results", useLatLon))
                {
                    var dataSet = source.HDFDataSets.FirstOrDefault(d => d.Rank == 2);
                    if (dataSet == null)
                    {
                        MessageBox.Show("The HDF file holds no 2D results to interpolate.", "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    parameterName = dataSet.Parameter.Name;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The file is not a grid based HDF file. \n" + ex.Message, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string outputFile = fileNameTextBox.Text;
            if (!checkIfOutputFileIsValid(outputFile))
                return;
            if (File.Exists(outputFile))
            {
                if (MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                // A layer of the old file is removed so the rewritten file is not shown twice.
                foreach (var layer in LayerManager.Layers.Where(l => l.FileName == outputFile).ToList())
                    LayerManager.RemoveLayer(layer, true, true);
            }

            var method = (GridDataFactory.GridInterpolationMethods)kryptonComboBoxMethod.SelectedIndex;
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = false;
            kryptonButtonbtnProcess.Values.Image = Resources.Cancel;
            StartProgress(100);
            try
            {
                await Task.Factory.StartNew(() =>
                    HDFFileHandler.InterpolateHDFFileToNewGrid(inputFile, target, outputFile, method, progressIndicator, cts.Token, null, useLatLon));

                if (!cts.IsCancellationRequested && File.Exists(outputFile))
                {
                    var presistableLayer = LayerFactory.HDFCollection(outputFile, parameterName, "WaterPoints2D", 0, useLatLon, null, "/Results");
                    LayerManager.InsertTopLayer(presistableLayer);
                    RecentFileManager.Instance.AddFile(outputFile, FileTypes.HDF, FileSubTypes.HDFPropertyLayer);
                    MessageBox.Show("HDF file interpolated.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                EndProgress();
                kryptonButtonbtnProcess.Values.Image = Resources.Execute;
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = true;
            }
        }
    }
}
