/*
 * Loads map layers for the atmospheric dispersion results of the simulation selected in the
 * explorer. When the window loads it listens for explorer node changes, which keep the read-only
 * simulation box current. The run button reads the Hydrodynamic and Lagrangian module HDF file
 * names inside a database session. It then runs the layer factory on a worker task with the
 * checkbox options, a progress indicator and a cancellation token, and refreshes the layer manager
 * afterwards. While the load runs, the button shows a cancel icon and the configuration panel is
 * disabled.
 */
using CalviNor.GIS.LayerManager;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalviNor.Plugins.Tools.ModelSimulation
{
    public partial class DlgCreateAtmosphericDispersionLayers : MOHID.Studio.UI.Tools.GenericMapToolWindow
    {
        public DlgCreateAtmosphericDispersionLayers()
        {
            InitializeComponent();
        }

        private void DlgCreateAtmosphericDispersionLayers_Load(object sender, EventArgs e)
        {
            ExplorerWindow.CurrentNodeChanged += _explorerWindow_CurrentNodeChanged;
            // The handler is called once directly so the box shows the current simulation before
            // any node change occurs; it ignores its arguments, so null is passed.
            _explorerWindow_CurrentNodeChanged(this, null);
        }

        private void _explorerWindow_CurrentNodeChanged(object sender, EventArgs e)
        {
            // An empty box here is what the click handler treats as "no simulation selected".
            if(this.ExplorerWindow.CurrentSimulation != null)
                kryptonTextBoxSimulation.Text = this.ExplorerWindow.CurrentSimulation.Name;
            else
                kryptonTextBoxSimulation.Text = "";
        }

        private async void kryptonButton4_Click(object sender, EventArgs e)
        {
            // A click while a load is flagged as running acts as cancel: it signals the token
            // passed to the factory and restores the run icon. The first click's code after its
            // await re-enables the panel.
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Execute;
                return;
            }

            Action task = null;

            string hydrodynamicFile=null, lagrangianFile=null;

            if (string.IsNullOrEmpty(kryptonTextBoxSimulation.Text))
            {
                MessageBox.Show("No simulation selected.", "Error",  MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            kryptonHeaderGroup1.Enabled = false;
            kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Cancel3;
                          

            // The session is disposed before the long task starts; only the two file-name strings
            // are carried out of it.
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IStudioDAL DAL = new StudioDAL(scope);
                Simulation currentSimulation = DAL.Simulation.GetByID(this.ExplorerWindow.CurrentSimulation.ID);

                // Single throws if the simulation has no module with this name or more than one;
                // the panel is then re-enabled and the run icon restored.
                try
                {
                    hydrodynamicFile = currentSimulation.Modules.Single(x => x.ModuleName == "Hydrodynamic").HDFFileName;
                    lagrangianFile = currentSimulation.Modules.Single(x => x.ModuleName == "Lagrangian").HDFFileName;
                }
                catch (InvalidOperationException ex)
                {
                    MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Execute;
                    kryptonHeaderGroup1.Enabled = true;
                    return;
                }
            }

            StartProgress(100);
            this.progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;

            try
            {
                // The factory gets the file names read above, the four checkbox states, the shared
                // progress indicator and the cancellation token.
                task = () => LayerFactory.LoadDispersionSimulationLayers(this.LayerManager, this.StyleManager, hydrodynamicFile, kryptonCheckBoxCreateWind.Checked, lagrangianFile, kryptonCheckBoxEuler.Checked, kryptonCheckBoxLagrangian.Checked, kryptonCheckBoxReplace.Checked, progressIndicator, cts.Token);
                await Task.Factory.StartNew(task);
                // This runs after the await, so it runs only if the task finished without
                // throwing; a failure goes to the message box instead.
                this.LayerManager.ForceRefresh(true, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            EndProgress();

            kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Execute;
            kryptonHeaderGroup1.Enabled = true;
        }

        /// <summary>
        /// Forwards the whole tuple to the base window's progress reporting and shows its text
        /// part, Item2, in the status label.
        /// </summary>
        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            this.ReportProgressUpdate(value);
            kryptonLabelStatus.Text = value.Item2;
        }
    }
}
