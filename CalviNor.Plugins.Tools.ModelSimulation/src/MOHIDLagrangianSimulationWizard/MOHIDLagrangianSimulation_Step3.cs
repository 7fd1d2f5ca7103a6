/*
 * Wizard page that sets how currents are given to a Lagrangian simulation: either a constant
 * direction and velocity, or an ordered list of hydrodynamic model domains read from the database.
 * The constructor writes defaults into the shared BoundaryConditions object and only then binds
 * the designer controls to it, so the controls start with those defaults. When the step is shown
 * going forward, LoadSettings switches control visibility and, in domain mode, loads candidate
 * domains on a background task through GetAvailableDomains, which filters on the spill centre and
 * the simulation period. The user copies domains from the available grid into the selected grid
 * and orders them; the row position is painted as the priority. OnNext calls SaveSettings, which
 * blocks leaving the step when domain mode has no selection and otherwise stores the selected list
 * on BoundaryConditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.DAL;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Generic.UI.Controls;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    /// <summary>
    /// Wizard step to setup Boundary Conditions
    /// </summary>
    public partial class MOHIDLagrangianSimulation_Step3 : TSWizards.BaseStep
    {
        /// <summary>
        /// Session handed to each new OperationalDAL in GetAvailableDomains; it is used from the
        /// background task that loads domains.
        /// </summary>
        private ISessionScope
            scope;

        /// <summary>
        /// Lists behind the two grids. They are edited directly by the Add, Remove and Move
        /// handlers, and refreshDataSource rebinds the grids after each change. The selected list's
        /// order is the priority order.
        /// </summary>
        private IList<ModelDomain>
                    availableMohidWaterModelDomains,
                    selectedMohidWaterModelDomains;

        /// <summary>
        /// Return Model boundary conditions
        /// </summary>
        public Views.MOHIDLagrangianSimulation.BoundaryConditions SimulationBoundaryConditions { get; set; }

        /// <summary>
        /// Read by GetAvailableDomains for StartDate and EndDate, which set the time window each
        /// domain's datasets must cover.
        /// </summary>
        public Views.MOHIDLagrangianSimulation.GeneralSettings SimulationGeneralSettings { get; set; }

        /// <summary>
        /// Read by GetAvailableDomains for SpillCenter, the point each domain's grid must contain.
        /// </summary>
        public Views.MOHIDLagrangianSimulation.SpillSettings SimulationSpillSettings { get; set; }

        public bool StepSaved { get; set; }

        /// <summary>
        /// Set while a database load is running. It stops a second CheckedChanged from starting
        /// another load before the first one finishes.
        /// </summary>
        bool _connectionToDBActive;

        public MOHIDLagrangianSimulation_Step3(ISessionScope scope, Views.MOHIDLagrangianSimulation.BoundaryConditions boundaryConditions, Views.MOHIDLagrangianSimulation.GeneralSettings generalSettings, Views.MOHIDLagrangianSimulation.SpillSettings spillSettings)
        {
            // The three settings objects are stored before InitializeComponent and are shared with
            // the rest of the wizard, so edits made here are seen by later steps.
            this.scope = scope;

            this.SimulationBoundaryConditions = boundaryConditions;
            this.SimulationGeneralSettings = generalSettings;
            this.SimulationSpillSettings = spillSettings;

            // The designer binds controls to boundaryConditionsBindingSource, which is still typed
            // only by class at this point. The real object is attached at the end of the
            // constructor.
            InitializeComponent();

            //Load Properties to appropriate binding
            this.availableMohidWaterModelDomains = new List<ModelDomain>();
            this.selectedMohidWaterModelDomains = new List<ModelDomain>();

            // Both binding sources and both grids start on empty lists. The available list stays
            // empty until a domain-mode load finishes.
            this.bindingSourceAvailableModelDomain.DataSource = availableMohidWaterModelDomains;
            KryptonDataGridViewAvailableModelDomains.DataSource = availableMohidWaterModelDomains;

            this.bindingSourceSelectedModelDomain.DataSource = selectedMohidWaterModelDomains;
            this.kryptonDataGridViewSelectedModelDomains.DataSource = selectedMohidWaterModelDomains;

            //Currents direction
            this.kryptonNumericUpDownDirection.Minimum = 0;
            // These values replace the designer limits. Direction runs 0 to 360 in whole steps of
            // 10, and the bound property starts at 180.
            this.kryptonNumericUpDownDirection.Maximum = 360;
            this.kryptonNumericUpDownDirection.DecimalPlaces = 0;
            this.kryptonNumericUpDownDirection.Increment = 10;
            this.SimulationBoundaryConditions.CurrentsDirection = 180;

            //Currents Velocity
            this.kryptonNumericUpDownVelocity.Minimum = 0;
            // Velocity runs 0 to 5 with one decimal and steps of 0.5. For example, two clicks up
            // from the 0.5 default give 1.5.
            this.kryptonNumericUpDownVelocity.Maximum = 5;
            this.kryptonNumericUpDownVelocity.DecimalPlaces = 1;
            this.kryptonNumericUpDownVelocity.Increment = Convert.ToDecimal(0.5);
            this.SimulationBoundaryConditions.CurrentsVelocity = 0.5;

            //Hide Combo MOHID WATER Model Domain
            this.kryptonLabel1.Visible = false;
            // The model-domain combo and its label stay hidden on this page.
            this.kryptonComboBoxModelDomain.Visible = false;

            //Set Constant Current
            this.SimulationBoundaryConditions.CurrentsConstant = true;

            // Attaching the object last means the bound controls read the defaults set above:
            // direction 180, velocity 0.5, and the constant option checked.
            this.boundaryConditionsBindingSource.DataSource = this.SimulationBoundaryConditions;
        }

        public void LoadSettings()
        {
            // A null sender skips the forced binding write in the handler, so only visibility is
            // updated and, in domain mode, the domain load starts.
            this.kryptonRadioButtonConstant_CheckedChanged(null, null);

            this.ResetGridViewColumns();
        }

        /// <summary>
        /// Puts the Priority column first on screen and Name second. Name is moved only when
        /// Priority exists.
        /// </summary>
        private void ResetGridViewColumns()
        {
            if(this.kryptonDataGridViewSelectedModelDomains.Columns.Contains("Priority"))
            {
                this.kryptonDataGridViewSelectedModelDomains.Columns["Priority"].DisplayIndex = 0;

             if (this.kryptonDataGridViewSelectedModelDomains.Columns.Contains("Name"))
                {
                    this.kryptonDataGridViewSelectedModelDomains.Columns["Name"].DisplayIndex = 1;
                }
            }
        }

        protected override void OnShowStep(TSWizards.ShowStepEventArgs e)
        {
            // Settings are reloaded only when the step is entered going forward. Coming back from
            // a later step keeps the current lists and visibility.
            if (e.Direction == TSWizards.BaseWizard.StepDirection.Forward )
            {

                this.LoadSettings();
            }
            base.OnShowStep(e);
        }

        protected override void OnNext()
        {
            bool canContinue = true;

            // SaveSettings can clear canContinue. In that case base.OnNext is skipped and the
            // wizard stays on this step.
            this.SaveSettings(ref canContinue);

            if (!canContinue) return;

            base.OnNext();
        }

        /// <summary>
        /// In constant mode this returns at once, leaving canContinue true and CurrentsModelDomains
        /// unchanged. In domain mode it needs at least one selected domain, and then stores the
        /// selected list object itself on BoundaryConditions.
        /// </summary>
        public void SaveSettings(ref bool canContinue)
        {
            if (this.SimulationBoundaryConditions.CurrentsConstant)
            {
                return;
            }

            if (selectedMohidWaterModelDomains.Count == 0)
            {
                CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowErrorMessage("There are no MOHID Water model domains selected. " +
                                "\nSelect any Model Domain " +
                                "\nOR select constant properties instead",
                                "Hydrodynamic Model Domains");
                canContinue = false;
                return;
            }

            this.SimulationBoundaryConditions.CurrentsModelDomains = selectedMohidWaterModelDomains;
        }

        private async void kryptonRadioButtonConstant_CheckedChanged(object sender, EventArgs e)
        {
            // A real click pushes the radio button's bound value into BoundaryConditions first, so
            // the visibility checks below read the new mode.
            if(sender != null)
                this.OnRadioButtonCheckedCHanged(sender,e);

            // Constant-mode inputs and domain-mode controls are shown as opposites, both driven by
            // the CurrentsConstant flag.
            this.kryptonNumericUpDownDirection.Visible = this.SimulationBoundaryConditions.CurrentsConstant;
            this.kryptonNumericUpDownVelocity.Visible = this.SimulationBoundaryConditions.CurrentsConstant;
            this.kryptonLabel2.Visible = this.SimulationBoundaryConditions.CurrentsConstant;
            this.kryptonLabel3.Visible = this.SimulationBoundaryConditions.CurrentsConstant;
            this.kryptonLabel4.Visible = this.SimulationBoundaryConditions.CurrentsConstant;

            this.kryptonHeaderGroupAvailableModelDomains.Visible = (!this.SimulationBoundaryConditions.CurrentsConstant);
            this.kryptonHeaderGroupSelectedModelDomains.Visible = (!this.SimulationBoundaryConditions.CurrentsConstant);
            this.kryptonButtonAdd.Visible = (!this.SimulationBoundaryConditions.CurrentsConstant);
            this.kryptonButtonRemove.Visible = (!this.SimulationBoundaryConditions.CurrentsConstant);
            this.kryptonButtonMoveUp.Visible = (!this.SimulationBoundaryConditions.CurrentsConstant);
            this.kryptonButtonMoveDown.Visible = (!this.SimulationBoundaryConditions.CurrentsConstant);
            this.kryptonLabelDBConnection.Visible = (!this.SimulationBoundaryConditions.CurrentsConstant);

            // The load starts only in local-model mode and only if no load is already running.
            if (this.SimulationBoundaryConditions.CurrentsFromLocalModelDomain && !_connectionToDBActive)
            {
                this.kryptonLabelDBConnection.Text = "Loading from DB...";
                _connectionToDBActive = true;

                IList<ModelDomain> result;
                try
                {
                    // GetAvailableDomains runs on a thread-pool task so the database work does not
                    // block the UI. After the await, the code continues on the UI thread, and any
                    // exception from the task is rethrown here.
                    result = await Task.Factory.StartNew(() => GetAvailableDomains());
                }
                catch (Exception ex)
                {
                    // On failure the flag and label are reset so a later toggle can try the load
                    // again, and the lists are left as they were.
                    _connectionToDBActive = false;
                    this.kryptonLabelDBConnection.Text = "";
                    CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowErrorMessage(ex.Message,
                                    "Hydrodynamic Model Domains");
                    return;
                }

                // This replaces the field with a new list. The grids keep showing the old data
                // until refreshDataSource runs.
                this.availableMohidWaterModelDomains = result;

                _connectionToDBActive = false;
                this.kryptonLabelDBConnection.Text = "";

                if (this.availableMohidWaterModelDomains.Count == 0)
                {
                    CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowWarningMessage("There are no MOHID Water model domains available. " +
                                    "\nOr there are no MOHID Water model domains in the database " +
                                    "\nOR there are no MOHID Water model domain results (velocity u and velocity V) for the selected simulation instants and spill coordinates.",
                                    "Hydrodynamic Model Domains");
                    // When nothing qualifies, any earlier selection is cleared so no domain that
                    // was not reloaded can stay selected.
                    this.selectedMohidWaterModelDomains.Clear();
                }

                refreshDataSource();
            }
        }

        public IList<ModelDomain>
            GetAvailableDomains()
        {
            // Each call builds its own DAL on the shared session. Results are limited to
            // MohidWater domains sorted by name.
            IOperationalDAL operationalDAL = new OperationalDAL(scope);

            var domains = operationalDAL.ModelDomain.GetAll()
                        .Where(x => x.ModelType == ModelDomain.ModelTypes.MohidWater)
                        .OrderBy(x => x.Name).ToList();

            // domainsToRemove collects the domains to drop. They are removed after the loop because
            // domains cannot be changed while it is being enumerated.
            IList<ModelDomain> domainsToRemove = new List<ModelDomain>();
            foreach (ModelDomain md in domains)
            {
                GridData md_gd = md.ModelGridData;
                GridPoint gp_spillCoords = null;
                // A domain without grid data cannot be placed against the spill centre, so it is
                // dropped.
                if(md_gd == null )
                {
                    domainsToRemove.Add(md);
                    continue;
                }
                else
                {
                    gp_spillCoords = md_gd.Grid.GetGridPoint(SimulationSpillSettings.SpillCenter);
                }

                // Dropped when the spill centre maps to no grid point, or when the grid value at
                // that point is below -55.
                if (gp_spillCoords == null || md_gd.GetGridDataPoint(gp_spillCoords).Value < -55)
                {
                    domainsToRemove.Add(md);
                    continue;
                }

                // First and last dataset instants for the domain. With no datasets, both are
                // DateTime.MinValue, so the end check below drops the domain.
                DateTime initiaInstant = operationalDAL.HDFDataset.GetByModelDomain(md)
                    .OrderBy(x => x.DataSetInstant).Select(x => x.DataSetInstant).FirstOrDefault();

                DateTime lastInstant = operationalDAL.HDFDataset.GetByModelDomain(md)
                    .OrderBy(x => x.DataSetInstant).Select(x => x.DataSetInstant).LastOrDefault();

                // The datasets must cover the whole simulation. For example, data from hour 0 to
                // 48 keeps a run from hour 6 to 30, but drops a run from hour 6 to 50.
                if (initiaInstant > SimulationGeneralSettings.StartDate || lastInstant < SimulationGeneralSettings.EndDate)
                {
                    domainsToRemove.Add(md);                    
                    continue;
                }
                else
                {
                    // Parameter names are gathered over the simulation period widened by two hours
                    // on each side, with duplicates removed.
                    IList<string> parameters = operationalDAL.HDFDataset.GetByModelDomainAndTime(md,
                                                SimulationGeneralSettings.StartDate - new TimeSpan(2, 0, 0),
                                                SimulationGeneralSettings.EndDate + new TimeSpan(2, 0, 0))
                            .Select(x => x.Parameter.Name).Distinct().ToList();

                    // A domain is dropped when velocity U or velocity V is absent, since the
                    // simulation reads both from it.
                    if  (!parameters.Contains(ParameterManager.Instance.GetByName("velocity U").Name)
                         || !parameters.Contains(ParameterManager.Instance.GetByName("velocity V").Name) )
                        domainsToRemove.Add(md);
                }
            }

            // Removals are applied only after the loop; see the note on domainsToRemove.
            foreach (ModelDomain md in domainsToRemove)
                domains.Remove(md);

            return domains;            
        }

        /// <summary>
        /// Refresh BindingSource
        /// </summary>
        private void refreshDataSource()
        {
            // Each grid is rebound to a new SortableBindingList built from its list, so the grids
            // redraw after the lists change. The column order is then restored.
            bindingSourceAvailableModelDomain.DataSource = new CalviNor.Utils.SortableBindingList<ModelDomain>(availableMohidWaterModelDomains);
            KryptonDataGridViewAvailableModelDomains.DataSource = bindingSourceAvailableModelDomain.DataSource;

            bindingSourceSelectedModelDomain.DataSource = new CalviNor.Utils.SortableBindingList<ModelDomain>(selectedMohidWaterModelDomains);
            kryptonDataGridViewSelectedModelDomains.DataSource = bindingSourceSelectedModelDomain.DataSource;

            this.ResetGridViewColumns();

        }

        /// <summary>
        /// Copies every selected available row into the selected list, skipping any domain already
        /// there as judged by Equals. The available list is not changed.
        /// </summary>
        private void kryptonButtonAdd_Click(object sender, EventArgs e)
        {
            if (KryptonDataGridViewAvailableModelDomains.SelectedRows.Count > 0)
            {
                ModelDomain m;
                Boolean isInList;
                foreach (DataGridViewRow dgvr in KryptonDataGridViewAvailableModelDomains.SelectedRows)
                {
                    m = dgvr.DataBoundItem as ModelDomain;
                    isInList = false;

                    foreach (ModelDomain md in this.selectedMohidWaterModelDomains)
                    {
                        // Duplicates are found with Equals, so the result depends on how
                        // ModelDomain defines equality.
                        if (m.Equals(md))
                        {
                            isInList = true;
                            break;
                        }
                    }

                    if (!isInList)
                        this.selectedMohidWaterModelDomains.Add(m);
                }

                refreshDataSource();
            }
        }

        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            // Removes each selected row's domain from the selected list, then rebinds once after
            // the loop.
            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
            {
                MOHID.Operational.Domain.ModelDomain m;

                foreach (DataGridViewRow dgvr in kryptonDataGridViewSelectedModelDomains.SelectedRows)
                {
                    m = dgvr.DataBoundItem as MOHID.Operational.Domain.ModelDomain;

                    this.selectedMohidWaterModelDomains.Remove(m);
                }

                refreshDataSource();
            }
        }

        private void kryptonButtonMoveUp_Click(object sender, EventArgs e)
        {
            // Moving needs exactly one selected row. With two or more, an error is shown and
            // nothing moves.
            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 1)
            {
                CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowErrorMessage("Cant move more than one model domain at a time. " +
                                "\nSelect only one Model Domain",
                                "Hydrodynamic Model Domains");
                return;
            }

            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
            {
                MOHID.Operational.Domain.ModelDomain md = kryptonDataGridViewSelectedModelDomains.SelectedRows[0].DataBoundItem as MOHID.Operational.Domain.ModelDomain;

                int idx = this.selectedMohidWaterModelDomains.IndexOf(md);

                // Index 0 is already the top, so it is left alone. For example, index 2 is removed
                // and reinserted at index 1, swapping it with the item above.
                if (idx > 0)
                {
                    this.selectedMohidWaterModelDomains.Remove(md);
                    this.selectedMohidWaterModelDomains.Insert(idx - 1, md);
                    refreshDataSource();
                }
            }
        }

        private void kryptonButtonMoveDown_Click(object sender, EventArgs e)
        {
            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 1)
            {
                CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowErrorMessage("Cant move more than one model domain at a time. " +
                                "\nSelect only one Model Domain",
                                "Hydrodynamic Model Domains");
                return;
            }

            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
            {
                MOHID.Operational.Domain.ModelDomain md = kryptonDataGridViewSelectedModelDomains.SelectedRows[0].DataBoundItem as MOHID.Operational.Domain.ModelDomain;

                int idx = this.selectedMohidWaterModelDomains.IndexOf(md);

                // The last item cannot go lower. For example, with three items, index 1 moves to
                // index 2.
                if (idx < this.selectedMohidWaterModelDomains.Count - 1)
                {
                    this.selectedMohidWaterModelDomains.Remove(md);
                    this.selectedMohidWaterModelDomains.Insert(idx + 1, md);
                    refreshDataSource();
                }
            }
        }

        private void kryptonDataGridViewSelectedModelDomains_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Priority"))
            {
                // Every repaint writes the 1-based row number into the Priority cell. Row 0 shows
                // "1", so the shown priority always follows the current row order.
                int column = kryptonDataGridViewSelectedModelDomains.Columns["Priority"].Index;

                ((DataGridView)sender).Rows[e.RowIndex].Cells[column].Value = (e.RowIndex + 1).ToString();
            }
        }

        /// <summary>
        /// When the radio button changes it is necessary to write the property value to the Binding Source
        /// CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation.BoundaryConditions that checks for properties changes before returning.
        /// Pressing the button called the sender is a trigger to the property but pressing the first one is not
        /// </summary>
        private void OnRadioButtonCheckedCHanged(Object sender, System.EventArgs e)
        {
            // Called only with the constant radio button as sender, since that is the only one
            // wired to CheckedChanged.
            ComponentFactory.Krypton.Toolkit.KryptonRadioButton rb = sender as ComponentFactory.Krypton.Toolkit.KryptonRadioButton;

            IEnumerable<Binding>
            bindings = rb.DataBindings.Cast<Binding>();

            //force data update  
            foreach (Binding b in bindings)
            {
                // WriteValue pushes the Checked state into BoundaryConditions, and ReadValue reads
                // the property back into the control, so both agree before visibility is decided.
                b.WriteValue();
                b.ReadValue();
            }
        }
    }
}
