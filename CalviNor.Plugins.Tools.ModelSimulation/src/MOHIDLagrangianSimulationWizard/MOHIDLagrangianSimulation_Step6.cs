/*
 * A wizard step that sets how waves enter the simulation: either four constant wave values bound
 * to SimulationBoundaryConditions, or an ordered list of model domains read from the operational
 * database. The constructor sets default values and bindings. The radio-button handler switches
 * which controls are visible. In local-model mode it also loads candidate domains on a background
 * task through GetAvailableDomains, which filters them by spill location, simulation period and
 * wave parameters. The user copies domains from the available grid to the selected grid and orders
 * them there. OnNext runs SaveSettings, which can block navigation.
 */
using CalviNor.Generic.UI.Controls;
using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
using CalviNor.Shared.Business;
using CalviNor.Utils;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using ComponentFactory.Krypton.Toolkit;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TSWizards;
using CalviNor.Shared.Domain;
using System.Threading.Tasks;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    public partial class MOHIDLagrangianSimulation_Step6 : BaseStep
    {
        /// <summary>
        /// Receives the chosen wave mode, the wave values, the Stokes drift flag and, on save, the
        /// selected domains; every designer binding on this step points at it.
        /// </summary>
        public BoundaryConditions SimulationBoundaryConditions { get;  set; }

        /// <summary>
        /// Its StartDate and EndDate set the period that a candidate domain's datasets must cover
        /// in GetAvailableDomains.
        /// </summary>
        public GeneralSettings SimulationGeneralSettings { get;  set; }

        /// <summary>
        /// Its SpillCenter must fall on a domain's grid for that domain to stay a candidate.
        /// </summary>
        public SpillSettings SimulationSpillSettings { get;  set; }

        /// <summary>
        /// Session handed to each OperationalDAL that GetAvailableDomains creates.
        /// </summary>
        private ISessionScope scope;

        /// <summary>
        /// Replaced as a whole by each completed database load, so refreshDataSource must rebind
        /// the grids afterwards.
        /// </summary>
        private IList<ModelDomain> availableWavesModelDomains;

        /// <summary>
        /// List order is the priority order; the move buttons reorder it and RowPostPaint numbers
        /// rows from it.
        /// </summary>
        private IList<ModelDomain> selectedWavesModelDomains;

        /// <summary>
        /// Set while a background load runs, so a second CheckedChanged during the await does not
        /// start another load.
        /// </summary>
        private bool _connectionToDBActive;

        public bool StepSaved { get; set; }       

        public MOHIDLagrangianSimulation_Step6(ISessionScope scope,BoundaryConditions boundaryConditions, GeneralSettings generalSettings, SpillSettings spillSettings)
        {
            this.scope = scope;
            this.SimulationBoundaryConditions = boundaryConditions;
            this.SimulationGeneralSettings = generalSettings;
            this.SimulationSpillSettings = spillSettings;   
            // Default values are written to SimulationBoundaryConditions before
            // boundaryConditionsBindingSource receives it as DataSource, so the bound controls
            // show these defaults when the binding takes effect.
            InitializeComponent();

            this.availableWavesModelDomains = new List<ModelDomain>();
            selectedWavesModelDomains = new List<ModelDomain>();
            // model domains
            this.bindingSourceAvailableModelDomain.DataSource = availableWavesModelDomains;
            this.KryptonDataGridViewAvailableModelDomains.DataSource = availableWavesModelDomains;
            this.bindingSourceSelectedModelDomain.DataSource = selectedWavesModelDomains;
            this.kryptonDataGridViewSelectedModelDomains.DataSource = selectedWavesModelDomains;

            // wave direction
            this.kryptonNumericUpDownDirection.Minimum = 0;
            // These ranges and increments replace the designer's Maximum of 360 and Increment of
            // 10 on each numeric control.
            this.kryptonNumericUpDownDirection.Maximum = 360;
            this.kryptonNumericUpDownDirection.DecimalPlaces = 0;
            this.kryptonNumericUpDownDirection.Increment = 10;
            this.SimulationBoundaryConditions.WavesDirection = 0;

            //wave height
            this.kryptonNumericUpDownHeight.Minimum = 0;
            this.kryptonNumericUpDownHeight.Maximum = 10;
            this.kryptonNumericUpDownHeight.DecimalPlaces = 1;
            this.kryptonNumericUpDownHeight.Increment = (Decimal)0.5;
            this.SimulationBoundaryConditions.WavesHeight = 0.5;

            //wave period
            this.kryptonNumericUpDownPeriod.Minimum = 0;
            this.kryptonNumericUpDownPeriod.Maximum = 30;
            this.kryptonNumericUpDownPeriod.DecimalPlaces = 0;
            this.kryptonNumericUpDownPeriod.Increment = 1;
            this.SimulationBoundaryConditions.WavesPeriod = 12;

            //wave length
            this.kryptonNumericUpDownLenght.Minimum = 5;
            this.kryptonNumericUpDownLenght.Maximum = 1000;
            this.kryptonNumericUpDownLenght.DecimalPlaces = 0;
            this.kryptonNumericUpDownLenght.Increment = 5;
            this.SimulationBoundaryConditions.WavesLength = 100;

            //wind boundary conditions
            this.kryptonLabel1.Visible = false;
            // The combo box and its label stay hidden here and are hidden again on every radio
            // change.
            this.kryptonComboBoxModelDomain.Visible = false;

            this.SimulationBoundaryConditions.WavePropertiesConstant = true;
            this.SimulationBoundaryConditions.WavesUseStokesDrift = true;

            // Assigned last so every binding reads the defaults set above.
            this.boundaryConditionsBindingSource.DataSource = this.SimulationBoundaryConditions;
        }

        public void LoadSettings()
        {
            // A null sender skips pushing the radio bindings and only reapplies visibility and, in
            // local-model mode, the database load.
            this.kryptonRadioButtonConstant_CheckedChanged(null, null);
            this.ResetGridViewColumns();
        }

        /// <summary>
        /// Puts the Priority column first in display order; the second branch acts only when a
        /// column with the name "Name" exists.
        /// </summary>
        private void ResetGridViewColumns()
        {
            if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Priority"))
            {
                this.kryptonDataGridViewSelectedModelDomains.Columns["Priority"].DisplayIndex = 0;
                if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Name"))
                {
                    this.kryptonDataGridViewSelectedModelDomains.Columns["Name"].DisplayIndex = 1;
                }
            }
        }

        protected override void OnShowStep(ShowStepEventArgs e)
        {
            // Settings are reloaded when the step is entered going forward.
            if (e.Direction == BaseWizard.StepDirection.Backward)
            {
                // LoadSettings runs only when the step is entered with direction Backward; in
                // every other direction only the base handling runs.
                LoadSettings();
            }
            base.OnShowStep(e);
        }

        protected override void OnNext()
        {
            bool canContinue = true;
            // SaveSettings can clear canContinue, which keeps the wizard on this step.
            this.SaveSettings(ref canContinue);
            if (canContinue)
            {
                base.OnNext();
            }
        }

        public void SaveSettings(ref bool canContinue)
        {
            // In constant mode the selected domain list is not written to the model at all.
            if (this.SimulationBoundaryConditions.WavePropertiesConstant == true) 
            {
                return;
            }
            else
            {
                // Local-model mode needs at least one selected domain; otherwise an error is shown
                // and navigation stops.
                if (selectedWavesModelDomains.Count == 0)
                {
                    MessageBoxHandler.ShowErrorMessage("There are no wave model domains in the database. \nSelect other Model Domain Origin \nOR select constant properties instead", "Wave Model Domains");
                    canContinue = false;
                    return;
                }
                this.SimulationBoundaryConditions.WavesPropertiesModelDomains = selectedWavesModelDomains;
            }
        }

        /// <summary>
        /// Async void because it is an event handler; after the await it resumes on the UI thread,
        /// so the label and grid updates below run there.
        /// </summary>
        private async void kryptonRadioButtonConstant_CheckedChanged(object sender, EventArgs e)
        {
            // Pushing the binding first makes WavePropertiesConstant match the new check state
            // before the visibility lines read it.
            if (sender != null)
                OnRadioButtonCheckedCHanged(sender, e);
            this.kryptonNumericUpDownDirection.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonNumericUpDownHeight.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonNumericUpDownPeriod.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonNumericUpDownLenght.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonLabel2.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonLabel3.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonLabel4.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonLabel5.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonLabel8.Visible = this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonComboBoxModelDomain.Visible = false;
            this.kryptonLabel1.Visible = false;

            this.kryptonHeaderGroupAvailableModelDomains.Visible = !this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonHeaderGroupSelectedModelDomains.Visible = !this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonButtonAdd.Visible = !this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonButtonRemove.Visible = !this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonButtonMoveUp.Visible = !this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonButtonMoveDown.Visible = !this.SimulationBoundaryConditions.WavePropertiesConstant;
            this.kryptonLabelDBConnection.Visible = !this.SimulationBoundaryConditions.WavePropertiesConstant;



            // Loads only in local-model mode and only when no earlier load is still running.
            if (this.SimulationBoundaryConditions.WavePropertiesFromLocalModelDomain && !_connectionToDBActive)
            {
                this.kryptonLabelDBConnection.Text = "Loading from DB...";
                _connectionToDBActive = true;
                // The database queries run on a thread-pool task so the UI stays responsive while
                // the label shows progress.
                var task = Task.Factory.StartNew(()=> GetAvailableDomains());
                try
                {
                    await task;
                }
                catch (Exception ex)
                {
                    // On failure the flag and label are reset so a later radio change can retry;
                    // the earlier available list stays bound.
                    _connectionToDBActive = false;
                    this.kryptonLabelDBConnection.Text = "";
                    MessageBoxHandler.ShowErrorMessage(ex.Message, "Waves Model Domains");
                    return;
                }
                availableWavesModelDomains = task.Result;
                _connectionToDBActive = false;
                this.kryptonLabelDBConnection.Text = "";
                if (availableWavesModelDomains.Count == 0)
                {
                    MessageBoxHandler.ShowWarningMessage("There are no waves model domains available. \nOr there are no wave model domains in the database \nOR there are no wave model domain results (significant wave height, mean wave period,\n mean wave direction and mean wave length) for the selected simulation instants and spill coordinates.", "Atmosphere Model Domains");
                    // With no candidates, any previous selection is cleared so SaveSettings will
                    // reject local-model mode.
                    this.selectedWavesModelDomains.Clear();
                }
               this.refreshDataSource();
            }
        }

        /// <summary>
        /// Runs on a background thread. It takes all MohidLand and MohidWater domains sorted by
        /// name. A domain is dropped if it has no grid, if the spill center is off its grid, if its
        /// dataset instants do not span the simulation start and end, or if it lacks any of four
        /// wave parameters. Drops are gathered in residuals and removed after the loop, because
        /// removing from models while enumerating it would throw.
        /// </summary>
        public IList<ModelDomain> GetAvailableDomains()
        {
           
            IOperationalDAL dal = new OperationalDAL(this.scope);
            var models = dal.ModelDomain.GetAll().
                                            Where(x => x.ModelType == ModelDomain.ModelTypes.MohidLand ||
                                                x.ModelType == ModelDomain.ModelTypes.MohidWater).OrderBy(x => x.Name).ToList();
            IList<ModelDomain> residuals = new List<ModelDomain>();
            foreach (var model in models)
            {
                var grid = model.ModelGrid;
                if (grid == null) 
                {
                    residuals.Add(model);
                    continue;
                }
                var gridPoint = grid.GetGridPoint(this.SimulationSpillSettings.SpillCenter);
                if (gridPoint == null) 
                {
                    residuals.Add(model);
                    continue;
                }
                // With no datasets both instants are DateTime's default, so modelEndDate is
                // earlier than any real EndDate and the domain is dropped.
                var modelStartDate = dal.HDFDataset.GetByModelDomain(model).OrderBy(x => x.DataSetInstant).Select(x => x.DataSetInstant).FirstOrDefault();
                var modelEndDate = dal.HDFDataset.GetByModelDomain(model).OrderBy(x => x.DataSetInstant).Select(x => x.DataSetInstant).LastOrDefault();
                // The first and last dataset instants must enclose the whole run; for example, a
                // domain whose data end at 18:00 is dropped for a run ending at 20:00.
                if(modelStartDate > this.SimulationGeneralSettings.StartDate || modelEndDate < this.SimulationGeneralSettings.EndDate)
                {
                    residuals.Add(model);
                    continue;
                }
                // The parameter search window is widened by two hours at each end; a run from
                // 10:00 to 22:00 queries datasets from 08:00 to 24:00.
                var dataFilesParameters = dal.HDFDataset.GetByModelDomainAndTime(model, this.SimulationGeneralSettings.StartDate - new TimeSpan(2, 0, 0), this.SimulationGeneralSettings.EndDate + new TimeSpan(2, 0, 0)).Select(x => x.Parameter.Name).Distinct().ToList();
                // A domain is dropped when any of the four wave parameters is absent, since the
                // simulation reads all four from it.
                if (!dataFilesParameters.Contains(ParameterManager.Instance.GetByName("significant wave height").Name)
                    || !dataFilesParameters.Contains(ParameterManager.Instance.GetByName("mean wave period").Name)
                    || !dataFilesParameters.Contains(ParameterManager.Instance.GetByName("mean wave direction").Name)
                    || !dataFilesParameters.Contains(ParameterManager.Instance.GetByName("mean wave length").Name))
                {
                    residuals.Add(model);
                    continue;
                }
            }
            foreach (var residual in residuals) 
            {
                models.Remove(residual);
            }
            return models;
        }

        private void refreshDataSource()
        {
            // New binding lists are built over both lists on every refresh, and the Priority-first
            // column order is applied again afterwards.
            bindingSourceAvailableModelDomain.DataSource = new SortableBindingList<ModelDomain>(availableWavesModelDomains);
            KryptonDataGridViewAvailableModelDomains.DataSource = bindingSourceAvailableModelDomain.DataSource;
            bindingSourceSelectedModelDomain.DataSource = new SortableBindingList<ModelDomain>(selectedWavesModelDomains);
            kryptonDataGridViewSelectedModelDomains.DataSource = bindingSourceSelectedModelDomain.DataSource;
            this.ResetGridViewColumns();
        }

        /// <summary>
        /// Adds every selected available row to the end of the selected list; domains already
        /// present by Equals are skipped, so a repeated Add changes nothing.
        /// </summary>
        private void kryptonButtonAdd_Click(object sender, EventArgs e)
        {
            if (KryptonDataGridViewAvailableModelDomains.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow selectedRow in KryptonDataGridViewAvailableModelDomains.SelectedRows)
                {
                    var modelDomain = selectedRow.DataBoundItem as ModelDomain;

                    var exists = false;
                    foreach (var domain in selectedWavesModelDomains)
                    {
                        if (modelDomain.Equals(domain))
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        selectedWavesModelDomains.Add(modelDomain);
                    }
                }
                this.refreshDataSource();
            }
        }

        /// <summary>
        /// Removes each selected row's domain by Equals, then rebinds so the grid and the priority
        /// numbers follow the list.
        /// </summary>
        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow selectedRow in kryptonDataGridViewSelectedModelDomains.SelectedRows)
                {
                    var modelDomain = selectedRow.DataBoundItem as ModelDomain;

                    selectedWavesModelDomains.Remove(modelDomain);
                }
                this.refreshDataSource();
            }
        }                 

        private void kryptonButtonMoveUp_Click(object sender, EventArgs e)
        {
            // Moving allows exactly one selected row; with several selected an error is shown and
            // nothing moves.
            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 1) 
            {
                MessageBoxHandler.ShowErrorMessage("Cant move more than one model domain at a time. \nSelect only one Model Domain", "Hydrodynamic Model Domains");
                return;
            }

            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
            {
                    var modelDomain = kryptonDataGridViewSelectedModelDomains.SelectedRows[0].DataBoundItem as ModelDomain;

                    var position = selectedWavesModelDomains.IndexOf(modelDomain);

                    // The first row cannot move up. For example, with [A, B, C] and B at position
                    // 1, removing gives [A, C] and inserting at 0 gives [B, A, C].
                    if (position > 0)
                    {
                        selectedWavesModelDomains.Remove(modelDomain);
                        selectedWavesModelDomains.Insert(position - 1, modelDomain);
                        this.refreshDataSource();
                    }
            }
        }

        private void kryptonButtonMoveDown_Click(object sender, EventArgs e)
        {
            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 1)
            {
                MessageBoxHandler.ShowErrorMessage("Cant move more than one model domain at a time. \nSelect only one Model Domain", "Water Properties Model Domains");
                return;
            }

            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
            {
                    var modelDomain = kryptonDataGridViewSelectedModelDomains.SelectedRows[0].DataBoundItem as ModelDomain;

                    var position = selectedWavesModelDomains.IndexOf(modelDomain);

                    // The last row cannot move down; with [A, B, C] and B at 1, the result is [A,
                    // C, B].
                    if (position < selectedWavesModelDomains.Count-1)
                    {
                        selectedWavesModelDomains.Remove(modelDomain);
                        selectedWavesModelDomains.Insert(position + 1, modelDomain);
                        this.refreshDataSource();
                    }
            }
        }

        /// <summary>
        /// Priority is not stored data: each painted row writes its one-based row index into the
        /// Priority cell, so row 0 shows "1" and the numbers follow the selected list order.
        /// </summary>
        private void kryptonDataGridViewSelectedModelDomains_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Priority"))
            {
                var cellIndex = kryptonDataGridViewSelectedModelDomains.Columns["Priority"].Index;
                kryptonDataGridViewSelectedModelDomains.Rows[e.RowIndex].Cells[cellIndex].Value = (e.RowIndex + 1).ToString();
            }
        }

        /// <summary>
        /// WriteValue pushes the control's current Checked value to BoundaryConditions, and
        /// ReadValue then refreshes the control from it, so the model holds the new state as soon
        /// as the event fires.
        /// </summary>
        private void OnRadioButtonCheckedCHanged(object sender, EventArgs e)
        {
            KryptonRadioButton rd = sender as KryptonRadioButton;

            foreach (Binding binding in rd.DataBindings.Cast<Binding>())
            {
                binding.WriteValue();
                binding.ReadValue();
            }
        }

        /// <summary>
        /// Does the same for the Stokes drift check box, so WavesUseStokesDrift is updated right
        /// away.
        /// </summary>
        private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckBox chkBox = sender as KryptonCheckBox;

            foreach (Binding binding in chkBox.DataBindings.Cast<Binding>())
            {
                binding.WriteValue();
                binding.ReadValue();
            }
        }
    }
}
