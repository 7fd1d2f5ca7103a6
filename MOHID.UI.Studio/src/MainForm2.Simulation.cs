/*
 * Adds a Project ribbon page whose Modules and Run commands act on the simulation selected in the
 * explorer, plus a Sample command on the Home page's Solution panel. CreateSimulationCommands
 * needs the Home page and, for its event hooks, the explorer to exist already. It hooks the
 * active-document and explorer events so the Project page comes forward whenever the explorer is
 * shown, and it routes explorer double clicks into the same module dialog as the Modules command.
 * editSimulationModules lists the installed model's modules, locks those the simulation already
 * has, and hands the checked ones to the explorer. loadSampleProject picks a free target folder,
 * validates and starts a SolutionImporter, and keeps sampleProgress set as a single-import guard
 * until the completion handler clears it and activates the imported solution.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using MOHID.Studio.Business;
using MOHID.Studio.Domain;
using MOHID.Studio.UI;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using WeifenLuo.WinFormsUI.Docking;

namespace MOHID.UI.Studio
{
    /// <summary>
    /// The simulations of the explorer in the main window: the ribbon's Project page (brought to the front when
    /// the explorer becomes the active document) inserts modules into the selected simulation and runs it in the
    /// explorer (which shows the run's progress, kill and output in its model controller); a double click on a
    /// simulation in the explorer opens its modules. And the sample solution, imported from the Home page's
    /// Solution panel (074 SolutionImporter).
    /// </summary>
    public partial class MainForm2
    {
        /// <summary>The folder beside the program that holds the sample solutions (zipped solutions).</summary>
        public const string SamplesFolderName = "Samples";

        /// <summary>
        /// Built by CreateSimulationCommands; its Text also titles the message boxes of this page's
        /// commands, so those commands expect it to be set.
        /// </summary>
        private QRibbonPage qRibbonPageProject;
        /// <summary>
        /// Non-null exactly while a sample import runs: set just before the importer starts and
        /// cleared by the completion handler, so it also serves as the guard against starting a
        /// second import.
        /// </summary>
        private ProgressWindow sampleProgress;

        private void CreateSimulationCommands()
        {
            qRibbonPageProject = new QRibbonPage { Name = "qRibbonPageProject", Text = Properties.Resources.MainForm2_dockPanelMain_ActiveDocumentChanged_Project };
            qRibbonPageProject.Items.Add(createRibbonPanel("Simulation",
                createRibbonItem("qRibbonItemSimulationModules", "Modules", Properties.Resources.Edit, qRibbonItemSimulationModules_ItemActivated),
                createRibbonItem("qRibbonItemSimulationRun", "Run", Properties.Resources.ActionModulers, qRibbonItemSimulationRun_ItemActivated)));
            qRibbonMain.Controls.Add(qRibbonPageProject);
            qRibbonPageProject.ButtonOrder = 0;
            // First throws when the Home page has no panel titled "Solution", so this relies on
            // InitializeComponent having built it; the caller's LoadStep then logs the failure,
            // and the event hooks below are skipped although the Project page is already in the
            // ribbon.
            qRibbonPageHome.Items.First(p => p.Title == "Solution").Items.Add(
                createRibbonItem("qRibbonItemSolutionSample", "Sample", Properties.Resources.Home, qRibbonItemSolutionSample_ItemActivated));

            // Hooked even without an explorer, because the handler checks explorer for null
            // itself.
            dockPanelMain.ActiveDocumentChanged += dockPanelMain_ActiveDocumentChanged_Project;
            // Without an explorer there is nothing to double click or watch, so only the ribbon
            // items are added.
            if (explorer == null)
                return;
            explorer.SimulationDoubleClick += explorer_SimulationDoubleClick;
            // Its tab brought to the front shows it, also where the dock panel sees no focus change.
            explorer.VisibleChanged += dockPanelMain_ActiveDocumentChanged_Project;
        }

        private void dockPanelMain_ActiveDocumentChanged_Project(object sender, EventArgs e)
        {
            // Switches to the Project page when the explorer is visible and either raised the
            // event itself (through VisibleChanged) or is the dock panel's active document; hiding
            // the explorer leaves the current ribbon page unchanged.
            if (explorer != null && explorer.Visible && (sender == explorer || dockPanelMain.ActiveDocument == explorer))
                qRibbonMain.ActiveTabPage = qRibbonPageProject;
        }

        private void explorer_SimulationDoubleClick(object sender, EventArgs e)
        {
            // The sender is taken as the simulation; a sender of another type becomes null through
            // the as cast, and editSimulationModules then returns without showing anything.
            qRibbonMain.ActiveTabPage = qRibbonPageProject;
            editSimulationModules(sender as Simulation);
        }

        private void qRibbonItemSimulationModules_ItemActivated(object sender, QCompositeEventArgs e)
        {
            editSimulationModules(selectedSimulation());
        }

        private void qRibbonItemSimulationRun_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var simulation = selectedSimulation();
            // selectedSimulation has already told the user when nothing is selected, so a null
            // here just ends the command.
            if (simulation != null)
                explorer.ExecuteSimulation(simulation, true);
        }

        /// <summary>The simulation selected in the explorer; null (and the user told so) without one.</summary>
        private Simulation selectedSimulation()
        {
            // A missing explorer and an explorer with no current simulation give the same message.
            var simulation = explorer == null ? null : explorer.CurrentSimulation;
            if (simulation == null)
                MessageBox.Show(this, "Select a simulation in the explorer.", qRibbonPageProject.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return simulation;
        }

        /// <summary>
        /// The modules of the simulation's model, those it has checked: the ones checked on OK are inserted into
        /// it (with their default data files), a module it has stays.
        /// </summary>
        private void editSimulationModules(Simulation simulation)
        {
            if (simulation == null)
                return;
            // Null means the project's numerical model is not among the models loaded at start-up.
            var model = SolutionHandler.GetModelByName(simulation.Project.NumericalModelName);
            if (model == null)
            {
                MessageBox.Show(this, "The numerical model " + simulation.Project.NumericalModelName + " is not installed.", qRibbonPageProject.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // These names start checked, and the ItemCheck handler below keeps them checked.
            var present = simulation.Modules.Select(m => m.ModuleName).ToList();
            using (var dialog = new Form { Name = "DlgSimulationModules", Text = "Modules - " + simulation.Name, ClientSize = new System.Drawing.Size(320, 400), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false, MinimizeBox = false, MaximizeBox = false })
            {
                var list = new CheckedListBox { Name = "checkedListBoxModules", Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (var module in model.Modules)
                    list.Items.Add(module.Name, present.Contains(module.Name));
                // Turns any attempt to uncheck a module the simulation already has back into
                // Checked, so OK can only add modules, never remove them. Example: the simulation
                // has A and the model offers A and B; clicking A leaves it checked, clicking B
                // checks it, and OK passes both A and B.
                list.ItemCheck += (s, a) =>
                {
                    if (present.Contains((string)list.Items[a.Index]))
                        a.NewValue = CheckState.Checked;
                };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK };
                // RightToLeft flow places Cancel, added first, at the right edge and OK to its
                // left.
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                dialog.Controls.Add(list);
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                // Cancel or closing the dialog inserts nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // chosen holds every checked name, the ones already present included, and the
                // modules are passed in the model's own order.
                var chosen = list.CheckedItems.Cast<string>().ToList();
                explorer.InsertModulesIntoSimulation(simulation, model.Modules.Where(m => chosen.Contains(m.Name)));
            }
        }

        private void qRibbonItemSolutionSample_ItemActivated(object sender, QCompositeEventArgs e)
        {
            loadSampleProject();
        }

        /// <summary>
        /// Imports the sample solution (Samples/MohidSampleWater.zip beside the program) into a new folder of the
        /// projects folder, on the importer's worker; the imported solution is opened when it is done.
        /// </summary>
        private void loadSampleProject()
        {
            // The path is shown in the warning when the file is absent.
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SamplesFolderName, MohidStudioResource.MohidSampleWater + ".zip");
            if (!File.Exists(sample))
            {
                MessageBox.Show(this, Properties.Resources.MainForm2_loadSampleProject_2 + sample, Properties.Resources.MainForm2_loadSampleProject_Error_on_Import, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only one sample import runs at a time.
            if (sampleProgress != null)
            {
                MessageBox.Show(this, Properties.Resources.MainForm2_loadSampleProject_Task_in_progress___, Properties.Resources.MainForm2_loadSampleProject_Importing_Sample_Solution___, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(this, Properties.Resources.MainForm2_loadSampleProject_1, ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string projects = MOHID.Studio.Configuration.Configuration.CurrentConfiguration.StudioProjectsFolder;
            string folder = Path.Combine(projects, MohidStudioResource.MohidSampleWater);
            // Tries the sample name, then the name with _1, _2 and so on, stopping at the first
            // folder that is missing or empty, so an existing empty folder is reused. Example: the
            // plain folder holds files and the _1 folder does not exist, so the import goes to the
            // _1 folder.
            for (int n = 1; Directory.Exists(folder) && Directory.EnumerateFileSystemEntries(folder).Any(); n++)
                folder = Path.Combine(projects, MohidStudioResource.MohidSampleWater + "_" + n);
            var importer = new SolutionImporter(sample, folder);
            // The target is checked before any window is shown or work started; a non-empty string
            // is the reason the import cannot proceed.
            string error = importer.ImportSolutionValidatePath();
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(this, error, Properties.Resources.MainForm2_loadSampleProject_Error_on_Import, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Marquee style and a hidden percentage, because only a fixed message is reported;
            // Show is modeless so the window stays usable during the import.
            sampleProgress = new ProgressWindow { Text = Properties.Resources.MainForm2_loadSampleProject_Importing_Sample_Solution___, PercentageLabelVisible = false };
            sampleProgress.progressBar1.Style = ProgressBarStyle.Marquee;
            sampleProgress.Show(this);
            sampleProgress.ReportProgress(0, Properties.Resources.MainForm2_loadSampleProject_Task_in_progress___);
            // The lambda captures this importer so the handler can read its message and solution
            // name; it is subscribed before Execute so completion cannot be missed.
            importer.BackgroundWorker.RunWorkerCompleted += (s, e) => BackgroundWorker_RunWorkerCompleted(importer, e);
            importer.Execute();
        }

        private void BackgroundWorker_RunWorkerCompleted(SolutionImporter importer, RunWorkerCompletedEventArgs e)
        {
            // Closed and cleared first, on failure and success alike, so another import can start
            // afterwards.
            sampleProgress.Close();
            sampleProgress = null;
            // A worker exception takes precedence; otherwise the importer's WorkCompleteMessage is
            // treated as an error text, with empty meaning success.
            string error = e.Error != null ? e.Error.Message : importer.WorkCompleteMessage;
            if (!string.IsNullOrEmpty(error))
            {
                logger.Error("Error importing the sample solution: " + error);
                MessageBox.Show(this, Properties.Resources.MainForm2_loadSampleProject_Error_on_importing_the_file + ": " + error, Properties.Resources.MainForm2_loadSampleProject_Error_on_Import, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Makes the imported solution the active one; an empty result means it opened.
            error = WorkSpaceManager.Instance.SetActiveSolution(importer.SolutionName);
            if (!string.IsNullOrEmpty(error))
                MessageBox.Show(this, error, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show(this, Properties.Resources.MainForm2_BackgroundWorker_RunWorkerCompleted_1, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
