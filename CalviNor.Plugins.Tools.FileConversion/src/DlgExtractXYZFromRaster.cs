/*
 * Lets the user pick a loaded raster layer group, an optional vector layer whose envelope bounds
 * the area, a minimum value and an output path, then writes an XYZ file through
 * GlobalDataSetHandler.ExtractDataFromRasterGroup on a background task. Load fills the two binding
 * sources from LayerManager and closes the form when no raster is loaded. The Generate button also
 * cancels a run in progress. extractData leaves its outcome in errorCode and proj4String, which
 * the click handler reads after the await to either add the new XYZ layer on top or show the
 * error.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Plugins.Tools.FileConversion.Properties;
using MOHID.Studio.UI.Tools;
using SharpMap.Layers;
using CalviNor.Shared.Business;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CalviNor.Plugins.Tools.FileConversion
{
    public partial class DlgExtractXYZFromRaster : GenericMapToolWindow
    {
        /// <summary>
        /// Empty after extraction means success; otherwise it holds the error text returned by the
        /// extraction or the full text of a caught exception.
        /// </summary>
        private string errorCode = "";
        /// <summary>
        /// Proj4 projection of the selected raster group, captured during extraction and given to
        /// the new XYZ layer.
        /// </summary>
        private string proj4String = "";

        public DlgExtractXYZFromRaster()
        {
            InitializeComponent();
        }

        private void DlgExtractXYZFromRaster_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // The raster combo box is bound to this source; with no raster layer the tool cannot
            // run, so the form closes at once.
            presistableLayerBindingSourceRaster.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.GDALRaster);
            if (presistableLayerBindingSourceRaster.Count == 0)
            {
                MessageBox.Show("No raster layer loaded.\nLoad a raster layer before use this tool!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Close();
                return;
            }

            // Without vector layers there is no envelope to use, so only the entire-file option
            // stays available; that option is checked by default.
            presistableLayerBindingSource1.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.VectorLayer);
            if (presistableLayerBindingSource1.Count == 0)
            {
                kryptonRadioButtonEnvelope.Enabled = false;
                presistableLayerKryptonComboBox.Enabled = false;
            }

            double min = 0;
            kryptonTextBoxMinValue.Text = min.ToString("N2");
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            var result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                kryptonTextBoxXYZ.Text = saveFileDialog1.FileName;
            }
        }

        private async void kryptonButtonRun_Click(object sender, EventArgs e)
        {
            // While a task runs, the same button cancels it by signalling the token and restoring
            // the Execute icon; the pending await below then finishes and resets the controls.
            if (runningBackgroundTask)
            {
                // Cancel the asynchronous operation.
                this.cts.Cancel();
                kryptonButtonGenerate.Values.Image = Resources.Execute;
                return;
            }

            if (string.IsNullOrEmpty(kryptonTextBoxXYZ.Text))
            {
                MessageBox.Show(Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_, Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only Yes deletes the existing file and goes on; No and Cancel both abort.
            if (File.Exists(kryptonTextBoxXYZ.Text))
            {
                var res = MessageBox.Show(Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_3, Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_Question,
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (res == DialogResult.Yes)
                {
                    File.Delete(kryptonTextBoxXYZ.Text);
                }
                else
                {
                    return;
                }
            }

            // Inputs are locked and the icon switches to Cancel, so a second click takes the
            // cancel branch above.
            kryptonHeaderGroup1.Enabled = false;
            kryptonHeaderGroup2.Enabled = false;
            kryptonButtonGenerate.Values.Image = Resources.Cancel;
            StartProgress(100);

            progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;

            try
            {
                // extractData runs on a pool thread and catches its own exceptions into errorCode,
                // so the catch below sees only what escapes from that call or the code after it.
                await Task.Factory.StartNew(() => extractData(progressIndicator, this.cts.Token));
                // The layer is added only when the run was not cancelled, the output file exists
                // and errorCode is empty.
                if (!cts.IsCancellationRequested && File.Exists(kryptonTextBoxXYZ.Text) && string.IsNullOrEmpty(errorCode))
                {
                    LayerManager.InsertTopLayer(LayerFactory.XYZLayer(kryptonTextBoxXYZ.Text, proj4String));
                    MessageBox.Show(Resources.DlgConstructXYZFromHGT_bw_RunWorkerCompleted_XYZ_file_created,
                        Resources.DlgConstructXYZFromHGT_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (!cts.IsCancellationRequested && !string.IsNullOrEmpty(errorCode))
                {
                    MessageBox.Show("Error ocurred!\n" + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after success, cancellation or error, restoring the controls.
            EndProgress();
            kryptonButtonGenerate.Values.Image = Resources.Execute;
            kryptonHeaderGroup1.Enabled = true;
            kryptonHeaderGroup2.Enabled = true;
        }

        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            this.ReportProgressUpdate(value);
        }


        private void extractData(IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            errorCode = string.Empty;
            progress.Report(new Tuple<int, string>(0, Resources.DlgExtractXYZFromRasterTool_bw_DoWork_Loading_Raster_layer));

            try
            {
                // The selected layer is expected to be a LayerGroup; if it is not, the null
                // dereference on the next line ends up in errorCode.
                var rasterGroup = ((PresistableLayer)presistableLayerBindingSourceRaster.Current).Layer as LayerGroup;
                proj4String = rasterGroup.Proj4Projection;

                var minVal = Convert.ToDouble(kryptonTextBoxMinValue.Text);

                // Each child raster gets the group's Proj4 projection, a reset and reprojected
                // envelope, and an Esri projection string built from the same Proj4 string, all
                // before any data is read.
                foreach (GdalRasterLayerCachingProxy raster in rasterGroup.Layers)
                {
                    raster.Proj4Projection = rasterGroup.Proj4Projection;
                    raster.InnerLayer.ResetEnvolope();
                    raster.InnerLayer.ReprojectToMap();
                    raster.InnerLayer.Proj4Projection = rasterGroup.Proj4Projection;
                    raster.InnerLayer.Projection = DotSpatial.Projections.ProjectionInfo.FromProj4String(rasterGroup.Proj4Projection).ToEsriString();
                }

                if (kryptonRadioButtonEntireFile.Checked)
                {
                    // A null envelope means no spatial bound, so the whole group is extracted.
                    errorCode = GlobalDataSetHandler.ExtractDataFromRasterGroup(rasterGroup, kryptonTextBoxXYZ.Text, minVal, null, progress, cts);
                }
                else
                {
                    var layer = presistableLayerBindingSource1.Current as PresistableLayer;
                    // The selected vector layer's envelope limits the area that is extracted.
                    errorCode = GlobalDataSetHandler.ExtractDataFromRasterGroup(rasterGroup, kryptonTextBoxXYZ.Text, minVal, layer.Layer.Envelope, progress, cts);
                }
            }
            catch (Exception e1)
            {
                errorCode = e1.ToString();
            }
        }
    }
}
