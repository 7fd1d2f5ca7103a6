/*
 * Post-processes one simulation's maximum-flood result grids. It collects the inputs, checks them
 * on the UI thread, and then runs the processing on a pool thread. Load subscribes to explorer
 * node changes, which fill the simulation name and output folder, and to layer list changes, which
 * rebuild the grid of polygon layers offered for clipping. The run button resolves the DTM and the
 * input .dat files through a short-lived session, deletes any previous FloodAnalysis shapefile and
 * awaits a task. That task loads the DTM grid, clips the ticked polygon layers to it and hands
 * everything to ShapefileHandler. Progress reports update the status label, and closing the form
 * removes both subscriptions made in Load.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Shared.UI;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Properties;
using PT.FrameworkIntegration.DAL;
using SharpMap;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using PresistableLayer = CalviNor.GIS.LayerManager.PresistableLayer;
using StudioDAL = MOHID.Studio.DAL.StudioDAL;
using PResources = MOHID.Studio.UI.Properties.Resources;

#endregion

namespace MOHID.Studio.UI.Tools
    {
    /// <summary>
    /// Form state lives in the controls. The run handler reads all of it once, on the UI thread,
    /// before any background work starts.
    /// </summary>
    public class DlgProcessFloodRisk : GenericMapToolWindow
        {
        private IContainer components;

        /// <summary>
        /// Shows the current simulation name. The run handler treats an empty box as no simulation
        /// selected.
        /// </summary>
        private KryptonTextBox kryptonTextBox1;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        /// <summary>
        /// kryptonCheckBox1, kryptonCheckBox2 and kryptonCheckBox3 choose the water column,
        /// velocity and flood risk grids. All three start checked, and at least one must be checked
        /// for a run.
        /// </summary>
        private KryptonCheckBox kryptonCheckBox3;
        private KryptonCheckBox kryptonCheckBox2;
        private KryptonCheckBox kryptonCheckBox1;
        private KryptonLabel kryptonLabel9;
        /// <summary>
        /// Minimum water column. It is prefilled on load and parsed with EnterData.ConvertToDouble
        /// before the run.
        /// </summary>
        private KryptonTextBox kryptonTextBox3;
        private KryptonLabel kryptonLabel8;
        private KryptonLabel kryptonLabel7;
        /// <summary>
        /// Minimum number of adjacent cells. The text must parse as an int, or the run stops.
        /// </summary>
        private KryptonTextBox kryptonTextBox4;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KryptonButton kryptonButton2;
        private KryptonLabel kryptonLabelStatus;
        private KryptonLabel kryptonLabel3;
        private KryptonButton kryptonButton1;
        private KryptonLabel kryptonLabel4;
        /// <summary>
        /// Output folder for the processed .dat files and FloodAnalysis.shp. It must already exist,
        /// because nothing here creates it.
        /// </summary>
        private KryptonTextBox kryptonTextBox2;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Holds the polygon layers offered for clipping. The grid is bound to it and shows each
        /// item's LayerName.
        /// </summary>
        private BindingSource presistableLayerBindingSourcePolys;
        private KryptonDataGridView presistableLayerKryptonDataGridViewPolygons;
        /// <summary>
        /// Unbound tick column. Its cells are matched to binding-source items only by row position.
        /// </summary>
        private KryptonDataGridViewCheckBoxColumn UsePolygon;
        private DataGridViewTextBoxColumn layerDataGridViewTextBoxColumn1;
        /// <summary>
        /// Only the Checked state of kryptonRadioPolygonSelect is passed on, as polygonsSelect.
        /// Remove starts checked, so the default value passed is false.
        /// </summary>
        private KryptonRadioButton kryptonRadioPolygonSelect;
        private KryptonRadioButton kryptonRadioPolygonRemove;
        /// <summary>
        /// Turns clipping by polygon layers on or off, and through its handler enables the two
        /// radios and the layer grid.
        /// </summary>
        private KryptonCheckBox kryptonCheckBox4;
        /// <summary>
        /// Reference water level. It is parsed like the minimum water column and passed on as
        /// RefWaterLevel.
        /// </summary>
        private KryptonTextBox kryptonTextBox5;
        private KryptonLabel kryptonLabel5;


        /// <summary>
        /// Builds a new list on every read by walking the grid rows and keeping the ticked ones.
        /// Example: three rows with rows 0 and 2 ticked give binding-source items 0 and 2, in row
        /// order.
        /// </summary>
        private IList<PresistableLayer> selectedPolygonLayers
            {
            get
                {
                IList<PresistableLayer> aux = new List<PresistableLayer>();
                var n = 0;
                foreach (DataGridViewRow rw in presistableLayerKryptonDataGridViewPolygons.Rows)
                    {
                    // The check column is unbound and has null TrueValue and FalseValue, so an
                    // untouched row holds null rather than false. Null counts as not ticked.
                    var cc = rw.Cells[0] as DataGridViewCheckBoxCell;
                    if (cc.Value != null && (bool) cc.Value)
                        {
                        // Grid row n is matched to binding-source item n by position. This only
                        // holds while the grid shows the list in its bound order.
                        aux.Add(presistableLayerBindingSourcePolys[n] as PresistableLayer);
                        }
                    n++;
                    }
                return aux;
                }
            }

        public DlgProcessFloodRisk()
            {
            InitializeComponent();
            }

        private void DlgProcessFloodRisk_Load(object sender, EventArgs e)
            {

            // Subscribe first, then call the handler once with null so the simulation and folder
            // fields reflect the current selection on open.
            ExplorerWindow.CurrentNodeChanged += _explorerWindow_CurrentNodeChanged;
            _explorerWindow_CurrentNodeChanged(this, null);
            LayerManager.LayerListChanged += LayerManager_LayerListChanged;

            // Default minimum water column of 0.05, written with two decimals in the current
            // culture's number format.
            var f = 0.05;
            kryptonTextBox3.Text = f.ToString("N2");

            // The grid is filled while kryptonCheckBox4 is still unchecked, so no empty-list
            // warning can appear when the window opens.
            LoadLayersToList();
            // The clipping options stay disabled until kryptonCheckBox4 is ticked; its
            // CheckedChanged handler switches them together.
            kryptonCheckBox4.Enabled = true;
            // These three lines set by hand what an unchecked kryptonCheckBox4 implies, because
            // its CheckedChanged handler only runs once the box changes.
            kryptonRadioPolygonRemove.Enabled = false;
            kryptonRadioPolygonSelect.Enabled = false;
            presistableLayerKryptonDataGridViewPolygons.Enabled = false;
            }

        /// <summary>
        /// Rebuilds the offered layers from two queries: layers typed Polygon, and vector layers of
        /// unknown type. Each is judged by the geometry of its first feature.
        /// </summary>
        private void LoadLayersToList()
            {
            IList<PresistableLayer> aux = new List<PresistableLayer>();
            var presistableLayers = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Polygon);
            foreach (var presistableLayer in presistableLayers)
                {
                // The direct cast assumes every Polygon-typed layer wraps a VectorLayer; any other
                // layer object makes this cast throw.
                var vl = (VectorLayer) presistableLayer.Layer;
                vl.DataSource.Open();
                // The count is read while the source is open, and Close below runs whether or not
                // the layer was kept.
                if (vl.DataSource.GetFeatureCount() > 0)
                    {
                    // Only the first feature is inspected. A layer with no features is never
                    // offered, and a mixed layer is judged by its first geometry alone.
                    if (vl.DataSource.GetFeature(0).Geometry is IPolygon ||
                        vl.DataSource.GetFeature(0).Geometry is IMultiPolygon)
                        {
                        aux.Add(presistableLayer);
                        }
                    }
                vl.DataSource.Close();
                }

            var unknownTypeLayers = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Unknown);
            foreach (var presistableLayer in unknownTypeLayers)
                {
                // The is check lets non-vector layers of unknown type be skipped instead of
                // failing a cast.
                if (presistableLayer.Layer is VectorLayer)
                    {
                    var vl = (VectorLayer) presistableLayer.Layer;
                    // Layers of unknown type are accepted only when the first feature is a plain
                    // IPolygon; multipolygons are not accepted here. Their data source is also not
                    // opened and closed around the check.
                    if (vl.DataSource.GetFeatureCount() > 0 && vl.DataSource.GetFeature(0).Geometry is IPolygon)
                        {
                        aux.Add(presistableLayer);
                        }
                    }
                }
            // Assigning a new list rebuilds the grid rows, so ticks in the unbound check column
            // are not kept across a reload.
            presistableLayerBindingSourcePolys.DataSource = aux;


            // The warning appears only while clipping is on. This method also runs on toggle and
            // on every layer list change, so it can pop up then.
            if (kryptonCheckBox4.Checked && aux.Count == 0)
                {
                MessageBox.Show(PResources.DlgProcessFloodRisk_ValidateWindow_1,
                    @"Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
                }
            }

        /// <summary>
        /// Runs each time the layer manager raises LayerListChanged. Because it reloads the list,
        /// it also clears any ticks in the grid.
        /// </summary>
        private void LayerManager_LayerListChanged(object sender, LayerManagerEvent e)
            {
            LoadLayersToList();
            // false: only the list contents changed, not the item schema.
            presistableLayerBindingSourcePolys.ResetBindings(false);
            }

        /// <summary>
        /// Ignores sender and e, so Load can call it with null. Example: ResDirectory C:\Res and
        /// SimulationID 7 give C:\Res\Run7.
        /// </summary>
        private void _explorerWindow_CurrentNodeChanged(object sender, EventArgs e)
            {
            if (ExplorerWindow.CurrentSimulation != null)
                {
                kryptonTextBox1.Text = ExplorerWindow.CurrentSimulation.Name;
                // The default output folder is the run's own result folder,
                // ResDirectory\Run<SimulationID>, which holds the source .dat files.
                kryptonTextBox2.Text = Path.Combine(ExplorerWindow.CurrentProject.ResDirectory,
                    "Run" + ExplorerWindow.CurrentSimulation.SimulationID);
                }
            else
                {
                // With no simulation, both boxes are cleared, so the next run stops at its first
                // check.
                kryptonTextBox1.Text = (string.Empty);
                kryptonTextBox2.Text = (string.Empty);
                }
            }


        private void kryptonButton1_Click(object sender, EventArgs e)
            {
            // Cancelling the dialog leaves the folder box unchanged.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                kryptonTextBox2.Text = folderBrowserDialog1.SelectedPath;
                }
            }

        /// <summary>
        /// Every check below returns before the input group is locked, so an early return leaves
        /// the form fully usable.
        /// </summary>
        private async void kryptonButton2_Click(object sender, EventArgs e)
            {
            // The same button starts a run and cancels it. While a task runs, a click only signals
            // cts and puts the Execute image back.
            if (runningBackgroundTask)
                {
                cts.Cancel();
                kryptonButton2.Values.Image = PResources.Execute;
                }
            else
                {
                // Declared outside the session scope so the worker lambda can capture the resolved
                // path after the scope is disposed.
                string dtmFile;
                // Checks stop at the first failure, in this order: simulation, then the three text
                // fields (for emptiness only), grid choice, output folder and clipping layers.
                if (string.IsNullOrEmpty(kryptonTextBox1.Text))
                    {
                    MessageBox.Show(@"No simulation selected.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                    }
                if (string.IsNullOrEmpty(kryptonTextBox3.Text))
                    {
                    MessageBox.Show(@"No minimum water column defined.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                    }
                if (string.IsNullOrEmpty(kryptonTextBox4.Text))
                    {
                    MessageBox.Show(@"No min number of cells defined.", @"Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                    }
                if (string.IsNullOrEmpty(kryptonTextBox5.Text))
                    {
                    MessageBox.Show(@"No reference water level defined.", @"Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                    }
                if (!kryptonCheckBox1.Checked && !kryptonCheckBox2.Checked && !kryptonCheckBox3.Checked)
                    {
                    MessageBox.Show(@"No layer selected to Process.", @"Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                    }
                if (!Directory.Exists(kryptonTextBox2.Text))
                    {
                    MessageBox.Show(@"Output Folder does not exist. Please change it", @"Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                    }
                if (kryptonCheckBox4.Checked && selectedPolygonLayers.Count == 0)
                    {
                    MessageBox.Show(@"If clipping with polygon need to select a polygon layer", @"Error",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
                    return;
                    }
                // Defaults for grids that are not chosen; only the chosen grids get real paths
                // below.
                var waterColumnFile = "";
                var velocityFile = "";
                var floodRiskFile = "";
                var waterColumnFileProcessed = "";
                var waterLevelFileProcessed = "";
                var velocityFileProcessed = "";
                var floodRiskFileProcessed = "";
                var outputShapeFile = "";
                // Replaced inside the session by the comparison against the project's model name.
                var IsMOHIDLandSimulation = true;
                // All inputs are read and converted on the UI thread, so the worker only gets
                // plain values and paths.
                var minWaterColumn = EnterData.ConvertToDouble(kryptonTextBox3.Text);
                int minAdjacentCells;
                // int.TryParse uses the current culture and accepts surrounding white space. Text
                // such as "3.5" or "abc" fails and stops the run.
                if (!int.TryParse(kryptonTextBox4.Text, out minAdjacentCells))
                    {
                    MessageBox.Show(@"Min number of cells must be an integer.", @"Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                    }
                var RefWaterLevel = EnterData.ConvertToDouble(kryptonTextBox5.Text);
                var polygonsSelect = kryptonRadioPolygonSelect.Checked;
                // Reading the property again later would walk the grid again, so the list built
                // here is the one handed to the worker.
                var polygonLayers = selectedPolygonLayers;

                // The session is used only to read the simulation and project. It is disposed
                // before the long processing starts.
                using (ISessionScope sesScope = BDManagerBaseClass.Instance.NewISessionScope(false))
                    {
                    IStudioDAL dalProvider = new StudioDAL(sesScope);

                    // The simulation and project are fetched by the IDs of the explorer's current
                    // selection, not taken from the explorer objects themselves.
                    var simulation = dalProvider.Simulation.GetByID(ExplorerWindow.CurrentSimulation.ID);
                    // Exact, case-sensitive comparison of the model name.
                    IsMOHIDLandSimulation = simulation.Project.Model.ModelName.Equals("Mohid Land");

                    // A simulation-specific DTM overrides the project DTM. A relative path is
                    // resolved against the project's ExeDirectory.
                    if (string.IsNullOrEmpty(simulation.SpecificDtmFile))
                        {
                        dtmFile = simulation.Project.DTMFile;
                        }
                    else
                        {
                        dtmFile = simulation.SpecificDtmFile;
                        }
                    // Example: ExeDirectory D:\Proj\Exe with dtm\area.dat becomes
                    // D:\Proj\Exe\dtm\area.dat. An already rooted path is kept as it is.
                    if (!Path.IsPathRooted(dtmFile))
                        {
                        dtmFile = Path.Combine(simulation.Project.ExeDirectory, dtmFile);
                        }
                    // A return inside the using block still disposes the session.
                    if (!File.Exists(dtmFile))
                        {
                        MessageBox.Show(
                            @"DTM defined in the project for this simulation does not exist. Define the correct DTM or choose another simulation in another project where DTM is correctly defined",
                            @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                        }
                    // Input grids are looked up under this project's ResDirectory, while processed
                    // outputs go to the chosen output folder.
                    var project = dalProvider.Project.GetByID(ExplorerWindow.CurrentProject.ID);
                    // kryptonCheckBox1 starts checked and has AutoCheck off, so the water column
                    // grid is processed on every run.
                    if (kryptonCheckBox1.Checked)
                        {
                        waterColumnFile = Path.Combine(project.ResDirectory,
                                   "Run" + simulation.SimulationID, "MaxWaterColumn.dat");
                        if (!File.Exists(waterColumnFile))
                            {
                            MessageBox.Show(
                                @"Max Water Column file (MaxWaterColumn.dat) does not exist in the selected simulation. Choose another simulation where this file exists",
                                @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                            }
                        // Processed outputs use a _Processed suffix, so writing into the default
                        // run folder does not overwrite the source grids.
                        waterColumnFileProcessed = Path.Combine(kryptonTextBox2.Text, "MaxWaterColumn_Processed.dat");
                        // The water level output is tied to the water column choice, since no
                        // separate box exists for it.
                        waterLevelFileProcessed = Path.Combine(kryptonTextBox2.Text, "MaxWaterLevel_Processed.dat");
                        }
                    if (kryptonCheckBox2.Checked)
                        {
                        velocityFile = Path.Combine(project.ResDirectory,
                                  "Run" + simulation.SimulationID, "VelocityAtMaxWaterColumn.dat");
                        if (!File.Exists(velocityFile))
                            {
                            MessageBox.Show(
                                @"Velocity at Max Water Column file (VelocityAtMaxWaterColumn.dat) does not exist in the selected simulation. Choose another simulation where this file exists or unselect this option",
                                @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                            }
                        // A grid left unticked keeps its empty input and output paths, and those
                        // empty strings are passed on to the worker.
                        velocityFileProcessed = Path.Combine(kryptonTextBox2.Text, "VelocityAtMaxWaterColumn_Processed.dat");
                        }
                    if (kryptonCheckBox3.Checked)
                        {
                        floodRiskFile = Path.Combine(project.ResDirectory,
                                "Run" + simulation.SimulationID, "MaxFloodRisk.dat");
                        if (!File.Exists(floodRiskFile))
                            {
                            MessageBox.Show(
                                @"Max Flood Risk file (MaxFloodRisk.dat) does not exist in the selected simulation. Choose another simulation where this file exists or unselect this option",
                                @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                            }
                        floodRiskFileProcessed = Path.Combine(kryptonTextBox2.Text, "MaxFloodRisk_Processed.dat");
                        }
                    }
                // The shapefile path is set on every run, whichever grids are chosen.
                outputShapeFile = Path.Combine(kryptonTextBox2.Text, "FloodAnalysis.shp");

                var t = LayerManager.GetLayerByName("FloodAnalysis");
                // GetLayerByName may find nothing. The run is blocked only when the layer found is
                // loaded in the layer manager.
                if (LayerManager.Layers.Contains(t))
                    {
                    MessageBox.Show(@"Flood Analysis layer is open in MOHID Studio. Remove it before continuing",
                        @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                    }
                // Old output files are deleted before the task starts, so they are gone even if
                // this run then fails.
                if (File.Exists(outputShapeFile))
                    {
                    // FloodAnalysis.* covers every sidecar file of the old shapefile, so no stale
                    // index or attribute file is left beside the new one. This runs only when the
                    // .shp itself exists.
                    var fls = Directory.GetFiles(kryptonTextBox2.Text, "FloodAnalysis.*");
                    foreach (var s in fls)
                        {
                        File.Delete(s);
                        }
                    }

                // The input group is locked while the task runs. The button stays enabled so it
                // can serve as Cancel.
                kryptonHeaderGroup1.Enabled = false;
                kryptonButton2.Values.Image = PResources.Cancel;
                StartProgress(100);

                progressIndicator.ProgressChanged +=
                    progressIndicator_ProgressChanged;
                try
                    {
                    // The work runs on a pool thread. The await resumes on the UI thread, so the
                    // control updates after it can touch the form directly. An exception thrown in
                    // the worker is rethrown here and shown in the catch.
                    await Task.Factory.StartNew(() => ProcessFloodRisk(dtmFile, outputShapeFile, waterColumnFile, velocityFile,
                        floodRiskFile, minWaterColumn, minAdjacentCells, RefWaterLevel, waterColumnFileProcessed, waterLevelFileProcessed, velocityFileProcessed,
                        floodRiskFileProcessed, polygonLayers, polygonsSelect, IsMOHIDLandSimulation, progressIndicator));
                    // The map is refreshed only after a successful run.
                    LayerManager.ForceRefresh(true, false);
                    }
                catch (Exception ex)
                    {
                    // ex.ToString() includes the exception type and stack trace, so the whole text
                    // appears in the box.
                    MessageBox.Show(@"Error ocurred!" + "\n" + ex.ToString(), @"Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    }
                // This runs after both success and failure, so the inputs and the Execute image
                // are always restored.
                EndProgress();
                kryptonButton2.Values.Image = PResources.Execute;
                kryptonHeaderGroup1.Enabled = true;
                }
            }


        /// <summary>
        /// Runs off the UI thread and must not touch controls. Polygons are clipped to the DTM grid
        /// envelope and reprojected to its projection before the shapefile step.
        /// </summary>
        private static void ProcessFloodRisk(string  dtmFile, string  outputShapeFile,
            string  waterColumnFile, string  velocityFile, string  floodRiskFile, double  minWaterColumn, 
            int  minAdjacentCells,double   RefWaterLevel, string  waterColumnFileProcessed, string  waterLevelFileProcessed, string  velocityFileProcessed, string  floodRiskFileProcessed, 
            IList<PresistableLayer> selectedPolygonLayers, bool  polygonSelect,bool  IsMOHIDLandSimulation, IProgress<Tuple<int, string>> progressIndicator)
            {
            // The DTM grid supplies both the clipping envelope and the target projection string
            // used in the next step.
            var grid = new GridData(dtmFile);
            // 20% is reported once the DTM grid has been loaded.
            progressIndicator.Report(new Tuple<int, string>(20, "Clipping and transforming polygons..."));
            // With clipping off, the last reload cleared all ticks and the disabled grid cannot be
            // ticked, so the layer list arriving here is empty.
            var geom = GeometryHandler.GetClippedAndTransformedPolygons(selectedPolygonLayers, grid.Grid.Envelope,
                grid.Grid.ProjProjectionString);
            // Receives every path, including the empty ones for unchosen grids, together with the
            // clipped geometry and the select/remove flag.
            ShapefileHandler.ProcessFloodRisk(dtmFile, outputShapeFile, waterColumnFile, velocityFile, floodRiskFile,
                minWaterColumn, minAdjacentCells, RefWaterLevel, waterColumnFileProcessed, waterLevelFileProcessed, velocityFileProcessed, floodRiskFileProcessed, geom, polygonSelect, IsMOHIDLandSimulation, progressIndicator);
            }

        /// <summary>
        /// Writes to a control, so this handler relies on being raised on the UI thread.
        /// </summary>
        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
            {
            ReportProgressUpdate(value);
            // The status label shows the message part of each progress report.
            kryptonLabelStatus.Text = value.Item2;
            }

        /// <summary>
        /// Turning clipping off also reloads the list, which drops any ticks made while it was on.
        /// </summary>
        private void kryptonCheckBox4_CheckedChanged(object sender, EventArgs e)
            {
            kryptonRadioPolygonRemove.Enabled = kryptonCheckBox4.Checked;
            kryptonRadioPolygonSelect.Enabled = kryptonCheckBox4.Checked;
            presistableLayerKryptonDataGridViewPolygons.Enabled = kryptonCheckBox4.Checked;
            // Reloading on toggle refreshes the list and shows the no-polygon warning as soon as
            // clipping is switched on.
            LoadLayersToList();
            }

        protected override void GenericMapToolWindow_FormClosing(object sender, FormClosingEventArgs e)
            {
            // Detach from the explorer and layer manager events so they no longer call into this
            // window after it closes.
            ExplorerWindow.CurrentNodeChanged -= _explorerWindow_CurrentNodeChanged;
            LayerManager.LayerListChanged -= LayerManager_LayerListChanged;
            // The base closing logic runs only after both handlers are detached.
            base.GenericMapToolWindow_FormClosing(sender, e);
            }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            // components holds the non-control parts created with the form, such as the binding
            // source, so disposing it releases them.
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgProcessFloodRisk));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBox4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonRadioPolygonSelect = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioPolygonRemove = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.presistableLayerKryptonDataGridViewPolygons = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.UsePolygon = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.layerDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.presistableLayerBindingSourcePolys = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonTextBox4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBox3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBox2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox5 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
            this.kryptonSplitContainerBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).BeginInit();
            this.kryptonPanelToolDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.kryptonPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonDataGridViewPolygons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePolys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioPolygonSelect);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioPolygonRemove);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonDataGridViewPolygons);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesSecondary.Heading");
            // 
            // kryptonCheckBox4
            // 
            this.kryptonCheckBox4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox4, "kryptonCheckBox4");
            this.kryptonCheckBox4.Name = "kryptonCheckBox4";
            this.kryptonCheckBox4.Values.Text = resources.GetString("kryptonCheckBox4.Values.Text");
            this.kryptonCheckBox4.CheckedChanged += new System.EventHandler(this.kryptonCheckBox4_CheckedChanged);
            // 
            // kryptonRadioPolygonSelect
            // 
            resources.ApplyResources(this.kryptonRadioPolygonSelect, "kryptonRadioPolygonSelect");
            this.kryptonRadioPolygonSelect.Name = "kryptonRadioPolygonSelect";
            this.kryptonRadioPolygonSelect.Values.Text = resources.GetString("kryptonRadioPolygonSelect.Values.Text");
            // 
            // kryptonRadioPolygonRemove
            // 
            this.kryptonRadioPolygonRemove.Checked = true;
            resources.ApplyResources(this.kryptonRadioPolygonRemove, "kryptonRadioPolygonRemove");
            this.kryptonRadioPolygonRemove.Name = "kryptonRadioPolygonRemove";
            this.kryptonRadioPolygonRemove.Values.Text = resources.GetString("kryptonRadioPolygonRemove.Values.Text");
            // 
            // presistableLayerKryptonDataGridViewPolygons
            // 
            this.presistableLayerKryptonDataGridViewPolygons.AllowUserToAddRows = false;
            this.presistableLayerKryptonDataGridViewPolygons.AllowUserToDeleteRows = false;
            this.presistableLayerKryptonDataGridViewPolygons.AllowUserToResizeColumns = false;
            this.presistableLayerKryptonDataGridViewPolygons.AllowUserToResizeRows = false;
            resources.ApplyResources(this.presistableLayerKryptonDataGridViewPolygons, "presistableLayerKryptonDataGridViewPolygons");
            this.presistableLayerKryptonDataGridViewPolygons.AutoGenerateColumns = false;
            this.presistableLayerKryptonDataGridViewPolygons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UsePolygon,
            this.layerDataGridViewTextBoxColumn1});
            this.presistableLayerKryptonDataGridViewPolygons.DataSource = this.presistableLayerBindingSourcePolys;
            this.presistableLayerKryptonDataGridViewPolygons.MultiSelect = false;
            this.presistableLayerKryptonDataGridViewPolygons.Name = "presistableLayerKryptonDataGridViewPolygons";
            this.presistableLayerKryptonDataGridViewPolygons.RowHeadersVisible = false;
            this.presistableLayerKryptonDataGridViewPolygons.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.presistableLayerKryptonDataGridViewPolygons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // UsePolygon
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            this.UsePolygon.DefaultCellStyle = dataGridViewCellStyle1;
            this.UsePolygon.FalseValue = null;
            resources.ApplyResources(this.UsePolygon, "UsePolygon");
            this.UsePolygon.IndeterminateValue = null;
            this.UsePolygon.Name = "UsePolygon";
            this.UsePolygon.TrueValue = null;
            // 
            // layerDataGridViewTextBoxColumn1
            // 
            this.layerDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.layerDataGridViewTextBoxColumn1.DataPropertyName = "LayerName";
            resources.ApplyResources(this.layerDataGridViewTextBoxColumn1, "layerDataGridViewTextBoxColumn1");
            this.layerDataGridViewTextBoxColumn1.Name = "layerDataGridViewTextBoxColumn1";
            // 
            // presistableLayerBindingSourcePolys
            // 
            this.presistableLayerBindingSourcePolys.DataSource = typeof(PresistableLayer);
            // 
            // kryptonTextBox4
            // 
            resources.ApplyResources(this.kryptonTextBox4, "kryptonTextBox4");
            this.kryptonTextBox4.Name = "kryptonTextBox4";
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // kryptonTextBox3
            // 
            resources.ApplyResources(this.kryptonTextBox3, "kryptonTextBox3");
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonCheckBox3
            // 
            this.kryptonCheckBox3.Checked = true;
            this.kryptonCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBox3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox3, "kryptonCheckBox3");
            this.kryptonCheckBox3.Name = "kryptonCheckBox3";
            this.kryptonCheckBox3.Values.Text = resources.GetString("kryptonCheckBox3.Values.Text");
            // 
            // kryptonCheckBox2
            // 
            this.kryptonCheckBox2.Checked = true;
            this.kryptonCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBox2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox2, "kryptonCheckBox2");
            this.kryptonCheckBox2.Name = "kryptonCheckBox2";
            this.kryptonCheckBox2.Values.Text = resources.GetString("kryptonCheckBox2.Values.Text");
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.AutoCheck = false;
            this.kryptonCheckBox1.Checked = true;
            this.kryptonCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonTextBox1
            // 
            resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabelStatus);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBox2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton2);
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabelStatus
            // 
            resources.ApplyResources(this.kryptonLabelStatus, "kryptonLabelStatus");
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Values.Text = resources.GetString("kryptonLabelStatus.Values.Text");
            // 
            // kryptonTextBox2
            // 
            resources.ApplyResources(this.kryptonTextBox2, "kryptonTextBox2");
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonButton2
            // 
            resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Execute;
            this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonTextBox5
            // 
            resources.ApplyResources(this.kryptonTextBox5, "kryptonTextBox5");
            this.kryptonTextBox5.Name = "kryptonTextBox5";
            // 
            // DlgProcessFloodRisk
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DlgProcessFloodRisk";
            this.Load += new System.EventHandler(this.DlgProcessFloodRisk_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).EndInit();
            this.kryptonSplitContainerBasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).EndInit();
            this.kryptonPanelToolDescription.ResumeLayout(false);
            this.kryptonPanelToolDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
            this.kryptonPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonDataGridViewPolygons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePolys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);

            }

        #endregion
        }

    }
