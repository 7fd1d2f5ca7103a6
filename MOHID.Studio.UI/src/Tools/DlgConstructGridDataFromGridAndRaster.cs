/*
 * Builds a grid data file over the cells of a chosen grid layer from a raster layer group, with
 * checked polygon layers marking the non-compute area. On load, the grid combo, the polygon grid
 * and the raster combo are filled from LayerManager. The process button checks the licence and the
 * output path, then runs GenerateGridDataFromRaster on a background task that reports through
 * progressIndicator. On success the file is loaded as a map layer and added to the recent files.
 * While runningBackgroundTask is set, the same button cancels through cts instead;
 * presistableLayer keeps the last result so the next run removes it from the map first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MOHID.Studio.UI.Properties;
using System.IO;
using PT.FrameworkIntegration.UI;
using CalviNor.GIS.LayerManager;
using System.Threading;
using System.ComponentModel;
using GeoAPI.Geometries;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using SharpMap.Layers;
using CalviNor.LicenseManager;
using CalviNor.Utils;
using System.Threading.Tasks;
using SharpMap.Geometries;

namespace MOHID.Studio.UI.Tools
{
    public partial class DlgConstructGridDataFromGridAndRaster : GenericMapToolWindow
    {
        /// <summary>
        /// The grid data layer loaded by the last successful run; it is removed from the map before
        /// the next run starts.
        /// </summary>
        PresistableLayer presistableLayer;
        /// <summary>
        /// Shown as "0.00" in its text box on load (N2 format), then overwritten from that text box
        /// on each run and passed to the raster fill.
        /// </summary>
        private double minimumValue;
        /// <summary>
        /// Shown as "-99.00" on load (N2 format); each run reads it back from the text box and uses
        /// it as the file's fill value and for the non-compute points.
        /// </summary>
        private double fillValue = -99d;

        #region Constructor & Destructor

        public DlgConstructGridDataFromGridAndRaster()
        {
            InitializeComponent();
        }

        #endregion  

        #region Other Methods

        /// <summary>
        /// Only layers whose first feature is a polygon are offered for masking, so layers with no
        /// features never appear. Drawing layers accept IPolygon or IMultiPolygon and have their
        /// data source opened and closed around the test. Shape layers are tested only if they are
        /// VectorLayers, and accept IPolygon alone.
        /// </summary>
        private void DlgConstructGridDataFromGridAndXYZ_Load(object sender, EventArgs e)
        {
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(SharpMap.Layers.FastGridLayer));

            IList<PresistableLayer> selectablePolygons = new List<PresistableLayer>();
            foreach (PresistableLayer polygonLayer in LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Drawing))
            {
                VectorLayer vectorLayer = (VectorLayer)polygonLayer.Layer;
                vectorLayer.DataSource.Open();

                if (vectorLayer.DataSource.GetFeatureCount() > 0)
                {
                    // Get the features
                    if (vectorLayer.DataSource.GetFeature(0).Geometry is IPolygon ||
                        vectorLayer.DataSource.GetFeature(0).Geometry is IMultiPolygon)
                    {
                        selectablePolygons.Add(polygonLayer);
                    }
                }
                vectorLayer.DataSource.Close();
            }

            foreach (PresistableLayer polygonLayer in LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Shape))
            {
                if (polygonLayer.Layer is VectorLayer)
                {
                    VectorLayer vectorLayer = (VectorLayer)polygonLayer.Layer;

                    if (vectorLayer.DataSource.GetFeatureCount() > 0)
                    {
                        // Get the features
                        if (vectorLayer.DataSource.GetFeature(0).Geometry is IPolygon)
                        {
                            selectablePolygons.Add(polygonLayer);
                        }
                    }
                }
            }

            presistableLayerBindingSourcePolys.DataSource = selectablePolygons;

            presistableLayerBindingSourceXYZ.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.RasterLayerGroup);
            LayerManager.InsertTopLayer(geoTempLayer);

            fileNameTextBox.Text = "";
            kryptonTextBoxFillValue.Text = fillValue.ToString("N2");
            kryptonTextBoxMinValue.Text = minimumValue.ToString("N2");
        }

        /// <summary>
        /// A second click during a run cancels the token and restores the Execute icon. A first
        /// click validates the inputs and may return early at several points, then runs the job.
        /// </summary>
        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonButtonbtnProcess.Values.Image = Resources.Execute;
            }
            else
            {
                PresistableLayer gridLayerPresistable = this.presistableLayerBindingSource.Current as PresistableLayer;
                FastGridLayer grid = gridLayerPresistable.Layer as FastGridLayer;

                // The licence is checked against the cell count; for example, a 100 by 200 grid
                // asks for 20000 points. A non-empty message stops the run.
                var message = CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints(grid.Grid.IUB * grid.Grid.JUB);
                if (!String.IsNullOrEmpty(message))
                {
                    MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // With no output path, the save dialog must supply one; cancelling it aborts the
                // run.
                if (String.IsNullOrEmpty(fileNameTextBox.Text))
                {
                    saveFileDialog1.FileName = this.fileNameTextBox.Text;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        fileNameTextBox.Text = saveFileDialog1.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (System.IO.File.Exists(fileNameTextBox.Text))
                {
                    if (MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }
                    else if (LayerManager.GetLayerByName(Path.GetFileNameWithoutExtension(fileNameTextBox.Text)) != null)
                    {
                        LayerManager.RemoveLayer(LayerManager.GetLayerByName(Path.GetFileNameWithoutExtension(fileNameTextBox.Text)), true, true);
                    }
                }

                if (presistableLayer != null)
                {
                    LayerManager.RemoveLayer(presistableLayer, true, true);
                }
                
                // The input groups stay disabled until the run ends, whether it succeeds or fails.
                kryptonHeaderGroup1.Enabled = false;
                kryptonHeaderGroup4.Enabled = false;
                this.fillValue = EnterData.ConvertToDouble(kryptonTextBoxFillValue.Text);
                this.minimumValue = EnterData.ConvertToDouble(kryptonTextBoxMinValue.Text);
                kryptonButtonbtnProcess.Values.Image = Resources.Cancel;

                StartProgress(100);
                progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(this.progressIndicator_ProgressChanged);

                // Every input the task needs is read from the controls here on the UI thread and
                // captured in locals, because the background task must not touch WinForms
                // controls.
                PresistableLayer rasterLayer = this.presistableLayerBindingSourceXYZ.Current as PresistableLayer;
                IList<PresistableLayer> polygonLayers = this.selectedPolygonLayers;
                String outputFileName = fileNameTextBox.Text;
                try
                {
                    await Task.Factory.StartNew(() =>
                        GenerateGridDataFromRaster(grid, fillValue, polygonLayers, rasterLayer, outputFileName, minimumValue, progressIndicator, cts.Token)
                    );

                    // The result is loaded only when the run was not cancelled and the file was
                    // written. It goes in at index 1 rather than on top.
                    if (!cts.IsCancellationRequested && File.Exists(fileNameTextBox.Text))
                    {
                        presistableLayer = LayerFactory.GridDataLayer(fileNameTextBox.Text);
                        LayerManager.InsertLayer(1, presistableLayer);
                        MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Grid_Data_created, Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        //Add Grid Data To The Recent Files.
                        CalviNor.Shared.Business.RecentFileManager.Instance.AddFile(fileNameTextBox.Text, CalviNor.Shared.Domain.FileTypes.GridData, CalviNor.Shared.Domain.FileSubTypes.None);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions thrown inside the task surface at the await and are shown here in
                    // full. The lines below still run afterwards and restore the controls.
                    MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                EndProgress();
                kryptonButtonbtnProcess.Values.Image = Resources.Execute;
                kryptonHeaderGroup1.Enabled = true;
                kryptonHeaderGroup4.Enabled = true;
            }
        }

        /// <summary>
        /// Rows map to the polygon binding list by position. For example, ticking rows 0 and 2
        /// returns list items 0 and 2. The check column is unbound, so an unticked cell's Value
        /// stays null; it only displays as false.
        /// </summary>
        IList<PresistableLayer> selectedPolygonLayers
        {
            get
            {
                IList<PresistableLayer> selectedPolygonLayers = new List<PresistableLayer>();
                int index = 0;
                foreach (DataGridViewRow row in this.kryptonDataGridView1.Rows)
                {
                    var cell = row.Cells[0] as DataGridViewCheckBoxCell;
                    if (cell.Value != null && (bool)cell.Value)
                    {
                        selectedPolygonLayers.Add(this.presistableLayerBindingSourcePolys.List[index] as PresistableLayer);
                    }
                    index++;
                }

                return selectedPolygonLayers;
            }
        }

        /// <summary>
        /// An empty string means the window can open; otherwise a message names what is missing,
        /// which is a grid layer or a raster layer group.
        /// </summary>
        public override String ValidateWindow()
        {
            if (LayerManager.GetLayerByType(typeof(FastGridLayer)).Count == 0)
                return Resources.DlgConstructGridDataFromGridAndXYZ_ValidateWindow_1;

            if (LayerManager.GetLayerByType(PresistableLayer.LayerTypes.RasterLayerGroup).Count == 0)
                return Resources.DlgConstructGridDataFromGridAndRaster_ValidateWindow_1;

            return "";

        }

        /// <summary>
        /// The steps run in a fixed order. First every cell of the IUB by JUB range is mapped as
        /// computable. Next the polygons are clipped to the grid envelope, moved into the grid's
        /// projection, and their non-compute cells set to fillValue. Then the raster group fills
        /// the cells, using minimumValue, and the file is saved. Progress is reported at 20, 30,
        /// 40, 90 and 99 percent.
        /// </summary>
        public static void GenerateGridDataFromRaster(FastGridLayer gridLayer, double fillValue, IList<PresistableLayer> polygonLayers, PresistableLayer rasterLayerGroup, String outputfileName, double minimumValue, IProgress<Tuple<int,String>> progress, CancellationToken cts)
        {
            GridData gridData = new GridData(gridLayer.Grid);
            gridData.FillValue = fillValue;
            gridData.FileName = outputfileName;

            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                for (int j = 0; j < gridData.Grid.JUB; j++)
                {
                    gridData.Mapping[i, j] = true;
                }
            }

            progress.Report(new Tuple<int,string>(20, "Clipping and transforming polygons..."));
    
            // Get Combined Polygon Layers - Clipped and Transformed.
            var combinedGeometries = GeometryHandler.GetClippedAndTransformedPolygons(polygonLayers, gridLayer.Grid.Envelope, gridLayer.Proj4Projection);

            progress.Report(new Tuple<int,string>(30, "Filling non compute areas..."));

            //Set Grid Non Compute Area to Fill Value
            GridDataHandler.SetNonComputePoints(gridData, combinedGeometries, fillValue);

            progress.Report(new Tuple<int,string>(40, "Filling data..."));

            //Fill From Raster
            GridDataFactory.FillGridDataFromRaster(gridData, rasterLayerGroup.Layer as LayerGroup, minimumValue);

            progress.Report(new Tuple<int,string>(90, "Saving file..."));
            gridData.Save();

            progress.Report(new Tuple<int,string>(99, "Finishing..."));

        }

        /// <summary>
        /// Each progress report from the worker is handed to ReportProgressUpdate.
        /// </summary>
        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
        }

        /// <summary>
        /// Choosing a path that already exists deletes that file at once, before any run. The
        /// process click then sees no file, so it asks no replace question.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(saveFileDialog1.FileName))
                {
                    File.Delete(saveFileDialog1.FileName);
                }
                fileNameTextBox.Text = saveFileDialog1.FileName;
            }
        }

        #endregion
    }
}
