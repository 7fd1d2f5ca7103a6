/*
 * Lets the user remove depressions from a grid layer without touching the source file: the chosen
 * grid is copied to a new file, that copy is loaded as a working layer, and depressions are found
 * from its drainage directions and then raised or lowered, one at a time or in repeated passes.
 * The working layer is held in newDTMLayer and the latest search result in depressions; both are
 * shared by every handler, so the first-step button must run before any search, raise, lower or
 * save. Each search runs on a BackgroundWorker, and its results are drawn in the base class's
 * geoTempLayer and listed, largest first, in the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SharpMap.Data.Providers;
using System.Windows.Forms;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using CalviNor.Utils;
using SharpMap.UI.Tools;
using CalviNor.GIS.LayerManager;
using SharpMap.Styles;
using SharpMap.Layers;
using GeoAPI.Geometries;
using CalviNor.GIS.UI;
using CalviNor.GIS.LayerManager.Style;

namespace MOHID.Studio.UI.Tools
{
    public partial class DlgRemoveDepressions : GenericMapToolWindow
    {
        private string helpText, helpTextTitle; private System.Drawing.Image helpImage; // help of the tool (older GenericMapToolWindow fields)
        PresistableLayer newDTMLayer = null;

        /// <summary>
        /// Parsed again from kryptonTextBox1 on every read, so raise and lower always use the text
        /// as it stands when clicked; the load handler fills it with 0.0001.
        /// </summary>
        private double minSlope
        {
            get
            {
                return NumberConverter.ConvertToDouble(kryptonTextBox1.Text);
            }
        }


        /// <summary>
        /// Null until the first search; filled by bw_DoWork or by the batch loop, and read to
        /// decide whether zoom, raise and lower are enabled.
        /// </summary>
        IList<DTMDepression> depressions = null;

        /// <summary>
        /// Constructor of the Dialog
        /// </summary>
        public DlgRemoveDepressions()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Load function from the dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgRemoveDepressions_Load(object sender, EventArgs e)
        {

            helpText = MOHID.Studio.UI.Properties.Resources.DlgRemoveDepressions_DlgRemoveDepressions_Load_1;
            helpImage = MOHID.Studio.UI.Properties.Resources.EditGridData;
            helpTextTitle = this.TabText;

            // Hooked before the data source is set, so selecting the first grid layer already
            // proposes an output file name.
            presistableLayerBindingSource.CurrentChanged += new System.EventHandler(presistableLayerBindingSource_CurrentChanged);

            //Sets the data
            presistableLayerBindingSource.DataSource = base.LayerManager.GetLayerByType(typeof(SharpMap.Layers.FastGridDataLayer));

            // The temporary vector layer goes on top so depression outlines and exit lines draw
            // above the grids.
            base.LayerManager.InsertTopLayer(geoTempLayer);

            double minslope = 0.0001;

            kryptonTextBox1.Text = minslope.ToString();

            dTMDepressionBindingSource.CurrentChanged += new System.EventHandler(dTMDepressionBindingSource_CurrentChanged);

            // Called once by hand so zoom, raise and lower start disabled while depressions is
            // still null.
            dTMDepressionBindingSource_CurrentChanged(sender, e);

            this.FormClosing += new FormClosingEventHandler(DlgRemoveDepressions_FormClosing);
        }

        private void dTMDepressionBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // The three buttons need a selected depression, so they are enabled only after a
            // search has found at least one.
            kryptonButtonZoom.Enabled = kryptonButtonRaise.Enabled = kryptonButtonLower.Enabled = depressions != null && depressions.Count > 0;
        }

        /// <summary>
        /// Proposes the name of the new raster, next to the selected one with the "_ND" suffix
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void presistableLayerBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Current is null when the project has no grid layer, and then the file name is left
            // as it is.
            if (presistableLayerBindingSource.Current != null)
            {
                PresistableLayer currentPersistableLayer = presistableLayerBindingSource.Current as PresistableLayer;
                FastGridDataLayer fgdl = currentPersistableLayer.Layer as FastGridDataLayer;

                string directoryName = Path.GetDirectoryName(fgdl.GridData.FileName);

                // The suffix and the .dat extension are always applied; for example, a grid file
                // maps/dem.grd yields maps/dem_ND.dat in the same folder.
                string fileName = Path.GetFileNameWithoutExtension(fgdl.GridData.FileName) + "_ND.dat";

                fileNameTextBox.Text = Path.Combine(directoryName, fileName);
            }
        }

        /// <summary>
        /// Clicking on the browse button allows choosing the file the new raster is saved to
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            // Pre-fills the dialog with the current name; cancelling leaves the text box
            // unchanged.
            saveFileDialog1.FileName = fileNameTextBox.Text;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileNameTextBox.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Mapbox event that adds the queried features to the temporary layer
        /// </summary>
        /// <param name="data"></param>
        protected override void MapBox_MapQueried(SharpMap.Data.FeatureDataTable data)
        {
            NamedGeometryProvider ngp = (NamedGeometryProvider)((SharpMap.Layers.VectorLayer)geoTempLayer.Layer).DataSource;

            foreach (SharpMap.Data.FeatureDataRow wfdr in data)
            {
                // Rows without columns get an empty name; otherwise the first column, as text,
                // names the geometry.
                string editionId = "";

                if (wfdr.ItemArray.Count() > 0)
                    editionId = wfdr.ItemArray[0].ToString();

                ngp.AddNamedGeometry(new NamedGeometry(editionId, wfdr.Geometry));
            }

            //Returns the previous tool
            base.MapBox.ActiveTool = base.previousTool;

            // BASICALLY FORCES A REFRESH OF THE MAP!!!!!!!!!!!!!!
            // This is needed here because it adds the layers on the map without refreshing it!
            base.LayerManager.ForceRefresh();
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // The group is disabled on the first click, so the source layer and the output file
            // cannot change once the copy exists; later clicks skip the copy and only search again
            // on the working copy.
            if (kryptonHeaderGroup1.Enabled)
            {
                kryptonHeaderGroup1.Enabled = false;

                PresistableLayer currentPersistableLayer = presistableLayerBindingSource.Current as PresistableLayer;

                FastGridDataLayer fgdl = currentPersistableLayer.Layer as FastGridDataLayer;
                // The copy overwrites an existing file of that name, and all later edits go to
                // this copy, not to the source grid.
                File.Copy(fgdl.GridData.FileName, fileNameTextBox.Text, true);
                newDTMLayer = LayerFactory.GridDataLayer(fileNameTextBox.Text);

                newDTMLayer.LayerStyle = currentPersistableLayer.LayerStyle.Clone();

                // Index 1 places the working grid just under the temporary layer inserted on top
                // at load.
                base.LayerManager.InsertLayer(1, newDTMLayer);
            }

            updateDepressions();
        }

        /// <summary>
        /// Shows a marquee bar and runs the search off the UI thread; bw_RunWorkerCompleted, raised
        /// back on the thread that started the worker, binds the results and hides the bar.
        /// </summary>
        void updateDepressions()
        {
            // Visual feedback for the user
            progressBarForTools.Value = 0;
            progressBarForTools.Style = ProgressBarStyle.Marquee;
            progressBarForTools.Visible = true;

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.WorkerReportsProgress = true;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            FastGridDataLayer fgdl2 = newDTMLayer.Layer as FastGridDataLayer;
            fgdl2.GridData.Grid.ResetProjection();
            GridData gridData = fgdl2.GridData;

            // Depressions are found from the drainage direction grid, and flow accumulation is
            // derived from the same directions.
            GridData gridDataDirection = GridDataHandler.CalculateDrainageDirection(gridData);
            GridData flowAcumGridData = GridDataHandler.CalculateFlowAccumulation(gridDataDirection);

            depressions = GridDataHandler.FindDepressions(gridData, gridDataDirection);

            NamedGeometryProvider ngp = (NamedGeometryProvider)((SharpMap.Layers.VectorLayer)geoTempLayer.Layer).DataSource;
            // Cleared first, so the map shows only the depressions of this search.
            ngp.NamedGeometryCollection.NamedGeometries.Clear();

            foreach (DTMDepression depression in depressions)
            {
                // Each depression adds two geometries under the same ID: its area polygon and a
                // line from its center cell to its exit cell.
                ngp.AddNamedGeometry(new NamedGeometry(depression.ID.ToString(), depression.DepressionArea));

                Coordinate[] points = new Coordinate[2];
                // The center and exit are cell indices; CenterPoint turns them into the
                // coordinates of that cell's center.
                GeoAPI.Geometries.IPoint centerPoint = depression.CenterPoint.Grid.CenterPoint(depression.CenterPoint.I, depression.CenterPoint.J);
                points[0] = new Coordinate(centerPoint.X, centerPoint.Y);

                GeoAPI.Geometries.IPoint exitPoint = depression.ExitPoint.Grid.CenterPoint(depression.ExitPoint.I, depression.ExitPoint.J);
                points[1] = new Coordinate(exitPoint.X, exitPoint.Y);

                NetTopologySuite.Geometries.LineString gl = new NetTopologySuite.Geometries.LineString(points);

                ngp.AddNamedGeometry(new NamedGeometry(depression.ID.ToString(), gl));
            }

            string directoryPath = Path.GetDirectoryName(gridData.FileName);

            // For example, a working grid dem_ND.dat gives dem_ND_FlowAcumulation.dat in the same
            // folder, overwritten on every search.
            string fileName = Path.GetFileNameWithoutExtension(gridData.FileName) + "_FlowAcumulation.dat";

            flowAcumGridData.FileName = Path.Combine(directoryPath, fileName);

            flowAcumGridData.Save();
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Lists the largest depressions first (as a list: Mono's BindingSource lists no item of a plain enumerable).
            dTMDepressionBindingSource.DataSource = new SortableBindingList<DTMDepression>(depressions).OrderByDescending(a => a.NumberPoints).ToList();
            // Setting the data source moves Current, which re-runs
            // dTMDepressionBindingSource_CurrentChanged and re-enables the buttons when
            // depressions were found.
            dTMDepressionBindingSource.ResetBindings(false);

            // BASICALLY FORCES A REFRESH OF THE MAP!!!!!!!!!!!!!!
            // This is needed here because it adds the layers on the map without refreshing it!
            base.LayerManager.ForceRefresh();

            progressBarForTools.Visible = false;
        }

        void DlgRemoveDepressions_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void kryptonButtonZoom_Click(object sender, EventArgs e)
        {
            // Current is the selected row, which the zoom button's enable rule requires.
            var depressionArea = ((DTMDepression)dTMDepressionBindingSource.Current).DepressionArea;

            base.MapBox.Map.ZoomToBox(depressionArea.EnvelopeInternal);
            base.MapBox.Refresh();
        }


        private void kryptonButtonLower_Click(object sender, EventArgs e)
        {
            // The working grid is passed to LowerDepression, and the search that follows reads the
            // same grid.
            FastGridDataLayer fgdl2 = newDTMLayer.Layer as FastGridDataLayer;
            GridData gridData = fgdl2.GridData;

            // Drainage directions are recomputed from the grid as it is now, since earlier edits
            // may have changed them.
            GridData gridDataDirection = GridDataHandler.CalculateDrainageDirection(gridData);

            DTMDepression depression = dTMDepressionBindingSource.Current as DTMDepression;

            GridDataHandler.LowerDepression(gridData, gridDataDirection, depression, minSlope);


            // Disabled until the new search completes, so a stale row cannot be raised or lowered
            // twice.
            kryptonButtonZoom.Enabled = kryptonButtonRaise.Enabled = kryptonButtonLower.Enabled = false;


            updateDepressions();
        }



        private void kryptonButtonRaise_Click(object sender, EventArgs e)
        {
            FastGridDataLayer fgdl2 = newDTMLayer.Layer as FastGridDataLayer;
            GridData gridData = fgdl2.GridData;

            DTMDepression depression = dTMDepressionBindingSource.Current as DTMDepression;

            // Unlike lowering, raising takes no direction grid.
            GridDataHandler.RaiseDepression(gridData, depression, minSlope );


            kryptonButtonZoom.Enabled = kryptonButtonRaise.Enabled = kryptonButtonLower.Enabled = false;

            updateDepressions();
        }


        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            progressBarForTools.Style = ProgressBarStyle.Continuous;
            // One progress step per pass; kryptonNumericUpDown1 caps the passes (default 50, at
            // least 1).
            progressBarForTools.Maximum = (int)kryptonNumericUpDown1.Value;
            progressBarForTools.Visible = true;
            // Browse and save stay disabled while the loop edits the working grid.
            kryptonButton3.Enabled = false;
            kryptonButtonGenerate.Enabled = false;

            // This loop runs on the calling thread, not on a BackgroundWorker; only the final
            // search in updateDepressions does.
            FastGridDataLayer fgdl2 = newDTMLayer.Layer as FastGridDataLayer;
            fgdl2.GridData.Grid.ResetProjection();
            GridData gridData = fgdl2.GridData;

            GridData gridDataDirection = GridDataHandler.CalculateDrainageDirection(gridData);

            depressions = GridDataHandler.FindDepressions(gridData, gridDataDirection);
            int index = 0;

            // Stops when a search finds no depressions or the pass limit is reached; with limit
            // 50, at most 50 passes run, each followed by a fresh search.
            while (depressions.Count > 0 && index < kryptonNumericUpDown1.Value)
            {
                progressBarForTools.Value = index;
                index+=1;

                foreach (var depression in depressions)
                {
                    // The comparison is strict: with the default threshold 5, a depression of 6
                    // cells is lowered and one of exactly 5 cells is raised.
                    if (depression.NumberPoints > kryptonNumericUpDown2.Value)
                    {
                        GridDataHandler.LowerDepression(gridData, gridDataDirection, depression, minSlope);
                    }
                    else
                    {
                        GridDataHandler.RaiseDepression(gridData, depression, minSlope);
                    }
                }

                // Directions stay fixed within a pass and are recomputed only after all
                // depressions of that pass have been handled.
                gridDataDirection = GridDataHandler.CalculateDrainageDirection(gridData);
                depressions = GridDataHandler.FindDepressions(gridData, gridDataDirection);
            }

            // Searches once more in the background so the list and the map show what is left after
            // the batch.
            updateDepressions();
            progressBarForTools.Visible = false;
            kryptonButton3.Enabled = true;
            kryptonButtonGenerate.Enabled = true;
        }

        private void kryptonButtonSaveAndClose_Click(object sender, EventArgs e)
        {
            // With no name, the save dialog is shown; saving then goes on with whatever name the
            // text box holds, including after a cancel.
            if(string.IsNullOrEmpty( fileNameTextBox.Text))
            {
                saveFileDialog1.FileName = fileNameTextBox.Text;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    fileNameTextBox.Text = saveFileDialog1.FileName;
                }
            }
            else
            {
                if(File.Exists(fileNameTextBox.Text))
                {
                    // Any answer but Yes, including No and Cancel, leaves without saving.
                    if(MessageBox.Show(MOHID.Studio.UI.Properties.Resources.DlgRemoveDepressions_kryptonButtonSaveAndClose_Click_1,
                        MOHID.Studio.UI.Properties.Resources.DlgRemoveDepressions_kryptonButtonSaveAndClose_Click_Replace_File, 
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    { return; }
                  
                }
            }

            FastGridDataLayer fgdl2 = newDTMLayer.Layer as FastGridDataLayer;
            GridData gridData = fgdl2.GridData;

            try
            {
                // Writes the working grid to the chosen path, then loads that file as a new top
                // layer styled from the source layer's style.
                gridData.SaveAs(fileNameTextBox.Text);

                PresistableLayer pl = LayerFactory.GridDataLayer(fileNameTextBox.Text);

                PresistableLayer currentPersistableLayer = presistableLayerBindingSource.Current as PresistableLayer;

                pl.LayerStyle = currentPersistableLayer.LayerStyle.Clone();

                base.LayerManager.InsertTopLayer(pl);

                MessageBox.Show(MOHID.Studio.UI.Properties.Resources.DlgRemoveDepressions_kryptonButtonSaveAndClose_Click_2 +  fileNameTextBox.Text,
                MOHID.Studio.UI.Properties.Resources.DlgRemoveDepressions_kryptonButtonSaveAndClose_Click_Remove_Depressions, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Closes only on success; on an exception the error message is shown and the
                // dialog stays open, so another name can be tried.
                this.Close();
            }

            catch (Exception)
            {
                MessageBox.Show(MOHID.Studio.UI.Properties.Resources.DlgRemoveDepressions_kryptonButtonSaveAndClose_Click_3 + fileNameTextBox.Text,
                 MOHID.Studio.UI.Properties.Resources.DlgRemoveDepressions_kryptonButtonSaveAndClose_Click_Remove_Depressions, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region Help Text

        /// <summary>
        /// Checks that a grid data layer is available for the tool
        /// </summary>
        public override string ValidateWindow()
        {
            // A non-empty message means the tool cannot open because the project has no grid data
            // layer; the empty string means it can.
            if (base.LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Count == 0)
                return MOHID.Studio.UI.Properties.Resources.DlgRemoveDepressions_ValidateWindow_1;

            return "";
        }

        #endregion Help Text
    }

}
