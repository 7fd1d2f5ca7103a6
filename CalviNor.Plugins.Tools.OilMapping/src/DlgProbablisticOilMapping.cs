/*
 * Configures and launches MOHID oil-spill runs over wind periods read from a wind frequency file,
 * then post-processes their arrival and beaching time outputs into map grid layers. Loading fills
 * the atmospheric and oceanographic domain combos from the operational database and tracks the
 * explorer's current simulation. Choosing a .wff file loads its periods into the grid, where the
 * user ticks which ones to use. The execute and post-process buttons both validate input, hand a
 * ModelHandler call to a worker task, and share the runningBackgroundTask flag, cts token and
 * progressIndicator.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.Business.WindFrequency;
using CalviNor.Shared.Domain;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MOHID.Operational.Business;
using MOHID.Operational.Domain;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.DAL;
using MOHID.Operational.DAL;
using MOHID.Studio.DAL;

namespace CalviNor.Plugins.Tools.OilMapping
{
    public partial class DlgProbablisticOilMapping : GenericMapToolWindow
    {
        /// <summary>
        /// Chosen at construction; Probalistic requires output paths and allows many periods,
        /// Deterministic disables the output and post-process groups and requires exactly one
        /// ticked period.
        /// </summary>
        private UsageTypes usageType;
       

        /// <summary>
        /// Periods parsed from the last .wff file that loaded without error, null until one does.
        /// The run and ValidateData read UseForAnalysis from this object, and the grid is bound to
        /// a frequency-sorted list of the same period objects, so ticks made in the grid are the
        /// ones the run sees.
        /// </summary>
        private WindFrequencyOutputView windFrequencies;

        /// <summary>
        /// Defaults to a probabilistic window; the usage takes visible effect only in the Load
        /// handler, which sets the tab text and disables groups.
        /// </summary>
        public DlgProbablisticOilMapping(UsageTypes usage = UsageTypes.Probalistic)
        {
            InitializeComponent();
            usageType = usage;
        }

        /// <summary>
        /// Fills both domain combos in one database session, adapts the tab to the usage type, then
        /// hooks explorer node changes and calls the handler once so the simulation box reflects
        /// the node already selected when the window opened.
        /// </summary>
        private void DlgProbablisticOilMapping_Load(object sender, EventArgs e)
        {
            using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IOperationalDAL opDAL = new OperationalDAL(sessionScope);
                var modelDomains = opDAL.ModelDomain.GetAll();
                // Domains of these types can supply wind; ERA is listed here and in the ocean set,
                // so one domain may appear in both combos, a case ValidateData refuses unless the
                // wind time series option is ticked.
                ModelDomain.ModelTypes[] atmTypes = new[] { ModelDomain.ModelTypes.ATM, ModelDomain.ModelTypes.ATM2D, ModelDomain.ModelTypes.WW3, ModelDomain.ModelTypes.SWAN, ModelDomain.ModelTypes.ERA };
                ModelDomain.ModelTypes[] oceanTypes = new[] { ModelDomain.ModelTypes.SEA, default(ModelDomain.ModelTypes), ModelDomain.ModelTypes.ERA };

                // Replacing a binding source's list moves its current item, which can raise
                // CurrentChanged and so fill the wind and hydro period labels through the handlers
                // wired in the designer.
                modelDomainBindingSourceATM.DataSource = modelDomains.Where(x => atmTypes.Contains(x.ModelType)).ToList();
                modelDomainBindingSource1.DataSource = modelDomains.Where(x => oceanTypes.Contains(x.ModelType)).ToList();
            }
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.Enabled = true;

            if (this.usageType == UsageTypes.Probalistic)
            {
                TabText = "Probablistic Oil Mapping";
            }
            else
            {
                TabText = "Deterministic Oil Mapping";

                // Deterministic runs produce no probability maps here, so output paths and
                // post-processing are locked; the run path also skips CheckOutputConfiguration for
                // this usage.
                this.kryptonHeaderGroup2.Enabled = false;
                this.kryptonHeaderGroup4.Enabled = false;
               
            }

            // Undone in OnFormClosing; the direct call below passes null arguments, which the
            // handler ignores.
            ExplorerWindow.CurrentNodeChanged += new EventHandler<EventArgs>(_explorerWindow_CurrentNodeChanged);
            
            _explorerWindow_CurrentNodeChanged(this, null);
        }

        /// <summary>
        /// Mirrors the explorer's current simulation into the read-only box that the run and
        /// post-process buttons test for emptiness, and enables the default-names button only while
        /// a simulation exists, because that handler dereferences CurrentSimulation.
        /// </summary>
        void _explorerWindow_CurrentNodeChanged(object sender, EventArgs e)
        {
            if (ExplorerWindow.CurrentSimulation != null)
            {
                this.kryptonTextBoxSimulation.Text = ExplorerWindow.CurrentSimulation.Name;
                this.kryptonButtonSetDefaultName.Enabled = true;
            }
            else
            {
                this.kryptonTextBoxSimulation.Text = "";
                this.kryptonButtonSetDefaultName.Enabled = false;
                
            }
        }

        /// <summary>
        /// Runs when the atmospheric binding source's current domain changes; queries that domain's
        /// HDF datasets and shows the first and last instants as the wind span on two lines, e.g.
        /// "From: 2019-01-01 00:00:00" and "To: 2019-12-31 18:00:00".
        /// </summary>
        private void _ComboBox1_IndexChanged(object sender, EventArgs e)
        {
            using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL opDAL = new OperationalDAL(sessionScope);
                var modelDataset = opDAL.HDFDataset.GetByModelDomain((ModelDomain)this.modelDomainBindingSourceATM.Current);
                if (modelDataset.Count > 0)
                {
                    this.kryptonLabelWindPeriod.Text = "From: " + modelDataset.First().DataSetInstant.ToString("yyyy-MM-dd HH:mm:ss") +
                                                   "\nTo:     " + modelDataset.Last().DataSetInstant.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    this.kryptonLabelWindPeriod.Text = "No datasets available";
                   
                }
            }
        }

        /// <summary>
        /// Same as the atmospheric handler but for the oceanographic domain, writing the span to
        /// the hydro label.
        /// </summary>
        private void _ComboBoxSEA_IndexChanged(object sender, EventArgs e)
        {
            using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL opDAL = new OperationalDAL(sessionScope);
                var modelDataset = opDAL.HDFDataset.GetByModelDomain((ModelDomain)this.modelDomainBindingSource1.Current);
                if (modelDataset.Count > 0)
                {
                    this.kryptonLabelHydroPeriod.Text = "From: " + modelDataset.First().DataSetInstant.ToString("yyyy-MM-dd HH:mm:ss") +
                                                   "\nTo:     " + modelDataset.Last().DataSetInstant.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    this.kryptonLabelHydroPeriod.Text = "No datasets available";
                    
                }
            }
        }

        /// <summary>
        /// Only a confirmed dialog changes the path; setting the text raises TextChanged, which
        /// loads the wind frequency file.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (this.openFileDialogWFF.ShowDialog() == DialogResult.OK)
            {
                this.kryptonTextBoxWFF.Text = this.openFileDialogWFF.FileName;
            }
        }

        /// <summary>
        /// Removing with a fresh delegate works because delegates compare equal by target and
        /// method; without it the explorer would keep calling this closed window's handler.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ExplorerWindow.CurrentNodeChanged -= new EventHandler<EventArgs>(_explorerWindow_CurrentNodeChanged);
            base.OnFormClosing(e);
        }

        /// <summary>
        /// The browse buttons only store the chosen path as text; nothing is created until the run
        /// or post-process writes its outputs.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialogArr.ShowDialog() == DialogResult.OK)
            {
                this.kryptonTextBoxMinArr.Text = this.saveFileDialogArr.FileName;
            }
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialogBeach.ShowDialog() == DialogResult.OK)
            {
                this.kryptonTextBoxMinBeach.Text = this.saveFileDialogBeach.FileName;
            }
        }

        /// <summary>
        /// Presence grid path, later read by CheckOutputConfiguration, the run, post-processing and
        /// createLayers.
        /// </summary>
        private void kryptonButton5_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialogFlag.ShowDialog() == DialogResult.OK)
            {
                this.kryptonTextBoxFlag.Text = this.saveFileDialogFlag.FileName;
            }
        }

        private void kryptonButton6_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialogProb.ShowDialog() == DialogResult.OK)
            {
                this.kryptonTextBoxProbability.Text = this.saveFileDialogProb.FileName;
            }
        }

        /// <summary>
        /// Acts as a toggle: while a task runs it cancels it, otherwise it validates, prepares
        /// forcing and module file paths and awaits the model run on a worker task. Each early exit
        /// after the UI has been locked restores the button, label and groups itself, since the
        /// shared tail at the end is reached only when the task was started.
        /// </summary>
        private async void kryptonButton4_Click(object sender, EventArgs e)
        {
            // Cancelling only signals cts; when the worker returns, the awaiting click below skips
            // the finished message because cancellation was requested, and resets the UI again.
            if (this.runningBackgroundTask)
            {
                this.cts.Cancel();
                this.kryptonButton4.Values.Image = Properties.Resources.Execute;
                this.kryptonLabel8.Text = "Hit to start ->";
                return;
            }

            var action = default(Action);
            var windCaracteristicPeriods = default(IList<WindCaracteristicPeriod>);
            var IsProbabilistic = false;
            var modelFile = default(string);
            var lagrangianFile = default(string);
            var workingDir = default(string);
            var modelFileDictionary = default(IDictionary<string, string>);
            var simulation = default(MOHID.Studio.Domain.Simulation);
            var project = default(MOHID.Studio.Domain.Project);
            var ExecuteBatchFile = false;
            var hydrostarttimeyear = 0;

            // Checks run in order and stop at the first failure, each with its own message; for
            // Deterministic usage the output paths are not required.
            if (string.IsNullOrEmpty(this.kryptonTextBoxSimulation.Text))
            {
                MessageBox.Show("No simulation selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (string.IsNullOrEmpty(this.kryptonTextBoxWFF.Text))
            {
                MessageBox.Show("No wind frequency file selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (this.usageType == UsageTypes.Probalistic && !CheckOutputConfiguration())
            {
                //Nothing to do
            }
            else
            {
                // If no .wff file has loaded successfully yet this is null, so the run is refused
                // here.
                if (this.windFrequencies != null)
                {
                    // Only ticked periods go to the model, and the count checks below apply to
                    // this filtered list.
                    windCaracteristicPeriods = this.windFrequencies.WindCaracteristicPeriods.Where(x => x.UseForAnalysis).ToList();
                }
                else
                {
                    MessageBox.Show("No valid wind frequency file selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                switch (this.usageType)
                {
                    case UsageTypes.Probalistic:
                        IsProbabilistic = true;

                        // With zero ticked periods ValidateData would have nothing to order, so
                        // the run stops here.
                        if (windCaracteristicPeriods.Count == 0)
                        {
                            MessageBox.Show("You must select at least one period!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        break;
                    case UsageTypes.Deterministic:
                        IsProbabilistic = false;

                        // Deterministic runs take exactly one period; zero or two ticked both stop
                        // here.
                        if (windCaracteristicPeriods.Count != 1)
                        {
                            MessageBox.Show("For deterministic analysis you can only select 1 period at the time!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        break;
                    default:
                        // Unreachable for the two declared usages; only a value cast from another
                        // integer gets here.
                        throw new ArgumentOutOfRangeException();
                }

                

                // ValidateData shows its own message on failure and may also show an informational
                // consistency message on success.
                if (!ValidateData())
                    return;
                // Locks the input and output groups while the run is prepared and executing.
                this.kryptonHeaderGroup1.Enabled = false;
                this.kryptonHeaderGroup2.Enabled = false;

                this.kryptonButton4.Values.Image = Properties.Resources.Cancel3;
                this.kryptonLabel8.Text = "Hit to cancel ->";

                // Starts a 0 to 100 progress display; the handler forwards each (percent, message)
                // tuple from the model to the window's progress reporting and status label.
                StartProgress(100);
                progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);

                modelFileDictionary = new Dictionary<string, string>();
                using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    var studioDAL = new StudioDAL(sessionScope);
                    // Simulation and project are reloaded by ID from the explorer's current
                    // selection and passed to the worker together with the paths gathered below.
                    simulation = studioDAL.Simulation.GetByID(ExplorerWindow.CurrentSimulation.ID);
                    project = studioDAL.Project.GetByID(ExplorerWindow.CurrentProject.ID);

                    // With the wind time series option no atmospheric entry is added, and the
                    // model reads wind from the Atmosphere input file instead. Keys are domain
                    // names; ValidateData has refused the same domain in both combos.
                    if (!kryptonCheckBoxUseTS.Checked)
                        modelFileDictionary.Add(((ModelDomain)this.modelDomainBindingSourceATM.Current).Name, Path.Combine(project.GeneralDataDirectory, "Boundary Conditions", "wind.hdf5"));

                    modelFileDictionary.Add(((ModelDomain)this.modelDomainBindingSource1.Current).Name, Path.Combine(project.GeneralDataDirectory, "Boundary Conditions", "hydro.hdf5"));

                    // Single requires exactly one module named Model and one named Lagrangian, and
                    // throws otherwise.
                    modelFile = simulation.Modules.Single(x => x.ModuleName == "Model").DataFileName;
                    lagrangianFile = simulation.Modules.Single(x => x.ModuleName == "Lagrangian").HDFFileName;
                    workingDir = project.ExeDirectory;
                }

                // The run is refused without a bathymetry file; the UI is unlocked by hand because
                // this exit comes before the shared tail, and the output group is re-enabled only
                // for probabilistic usage to keep Deterministic's lock.
                if (String.IsNullOrEmpty(project.DTMFile))
                {
                    MessageBox.Show("Please define the bathymetry file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    EndProgress();
                    this.kryptonButton4.Values.Image = Properties.Resources.Execute;
                    this.kryptonLabel8.Text = "Hit to start ->";
                    this.kryptonHeaderGroup1.Enabled = true;
                    this.kryptonHeaderGroup2.Enabled = this.usageType == UsageTypes.Probalistic;
                    return;
                }

                ExecuteBatchFile = false;
                // Yes runs the generated batch file, No only writes it, Cancel aborts and unlocks
                // the UI like the bathymetry check.
                if (this.kryptonCheckBoxRunExternally.Checked)
                {
                    var dlgRes = MessageBox.Show("Do you want to execute the batch file now? \nSelect No to just create batch file.", "Batch file", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dlgRes == DialogResult.Yes)
                        ExecuteBatchFile = true;
                    else if (dlgRes == DialogResult.No)
                        ExecuteBatchFile = false;
                    else
                    {
                        EndProgress();
                        this.kryptonButton4.Values.Image = Properties.Resources.Execute;
                        this.kryptonLabel8.Text = "Hit to start ->";
                        this.kryptonHeaderGroup1.Enabled = true;
                        this.kryptonHeaderGroup2.Enabled = this.usageType == UsageTypes.Probalistic;
                        return;
                    }
                }

                // Zero when cyclic ocean data is off; otherwise the year of the first
                // oceanographic dataset, e.g. ocean data starting 2012-01-01 gives 2012 whatever
                // the years of the wind periods.
                hydrostarttimeyear = 0;
                if (this.kryptonCheckBoxCyclicOceanData.Checked)
                {
                    using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope())
                    {
                        IOperationalDAL opDAL = new OperationalDAL(sessionScope);
                        var modelDataset = opDAL.HDFDataset.GetByModelDomain((ModelDomain)this.modelDomainBindingSource1.Current);
                        hydrostarttimeyear = modelDataset.First().DataSetInstant.Year;

                    }
                }

                // Wraps the whole model call so it can start on a worker; the interpolation flag
                // is passed negated because the checkbox asks not to interpolate.
                action = () =>
                ModelHandler.RunProbablisticOilMapping(modelFileDictionary,
                                                       modelFile,
                                                       workingDir,
                                                       lagrangianFile,
                                                       this.kryptonTextBoxMinArr.Text,
                                                       this.kryptonTextBoxMinBeach.Text,
                                                       this.kryptonTextBoxFlag.Text,
                                                       this.kryptonTextBoxProbability.Text,
                                                       windCaracteristicPeriods,
                                                       simulation,
                                                       project,
                                                       progressIndicator,
                                                       IsProbabilistic,
                                                       this.kryptonCheckBoxRunExternally.Checked,
                                                       ExecuteBatchFile,
                                                       this.kryptonCheckBoxCyclicOceanData.Checked,
                                                       hydrostarttimeyear,
                                                       !this.kryptonCheckBoxDoNotInterpolateOcean.Checked,
                                                       cts.Token);

                
                try
                {
                    // Awaiting resumes on the UI thread, where the message boxes and layer
                    // creation after it run; an exception thrown inside the action is rethrown
                    // here and shown by the catch.
                    await Task.Factory.StartNew(action);

                    if (!cts.IsCancellationRequested)
                    {
                        MessageBox.Show("Tool finished.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Layers are loaded only when this window ran the model itself; with an
                        // external run the output grids come from the batch file and may not exist
                        // yet.
                        if (this.usageType == UsageTypes.Probalistic && !this.kryptonCheckBoxRunExternally.Checked)
                            this.createLayers();
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Error ocurred!\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Shared tail for started runs, reached after success, cancellation or error; it
                // undoes the locking done before the run.
                EndProgress();
                this.kryptonButton4.Values.Image = Properties.Resources.Execute;
                this.kryptonLabel8.Text = "Hit to start ->";
                this.kryptonHeaderGroup1.Enabled = true;
                if (this.usageType == UsageTypes.Probalistic)
                {
                    this.kryptonHeaderGroup2.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Builds a grid layer from a .dat file and swaps it in: an existing layer with the same
        /// name is removed first so a rerun replaces rather than duplicates it, and the new layer
        /// goes on top.
        /// </summary>
        private void createLayer(string fileName)
        {
            PresistableLayer fromLayer = LayerFactory.GridDataLayer(fileName);
            PresistableLayer toLayer = LayerManager.GetLayerByName(fromLayer.LayerName);

            if (toLayer != null)
            {
                LayerManager.RemoveLayer(toLayer, false, true);
            }

            LayerManager.InsertTopLayer(fromLayer, false);
        }

        /// <summary>
        /// Loads the four output grids in fixed order, each inserted above the last, so the
        /// probability grid ends topmost; a single refresh afterwards redraws the map once.
        /// </summary>
        private void createLayers()
        {
            //Min Arr
            createLayer(this.kryptonTextBoxMinArr.Text);
            //Min Beach
            createLayer(this.kryptonTextBoxMinBeach.Text);
            //Presence
            createLayer(this.kryptonTextBoxFlag.Text);
            //Prob
            createLayer(this.kryptonTextBoxProbability.Text);

            LayerManager.ForceRefresh(true, true);
        }

        /// <summary>
        /// Shared by model runs and post-processing: the percent goes to the window's progress
        /// reporting and the message to the Execute group's status label in both cases.
        /// </summary>
        void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            this.ReportProgressUpdate(value);
            this.kryptonLabelStatus.Text = value.Item2;
        }

        /// <summary>
        /// Fires on every keystroke as well as after browsing, so the file is parsed only when the
        /// path exists; the check buttons stay disabled unless parsing succeeds, so windFrequencies
        /// is set whenever they can be clicked.
        /// </summary>
        private void kryptonTextBoxWFF_TextChanged(object sender, EventArgs e)
        {
            this.kryptonButtonUnCheck.Enabled = false;
            this.kryptonButtonCheck.Enabled = false;

            if (File.Exists(kryptonTextBoxWFF.Text))
            {
                try
                {
                    windFrequencies = WindFrequencyOutputView.LoadFromFile(this.kryptonTextBoxWFF.Text);
                    // The grid lists periods most frequent first, e.g. frequencies 0.40, 0.25 and
                    // 0.10 appear in that order, while windFrequencies keeps file order.
                    this.windCaracteristicPeriodBindingSource.DataSource = windFrequencies.WindCaracteristicPeriods.OrderByDescending(x => x.AverageFrequency).ToList();
                    if (this.usageType == UsageTypes.Probalistic)
                    {
                        // Check all by default in probabilistic analyses
                        foreach (var windCaracteristicPeriod in windFrequencies.WindCaracteristicPeriods)
                        {
                            windCaracteristicPeriod.UseForAnalysis = true;
                        }
                    }
                    else
                    {
                        foreach (var windCaracteristicPeriod in windFrequencies.WindCaracteristicPeriods)
                        {
                            windCaracteristicPeriod.UseForAnalysis = false;
                        }
                        // Only the first period in file order is ticked for a deterministic run;
                        // with the grid sorted by frequency this need not be the top row.
                        if (windFrequencies.WindCaracteristicPeriods.Count > 0)
                            windFrequencies.WindCaracteristicPeriods[0].UseForAnalysis = true;
                    }
                    this.kryptonButtonUnCheck.Enabled = true;
                    this.kryptonButtonCheck.Enabled = true;
                }
                catch (Exception ex)
                {
                    // Any parse failure gives one generic message and empties the grid.
                    MessageBox.Show("Invalid file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.windCaracteristicPeriodBindingSource.Clear();
                }

            }
            else
            {
                // A path that does not exist, including one still being typed, just empties the
                // grid.
                this.windCaracteristicPeriodBindingSource.Clear();
            }

        }

        /// <summary>
        /// Unticks every period; ResetBindings makes the grid re-read the flags, since the period
        /// objects are changed directly rather than through the binding source.
        /// </summary>
        private void kryptonButtonUnCheck_Click(object sender, EventArgs e)
        {
            foreach (var windCaracteristicPeriod in windFrequencies.WindCaracteristicPeriods)
            {
                windCaracteristicPeriod.UseForAnalysis = false;
            }
            this.windCaracteristicPeriodBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Same as the uncheck button but ticks every period.
        /// </summary>
        private void kryptonButtonCheck_Click(object sender, EventArgs e)
        {
            foreach (var windCaracteristicPeriod in windFrequencies.WindCaracteristicPeriods)
            {
                windCaracteristicPeriod.UseForAnalysis = true;
            }

            this.windCaracteristicPeriodBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Wired to the "Set default names" button; fills the four output paths with fixed file
        /// names in the current simulation's project data directory, e.g. &lt;data
        /// dir&gt;/Probability File.dat. The button is enabled only while a simulation is selected,
        /// which this handler needs.
        /// </summary>
        private void kryptonButton7_Click(object sender, EventArgs e)
        {
            string projPath = ExplorerWindow.CurrentSimulation.Project.GeneralDataDirectory;

            this.kryptonTextBoxMinArr.Text = Path.Combine(projPath, "Minimum Arrival.dat"); 
            this.kryptonTextBoxMinBeach.Text = Path.Combine(projPath, "Minimum Beaching.dat");
            this.kryptonTextBoxFlag.Text = Path.Combine(projPath, "Presence File.dat");
            this.kryptonTextBoxProbability.Text = Path.Combine(projPath, "Probability File.dat");
        }

        /// <summary>
        /// With the time series option the atmospheric combo is disabled and the run adds no wind
        /// entry to the forcing map, yet ValidateData still checks the meteo data of the domain
        /// left selected in it.
        /// </summary>
        private void kryptonCheckBoxUseTS_CheckedChanged(object sender, EventArgs e)
        {
    
            if (kryptonCheckBoxUseTS.Checked)
            {
                this.kryptonComboBox1.Enabled = false;
                MessageBox.Show("Please define the wind time series file path in the Atmosphere input data file", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.kryptonComboBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Toggle like the execute button: a second click cancels. Otherwise it collects the
        /// arrival and beaching time files in the current simulation's results folder and passes
        /// them with the four output paths to ModelHandler.PostProcessProbOilMapping on a worker
        /// task; the input groups stay enabled meanwhile.
        /// </summary>
        private async void kryptonButton7_Click_1(object sender, EventArgs e)
        {
            if (this.runningBackgroundTask)
            {
                // Unlike the execute button, cancelling here leaves the image and label as they
                // are; the awaiting click resets them once the worker returns.
                this.cts.Cancel();
                return;
            }
            var action = default(Action);
            string workingDir;
            var simulation = default(MOHID.Studio.Domain.Simulation);
            var project = default(MOHID.Studio.Domain.Project);
            if (string.IsNullOrEmpty(this.kryptonTextBoxSimulation.Text))
            {
                MessageBox.Show("No simulation selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!CheckOutputConfiguration())
            {
                //Nothing to do
            }
            else
            {
                
                this.kryptonButton7.Values.Image = Properties.Resources.Cancel3;
                this.kryptonLabel13.Text = "Hit to cancel ->";

                StartProgress(100);
                progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);

                using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    var studioDAL = new StudioDAL(sessionScope);
                    simulation = studioDAL.Simulation.GetByID(ExplorerWindow.CurrentSimulation.ID);
                    project = studioDAL.Project.GetByID(ExplorerWindow.CurrentProject.ID);

                    workingDir = project.ExeDirectory;
                }





                IEnumerable<string> ArrivalTimesFiles;
                IEnumerable<string> BeachingTimesFiles;

                // Results sit in a Run<SimulationID> subfolder of the project's result directory,
                // e.g. ID 7 gives <ResDirectory>/Run7.
                string resultOutputDirectory = project.ResDirectory + @"/Run" + simulation.SimulationID;
                try
                {
                    // The trailing * lets names continue after .dat, so the files of several runs
                    // match one pattern; the count message below reports them as separate
                    // simulations.
                    ArrivalTimesFiles = Directory.GetFiles(resultOutputDirectory, "OilArrivalTimes_1.dat*");
                    BeachingTimesFiles = Directory.GetFiles(resultOutputDirectory, "OilBeachingTimes_1.dat*");
                    if (ArrivalTimesFiles.Count() == 0)
                    {
                        MessageBox.Show("No oil arrival times files present in folder : \n" + resultOutputDirectory, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        RestorePostProcessState();
                        return;
                    }
                    if (BeachingTimesFiles.Count() == 0)
                    {
                        MessageBox.Show("No oil beaching times files present in folder : \n" + resultOutputDirectory, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        RestorePostProcessState();
                        return;
                    }
                    // Arrival and beaching files must pair up one to one, e.g. 5 arrival and 4
                    // beaching files stop here.
                    if (ArrivalTimesFiles.Count() != BeachingTimesFiles.Count())
                    {
                        MessageBox.Show("Different number of oil arrival and beaching times files present in folder : \n" + resultOutputDirectory, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        RestorePostProcessState();
                        return;
                    }

                    MessageBox.Show("Found outputs from "+ArrivalTimesFiles.Count().ToString() +" simulation(s) in folder : \n" + resultOutputDirectory, "Information", MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // A missing results folder makes GetFiles throw; the full exception text is
                    // shown and the progress UI reset.
                    MessageBox.Show(ex.ToString());
                    RestorePostProcessState();
                    return;
                }

                StartProgress(100);
                progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);

                // GetFiles has already returned arrays, so ToList inside the action only copies
                // them when the worker starts.
                action = () =>
                ModelHandler.PostProcessProbOilMapping(ArrivalTimesFiles.ToList(),
                                                              BeachingTimesFiles.ToList(),
                                                              this.kryptonTextBoxMinArr.Text,
                                                              this.kryptonTextBoxMinBeach.Text,
                                                              this.kryptonTextBoxFlag.Text,
                                                              this.kryptonTextBoxProbability.Text,
                                                              progressIndicator,
                                                              cts.Token);
                



                try
                {

                    await Task.Factory.StartNew(action);

                    if (!cts.IsCancellationRequested)
                    {
                        MessageBox.Show("Tool finished.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Deterministic usage disables the post-process group, so this branch runs
                        // after every successful post-process and loads the four grids as map
                        // layers.
                        if (this.usageType == UsageTypes.Probalistic)
                            this.createLayers();
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Error ocurred!\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }



                EndProgress();
                this.kryptonButton7.Values.Image = Properties.Resources.Execute;
                this.kryptonLabel13.Text = "Hit to start ->";
            }
        }

        /// <summary>
        /// Resets only the post-process button and progress; used by the early exits that follow
        /// the switch of the button to its cancel state.
        /// </summary>
        private void RestorePostProcessState()
        {
            EndProgress();
            this.kryptonButton7.Values.Image = Properties.Resources.Execute;
            this.kryptonLabel13.Text = "Hit to start ->";
        }

        /// <summary>
        /// Requires all four output paths to be non-empty, checking them in on-screen order and
        /// reporting only the first missing one; it does not check folders or files.
        /// </summary>
        private Boolean CheckOutputConfiguration()
        {
            if (string.IsNullOrEmpty(this.kryptonTextBoxMinArr.Text))
            {
                MessageBox.Show("No minumum arrival time file selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrEmpty(this.kryptonTextBoxMinBeach.Text))
            {
                MessageBox.Show("No minumum beaching time file selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(this.kryptonTextBoxFlag.Text))
            {
                MessageBox.Show("No presence file selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(this.kryptonTextBoxProbability.Text))
            {
                MessageBox.Show("No probability file selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            return true;

        }

        /// <summary>
        /// Only a reminder; the keyword has to be set in the Lagrangian input file by the user.
        /// </summary>
        private void kryptonCheckBoxRunExternally_CheckedChanged(object sender, EventArgs e)
        {
            if (this.kryptonCheckBoxRunExternally.Checked)
            {
                MessageBox.Show("To run the probabilistic simulation externally \nplease activate keyword \nEXPORT_ARRIVAL_BEACH_TIMES \nin the Lagrangian input data file", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only a reminder; cyclic mode also changes ValidateData's coverage rule and passes the
        /// ocean start year to the run.
        /// </summary>
        private void kryptonCheckBoxCyclicOceanData_CheckedChanged(object sender, EventArgs e)
        {
            if (this.kryptonCheckBoxCyclicOceanData.Checked)
            {
                MessageBox.Show("To run the probabilistic simulation with cyclic ocean data \nplease activate keyword GENERIC_YEAR \nin the Hydrodynamic and WaterProperties input data file", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks that both chosen domains have data and that it spans the ticked periods, taking
        /// each domain's first and last datasets as its span; each failure shows a message and
        /// returns false.
        /// </summary>
        private Boolean ValidateData()
        {
            using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL opDAL = new OperationalDAL(sessionScope);

                IList<CalviNor.Shared.Domain.HDFDataSet> modelBalDataset = opDAL.HDFDataset.GetByModelDomain((ModelDomain)this.modelDomainBindingSource1.Current);
                IList<CalviNor.Shared.Domain.HDFDataSet> modelMeteoDataset = opDAL.HDFDataset.GetByModelDomain((ModelDomain)this.modelDomainBindingSourceATM.Current);

                

                if (modelBalDataset.Count == 0)
                {
                    MessageBox.Show("No ocean data available", "Data status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (modelMeteoDataset.Count == 0)
                {
                    MessageBox.Show("No meteo data available" , "Data status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // The run keys its forcing files by domain name, so one domain cannot give both.
                if (!kryptonCheckBoxUseTS.Checked && ((ModelDomain)this.modelDomainBindingSourceATM.Current).Name == ((ModelDomain)this.modelDomainBindingSource1.Current).Name)
                {
                    MessageBox.Show("Choose different domains for the meteo and the ocean data", "Data status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                DateTime oceanTimeI = modelBalDataset.First().DataSetInstant;
                DateTime oceanTimeF = modelBalDataset.Last().DataSetInstant; 
                DateTime meteoTimeI = modelMeteoDataset.First().DataSetInstant; 
                DateTime meteoTimeF = modelMeteoDataset.Last().DataSetInstant;

                // In cyclic mode each period is checked against the ocean span moved into the
                // period's start year, e.g. ocean 2010-01-01 00:00 to 2010-12-31 00:00 and a
                // period 2015-03-01 to 2015-03-05 give 2015-01-01 to 2015-12-31, which covers it.
                if (kryptonCheckBoxCyclicOceanData.Checked)
                {
                    foreach (WindCaracteristicPeriod wcp in windFrequencies.WindCaracteristicPeriods.Where(x => x.UseForAnalysis))
                    {
                        // The period must lie strictly inside the meteo span, e.g. meteo
                        // 2015-01-01 to 2015-12-31 accepts 2015-03-01 to 2015-03-05 but rejects a
                        // period ending exactly 2015-12-31.
                        if(DateTime.Compare(wcp.StartInstant, meteoTimeI) <= 0
                           || DateTime.Compare(wcp.EndInstant, meteoTimeF) >= 0 
                            )
                        {
                            MessageBox.Show("One or more selected periods are not covered by the meteorological data sets", "Data status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        int year = wcp.StartInstant.Year;
                        int yearF = wcp.EndInstant.Year;

                        // Only month, day and time come from the ocean data; the year is the
                        // period's start year, so the ocean data's own year is ignored.
                        DateTime oceanStartInYear = new DateTime(year, oceanTimeI.Month, oceanTimeI.Day,oceanTimeI.Hour,oceanTimeI.Minute,oceanTimeI.Second);
                        DateTime oceanEndInYear = new DateTime(year, oceanTimeF.Month, oceanTimeF.Day, oceanTimeF.Hour, oceanTimeF.Minute, oceanTimeF.Second);


                        if (DateTime.Compare(oceanStartInYear, wcp.StartInstant) > 0 || DateTime.Compare(oceanEndInYear, wcp.EndInstant) < 0)
                        {
                            MessageBox.Show("One or more selected periods are not covered by the oceanographic data sets", "Data status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }
                else
                {
                    // Without cyclic data only the overall span of the ticked periods counts: the
                    // earliest start and the latest end.
                    IList<DateTime> startWindowTimes = windFrequencies.WindCaracteristicPeriods.Where(x => x.UseForAnalysis).Select(x => x.StartInstant).ToList();
                    IList<DateTime> endWindowTimes = windFrequencies.WindCaracteristicPeriods.Where(x => x.UseForAnalysis).Select(x => x.EndInstant).ToList();
                    // Ordering uses the date part only, so periods on the same day keep their list
                    // order.
                    DateTime firstStart = startWindowTimes.OrderBy(x => x.Date).First();
                    DateTime lastEnd = endWindowTimes.OrderBy(x => x.Date).Last();

                    // Same strict meteo rule as in cyclic mode, applied to the overall span.
                    if (DateTime.Compare(firstStart, meteoTimeI) <= 0
                       || DateTime.Compare(lastEnd, meteoTimeF) >= 0
                        )
                    {
                        MessageBox.Show("The selected periods are not covered by the meteorological data sets ", "Data status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    // Ocean coverage is inclusive, e.g. ocean data starting exactly at firstStart
                    // passes, and success is announced with an informational message before
                    // returning true.
                    if (DateTime.Compare(oceanTimeI, firstStart) <= 0 && DateTime.Compare(oceanTimeF, lastEnd) >= 0)
                    {
                        MessageBox.Show("Meteo and ocean data is consistent for the selected periods", "Data status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Meteo and ocean data is not consistent for the selected periods", "Data status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Probalistic is the zero value and the constructor's default.
        /// </summary>
        public enum UsageTypes
        {
            Probalistic = 0,
            Deterministic = 1
        }

    }
}
