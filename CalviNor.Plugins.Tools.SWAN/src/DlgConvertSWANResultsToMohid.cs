/*
 * Lets the user pick output folders and convert the current SWAN simulation's results for MOHID.
 * When the dialog loads and whenever the explorer's current node changes, GetParameters checks
 * that the project and simulation are SWAN ones and fills both folder boxes from the project's
 * results directory. The run button checks the simulation and both folders, then calls
 * SWANUtils.ExecutePostProcessing on a worker thread while a database session scope stays open.
 * Progress messages go to the status label. The explorer subscription made on load is removed when
 * the form closes.
 */
using ComponentFactory.Krypton.Toolkit;
using MOHID.Studio.DAL;
using MOHID.Studio.UI.Tools;
using SWAN.Plugin.Model.SWANUtils;
using MOHID.Studio.Domain;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalviNor.Plugins.Tools.SWAN
{
    public partial class DlgConvertSWANResultsToMohid : GenericMapToolWindow
    {
        /// <summary>
        /// Reset to fresh values each time GetParameters runs; startDate and endDate start one day
        /// apart.
        /// </summary>
        private string bathymetry;

        private DateTime startDate, endDate;

        private IList<string> tablesToProcess, timeSeriesToProcess;

        private List<List<double>> outputTimes;

        private List<List<string>> outputProperties;
        public DlgConvertSWANResultsToMohid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Calling the node-changed handler directly fills the simulation name box at load, without
        /// waiting for the first node change.
        /// </summary>
        private void DlgConvertMohidResultsToSWAN_Load(object sender, EventArgs e)
        {
            if (ExplorerWindow.CurrentSimulation != null)
            {
                GetParameters();
            }
            ExplorerWindow.CurrentNodeChanged += _explorerWindow_CurrentNodeChanged;
            _explorerWindow_CurrentNodeChanged(this, null);
        }

        /// <summary>
        /// Opens a session and loads the simulation and project by the explorer's current IDs
        /// before filling the folder boxes. Any exception, including a failed lookup, is shown in a
        /// message box rather than thrown.
        /// </summary>
        private void GetParameters()
        {
            bathymetry = string.Empty;
            startDate = DateTime.Now;
            endDate = DateTime.Now.AddDays(1);
            outputTimes = new List<List<double>>();
            outputProperties = new List<List<string>>();
            tablesToProcess = new List<string>();
            timeSeriesToProcess = new List<string>();
            try
            {
                using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    var dal = new StudioDAL(scope);
                    var simulation = dal.Simulation.GetByID(ExplorerWindow.CurrentSimulation.ID);
                    var project = dal.Project.GetByID(ExplorerWindow.CurrentProject.ID);


                    // Both early returns show an error and leave the folder boxes with whatever
                    // they held before.
                    if (project.NumericalModelName != "SWAN")
                    {
                        MessageBox.Show("The simulation selected is not a SWAN Simulation.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // SingleOrDefault throws if more than one module is named SWAN, and the catch
                    // below reports it.
                    var swan = simulation.Modules.SingleOrDefault(x => x.ModuleName == "SWAN");

                    if (swan == null)
                    {
                        MessageBox.Show("The simulation selected has no SWAN data file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }



                    kryptonTextBoxFolderSaveHDF.Text = project.ResDirectory;
                    // Prefers the per-run subfolder when it exists: with simulation ID 7 the box
                    // gets ResDirectory + "\Run7", otherwise ResDirectory itself.
                    if (Directory.Exists(project.ResDirectory + "\\Run" + simulation.SimulationID.ToString()))
                    {
                        kryptonTextBoxFolderSaveTS.Text = project.ResDirectory + "\\Run" + simulation.SimulationID.ToString();
                    }
                    else
                    {
                        kryptonTextBoxFolderSaveTS.Text = project.ResDirectory;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error preparing SWAN conversion. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With no current simulation the name box is cleared, which makes the run button refuse
        /// with "No simulation selected."
        /// </summary>
        private void _explorerWindow_CurrentNodeChanged(object sender, EventArgs e)
        {
            if (ExplorerWindow.CurrentSimulation != null)
            {
                kryptonTextBoxSimulation.Text = ExplorerWindow.CurrentSimulation.Name;
                GetParameters();
            }
            else
                kryptonTextBoxSimulation.Text = "";
        }

        /// <summary>
        /// While runningBackgroundTask is set, the same button cancels through cts. Otherwise it
        /// checks in order the simulation name, the HDF folder text, that the HDF folder exists,
        /// the time series folder text, and that the time series folder exists, stopping at the
        /// first failure.
        /// </summary>
        private async void kryptonButton4_Click(object sender, EventArgs e)
        {
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonButton4.Values.Image = Properties.Resources.Execute;
            }
            else
            {
                if (string.IsNullOrEmpty(kryptonTextBoxSimulation.Text))
                {
                    MessageBox.Show("No simulation selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(kryptonTextBoxFolderSaveHDF.Text))
                {
                    MessageBox.Show("No HDF output folder selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!Directory.Exists(kryptonTextBoxFolderSaveHDF.Text))
                {
                    MessageBox.Show("HDF Output folder not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(kryptonTextBoxFolderSaveTS.Text))
                {
                    MessageBox.Show("No Time Series output folder selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!Directory.Exists(kryptonTextBoxFolderSaveTS.Text))
                {
                    MessageBox.Show("Time Series output folder not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Disables the simulation group and shows the Cancel image for the length of the
                // run; both are restored after EndProgress.
                kryptonHeaderGroup1.Enabled = false;
                kryptonButton4.Values.Image = Properties.Resources.Cancel;

                StartProgress(100);
                // Routes progress updates to the status label for this run.
                progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;
                try
                {
                    string runError = string.Empty;

                    using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
                    {
                        var dbo = new StudioDAL(scope);
                        MOHID.Studio.Domain.Simulation simulation = dbo.Simulation.GetByID(base.ExplorerWindow.CurrentSimulation.ID);
                        MOHID.Studio.Domain.Project project = dbo.Project.GetByID(base.ExplorerWindow.CurrentProject.ID);
                        ModuleInSimulation swan = simulation.Modules.SingleOrDefault(x => x.ModuleName == "SWAN");

                        // The conversion runs on a worker thread while the session scope stays
                        // open until it completes, so simulation, project and swan remain loaded;
                        // the folder text boxes are read here, before the worker thread starts.
                        string folderHDF = kryptonTextBoxFolderSaveHDF.Text, folderTS = kryptonTextBoxFolderSaveTS.Text;
                        // The worker returns an error string that is captured in runError. The
                        // session scope is not disposed until the awaited task finishes.
                        await Task.Factory.StartNew(() => runError = SWANUtils.ExecutePostProcessing(project.ExeDirectory, simulation.SimulationID, swan.DataFileName, folderHDF, swan.HDFFileName, folderTS, null));
                    }
                    // An empty runError counts as success; any text is appended to the error
                    // message.
                    if (string.IsNullOrEmpty(runError))
                        MessageBox.Show("Convert finished successfully!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Convert finished with errors. " + runError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Reached after success, reported errors or a caught exception, so the button and
                // group are always reset once the run ends.
                EndProgress();

                kryptonButton4.Values.Image = Properties.Resources.Execute;
                kryptonHeaderGroup1.Enabled = true;
            }
        }

        /// <summary>
        /// Item2 carries the message text shown in the status label.
        /// </summary>
        void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
            kryptonLabelStatus.Text = value.Item2;
        }

        /// <summary>
        /// Detaches the explorer handler so node changes no longer reach this window after it
        /// closes.
        /// </summary>
        protected override void GenericMapToolWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            ExplorerWindow.CurrentNodeChanged -= _explorerWindow_CurrentNodeChanged;
            base.GenericMapToolWindow_FormClosing(sender, e);
        }

        /// <summary>
        /// Cancelling the folder dialog keeps the previous HDF folder text.
        /// </summary>
        private void kryptonButtonSave_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBoxFolderSaveHDF.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Cancelling the folder dialog keeps the previous time series folder text.
        /// </summary>
        private void kryptonButtonSaveTS_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBoxFolderSaveTS.Text = folderBrowserDialog2.SelectedPath;
            }
        }
    }
}
