/*
 * A map tool window that takes a longitude/latitude rectangle, builds an HGT point layer for it
 * from the configured SRTM directory, and writes the points to an XYZ file on a background task.
 * The rectangle comes from four text boxes, which the user can type into, fill from a chosen
 * layer's extent, or fill by dragging a zoom window on the map. Starting a zoom window saves the
 * map's tool and view in fields, and the zoom handler restores both. The Generate button starts
 * extraction or, while a task runs, cancels it. On success the new file is loaded as the top map
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SharpMap.Data;
using SharpMap.Rendering;
using SharpMap.Layers;
using GeoAPI.Geometries;
using System.IO;
using CalviNor.Utils;
using CalviNor.GIS.LayerManager;
using SharpMap.Forms;
using SharpMap.Styles;
using SharpMap.MOHID;
using DotSpatial.Projections;
using SharpMap.Data.Providers;
using MOHID.Studio.UI.Tools;
using CalviNor.Shared.Business;


namespace CalviNor.Plugins.Tools.FileConversion
{
    public partial class DlgExtractXYZFromHGT : GenericMapToolWindow
    {
        #region Global Variables

        /// <summary>
        /// Map view saved when a zoom-window query starts, so MapBox_MapZoomChanged can zoom back
        /// to it afterwards.
        /// </summary>
        private Envelope prevEnveloppe;

        #endregion

        #region Constructor and form handler events

        public DlgExtractXYZFromHGT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here rather than in the designer so they only run outside design
        /// mode. The boxes start at the whole globe, -180 to 180 and -90 to 90.
        /// </summary>
        private void DlgExtractXYZFromHGT_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                kryptonTextBoxW.Text = (-180.0).ToString("N2");
                kryptonTextBoxE.Text = 180.0.ToString("N2");
                kryptonTextBoxS.Text = (-90.0).ToString("N2");
                kryptonTextBoxN.Text = 90.0.ToString("N2");

                presistableLayerBindingSourcePolys.DataSource = LayerManager.Layers;
                presistableLayerBindingSourcePolys.CurrentChanged += presistableLayerBindingSourcePolys_CurrentChanged;


                LayerManager.LayerListChanged += LayerManager_LayerListChanged;

            }
        }

        /// <summary>
        /// With no layers there is no boundary to read, so the dialog is forced back to select-area
        /// mode and the layer controls are disabled.
        /// </summary>
        void LayerManager_LayerListChanged(object sender, LayerManagerEvent e)
        {
            presistableLayerBindingSourcePolys.DataSource = LayerManager.Layers;
            presistableLayerBindingSourcePolys.ResetBindings(false);

            if (presistableLayerBindingSourcePolys.List.Count == 0)
            {
                kryptonRadioSelectArea.Checked = true;
                kryptonRadioButtonLayerBoundary.Enabled = false;
                presistableLayerKryptonComboBox.Enabled = false;
            }
            else
            {
                kryptonRadioButtonLayerBoundary.Enabled = true;
                presistableLayerKryptonComboBox.Enabled = true;
            }

        }

        /// <summary>
        /// Current is null when the bound list is empty, so nothing is updated then.
        /// </summary>
        void presistableLayerBindingSourcePolys_CurrentChanged(object sender, EventArgs e)
        {
            if (presistableLayerBindingSourcePolys.Current != null)
            {
                var selectedLayer = (presistableLayerBindingSourcePolys.Current as PresistableLayer).Layer;


                this.updateTextBoxes(selectedLayer.Envelope);
            }
        }

        /// <summary>
        /// The layer envelope is first passed through LayerManager.GetTransformedEnvelope, and each
        /// bound is written with four decimals; 12.5 becomes "12.5000".
        /// </summary>
        private void updateTextBoxes(Envelope envelope)
        {
            var transformedEnvelope = LayerManager.GetTransformedEnvelope(envelope);
            this.kryptonTextBoxN.Text = transformedEnvelope.Top().ToString("F04");
            this.kryptonTextBoxS.Text = transformedEnvelope.Bottom().ToString("F04");
            this.kryptonTextBoxE.Text = transformedEnvelope.Right().ToString("F04");
            this.kryptonTextBoxW.Text = transformedEnvelope.Left().ToString("F04");

        }

        /// <summary>
        /// The zoom-window drag ends by raising MapZoomChanged. MapBox_MapZoomChanged handles that
        /// only while the check button is checked, because its CheckedChanged handler subscribes
        /// it.
        /// </summary>
        private void kryptonButtonQuery_Click(object sender, EventArgs e)
        {
            previousTool = MapBox.ActiveTool;
            prevEnveloppe = MapBox.Map.Envelope;
            MapBox.ActiveTool = MapBox.Tools.ZoomWindow;
        }

        /// <summary>
        /// The map envelope must be read before ZoomToBox, since at this point it is the rectangle
        /// the user just dragged.
        /// </summary>
        private void MapBox_MapZoomChanged(double zoom)
        {
            MapBox.ActiveTool = previousTool;
            this.updateTextBoxes(MapBox.Map.Envelope);
            // Unchecking detaches this handler (kryptonButtonQuery_CheckedChanged) before the zoom
            // back, which raises MapZoomChanged again and would overwrite the boxes.
            kryptonButtonQuery.Checked = false;
            MapBox.Map.ZoomToBox(prevEnveloppe);
        }

        #endregion

        #region Backround Worker functions

        /// <summary>
        /// One button serves as both start and cancel. The cancel branch only signals the token,
        /// and the still-awaiting earlier call does the cleanup.
        /// </summary>
        private async void kryptonButtonStartProcess_Click(object sender, EventArgs e)
        {
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonButtonGenerate.Values.Image = Properties.Resources.Execute;
            }
            else
            {

                Envelope env;

                if (String.IsNullOrEmpty(kryptonTextBoxXYZ.Text)){
                    MessageBox.Show("Please select a valid output file", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Only Yes continues; No and Cancel both leave without starting.
                if (File.Exists(kryptonTextBoxXYZ.Text))
                {
                    if (MessageBox.Show(Properties.Resources.DlgConstructXYZFromETOPO_kryptonButtonGenerate_Click_1, Properties.Resources.DlgConstructXYZFromETOPO_kryptonButtonGenerate_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                        return;
                }
                // Bounds are passed as (W, E, S, N), that is x1, x2, y1, y2.
                env = new Envelope(NumberConverter.ConvertToDouble(kryptonTextBoxW.Text), 
                                   NumberConverter.ConvertToDouble(kryptonTextBoxE.Text),
                                   NumberConverter.ConvertToDouble(kryptonTextBoxS.Text),
                                   NumberConverter.ConvertToDouble(kryptonTextBoxN.Text));

                // Area is in square degrees. W=10, E=12, S=40, N=42 gives 4 and is accepted;
                // E=12.5 gives 5 and is rejected. DialogResult None keeps the window open.
                if (env.Area > 4)
                {
                    MessageBox.Show("Area to big!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // The bounds and output groups are locked so they can't change mid-run, while
                // Generate stays enabled to act as cancel.
                this.kryptonHeaderGroup1.Enabled = false;
                this.kryptonHeaderGroup3.Enabled = false;

                kryptonButtonGenerate.Values.Image = Properties.Resources.Cancel;

                // Start the time-consuming operation
                this.StartProgress(100);
                this.progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);
                try
                {


                    // The two numeric text boxes are passed to the layer factory, and the
                    // resulting FastPointLayer supplies the points that are written out.
                    var layer = MOHIDLayerFactory.HGTLayer(Configuration.CurrentConfiguration.SRTMDirectory, env, NumberConverter.ConvertToDouble(kryptonTextBox3.Text), NumberConverter.ConvertToDouble(kryptonTextBox4.Text), null, null);
                    var fpl = layer.Layer as FastPointLayer;
                    
                    // Extraction runs on a pool thread. Await resumes on the UI thread, so the
                    // control access that follows runs there.
                    await Task.Factory.StartNew(() =>GlobalDataSetHandler.ExtractDataFromHGT( fpl.XYZPoints, this.kryptonTextBoxXYZ.Text, env, kryptonCheckBox1.Checked, this.progressIndicator, cts.Token));

                    // Task Completed
                    if (!cts.IsCancellationRequested && File.Exists(kryptonTextBoxXYZ.Text))
                    {

                        // Both handlers are detached and binding is suspended while layers are
                        // removed and inserted. This stops those changes from rewriting the bounds
                        // or rebinding mid-change; the list is rebound once at the end.
                        presistableLayerBindingSourcePolys.CurrentChanged -= presistableLayerBindingSourcePolys_CurrentChanged;
                        LayerManager.LayerListChanged -= LayerManager_LayerListChanged;

                        presistableLayerBindingSourcePolys.SuspendBinding();

                        // A layer named after the output file without its extension is replaced;
                        // writing C:\data\alps.xyz replaces a layer named "alps".
                        if (LayerManager.GetLayerByName(Path.GetFileNameWithoutExtension(this.kryptonTextBoxXYZ.Text)) != null)
                            LayerManager.RemoveLayer(LayerManager.GetLayerByName(Path.GetFileNameWithoutExtension(this.kryptonTextBoxXYZ.Text)), true, true);

                        LayerManager.InsertTopLayer(LayerFactory.XYZLayer(this.kryptonTextBoxXYZ.Text, LayerManager.WGS84Proj4String()));

                        MessageBox.Show(Properties.Resources.DlgConstructXYZFromHGT_bw_RunWorkerCompleted_XYZ_file_created, Properties.Resources.DlgConstructXYZFromHGT_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        presistableLayerBindingSourcePolys.CurrentChanged += presistableLayerBindingSourcePolys_CurrentChanged;
                        LayerManager.LayerListChanged += LayerManager_LayerListChanged;

                        presistableLayerBindingSourcePolys.ResumeBinding();

                        presistableLayerBindingSourcePolys.DataSource = LayerManager.Layers;
                        presistableLayerBindingSourcePolys.ResetBindings(false);
                    }
                } catch (Exception ex)
                {
                    // The error is shown, and the cleanup below still runs.
                    MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                // Reached after success, cancel or error, so the UI is always unlocked and the
                // button shows Execute again.
                this.EndProgress();
                kryptonButtonGenerate.Values.Image = Properties.Resources.Execute;
                this.kryptonHeaderGroup1.Enabled = true;
                this.kryptonHeaderGroup3.Enabled = true;

            }
        }

        /// <summary>
        /// Forwards each progress value from the extraction to the window's progress display.
        /// </summary>
        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
        }
        #endregion

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBoxXYZ.Text = saveFileDialog2.FileName;
            }
        }

        /// <summary>
        /// The combo is enabled only in layer-boundary mode and the zoom query only in select-area
        /// mode. Calling the CurrentChanged handler directly loads the current layer's extent at
        /// once.
        /// </summary>
        private void kryptonRadioSelectArea_CheckedChanged(object sender, EventArgs e)
        {
            presistableLayerKryptonComboBox.Enabled = kryptonRadioButtonLayerBoundary.Checked;
            kryptonButtonQuery.Enabled = !kryptonRadioButtonLayerBoundary.Checked;
            if (kryptonRadioButtonLayerBoundary.Checked)
            {
                presistableLayerBindingSourcePolys_CurrentChanged(null, null);
            }
        }



        /// <summary>
        /// The zoom handler is attached only while the query button is checked, so it is detached
        /// here only in that case.
        /// </summary>
        private void DlgExtractXYZFromETOPO_FormClosing(object sender, FormClosingEventArgs e)
        {
            LayerManager.LayerListChanged -= LayerManager_LayerListChanged;
            if (presistableLayerBindingSourcePolys.List.Count>0)
                presistableLayerBindingSourcePolys.CurrentChanged -= presistableLayerBindingSourcePolys_CurrentChanged;
            if (kryptonButtonQuery.Checked == true)
                MapBox.MapZoomChanged -= new MapBox.MapZoomHandler(MapBox_MapZoomChanged);

        }

        /// <summary>
        /// Subscribing only while checked keeps ordinary zooms from overwriting the bounds.
        /// </summary>
        private void kryptonButtonQuery_CheckedChanged(object sender, EventArgs e)
        {
            if (kryptonButtonQuery.Checked == true)
                MapBox.MapZoomChanged += new MapBox.MapZoomHandler(MapBox_MapZoomChanged);
            else
                MapBox.MapZoomChanged -= new MapBox.MapZoomHandler(MapBox_MapZoomChanged);
        }

    }
}
