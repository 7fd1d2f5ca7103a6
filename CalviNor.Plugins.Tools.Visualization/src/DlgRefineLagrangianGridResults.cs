/*
 * Converts Lagrangian particle HDF results into values on a finer sub-grid of the original
 * horizontal grid and writes them to a new HDF file. The particle file comes either from the
 * Lagrangian module of the simulation selected in the explorer or from particle layers loaded on
 * the map. A grid-based water properties file can optionally be paired with it for ambient values.
 * Choosing a source fills OriginalGrid and the layer count through UpdateLimits, and lists the
 * properties through refreshParameterList. Editing the cell range or querying the map rebuilds
 * RefinedGrid in generateSubGrid. The execute button then builds the dataset path map and runs
 * HDFFileHandler.InterpolateLagrangianToNewGrid on a background task, loading the output through
 * DlgAddHDFPolygonLayer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using MOHID.Studio.Domain;
using CalviNor.GIS.LayerManager;
using SharpMap.Forms;
using SharpMap.Layers;
using SharpMap.Data;
using DotSpatial.Projections;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using MOHID.Studio.UI.Tools;
using CalviNor.Utils;
using CalviNor.GIS.UI;
using PT.FrameworkIntegration.DAL;
using MOHID.Studio.DAL;

namespace CalviNor.Plugins.Tools.Visualization
{
    /// <summary>
    /// This tool is used to interpolate a Lagragian oil HDF file to a sub grid.
    /// </summary>
    public partial class DlgRefineLagrangianGridResults : GenericMapToolWindow
    {
        /// <summary>
        /// Returns an empty string for every state of the window; the checks this tool needs are
        /// done inside kryptonButton2_Click when the user runs it.
        /// </summary>
        public override string ValidateWindow()
        {
            return "";
        }
        
        /// <summary>
        /// Grid read either from the simulation's DTM or from the selected particle HDF; it sets
        /// the index ranges of the x and y boxes and is drawn as the "Original Grid" layer.
        /// </summary>
        Grid OriginalGrid;
        /// <summary>
        /// Sub-grid built by generateSubGrid from the selected cell range and split factors; null
        /// means no valid area, and the run is refused while it is null.
        /// </summary>
        Grid RefinedGrid;
        /// <summary>
        /// Temporary map layers for the original and refined grids; each is created once, then only
        /// has its Grid replaced, and RemoveLayers takes both off the map and resets these
        /// references.
        /// </summary>
        PresistableLayer presistableLayerOriginalGrid = null;
        PresistableLayer presistableLayerRefinedGrid = null;
        /// <summary>
        /// Vertical layer count of the source, taken from the third dimension of
        /// /Grid/WaterPoints3D or from NumberOfLayers; zero stops UpdateLimits before the boxes are
        /// set.
        /// </summary>
        int OriginalNumberOfLayers = 0;
        /// <summary>
        /// Copied from dzSplit just before a run and passed to the interpolation as the number of
        /// sub-layers per original layer.
        /// </summary>
        int verticalRefinemenFactor = 1;
        /// <summary>
        /// Map layers of each HDF kind collected once in the Load handler; the radio-button handler
        /// checks their counts to decide whether layer mode can be used.
        /// </summary>
        IList<PresistableLayer> hdfPolygonFiles = new List<PresistableLayer>();
        IList<PresistableLayer> hdfParticlesFiles = new List<PresistableLayer>();
        /// <summary>
        /// Particle property names left after the exclusion filter; refreshParameterList rebuilds
        /// it and puts the same names into the checked list box.
        /// </summary>
        IList<string> propertiesToProcess = new List<string>();
        /// <summary>
        /// Property names found in both the grid file and propertiesToProcess, recomputed by
        /// refreshParameterList; it stays empty when no grid file is given.
        /// </summary>
        IList<string> propertiesWithAmbientConc = new List<string>();
        /// <summary>
        /// Maps each particle dataset's full path to the matching grid dataset path at the same
        /// instant, or to null when there is none; it is rebuilt for every run.
        /// </summary>
        IDictionary<string, string> datasetPathDic = new Dictionary<string, string>();
        /// <summary>
        /// Lower-case fragments matched by substring against each lower-cased property name, so any
        /// name containing one is hidden from the list; for example "Oil Thickness" contains "oil",
        /// "Velocity X" contains " x", and "Valid" contains "id", so all three are excluded.
        /// </summary>
        IList<string> dontProcessPropNamesToLower = new List<string>() { "age", "freezed", "id", "latitude", "longitude", "plume", "state", "volume", " x", " y", " z", "x ", "y ", "z ", "oil", "beached" };
        
      
        
        public DlgRefineLagrangianGridResults()
        {
            InitializeComponent();
        }

        private void DlgRefineLagrangianGridResults_Load(object sender, EventArgs e)
        {
            // The interpolation method selector stays hidden, and the water properties combo stays
            // hidden until the ambient checkbox for layers is ticked.
            kryptonLabel5.Visible = false;
            kryptonComboBoxInterpolationMethod.Visible = false;
            kryptonLabel7.Visible = false;
            kryptonComboBoxWaterPropertiesHDF.Visible = false;

            //Resize
            this.Size = new Size(340, 800);
            // Hard-coded layout that stacks the source group, the refine-area group, the options
            // group and the output group vertically in a 340 by 800 window.
            kryptonHeaderGroup1.Height = 300;
            kryptonLabel9.Location = new Point(11, 190);
            kryptonCheckedListBox1.Location = new Point(127, 190);
            collapsingHeaderGroup1.Location = new Point(2, 310);
            kryptonHeaderGroup3.Location = new Point(2, 480);
            kryptonCheckBoxOutputMaxTracer.Location = new Point(5, 19);
            kryptonHeaderGroup2.Location = new Point(2, 653);
           
                      
            // Snapshots the loaded HDF layers of each kind; layers added to the map after the tool
            // opens do not appear until it is reopened.
            foreach (var presLayer in base.LayerManager.GetLayerByType(PresistableLayer.LayerTypes.HDFPolygon))
            {
                hdfPolygonFiles.Add(presLayer);
            }

            foreach (var presLayer in base.LayerManager.GetLayerByType(PresistableLayer.LayerTypes.HDFParticles))
            {
                hdfParticlesFiles.Add(presLayer);
            }
            presistableLayerBindingSourceHDFPolygon.DataSource = hdfPolygonFiles;
            presistableLayerBindingSourceHDFParticle.DataSource = hdfParticlesFiles;
            kryptonComboBoxLagrangianHDF.DataSource = presistableLayerBindingSourceHDFParticle;
            kryptonComboBoxWaterPropertiesHDF.DataSource = presistableLayerBindingSourceHDFPolygon;
            kryptonComboBoxLagrangianHDF.DisplayMember = "LayerName";
            kryptonComboBoxWaterPropertiesHDF.DisplayMember = "LayerName";

            kryptonRadioButtonCurrentSimulation.CheckedChanged += new EventHandler(kryptonRadioButtonCurrentSimulation_CheckedChanged);
            // Called directly with null arguments so the panels, the output path and the limits
            // are set up for the initially checked source before any user action.
            kryptonRadioButtonCurrentSimulation_CheckedChanged(null, null);

            // These subscriptions are removed again in GenericMapToolWindow_FormClosing; any
            // handler added here must also be removed there.
            base.ExplorerWindow.CurrentNodeChanged += new EventHandler<EventArgs>(_explorerWindow_CurrentNodeChanged);
            presistableLayerBindingSourceHDFPolygon.CurrentChanged += new EventHandler(presistableLayerBindingSourceHDFPolygon_CurrentChanged);
            presistableLayerBindingSourceHDFParticle.CurrentChanged += new EventHandler(presistableLayerBindingSourceHDFParticle_CurrentChanged);
            MapBox.ActiveToolChanged += new MapBox.ActiveToolChangedHandler(MapBox_ActiveToolChanged);
           
        }

        private void _explorerWindow_CurrentNodeChanged(object sender, EventArgs e)
        {
            // Clears the property list before anything else, so a node without a simulation leaves
            // the list empty and the refine-area group disabled.
            kryptonCheckedListBox1.Items.Clear();
            if (base.ExplorerWindow.CurrentSimulation != null)
            {
                kryptonTextBox1.Text = base.ExplorerWindow.CurrentSimulation.Name;
                int simID = base.ExplorerWindow.CurrentSimulation.SimulationID;
                // Default output path inside the project's result directory, named after the
                // simulation ID; a simulation with ID 7 gives LagrangianGridRefined_7.hdf5.
                kryptonTextBox2.Text = Path.Combine(base.ExplorerWindow.CurrentProject.ResDirectory, "LagrangianGridRefined_" + simID + ".hdf5");
                // Limits are set before the property list so that OriginalGrid and the layer count
                // match the newly selected simulation.
                UpdateLimits();
                UpddateProperties();
            }
            else
            {
                collapsingHeaderGroup1.Enabled = false;
                kryptonTextBox1.Text = "";
                kryptonTextBox2.Text = "";
            }
        }

        private void UpddateProperties()
        {
            var LagrangianHDFFileName = "";
            var WaterPropertiesHDFFileName = "";

            // The simulation is reloaded from the database inside a short session scope to read
            // its modules; SingleOrDefault throws if the simulation has more than one module with
            // the same name.
            using (var ss = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                if (base.ExplorerWindow.CurrentSimulation != null)
                {
                    Simulation sim = new StudioDAL(ss).Simulation.GetByID(base.ExplorerWindow.CurrentSimulation.ID);
                    var LagrangianModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Lagrangian");
                    if (LagrangianModule != null)
                    {
                        LagrangianHDFFileName = LagrangianModule.HDFFileName;
                    }

                    // Covers both a simulation with no Lagrangian module and a module whose HDF
                    // file is not on disk; the property list then stays empty.
                    if (LagrangianModule == null || !File.Exists(LagrangianHDFFileName))
                    {
                        MessageBox.Show("In the selected simulation does not exist lagrangian HDF result file. Choose another simulation in another project where Lagrangian HDF exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Only when the simulation's ambient checkbox is ticked is the water
                    // properties file required, and a missing one stops the refresh with an error
                    // instead of falling back to particle-only properties.
                    if (kryptonCheckBoxSimulationUseAmbientConc.Checked)
                    {
                        var waterPropertiesModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "WaterProperties");
                        if (waterPropertiesModule != null)
                        {
                            WaterPropertiesHDFFileName = waterPropertiesModule.HDFFileName;
                        }

                        if (waterPropertiesModule == null || !File.Exists(WaterPropertiesHDFFileName))
                        {
                            MessageBox.Show("In the selected simulation does not exist water properties HDF result file. Choose another simulation in another project where water properties HDF exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        refreshParameterList(WaterPropertiesHDFFileName, LagrangianHDFFileName);
                        return;
                    }
                    else
                    {
                        refreshParameterList(null, LagrangianHDFFileName);
                    }
                }
            }
        }

        private void presistableLayerBindingSourceHDFPolygon_CurrentChanged(object sender, EventArgs e)
        {
            // A parameter refresh with both files needs a current item in both binding sources;
            // when either is empty the list is left unchanged.
            if (presistableLayerBindingSourceHDFPolygon.Current != null && presistableLayerBindingSourceHDFParticle.Current != null)
            {
                string lagrangianFileName = ((PresistableLayer)presistableLayerBindingSourceHDFParticle.Current).FileName;
                string wPFileName = ((PresistableLayer)presistableLayerBindingSourceHDFPolygon.Current).FileName;
                refreshParameterList(wPFileName, lagrangianFileName);
            }
        }

        private void presistableLayerBindingSourceHDFParticle_CurrentChanged(object sender, EventArgs e)
        {
            // With no current particle layer, the else branch empties the list and disables the
            // refine-area group so no sub-grid can be drawn.
            if (presistableLayerBindingSourceHDFParticle.Current != null)
            {
                var lagrangianFileName = ((PresistableLayer)presistableLayerBindingSourceHDFParticle.Current).FileName;
                if (kryptonCheckBoxLayersUseAmbientConc.Checked)
                {
                    //Get Lagrangian HDF dimensions
                    var lagrangianProjString = ((PresistableLayer)presistableLayerBindingSourceHDFParticle.Current).Layer.Proj4Projection;
                    // The projection string decides whether the particle file is opened with
                    // latitude/longitude coordinates; an empty string leaves it treated as
                    // projected.
                    var isLatLong = false;
                    if (!string.IsNullOrEmpty(lagrangianProjString))
                    {
                        isLatLong = ProjectionInfo.FromProj4String(lagrangianProjString).IsLatLon;
                    }

                    IList<PresistableLayer> compatiblePolWithParLag = new List<PresistableLayer>();

                    int[] WaterPoints3DLagDimensions;
                    IList<DateTime> LagInstants;
                    // Only the instants and the WaterPoints3D dimensions are needed from the
                    // particle file, so both readers are disposed immediately afterwards.
                    using (var LagrangianHDF = HDFFileHandler.LoadParticleBasedHDFFile(lagrangianFileName, "/Results", isLatLong, true))
                    using (var hdfReaderLag = LagrangianHDF.GetReader(lagrangianFileName))
                    {
                        LagInstants = LagrangianHDF.Instants;
                        WaterPoints3DLagDimensions = hdfReaderLag.GetDimensions("/Grid/WaterPoints3D");
                    }

                    //Get posible polygon HDF
                    foreach (var linkedPolygonHDF in hdfPolygonFiles)
                    {
                        int[] WaterPoints3DDimensions;
                        IList<DateTime> instants;
                        using (GridBasedHDFFile linkedPolygonHDF2 = HDFFileHandler.LoadGridBasedHDFFile(linkedPolygonHDF.FileName, "/Results", isLatLong))
                        using (var hdfReaderLink = linkedPolygonHDF2.GetReader(linkedPolygonHDF.FileName))
                        {
                            instants = linkedPolygonHDF2.Instants;
                            WaterPoints3DDimensions = hdfReaderLink.GetDimensions("/Grid/WaterPoints3D");
                        }

                        // A polygon layer counts as compatible when all three WaterPoints3D
                        // dimensions equal the particle file's and the two files share at least
                        // one instant; for example, 120x80x10 against 120x80x10 with one common
                        // time step qualifies.
                        if (WaterPoints3DDimensions[0] == WaterPoints3DLagDimensions[0]
                            && WaterPoints3DDimensions[1] == WaterPoints3DLagDimensions[1]
                            && WaterPoints3DDimensions[2] == WaterPoints3DLagDimensions[2]
                            && instants.Intersect(LagInstants).Any())
                        {
                            compatiblePolWithParLag.Add(linkedPolygonHDF);
                        }
                    }

                    // With no compatible polygon layer, the polygon binding source is emptied, the
                    // method returns before UpdateLimits, and the user has to pick another
                    // particle layer.
                    if (compatiblePolWithParLag.Count == 0)
                    {
                        MessageBox.Show("There are no polygon HDF result with dimensions (space and time) consistent with selected particle HDF.\nPlease change the selected particle HDF", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        presistableLayerBindingSourceHDFPolygon.DataSource = null;
                        return;
                    }
                    else
                    {
                        // In the ambient branch the parameter list is not refreshed here; only the
                        // polygon choices are narrowed to compatible files.
                        presistableLayerBindingSourceHDFPolygon.DataSource = compatiblePolWithParLag;
                    }
                }
                else
                {
                    refreshParameterList(null, lagrangianFileName);
                }

                // Runs in both branches that have a particle layer, so the grid and the index
                // ranges always follow the selected particle file.
                UpdateLimits();
            }
            else
            {
                kryptonCheckedListBox1.Items.Clear();
                collapsingHeaderGroup1.Enabled = false;
            }
        }
        private void refreshParameterList(string gridFileName, string particleFileName)
        {
            // Builds the property list from the particle file alone and, when gridFileName is
            // given, records which of those properties also exist in the grid file.
            IList<string> gridProps = new List<string>();
            IList<string> hdfParticleProps = new List<string>();
            propertiesToProcess.Clear();
            propertiesWithAmbientConc.Clear();

            //Load particles HDF properties
            using (ParticleBasedHDFFile particleFile = HDFFileHandler.LoadParticleBasedHDFFile(particleFileName, "/Results", true, true))
            {
                // A property appears once per instant in HDFDataSets, so Distinct collapses it to
                // one name per parameter.
                hdfParticleProps = particleFile.HDFDataSets.Select(hdfdataset => hdfdataset.Parameter.Name).Distinct().ToList();
            }

            // The exclusion test is case-insensitive only on the property side; the fragments in
            // dontProcessPropNamesToLower are already lower case.
            propertiesToProcess = hdfParticleProps.Where(x => (!dontProcessPropNamesToLower.Any(y => x.ToLower().Contains(y)))).ToList();

            if (!string.IsNullOrEmpty(gridFileName))
            {
                using (GridBasedHDFFile gridFile = HDFFileHandler.LoadGridBasedHDFFile(gridFileName, "/Results", true))
                {
                    gridProps = gridFile.HDFDataSets.Select(hdfdataset => hdfdataset.Parameter.Name).Distinct().ToList();
                }

                if (gridProps.Count() > 0)
                {
                    propertiesWithAmbientConc = gridProps.Intersect(propertiesToProcess).ToList();
                }
            }

            // The checked list shows every filtered particle property whether or not the grid file
            // has it, so unchecked state is the default for each entry.
            kryptonCheckedListBox1.Items.Clear();
            kryptonCheckedListBox1.Items.AddRange(propertiesToProcess.ToArray());

            // Reached only when the filter removed every particle property; the list is then empty
            // and the run button stops at the "no checked properties" check.
            if (propertiesToProcess.Count < 1)
            {
                MessageBox.Show("Particle HDF and Polygon HDF do not have properties in common. \nPlease select other files", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // Only a confirmed dialog replaces the output path; cancelling keeps the current text.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox2.Text = saveFileDialog1.FileName;
            }
        }

        private async void kryptonButton2_Click(object sender, EventArgs e)
        {
            // When runningBackgroundTask is true, the same button acts as cancel: it signals the
            // token from cts and restores the Execute icon, and the rest of the cleanup happens
            // when the awaited task returns in the original call.
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonButton2.Values.Image = Plugins.Tools.Visualization.Properties.Resources.Execute;
                return;
            }

            string particleHDFFile = "";
            string polygonHDFFile = "";
            string outputHDFFile = "";

            bool useLatLon = false;
            string projt4;
           
            string Lag2EuelerMethod = "Average";

            // The checks run in this order: refined area, source, output path and folder, checked
            // properties, then the point budget; the first failing check shows its message and
            // stops the run.
            if (RefinedGrid == null)
            {
                MessageBox.Show("Select an area to refine first. ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Checks
            if (kryptonRadioButtonCurrentSimulation.Checked == true)
            {
                if (string.IsNullOrEmpty(kryptonTextBox1.Text))
                {
                    MessageBox.Show("No simulation selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (presistableLayerBindingSourceHDFParticle.Current == null)
                {
                    MessageBox.Show("No particle HDF layer seelcted.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            
            if (string.IsNullOrEmpty(kryptonTextBox2.Text))
            {
                MessageBox.Show("No output HDF selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the folder has to exist; the file itself is created or overwritten by the
            // interpolation.
            if (!Directory.Exists(Path.GetDirectoryName(kryptonTextBox2.Text)))
            {
                MessageBox.Show("Output Folder does not exist. Please change it", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            outputHDFFile = kryptonTextBox2.Text;

            //Select at lease one parameter to refine
            if (kryptonCheckedListBox1.CheckedItems.Count < 1)
            {
                MessageBox.Show("No checked properties! Select at least one property to process", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var WaterPropertiesFileName = "";

            // This name is only used to read the instant count for the size check below; in layer
            // mode it is the selected particle layer's file, and in simulation mode the water
            // properties file, or the Lagrangian file when that module is missing.
            if (kryptonRadioButtonCurrentSimulation.Checked == false && presistableLayerBindingSourceHDFParticle.Current != null)
            {
                WaterPropertiesFileName = (presistableLayerBindingSourceHDFParticle.Current  as PresistableLayer).FileName;
            }
            else
            {
                using (var ss = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    Simulation sim = new StudioDAL(ss).Simulation.GetByID(ExplorerWindow.CurrentSimulation.ID);
                    var waterPropertiesModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "WaterProperties");
                    if (waterPropertiesModule != null)
                    {
                        WaterPropertiesFileName = waterPropertiesModule.HDFFileName;
                    }
                    else
                    {
                        var lagrangianModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Lagrangian");
                        if (lagrangianModule != null)
                        {
                            WaterPropertiesFileName = lagrangianModule.HDFFileName;
                        }
                    }
                }
            }

            //Check property to process count vs selected tin process count and points to process vs grid max resolution
            using (GridBasedHDFFile WPHDFFile = HDFFileHandler.LoadGridBasedHDFFile(WaterPropertiesFileName, "/Results", true))
            {
                // Estimates the work as cells times splits on each axis, times checked properties,
                // times instants, and refuses above fifty million. For example, 10 cells with
                // split 2 in x and in y, 4 layers with split 2, 3 properties and 100 instants
                // gives 20*20*8*3*100 = 960,000. When zMin equals zMax the z factor is zero, so
                // the product is zero and the check passes.
                if ((xMax.Value - xMin.Value) * dxSplit.Value * (yMax.Value - yMin.Value) * dySplit.Value
                                        * (zMax.Value - zMin.Value) * dzSplit.Value
                                        * kryptonCheckedListBox1.CheckedItems.Count
                                        * WPHDFFile.NumberOfInstants > 50000000)
                {
                    MessageBox.Show("Too many computation points. \nPlease reduce the refining area, the refining step on any or all of the axes or reduce the number of properties to refine", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            particleHDFFile = "";
            polygonHDFFile = "";

            Lag2EuelerMethod = "Average";
            // dzSplit is limited to 1 through 5 by the designer, so the conversion cannot
            // overflow.
            verticalRefinemenFactor = Convert.ToInt32(dzSplit.Value);

            if (kryptonRadioButtonCurrentSimulation.Checked == true)
            {
                using (var ss = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    Simulation sim = new StudioDAL(ss).Simulation.GetByID(ExplorerWindow.CurrentSimulation.ID);
                    var ParticleModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Lagrangian");
                    if (ParticleModule != null)
                    {
                        particleHDFFile = ParticleModule.HDFFileName;
                    }

                    if (kryptonCheckBoxSimulationUseAmbientConc.Checked)
                    {
                        var waterPropertiesModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "WaterProperties");
                        if (waterPropertiesModule != null)
                        {
                            polygonHDFFile = waterPropertiesModule.HDFFileName;
                        }
                    }
                    else
                    {
                        // A null polygon file tells UpdateDataSetDictionary and the interpolation
                        // that no ambient values are to be used.
                        polygonHDFFile = null;
                    }

                    // The DTM chosen for the simulation overrides the project DTM, and a relative
                    // path is resolved against the project's executable directory, the same way as
                    // in getGrid.
                    string dtmFile;
                    if (string.IsNullOrEmpty(sim.SpecificDtmFile))
                    {
                        dtmFile = sim.Project.DTMFile;
                    }
                    else
                    {
                        dtmFile = sim.SpecificDtmFile;
                    }
                    if (!Path.IsPathRooted(dtmFile))
                    {
                        dtmFile = Path.Combine(sim.Project.ExeDirectory, dtmFile);
                    }
                    if (!File.Exists(dtmFile))
                    {
                        MessageBox.Show("DTM defined in the project for this simulation does not exist. Define the correct DTM or choose another simulation in another project where DTM is correctly defined", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    var gridData = new GridData(dtmFile);
                    Grid grid = gridData.Grid;
                    // In simulation mode the projection comes from the DTM grid, not from the
                    // particle HDF.
                    projt4 = grid.ProjProjectionString;
                }
            }
            else
            {
                PresistableLayer pLayer1 = presistableLayerBindingSourceHDFParticle.Current as PresistableLayer;
                particleHDFFile = pLayer1.FileName;

                projt4 = pLayer1.ProjectionInfoString;

                if (kryptonCheckBoxLayersUseAmbientConc.Checked)
                {
                    PresistableLayer pLayer2 = presistableLayerBindingSourceHDFPolygon.Current as PresistableLayer;
                    polygonHDFFile = pLayer2.FileName;
                    // The projection check is skipped when the particle and polygon layers point
                    // to the same file.
                    if (pLayer1.FileName != pLayer2.FileName && projt4 != pLayer2.ProjectionInfoString)
                    {
                        MessageBox.Show("Particle HDF and Polygon HDF must be in same coordinates!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    polygonHDFFile = null;
                }
            }

            // The result switches the interpolation to latitude/longitude handling;
            // FromProj4String receives projt4 exactly as read above.
            if (ProjectionInfo.FromProj4String(projt4).IsLatLon)
            {
                useLatLon = true;
            }

            var propsToProcess = new List<string>();
            // Checked items are the property names added by refreshParameterList, so ToString
            // gives back the name.
            foreach (var item in kryptonCheckedListBox1.CheckedItems)
            {
                propsToProcess.Add(item.ToString());
            }

            // Built before the GUI is disabled, because it opens every source file once per
            // checked property and may fail before the run starts.
            UpdateDataSetDictionary(propsToProcess, particleHDFFile, polygonHDFFile);

            //Disable GUI
            kryptonHeaderGroup1.Enabled = false;
            kryptonHeaderGroup3.Enabled = false;
            collapsingHeaderGroup1.Enabled = false;
            kryptonTextBox2.Enabled = false;
            kryptonButton2.Values.Image = Plugins.Tools.Visualization.Properties.Resources.Cancel3;

            StartProgress(100);
            progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;
            try
            {
                //Run model
                string error = "";

                // The interpolation runs on a thread-pool task so the window stays responsive; it
                // reports through progressIndicator, observes cts.Token, and returns an error text
                // instead of throwing.
                await Task.Factory.StartNew(() => error = HDFFileHandler.InterpolateLagrangianToNewGrid(particleHDFFile, polygonHDFFile, outputHDFFile, datasetPathDic, RefinedGrid, verticalRefinemenFactor, Convert.ToInt32(zMin.Value), Convert.ToInt32(zMax.Value), useLatLon, Lag2EuelerMethod, kryptonCheckBoxOutputMaxTracer.Checked, progressIndicator, cts.Token));

                //Throw any exception found while storing models in memory
                if (!string.IsNullOrEmpty(error))
                {
                    // Converted to an exception so that a returned error and a thrown one both go
                    // to the same message box below.
                    throw new Exception(error);
                }

                //Load new HDF file
                StyleManager sm = StyleManager.Load(Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "StyleManager.xml"));
                // The new file is offered to the user as a grid-based HDF layer with the styles
                // from StyleManager.xml in the application configuration folder.
                using (var dlg = new DlgAddHDFPolygonLayer(LayerManager, sm, DlgAddHDFPolygonLayer.LayerTypes.GridBased))
                {
                    dlg.FileName = outputHDFFile;
                    dlg.ShowDialog();
                }
                LayerManager.ForceRefresh(true, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after both success and a caught error, so the GUI is always re-enabled and the
            // icon reset once the task has returned.
            EndProgress();
            kryptonButton2.Values.Image = Plugins.Tools.Visualization.Properties.Resources.Execute;
            kryptonHeaderGroup1.Enabled = true;
            kryptonHeaderGroup3.Enabled = true;
            collapsingHeaderGroup1.Enabled = true;
            kryptonTextBox2.Enabled = true;
        }
        /// <summary>
        /// Fills datasetPathDic for the checked properties. Names are compared case-insensitively,
        /// and a grid dataset is paired only when its parameter matches and its DataSetInstant is
        /// equal. Dictionary.Add throws on a repeated key, so each particle dataset path may appear
        /// only once across all parameters.
        /// </summary>
        private void UpdateDataSetDictionary(IList<string> parameters, string particleFileName, string gridFileName)
        {
            datasetPathDic.Clear();
            foreach (string parameter in parameters)
            {
                IList<HDFDataSet> particlesHDFDataSets;
                // The particle file is reopened for each parameter, and the grid file for each
                // parameter that has one, and both are disposed before the next parameter.
                using (ParticleBasedHDFFile partHDF = HDFFileHandler.LoadParticleBasedHDFFile(particleFileName, "/Results", true, true))
                {
                    particlesHDFDataSets = partHDF.HDFDataSets.Where(hdfdataset => hdfdataset.Parameter.Name.ToLower().Equals(parameter.ToLower())).ToList();
                }
                if (!string.IsNullOrEmpty(gridFileName))
                {
                    using (GridBasedHDFFile gridHDF = HDFFileHandler.LoadGridBasedHDFFile(gridFileName, "/Results", true))
                    {
                        foreach (var pds in particlesHDFDataSets)
                        {
                            var gds = gridHDF.HDFDataSets.Where(x => x.Parameter.Name.ToLower().Equals(pds.Parameter.Name.ToLower()) && x.DataSetInstant == pds.DataSetInstant).FirstOrDefault();
                            if (gds != null)
                            {
                                datasetPathDic.Add(pds.FullDataSetPath, gds.FullDataSetPath);
                            }
                            else
                            {
                                datasetPathDic.Add(pds.FullDataSetPath, null);
                            }
                        }
                    }
                }
                else
                {
                    foreach (var pds in particlesHDFDataSets)
                    {
                        datasetPathDic.Add(pds.FullDataSetPath, null);
                    }
                }
            }
        }

        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            // Item1 of the tuple goes to the base progress display through ReportProgressUpdate,
            // and Item2 is shown as status text.
            ReportProgressUpdate(value);
            kryptonLabelStatus.Text = value.Item2;
        }

        protected override void GenericMapToolWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Undoes each subscription made in the Load handler and removes the temporary grid
            // layers before the base class handles the closing.
            kryptonRadioButtonCurrentSimulation.CheckedChanged -= new EventHandler(kryptonRadioButtonCurrentSimulation_CheckedChanged);
            base.ExplorerWindow.CurrentNodeChanged -= new EventHandler<EventArgs>(_explorerWindow_CurrentNodeChanged);
            presistableLayerBindingSourceHDFPolygon.CurrentChanged -= new EventHandler(presistableLayerBindingSourceHDFPolygon_CurrentChanged);
            presistableLayerBindingSourceHDFParticle.CurrentChanged -= new EventHandler(presistableLayerBindingSourceHDFParticle_CurrentChanged);
            MapBox.ActiveToolChanged -= new MapBox.ActiveToolChangedHandler(MapBox_ActiveToolChanged);
            RemoveLayers();
            base.GenericMapToolWindow_FormClosing(sender, e);
        }

        private void kryptonRadioButtonCurrentSimulation_CheckedChanged(object sender, EventArgs e)
        {
            // Only the panel for the chosen source is visible, and it is moved to the same spot so
            // both modes share the layout.
            kryptonHeaderGroupSimulation.Visible = kryptonRadioButtonCurrentSimulation.Checked;
            kryptonHeaderGroupMap.Visible = !kryptonRadioButtonCurrentSimulation.Checked;
            if (kryptonRadioButtonCurrentSimulation.Checked)
            {
                kryptonHeaderGroupSimulation.Location = new System.Drawing.Point(11, 40);
            }
            else
            {
                kryptonHeaderGroupMap.Location = new System.Drawing.Point(11, 40);
            }

            // Switching source discards the output path, the property list and both temporary grid
            // layers, so nothing from the previous source remains.
            kryptonTextBox2.Text = "";
            kryptonCheckedListBox1.Items.Clear();
            RemoveLayers();
            if (!kryptonRadioButtonCurrentSimulation.Checked)
            {
                // Layer mode needs at least one particle layer, and a polygon layer too when the
                // ambient checkbox is ticked; otherwise the tool stays empty until it is reopened.
                if (hdfParticlesFiles.Count == 0)
                {
                    MessageBox.Show("There are no particle HDF result file loaded in the map. \nPlease load it first and restart the tool", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (kryptonCheckBoxLayersUseAmbientConc.Checked && hdfPolygonFiles.Count == 0)
                {
                    MessageBox.Show("There are no polygon HDF result file loaded in the map. \nPlease load a water properties HDF first and restart the tool", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Reuses the source handlers to reload the grid, the limits and the properties for
                // the newly selected mode.
                presistableLayerBindingSourceHDFParticle_CurrentChanged(sender, null);
            }
            else
            {
                _explorerWindow_CurrentNodeChanged(sender, null);
            }
        }

        private void RemoveLayers()
        {
            // The layer is found by name on the map; the reference is cleared even when no such
            // layer is found, so the next UpdateLimits or generateSubGrid creates a new one.
            if (presistableLayerOriginalGrid != null)
            {
                var layer = base.LayerManager.GetLayerByName(presistableLayerOriginalGrid.LayerName);
                if (layer != null)
                {
                    base.LayerManager.RemoveLayer(layer, true, true);
                }
                presistableLayerOriginalGrid = null;
            }
            if (presistableLayerRefinedGrid != null)
            {
                var layer = base.LayerManager.GetLayerByName(presistableLayerRefinedGrid.LayerName);
                if (layer != null)
                {
                    base.LayerManager.RemoveLayer(layer, true, true);
                }
                presistableLayerRefinedGrid = null;
            }
        }

        private void UpdateLimits()
        {
            // getGrid and getNumberOfLayers leave OriginalGrid and OriginalNumberOfLayers
            // unchanged when they cannot load anything, so these checks only catch a value that
            // was never set.
            getGrid();
            if (OriginalGrid == null)
            {
                MessageBox.Show("Could not determine horizontal geometry. \nPlease select another simulation or other HDF polygon source ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                collapsingHeaderGroup1.Enabled = false;
                return;
            }

            getNumberOfLayers();
            if (OriginalNumberOfLayers == 0)
            {
                MessageBox.Show("Could not determine vertical geometry. \nPlease select another simulation or other HDF polygon source", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                collapsingHeaderGroup1.Enabled = false;
                return;
            }

            if (OriginalGrid != null)
            {
                // Ranges keep a gap of at least one cell: xMin runs from JLB to JUB-1 and xMax
                // from JLB+1 to JUB, and the same holds for y with ILB and IUB.
                xMin.Minimum = OriginalGrid.JLB;
                xMin.Maximum = OriginalGrid.JUB - 1;

                xMax.Minimum = OriginalGrid.JLB + 1;
                xMax.Maximum = OriginalGrid.JUB;

                yMin.Minimum = OriginalGrid.ILB;
                yMin.Maximum = OriginalGrid.IUB - 1;

                yMax.Minimum = OriginalGrid.ILB + 1;
                yMax.Maximum = OriginalGrid.IUB;

                // Handlers are detached while the defaults are set so the intermediate values do
                // not trigger any_ValueChanged with its warning and sub-grid rebuild.
                RemoveEvents();
                // Default area is a two-cell span around the middle of the index range, clamped to
                // the box limits; with JLB=1 and JUB=101, xaux is 50, giving xMin 49 and xMax 51.
                int xaux = (OriginalGrid.JUB - OriginalGrid.JLB) / 2;
                int yaux = (OriginalGrid.IUB - OriginalGrid.ILB) / 2;
                xMin.Value = Math.Max((decimal)xaux - 1, xMin.Minimum);
                xMax.Value = Math.Min((decimal)xaux + 1, xMax.Maximum);
                yMin.Value = Math.Max((decimal)yaux - 1, yMin.Minimum);
                yMax.Value = Math.Min((decimal)yaux + 1, yMax.Maximum);

                if (OriginalNumberOfLayers != 0)
                {
                    zMin.Minimum = 1;
                    zMin.Maximum = OriginalNumberOfLayers;

                    zMax.Minimum = 1;
                    zMax.Maximum = OriginalNumberOfLayers;

                    // The vertical range starts as the full depth, from layer 1 to the last layer.
                    zMin.Value = 1;
                    zMax.Value = OriginalNumberOfLayers;

                    collapsingHeaderGroup1.Enabled = true;
                }

                AddEvents();
            }

            // The original grid layer is added once, replacing any map layer already named
            // "Original Grid", and later calls only swap the grid it shows.
            if (OriginalGrid != null)
            {
                //Add to map
                if (presistableLayerOriginalGrid == null)
                {
                    FastGridLayer originalGridLayer = new FastGridLayer("Original Grid", OriginalGrid);
                    CalviNor.GIS.LayerManager.Style.SimpleVectorLayerStyle originalGridLayerStyle = new CalviNor.GIS.LayerManager.Style.SimpleVectorLayerStyle("Default Simple Style", CalviNor.GIS.LayerManager.Style.SimpleVectorLayerStyle.GeometryTypes.ALL);
                    originalGridLayerStyle.LineColor = Color.LightSlateGray;
                    originalGridLayerStyle.CacheOnGpu = true;

                    var oldLayer = base.LayerManager.GetLayerByName(originalGridLayer.LayerName);
                    if (oldLayer != null)
                    {
                        base.LayerManager.RemoveLayer(oldLayer, true, true);
                    }
                    presistableLayerOriginalGrid = new PresistableLayer(PresistableLayer.LayerTypes.Grid, originalGridLayer, originalGridLayerStyle);
                    presistableLayerOriginalGrid.TemporaryLayer = true;
                    base.LayerManager.InsertTopLayer(presistableLayerOriginalGrid);
                    base.LayerManager.ForceRefresh();
                }
                else
                {
                    ((FastGridLayer)presistableLayerOriginalGrid.Layer).Grid = OriginalGrid;
                }

                base.LayerManager.ForceRefresh();
            }
        }

        /// <summary>
        /// dzSplit, zMin and zMax are not wired, so changing them does not rebuild the sub-grid;
        /// they are read only when the run starts.
        /// </summary>
        private void AddEvents()
        {
            xMin.ValueChanged += new EventHandler(any_ValueChanged);
            xMax.ValueChanged += new EventHandler(any_ValueChanged);
            yMin.ValueChanged += new EventHandler(any_ValueChanged);
            yMax.ValueChanged += new EventHandler(any_ValueChanged);
            dxSplit.ValueChanged += new EventHandler(any_ValueChanged);
            dySplit.ValueChanged += new EventHandler(any_ValueChanged);
        }
        private void RemoveEvents()
        {
            xMin.ValueChanged -= new EventHandler(any_ValueChanged);
            xMax.ValueChanged -= new EventHandler(any_ValueChanged);
            yMin.ValueChanged -= new EventHandler(any_ValueChanged);
            yMax.ValueChanged -= new EventHandler(any_ValueChanged);
            dxSplit.ValueChanged -= new EventHandler(any_ValueChanged);
            dySplit.ValueChanged -= new EventHandler(any_ValueChanged);
        }

        private void getGrid()
        {
            // Simulation mode reads the grid from the DTM, with the same override and
            // relative-path rules as the run; layer mode opens the particle layer's file as a
            // grid-based HDF to read its Grid.
            if (kryptonRadioButtonCurrentSimulation.Checked)
            {
                if (base.ExplorerWindow.CurrentSimulation != null)
                {
                    using (var ss = BDManagerBaseClass.Instance.NewISessionScope(false))
                    {
                        Simulation sim = new StudioDAL(ss).Simulation.GetByID(base.ExplorerWindow.CurrentSimulation.ID);

                        //Get grid info
                        string dtmPath;
                        if (string.IsNullOrEmpty(sim.SpecificDtmFile))
                        {
                            dtmPath = sim.Project.DTMFile;
                        }
                        else
                        {
                            dtmPath = sim.SpecificDtmFile;
                        }
                        if (!Path.IsPathRooted(dtmPath))
                        {
                            dtmPath = Path.Combine(sim.Project.ExeDirectory, dtmPath);
                        }

                        // When the DTM file is missing, OriginalGrid keeps its previous value.
                        if (File.Exists(dtmPath))
                        {
                            GridData gridData = new GridData(dtmPath);
                            OriginalGrid = gridData.Grid;
                        }
                    }
                }
            }
            else
            {
                if (presistableLayerBindingSourceHDFParticle.Current != null)
                {
                    var pLayer = presistableLayerBindingSourceHDFParticle.Current as PresistableLayer;
                    var sLayerProj = pLayer.Layer.Proj4Projection;
                    bool isLatLon = false;
                    if (!string.IsNullOrEmpty(sLayerProj))
                    {
                        isLatLon = ProjectionInfo.FromProj4String(sLayerProj).IsLatLon;
                    }
                    using (GridBasedHDFFile HDFFile = HDFFileHandler.LoadGridBasedHDFFile(pLayer.FileName, "/Results", isLatLon))
                    {
                        OriginalGrid = HDFFile.Grid;
                    }
                }
            }
        }

        private void getNumberOfLayers()
        {
            if (kryptonRadioButtonCurrentSimulation.Checked)
            {
                if (base.ExplorerWindow.CurrentSimulation != null)
                {
                    using (var ss = BDManagerBaseClass.Instance.NewISessionScope(false))
                    {
                        Simulation sim = new StudioDAL(ss).Simulation.GetByID(base.ExplorerWindow.CurrentSimulation.ID);
                        var LagrangianModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Lagrangian");
                        
                        if (LagrangianModule != null && File.Exists(LagrangianModule.HDFFileName))
                        {
                            //Get HDFParticle projection
                            var isLatLon = true;
                            if (OriginalGrid != null)
                            {
                                var cs = OriginalGrid.ProjProjectionString;
                                if(!string.IsNullOrEmpty(cs))
                                {
                                    isLatLon = ProjectionInfo.FromProj4String(cs).IsLatLon;
                                }
                            }

                           //Get hdf file number of layers
                            using (var LagrangianHDF = HDFFileHandler.LoadParticleBasedHDFFile(LagrangianModule.HDFFileName, "/Results", isLatLon, true))
                            using (HDFReader hdfReaderLagr = LagrangianHDF.GetReader(LagrangianModule.HDFFileName))
                            {
                                int[] WaterPoints3DLagDimensions = hdfReaderLagr.GetDimensions("/Grid/WaterPoints3D");
                                // The third dimension of WaterPoints3D is taken as the number of
                                // vertical layers.
                                OriginalNumberOfLayers = WaterPoints3DLagDimensions[2];
                            }
                        }
                    }
                }
            }
            else
            {
                if (presistableLayerBindingSourceHDFParticle.Current != null)
                {
                    var pLayer = presistableLayerBindingSourceHDFParticle.Current as PresistableLayer;
                    var sLayerProj = pLayer.Layer.Proj4Projection;

                    bool isLatLon = false;
                    if (!string.IsNullOrEmpty(sLayerProj))
                    {
                        isLatLon = ProjectionInfo.FromProj4String(sLayerProj).IsLatLon;
                    }

                    //Get hdf file number of layers
                    using (GridBasedHDFFile HDFFile = HDFFileHandler.LoadGridBasedHDFFile(pLayer.FileName, "/Results", isLatLon))
                    {
                        OriginalNumberOfLayers = HDFFile.NumberOfLayers;
                    }
                }
            }
        }


        private void MapBox_ActiveToolChanged(MapBox.Tools tool)
        {
            // Keeps the toggle in step with the map, so choosing another map tool unchecks the
            // select button.
            kryptonCheckButtonSelectOnMap.Checked = (base.MapBox.ActiveTool == MapBox.Tools.Query);
        }

        protected override void MapBox_MapQueried(FeatureDataTable data)
        {
            
            // Start values are the opposite extremes so the first row sets all four bounds.
            int top = Int32.MaxValue;
            int bottom = Int32.MinValue;
            int left = Int32.MaxValue;
            int right = Int32.MinValue;

            foreach (FeatureDataRow row in data.Rows)
            {
                // Column 0 of each row feeds top and bottom, which become the y range, and column
                // 1 feeds left and right, which become the x range; rows (5,10) and (7,12) give y
                // 5..7 and x 10..12.
                int j = Convert.ToInt32(row[0]);
                int i = Convert.ToInt32(row[1]);

                top = Math.Min(top, j);
                bottom = Math.Max(bottom, j);
                left = Math.Min(left, i);
                right = Math.Max(right, i);
            }

            // Values are set with handlers detached so the sub-grid is built once, by the explicit
            // call below, instead of once per box.
            // A query that returns no cells leaves the box as it was.
            RemoveEvents();
            if (data.Rows.Count > 0)
            {
                // Each bound is clamped to the grid and to its box limits, so the values stay
                // within the ranges set in UpdateLimits.
                xMin.Value = Math.Min(Math.Max(left, OriginalGrid.JLB), xMin.Maximum);
                xMax.Value = Math.Max(Math.Min(right, OriginalGrid.JUB), xMax.Minimum);
                yMin.Value = Math.Min(Math.Max(top, OriginalGrid.ILB), yMin.Maximum);
                yMax.Value = Math.Max(Math.Min(bottom, OriginalGrid.IUB), yMax.Minimum);
            }
            AddEvents();

            // The previous map tool is restored before the sub-grid is built, and generateSubGrid
            // runs even when no cells were returned.
            base.MapBox.ActiveTool = previousTool;
            generateSubGrid();
        }

        private void kryptonCheckButtonSelectOnMap_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButtonSelectOnMap.Checked)
            {
                // The current tool is stored so that unchecking the button, or finishing a query,
                // can restore it; queries are pointed at the original grid layer so that rows
                // carry its cell indices.
                previousTool = base.MapBox.ActiveTool;
                base.MapControl.SetQueryLayer(presistableLayerOriginalGrid);
                base.MapBox.ActiveTool = MapBox.Tools.Query;
            }
            else
            {
                base.MapBox.ActiveTool = previousTool;
            }
        }

        private void generateSubGrid()
        {
            // Any failure, including a missing original grid layer or indices outside the grid's
            // connection arrays, is caught here and clears RefinedGrid.
            try
            {
                FastGridLayer originalGridLayer = presistableLayerOriginalGrid.Layer as FastGridLayer;
                Grid refGrid = originalGridLayer.Grid;

                // Box values are 1-based cell indices, so the connection arrays are indexed with
                // value minus 1 for the lower-left corner of the first selected cell.
                int xMinAux = Convert.ToInt32(xMin.Value);
                int xMaxAux = Convert.ToInt32(xMax.Value);
                int yMinAux = Convert.ToInt32(yMin.Value);
                int yMaxAux = Convert.ToInt32(yMax.Value);

                switch (originalGridLayer.Grid.GridType)
                {
                    case Grid.GridTypes.ConstantSpacing:  //Regular
                        //Calculate resolution
                        double dx = ((refGrid.ConnectionX[0, 1]) - (refGrid.ConnectionX[0, 0])) / Convert.ToDouble(dxSplit.Value);
                        double dy = ((refGrid.ConnectionY[2, 0]) - (refGrid.ConnectionY[1, 0])) / Convert.ToDouble(dySplit.Value);

                        //If cell angle is not null, it will have to be transposed according to the Cosine/Sine
                        if (refGrid.GridAngle != 0)
                        {
                            double angleRadians = (refGrid.GridAngle) * (Math.PI) / (180);
                            dx = dx / Math.Cos(angleRadians);
                            dy = dy / Math.Cos(angleRadians);
                        }

                        // The cell count per axis is the number of selected cells times the split;
                        // xMin 49 to xMax 51 with dxSplit 2 gives 3*2 = 6 columns, with -999
                        // passed as the last argument.
                        RefinedGrid = Grid.BuildConstantGrid(refGrid.ConnectionX[yMinAux - 1, xMinAux - 1],
                                                                refGrid.ConnectionY[yMinAux - 1, xMinAux - 1],
                                                                refGrid.GridAngle,
                                                                dx,
                                                                dy,
                                                                ((xMaxAux - xMinAux) + 1) * Convert.ToInt32(dxSplit.Value),
                                                                ((yMaxAux - yMinAux) + 1) * Convert.ToInt32(dySplit.Value),
                                                                refGrid.Coord_tip,
                                                                -999);
                        RefinedGrid.ProjProjectionString = refGrid.ProjProjectionString;

                        break;

                    // Non-uniform grids get cumulative offsets from the first corner: each
                    // selected cell's edge length is split into equal parts and added up, so 3
                    // cells split in two give 7 offsets starting at 0.
                    case Grid.GridTypes.FromVector:   //Curvilinear
                    case Grid.GridTypes.Generic:   //Spherical
                        IList<double> CoordinatesX = new List<double>();
                        IList<double> CoordinatesY = new List<double>();

                        CoordinatesX.Add(0);
                        double cell_dX = 0;

                        for (int j = xMinAux - 1; j <= xMaxAux - 1; j++)
                        {
                            // Distances along x are measured on connection row yMinAux, and along
                            // y on connection column xMinAux.
                            double DistanceX = ((refGrid.ConnectionX[yMinAux, j + 1]) -
                                               (refGrid.ConnectionX[yMinAux, j]))
                                               / Convert.ToDouble(dxSplit.Value);

                            // For a rotated grid the straight-line edge length replaces the plain
                            // x difference, so the offsets follow the rotated cell edges.
                            if (refGrid.GridAngle != 0)
                            {
                                DistanceX = Math.Sqrt(Math.Pow(refGrid.ConnectionX[yMinAux, j + 1] - refGrid.ConnectionX[yMinAux, j], 2) +
                                                Math.Pow(refGrid.ConnectionY[yMinAux, j + 1] - refGrid.ConnectionY[yMinAux, j], 2))
                                                / Convert.ToDouble(dxSplit.Value);
                            }

                            for (int m = 0; m < Convert.ToInt32(dxSplit.Value); m++)
                            {
                                cell_dX = cell_dX + DistanceX;
                                CoordinatesX.Add(cell_dX);
                            }
                        }

                        CoordinatesY.Add(0);
                        cell_dX = 0;
                        for (int i = yMinAux - 1; i <= yMaxAux - 1; i++)
                        {
                            double dIDistance = ((refGrid.ConnectionY[i + 1, xMinAux]) -
                                                (refGrid.ConnectionY[i, xMinAux]))
                                                / Convert.ToDouble(dySplit.Value);

                            if (refGrid.GridAngle != 0)
                            {
                                dIDistance = Math.Sqrt(Math.Pow(refGrid.ConnectionX[i + 1, xMinAux] - refGrid.ConnectionX[i, xMinAux], 2) +
                                                      Math.Pow(refGrid.ConnectionY[i + 1, xMinAux] - refGrid.ConnectionY[i, xMinAux], 2))
                                                    / Convert.ToDouble(dySplit.Value);
                            }

                            for (int m = 0; m < Convert.ToInt32(dySplit.Value); m++)
                            {
                                cell_dX = cell_dX + dIDistance;
                                CoordinatesY.Add(cell_dX);
                            }
                        }

                        RefinedGrid = Grid.BuildVariableGrid(refGrid.ConnectionX[yMinAux - 1, xMinAux - 1],
                                                                refGrid.ConnectionY[yMinAux - 1, xMinAux - 1],
                                                                refGrid.GridAngle,
                                                                CoordinatesX,
                                                                CoordinatesY,
                                                                refGrid.Coord_tip,
                                                                -999);
                        RefinedGrid.ProjProjectionString = refGrid.ProjProjectionString;

                        break;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Could not generate sub grid", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                RefinedGrid = null;
            }

            // Like the original grid layer, the refined layer is created once as "New Refined
            // Grid" and later only has its grid replaced; when the build failed, the layer is
            // removed from the map.
            if (RefinedGrid != null)
            {
                //Add to map
                if (presistableLayerRefinedGrid == null)
                {
                    FastGridLayer originalGridLayer = new FastGridLayer("New Refined Grid", RefinedGrid);
                    CalviNor.GIS.LayerManager.Style.SimpleVectorLayerStyle originalGridLayerStyle = new CalviNor.GIS.LayerManager.Style.SimpleVectorLayerStyle("Default Simple Style", CalviNor.GIS.LayerManager.Style.SimpleVectorLayerStyle.GeometryTypes.ALL);
                    originalGridLayerStyle.LineColor = Color.LightSalmon;
                    originalGridLayerStyle.CacheOnGpu = true;

                    var oldLayer = base.LayerManager.GetLayerByName(originalGridLayer.LayerName);
                    if (oldLayer != null)
                    {
                        base.LayerManager.RemoveLayer(oldLayer, true, true);
                    }
                    presistableLayerRefinedGrid = new PresistableLayer(PresistableLayer.LayerTypes.Grid, originalGridLayer, originalGridLayerStyle);
                    presistableLayerRefinedGrid.TemporaryLayer = true;
                    base.LayerManager.InsertTopLayer(presistableLayerRefinedGrid);
                    base.LayerManager.ForceRefresh();
                }
                else
                {
                    ((FastGridLayer)presistableLayerRefinedGrid.Layer).Grid = RefinedGrid;
                }

                base.LayerManager.ForceRefresh();
            }
            else
            {
                if (presistableLayerRefinedGrid != null)
                {
                    base.LayerManager.RemoveLayer(presistableLayerRefinedGrid, true, true);
                    presistableLayerRefinedGrid = null;
                }
            }
        }

        private void any_ValueChanged(object sender, EventArgs e)
        {
            // Both axes must span at least one cell before a sub-grid is built; otherwise the
            // refined grid and its layer are dropped, so a run is refused until a valid range is
            // set.
            if ((xMax.Value > xMin.Value) && (yMax.Value > yMin.Value))
            {
                generateSubGrid();
            }
            else
            {
                MessageBox.Show("Invalid grid parameter", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RefinedGrid = null;
                if (presistableLayerRefinedGrid != null)
                {
                    base.LayerManager.RemoveLayer(presistableLayerRefinedGrid, true, true);
                    presistableLayerRefinedGrid = null;
                }
            }
        }

        private void kryptonRadioButtonSimLagrangianHDF_CheckedChanged(object sender, EventArgs e)
        {
            // Rereads the simulation's properties through UpddateProperties, which uses the
            // simulation's ambient checkbox to decide whether a water properties file is needed.
            UpddateProperties();
        }

        private void kryptonCheckBoxLayersUseAmbientConc_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the polygon selector; the polygon list and the properties are
            // refreshed the next time the particle or polygon selection changes.
            kryptonLabel7.Visible = kryptonCheckBoxLayersUseAmbientConc.Checked;
            kryptonComboBoxWaterPropertiesHDF.Visible = kryptonCheckBoxLayersUseAmbientConc.Checked;
        }
    }
}
