/*
 * Lets the user pick which particle and Eulerian result properties of the current simulation's
 * Lagrangian HDF output to turn into map layers, then loads them. On load, and each time the
 * explorer selection changes, FillAvailableProperties finds the simulation's Lagrangian module and
 * DTM and decides from the DTM projection whether coordinates are lat/lon. It then keeps only the
 * known property names that exist as datasets in the HDF file. The candidates go into two lists
 * bound to check-box grids. The run button loads the checked properties in three awaited
 * background stages (Eulerian, plume, particle) that share the file path, lat/lon flag, layer
 * count and friendly-name dictionaries filled earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using DotSpatial.Projections;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.DAL;
using PT.FrameworkIntegration.UI.Forms;
using System.IO;
using System.Threading.Tasks;
using System.Drawing;

namespace CalviNor.Plugins.Tools.Visualization
{
    /// <summary>
    /// ExplorerWindow, LayerManager, StyleManager, cts, runningBackgroundTask, progressIndicator,
    /// the progress helpers and kryptonSplitContainerBasePanel are not declared in this non-partial
    /// class, so they come from GenericMapToolWindow.
    /// </summary>
    public class DlgGenerateLagrangianLayers : GenericMapToolWindow
    {
        /// <summary>
        /// HDF path of the current simulation's Lagrangian module; read by every loading stage.
        /// </summary>
        string lagrangianFile;
        /// <summary>
        /// Candidate particle properties actually present in the HDF file; the same list instance
        /// stays bound to the particle grid, so it is cleared and refilled, never reassigned.
        /// </summary>
        IList<PropertyHelper> particleProps;
        /// <summary>
        /// Candidate Eulerian properties present in the HDF file; bound to the Eulerian grid in the
        /// same way as particleProps.
        /// </summary>
        IList<PropertyHelper> eulerianProps;
        /// <summary>
        /// HDF parameter name to display label; passed to the particle layer loader along with the
        /// selection.
        /// </summary>
        IDictionary<string, string> particlePropsFriendlyDic;
        IDictionary<string, string> eulerianPropsFriendlyDic; 
        /// <summary>
        /// True when the DTM grid's Proj4 projection is lat/lon; passed to the HDF readers and to
        /// each layer loader.
        /// </summary>
        bool useLatLon;
        /// <summary>
        /// Number of layers when the Eulerian grid file is 3D, otherwise 0; passed to the Eulerian
        /// layer loader.
        /// </summary>
        int slice;

        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxReplace;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSimulation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewAvailableEulerianProperties;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupAvailableParticleProperties;
        private System.Windows.Forms.BindingSource particlePropertiesBindingSource;
        private System.Windows.Forms.BindingSource eulerianPropertiesBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn friendlyPropertyNameDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewAvailableParticleProperties;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn friendlyPropertyNameDataGridViewTextBoxColumn1;

        /// <summary>
        /// Rebuilt on every read from the Selected flags, returning HDF names (not labels) in list
        /// order; empty when nothing is checked.
        /// </summary>
        IList<string> selectedParticleProps
        {
            get
            {
                IList<string> props = new List<string>();
                foreach (PropertyHelper p in particleProps)
                {
                    if (p.Selected)
                        props.Add(p.HDFPropertyName);
                }

                return props;
            }
        }

        /// <summary>
        /// Same as selectedParticleProps but over the Eulerian list; the run handler reads it
        /// several times, and each read builds a new list.
        /// </summary>
        IList<string> selectedEulerianProps
        {
            get
            {
                IList<string> props = new List<string>();
                foreach (PropertyHelper p in eulerianProps)
                {
                    if (p.Selected)
                        props.Add(p.HDFPropertyName);
                }

                return props;
            }
        }

        public DlgGenerateLagrangianLayers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lists and dictionaries must exist before FillAvailableProperties or ResetProperties
        /// run, which is why they are created first here.
        /// </summary>
        private void DlgGenerateLagrangianLayers_Load(object sender, EventArgs e)
        {
            particleProps = new List<PropertyHelper>();
            eulerianProps = new List<PropertyHelper>();

            particlePropsFriendlyDic = new Dictionary<string, string>();
            eulerianPropsFriendlyDic = new Dictionary<string, string>();

            // The binding sources point at the design-time type until here; from now on the grids
            // show these list instances, and changes to them appear only after ResetBindings.
            particlePropertiesBindingSource.DataSource = particleProps;
            eulerianPropertiesBindingSource.DataSource = eulerianProps;


            if (ExplorerWindow.CurrentSimulation != null)
            {
                FillAvailableProperties();
            }

           

            // Unsubscribed in GenericMapToolWindow_FormClosing, so a closed window no longer
            // reacts to explorer selection changes.
            ExplorerWindow.CurrentNodeChanged += _explorerWindow_CurrentNodeChanged;
            // Calling the handler directly fills the simulation text box for whatever is already
            // selected, including clearing it when nothing is.
            _explorerWindow_CurrentNodeChanged(this, null);
        }


        /// <summary>
        /// Clears both lists first, so any early return after an error message leaves the grids
        /// empty rather than showing properties of a previous simulation.
        /// </summary>
        void FillAvailableProperties()
        {
            ResetProperties();

            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                StudioDAL dal = new StudioDAL(session);
                // Reads the simulation again by ID inside this session; its Modules and Project
                // are navigated while the session is still open.
                Simulation simulation = dal.Simulation.GetByID(ExplorerWindow.CurrentSimulation.ID);
                dal.Project.GetByID(ExplorerWindow.CurrentProject.ID);
               
                //get file

                ModuleInSimulation lagrangianModule = simulation.Modules.SingleOrDefault(x => x.ModuleName == "Lagrangian");

                // SingleOrDefault yields null when no module is named "Lagrangian" and throws if
                // more than one is.
                if (lagrangianModule == null)
                {

                    MessageBox.Show("The simulation selected has no Lagrangian file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Stored before the existence check, so the field holds this path even when the
                // file is missing and the method returns.
                lagrangianFile = lagrangianModule.HDFFileName;

                if (!File.Exists(lagrangianFile))
                {

                    MessageBox.Show("The simulation selected has no Lagrangian HDF File.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string dtmFile;
                // A simulation-specific DTM overrides the project DTM; a null or empty value falls
                // back to the project one.
                if(string.IsNullOrEmpty(simulation.SpecificDtmFile))
                {
                    dtmFile = simulation.Project.DTMFile;
                }
                else
                {
                    dtmFile = simulation.SpecificDtmFile;
                }


                // A relative DTM path such as "dtm.dat" is resolved against the project's
                // ExeDirectory before the existence check.
                if (!Path.IsPathRooted(dtmFile))
                {
                    dtmFile = Path.Combine(simulation.Project.ExeDirectory, dtmFile);
                }

                if (!File.Exists(dtmFile))
                {

                    MessageBox.Show("DTM defined in the project for this simulation does not exist. Define the correct DTM or choose another simulation in another project where DTM is correctly defined", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

    

                GridData bathymetry = new GridData(dtmFile);

                useLatLon = false;
                // Only the DTM grid's projection decides the lat/lon flag; it is reset to false
                // first so a previous simulation's value does not carry over.
                if (ProjectionInfo.FromProj4String(bathymetry.Grid.ProjProjectionString).IsLatLon)
                {
                    useLatLon = true;
                }

                // Keys are HDF parameter names matched exactly against the file. The two
                // "Latitude" entries stand for plume center and envelope, which the run handler
                // sends to the plume loader instead of the particle loader.
                particlePropsFriendlyDic = new Dictionary<string, string>() { { "Origin ID", "Particle Origin" }, 
                                                                            { "Volume", "Particle Volume [m3]" },
                                                                            { "Depth", "Particle Depth [m]" },
                                                                            { "Thickness", "Particle Thickness [micro m]" },
                                                                            { "Beached", "Particle Beached" },
                                                                            { "Particle State", "Particle State" },
                                                                            { "Latitude average", "Plume Center" },
                                                                            { "Latitude envelope", "Plume Envelope" },               
                };

                // One candidate row per dictionary entry, kept in dictionary order; it is only
                // shown if the HDF file has a matching dataset.
                List<PropertyHelper> pFPList = new List<PropertyHelper>();
                foreach (var p in particlePropsFriendlyDic)
                {
                    pFPList.Add(new PropertyHelper(p.Key, p.Value));
                }

                // Keys are compared with dataset names after their group path is stripped, so they
                // must equal the last path segment in the file.
                eulerianPropsFriendlyDic = new Dictionary<string, string>() 
                { 
                    { "temperature", "Eulerian Temperature" },
                    { "salinity", "Eulerian Salinity" },
                    { "concentration", "Eulerian Concentration" },
                    { "volume", "Eulerian Volume" },

                    { "Oil Arrival Time", "Oil Eulerian Arrival Time [s]" },
                    { "OilConcentration_2D", "Oil Eulerian Concentration at mixing layer [ppm]" },
                    { "OilConcentration_3D", "Oil Eulerian Concentration at surface model layer [kg/m3]" },
                    { "Dissolution_3D", "Oil Eulerian Dissolution [kg/m3]" },
                    { "AirConcentration_2D", "Air Eulerian Concentration above the sea surface [mg/m3]" },
                    { "DepositedParticleMass_2D", "Eulerian Deposited Particles: Mass [kg]" },
                    { "DepositedMassPerArea_2D", "Eulerian Deposited Particles: Mass per Area [mg/m2]" },
                    { "DissolvedMass_2D", "Eulerian Dissolved Particles: Mass [kg]" },
                    { "DissolvedConcentration_2D", "Eulerian Dissolved Particles: Concentration [mg/m3]" },
                    { "DissolvedMaximumConcentration_2D", "Eulerian Dissolved Particles: Maximum Concentration [mg/m3]" },
                    { "SuspendedParticulateMass_2D", "Eulerian Suspended Particles: Mass [kg]" },
                    { "SuspendedParticulateConcentration_2D", "Eulerian Suspended Particles: Concentration [mg/m3]" },
                    { "SuspendedParticulateMaximumConcentration_2D", "Eulerian Suspended Particles: Maximum Concentration [mg/m3]" },
                    { "DropletsMass_2D", "Eulerian Droplets: Mass [kg]" },
                    { "DropletsConcentration_2D", "Eulerian Droplets: Concentration [mg/m3]" },
                    { "DropletsMaximumConcentration_2D", "Eulerian Droplets: Maximum Concentration [mg/m3]" },
                    { "SurfaceFloatingMass_2D", "Eulerian Surface Floating Mass [kg]" },
                    { "DissolvedMass_3D", "Eulerian Dissolved Particles: Mass at surface model layer [kg]" },
                    { "DissolvedConcentration_3D", "Eulerian Dissolved Particles: Concentration at surface model layer [mg/m3]" }                 
                };

                List<PropertyHelper> eFPList = new List<PropertyHelper>();
                foreach (var p in eulerianPropsFriendlyDic)
                {
                    eFPList.Add(new PropertyHelper(p.Key, p.Value));
                }

                //Particle properties
                using (ParticleBasedHDFFile hdf = HDFFileHandler.LoadParticleBasedHDFFile(lagrangianFile, "/Results", useLatLon, false))
                {
                    // Several datasets can share a parameter name (for example one per time step),
                    // so names are de-duplicated before matching.
                    var datasets = hdf.HDFDataSets.Select(x => x.Parameter.Name).Distinct().ToList();

                    foreach (PropertyHelper prop in pFPList)
                    {
                        if (datasets.Contains(prop.HDFPropertyName))
                        {
                            particleProps.Add(prop);
                        }
                    }

                }

                //Eulerian properties
                using (GridBasedHDFFile hdf = HDFFileHandler.LoadGridBasedHDFFile(lagrangianFile, "/Results", useLatLon))
                {

                    // For a 3D file the layer count is passed on as the slice, for example 10
                    // layers gives slice 10; a 2D file gives 0.
                    if (hdf.Is3D)
                        slice = hdf.NumberOfLayers;
                    else
                        slice = 0;

                    var dataSets = hdf.HDFDataSets.Select(x => x.Parameter.Name).Distinct().ToList();

                    IList<string> dataSetsNoPath = new List<string>();
                    // Keeps only the text after the last '/': "/Results/OilConcentration_2D" gives
                    // lastSlash = 9 and "OilConcentration_2D"; a name with no slash keeps
                    // lastSlash 0 and stays whole.
                    foreach (var dataSetname in dataSets)
                    {
                        int lastSlash = 0;
                        if (dataSetname.Contains("/"))
                        {

                            lastSlash = dataSetname.LastIndexOf("/") + 1;
                        }
                        dataSetsNoPath.Add(dataSetname.Substring(lastSlash));
                    }


                    foreach (PropertyHelper prop in eFPList)
                    {
                        if (dataSetsNoPath.Contains(prop.HDFPropertyName))
                        {
                            eulerianProps.Add(prop);
                        }
                    }


                }
            }

            // Needed because the lists were filled in place; without it the grids would keep
            // showing the empty state left by ResetProperties.
            particlePropertiesBindingSource.ResetBindings(true);
            eulerianPropertiesBindingSource.ResetBindings(true);
        }

        void ResetProperties()
        {
            particleProps.Clear();
            eulerianProps.Clear();

            particlePropertiesBindingSource.ResetBindings(true);
            eulerianPropertiesBindingSource.ResetBindings(true);
        }

        /// <summary>
        /// The text box is the only simulation check the run handler makes, so it must track the
        /// explorer selection.
        /// </summary>
        void _explorerWindow_CurrentNodeChanged(object sender, EventArgs e)
        {

            if (ExplorerWindow.CurrentSimulation != null)
            {
                kryptonTextBoxSimulation.Text = ExplorerWindow.CurrentSimulation.Name;
                FillAvailableProperties();
            }
            else
            {
                kryptonTextBoxSimulation.Text = "";
            }
        }

        /// <summary>
        /// Runs on the UI thread; each loader is started on a worker task and awaited, so the
        /// stages run one after another while the window stays responsive.
        /// </summary>
        async void kryptonButton4_Click(object sender, EventArgs e)
        {
            // A click during a run acts as cancel: it signals the token handed to the loaders and
            // restores the run icon without starting anything.
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonButton4.Values.Image = Properties.Resources.Execute;
                return;
            }

            if (string.IsNullOrEmpty(kryptonTextBoxSimulation.Text))
            {
                MessageBox.Show("No simulation selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Requires at least one checked property in either grid; plume entries count as
            // particle selections here.
            if (selectedEulerianProps.Count + selectedParticleProps.Count == 0)
            {
                MessageBox.Show("No layers selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Disables the configuration panel for the whole run; it is re-enabled after
            // EndProgress whether the stages succeed or throw.
            kryptonHeaderGroup1.Enabled = false;


            this.kryptonButton4.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Cancel3;
            StartProgress(100);
            // Routes the loaders' progress tuples to ReportProgressUpdate and the status label.
            progressIndicator.ProgressChanged += this.progressIndicator_ProgressChanged;


            try
            {
                // The Eulerian stage is skipped when no Eulerian property is checked; the loader
                // receives HDF names, the replace flag, lat/lon flag, slice and label dictionary.
                if (selectedEulerianProps.Any())
                {
                    await Task.Factory.StartNew(() =>
                        LayerFactory.LoadLagrangianEulerianLayers(LayerManager, StyleManager, selectedEulerianProps, lagrangianFile, kryptonCheckBoxReplace.Checked, useLatLon, slice, progressIndicator, cts.Token, eulerianPropsFriendlyDic));
                }

                // Runs on every load; the two flags say whether the envelope or center entry was
                // checked, for example only "Latitude average" checked passes false, true.
                await Task.Factory.StartNew(() =>
                   LayerFactory.LoadLagrangianPlumeLayers(LayerManager, kryptonCheckBoxReplace.Checked, selectedParticleProps.Contains("Latitude envelope"), selectedParticleProps.Contains("Latitude average"), lagrangianFile, useLatLon, progressIndicator, cts.Token));


                IList<string> partPropList = new List<string>();
                // Removes the plume entries: a selection of {"Volume", "Latitude average"} leaves
                // {"Volume"} for the particle stage.
                partPropList = selectedParticleProps.Where(x => (!x.Contains("Latitude envelope") && !x.Contains("Latitude average"))).ToList();

                if (partPropList.Any())
                {
                    await Task.Factory.StartNew(() =>
                           LayerFactory.LoadLagrangianParticleLayers(LayerManager, StyleManager, partPropList, lagrangianFile, kryptonCheckBoxReplace.Checked, useLatLon, progressIndicator, cts.Token, particlePropsFriendlyDic));
                }




                // Refreshes the layer manager once, after all stages have finished.
                LayerManager.ForceRefresh(true, false);
            }
            catch (Exception ex)
            {
                // An exception from any stage skips the remaining stages and is shown in full;
                // execution then continues to the cleanup below.
                MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            EndProgress();

            this.kryptonButton4.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Execute;
            kryptonHeaderGroup1.Enabled = true;




        }

        /// <summary>
        /// Item2 of the tuple is the status text shown under the run button; the whole tuple goes
        /// to the base class progress report.
        /// </summary>
        void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
            kryptonLabelStatus.Text = value.Item2;
        }

        /// <summary>
        /// Detaches the explorer handler before the base closing logic runs.
        /// </summary>
        protected override void GenericMapToolWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            ExplorerWindow.CurrentNodeChanged -= _explorerWindow_CurrentNodeChanged;
            base.GenericMapToolWindow_FormClosing(sender, e);
        }

        /// <summary>
        /// Sets every row in both grids to checked; ResetBindings is needed because the flags are
        /// changed on the objects, not through the grids.
        /// </summary>
        private void kryptonButtonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (PropertyHelper p in eulerianProps)
            {
                p.Selected = true;
            }

            foreach (PropertyHelper p in particleProps)
            {
                p.Selected = true;
            }

            particlePropertiesBindingSource.ResetBindings(true);
            eulerianPropertiesBindingSource.ResetBindings(true);
        }

        /// <summary>
        /// Mirror of kryptonButtonSelectAll_Click that clears every Selected flag in both lists.
        /// </summary>
        private void kryptonButtonUnselectAll_Click(object sender, EventArgs e)
        {
            foreach (PropertyHelper p in eulerianProps)
            {
                p.Selected = false;
            }

            foreach (PropertyHelper p in particleProps)
            {
                p.Selected = false;
            }

            particlePropertiesBindingSource.ResetBindings(true);
            eulerianPropertiesBindingSource.ResetBindings(true);
        }

        /// <summary>
        /// Disposes the designer container, which owns the two binding sources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Both grids turn off AutoGenerateColumns and bind a check-box column
        /// to Selected and a read-only text column to FriendlyPropertyName. It also wires the Load
        /// event and the run, Check All and Uncheck All buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridViewAvailableEulerianProperties = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.selectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.friendlyPropertyNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eulerianPropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroupAvailableParticleProperties = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridViewAvailableParticleProperties = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.selectedDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.friendlyPropertyNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.particlePropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxReplace = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxSimulation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableEulerianProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eulerianPropertiesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableParticleProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableParticleProperties.Panel)).BeginInit();
            this.kryptonHeaderGroupAvailableParticleProperties.Panel.SuspendLayout();
            this.kryptonHeaderGroupAvailableParticleProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableParticleProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.particlePropertiesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding3;
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(0, 526);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelStatus);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup3.Panel.Padding = new System.Windows.Forms.Padding(5);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(318, 85);
            this.kryptonHeaderGroup3.TabIndex = 2;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Load Layers";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Location = new System.Drawing.Point(8, 36);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabelStatus.TabIndex = 6;
            this.kryptonLabelStatus.Values.Text = "Status";
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton4.Location = new System.Drawing.Point(286, 8);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton4.TabIndex = 0;
            this.kryptonButton4.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Execute;
            this.kryptonButton4.Values.Text = "";
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(8, 10);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(120, 20);
            this.kryptonLabel8.TabIndex = 5;
            this.kryptonLabel8.Values.Text = "Hit to load layers ->";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupAvailableParticleProperties);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxReplace);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxSimulation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(5);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(318, 517);
            this.kryptonHeaderGroup1.TabIndex = 3;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Layer configuration";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButton2.Location = new System.Drawing.Point(174, 418);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(127, 25);
            this.kryptonButton2.TabIndex = 27;
            this.kryptonButton2.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Uncheck;
            this.kryptonButton2.Values.Text = "Uncheck All";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButtonUnselectAll_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButton1.Location = new System.Drawing.Point(22, 418);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(134, 25);
            this.kryptonButton1.TabIndex = 26;
            this.kryptonButton1.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Check;
            this.kryptonButton1.Values.Text = "Check All";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButtonSelectAll_Click);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(20, 239);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonDataGridViewAvailableEulerianProperties);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(284, 173);
            this.kryptonHeaderGroup2.TabIndex = 24;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Available Eulerian Properties";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // kryptonDataGridViewAvailableEulerianProperties
            // 
            this.kryptonDataGridViewAvailableEulerianProperties.AllowUserToAddRows = false;
            this.kryptonDataGridViewAvailableEulerianProperties.AllowUserToResizeColumns = false;
            this.kryptonDataGridViewAvailableEulerianProperties.AllowUserToResizeRows = false;
            this.kryptonDataGridViewAvailableEulerianProperties.AutoGenerateColumns = false;
            this.kryptonDataGridViewAvailableEulerianProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewAvailableEulerianProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.kryptonDataGridViewAvailableEulerianProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectedDataGridViewCheckBoxColumn,
            this.friendlyPropertyNameDataGridViewTextBoxColumn});
            this.kryptonDataGridViewAvailableEulerianProperties.DataSource = this.eulerianPropertiesBindingSource;
            this.kryptonDataGridViewAvailableEulerianProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridViewAvailableEulerianProperties.Location = new System.Drawing.Point(0, 0);
            this.kryptonDataGridViewAvailableEulerianProperties.Name = "kryptonDataGridViewAvailableEulerianProperties";
            this.kryptonDataGridViewAvailableEulerianProperties.RowHeadersVisible = false;
            this.kryptonDataGridViewAvailableEulerianProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewAvailableEulerianProperties.Size = new System.Drawing.Size(282, 150);
            this.kryptonDataGridViewAvailableEulerianProperties.TabIndex = 3;
            // 
            // selectedDataGridViewCheckBoxColumn
            // 
            this.selectedDataGridViewCheckBoxColumn.DataPropertyName = "Selected";
            this.selectedDataGridViewCheckBoxColumn.FillWeight = 30.45685F;
            this.selectedDataGridViewCheckBoxColumn.HeaderText = "Use";
            this.selectedDataGridViewCheckBoxColumn.Name = "selectedDataGridViewCheckBoxColumn";
            // 
            // friendlyPropertyNameDataGridViewTextBoxColumn
            // 
            this.friendlyPropertyNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.friendlyPropertyNameDataGridViewTextBoxColumn.DataPropertyName = "FriendlyPropertyName";
            this.friendlyPropertyNameDataGridViewTextBoxColumn.FillWeight = 169.5432F;
            this.friendlyPropertyNameDataGridViewTextBoxColumn.HeaderText = "Property";
            this.friendlyPropertyNameDataGridViewTextBoxColumn.Name = "friendlyPropertyNameDataGridViewTextBoxColumn";
            this.friendlyPropertyNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eulerianPropertiesBindingSource
            // 
            this.eulerianPropertiesBindingSource.DataSource = typeof(PropertyHelper);
            // 
            // kryptonHeaderGroupAvailableParticleProperties
            // 
            this.kryptonHeaderGroupAvailableParticleProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroupAvailableParticleProperties.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupAvailableParticleProperties.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupAvailableParticleProperties.Location = new System.Drawing.Point(20, 62);
            this.kryptonHeaderGroupAvailableParticleProperties.Name = "kryptonHeaderGroupAvailableParticleProperties";
            // 
            // kryptonHeaderGroupAvailableParticleProperties.Panel
            // 
            this.kryptonHeaderGroupAvailableParticleProperties.Panel.Controls.Add(this.kryptonDataGridViewAvailableParticleProperties);
            this.kryptonHeaderGroupAvailableParticleProperties.Size = new System.Drawing.Size(285, 171);
            this.kryptonHeaderGroupAvailableParticleProperties.TabIndex = 21;
            this.kryptonHeaderGroupAvailableParticleProperties.ValuesPrimary.Heading = "Available Particle Properties";
            this.kryptonHeaderGroupAvailableParticleProperties.ValuesPrimary.Image = null;
            // 
            // kryptonDataGridViewAvailableParticleProperties
            // 
            this.kryptonDataGridViewAvailableParticleProperties.AllowUserToAddRows = false;
            this.kryptonDataGridViewAvailableParticleProperties.AllowUserToResizeColumns = false;
            this.kryptonDataGridViewAvailableParticleProperties.AllowUserToResizeRows = false;
            this.kryptonDataGridViewAvailableParticleProperties.AutoGenerateColumns = false;
            this.kryptonDataGridViewAvailableParticleProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewAvailableParticleProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.kryptonDataGridViewAvailableParticleProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectedDataGridViewCheckBoxColumn1,
            this.friendlyPropertyNameDataGridViewTextBoxColumn1});
            this.kryptonDataGridViewAvailableParticleProperties.DataSource = this.particlePropertiesBindingSource;
            this.kryptonDataGridViewAvailableParticleProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridViewAvailableParticleProperties.Location = new System.Drawing.Point(0, 0);
            this.kryptonDataGridViewAvailableParticleProperties.Name = "kryptonDataGridViewAvailableParticleProperties";
            this.kryptonDataGridViewAvailableParticleProperties.RowHeadersVisible = false;
            this.kryptonDataGridViewAvailableParticleProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewAvailableParticleProperties.Size = new System.Drawing.Size(283, 148);
            this.kryptonDataGridViewAvailableParticleProperties.TabIndex = 3;
            // 
            // selectedDataGridViewCheckBoxColumn1
            // 
            this.selectedDataGridViewCheckBoxColumn1.DataPropertyName = "Selected";
            this.selectedDataGridViewCheckBoxColumn1.FillWeight = 30.45685F;
            this.selectedDataGridViewCheckBoxColumn1.HeaderText = "Use";
            this.selectedDataGridViewCheckBoxColumn1.Name = "selectedDataGridViewCheckBoxColumn1";
            // 
            // friendlyPropertyNameDataGridViewTextBoxColumn1
            // 
            this.friendlyPropertyNameDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.friendlyPropertyNameDataGridViewTextBoxColumn1.DataPropertyName = "FriendlyPropertyName";
            this.friendlyPropertyNameDataGridViewTextBoxColumn1.FillWeight = 169.5432F;
            this.friendlyPropertyNameDataGridViewTextBoxColumn1.HeaderText = "Property";
            this.friendlyPropertyNameDataGridViewTextBoxColumn1.Name = "friendlyPropertyNameDataGridViewTextBoxColumn1";
            this.friendlyPropertyNameDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // particlePropertiesBindingSource
            // 
            this.particlePropertiesBindingSource.DataSource = typeof(PropertyHelper);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(8, 461);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(90, 20);
            this.kryptonLabel3.TabIndex = 8;
            this.kryptonLabel3.Values.Text = "Existing Layers";
            // 
            // kryptonCheckBoxReplace
            // 
            this.kryptonCheckBoxReplace.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxReplace.Location = new System.Drawing.Point(115, 461);
            this.kryptonCheckBoxReplace.Name = "kryptonCheckBoxReplace";
            this.kryptonCheckBoxReplace.Size = new System.Drawing.Size(66, 20);
            this.kryptonCheckBoxReplace.TabIndex = 7;
            this.kryptonCheckBoxReplace.Text = "Replace";
            this.kryptonCheckBoxReplace.Values.Text = "Replace";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(8, 36);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(87, 20);
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Text = "Layers to load";
            // 
            // kryptonTextBoxSimulation
            // 
            this.kryptonTextBoxSimulation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxSimulation.Location = new System.Drawing.Point(115, 8);
            this.kryptonTextBoxSimulation.Name = "kryptonTextBoxSimulation";
            this.kryptonTextBoxSimulation.ReadOnly = true;
            this.kryptonTextBoxSimulation.Size = new System.Drawing.Size(193, 23);
            this.kryptonTextBoxSimulation.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 8);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Simulation";
            // 
            // DlgGenerateLagrangianLayers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(324, 676);
            this.Name = "DlgGenerateLagrangianLayers";
            this.TabText = "Load Lagrangian Layers";
            this.Text = "Load Lagrangian Layers";
            this.Load += new System.EventHandler(this.DlgGenerateLagrangianLayers_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableEulerianProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eulerianPropertiesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableParticleProperties.Panel)).EndInit();
            this.kryptonHeaderGroupAvailableParticleProperties.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableParticleProperties)).EndInit();
            this.kryptonHeaderGroupAvailableParticleProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableParticleProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.particlePropertiesBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
