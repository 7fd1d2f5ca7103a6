/*
 * Builds a wizard page that decides how water temperature, salinity and suspended matter reach a
 * Lagrangian run: as constant numbers, or from MOHID Water model domains found in the database.
 * The constructor puts defaults into the shared BoundaryConditions object and binds it to the
 * controls. Arriving with Next calls LoadSettings, which reapplies the mode through the radio
 * handler, and that handler loads candidate domains off the UI thread through GetAvailableDomains
 * when the domain mode is set. The user moves domains between the available and selected grids and
 * orders them, with refreshDataSource rebinding both grids after each change. On Next,
 * SaveSettings checks the selection and hands the ordered list to BoundaryConditions.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Plugins.Tools.ModelSimulation.Properties;
using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using TSWizards;
using GridData = CalviNor.Shared.Domain.GridData;
#endregion

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    /// <summary>
    /// Wizard step that decides where the simulation's water temperature, salinity and suspended
    /// matter come from: constant values, or an ordered list of MOHID Water model domains read from
    /// the database. The chosen mode and values are written into SimulationBoundaryConditions.
    /// </summary>
    public class MOHIDLagrangianSimulation_Step4 : BaseStep
    {
        /// <summary>
        /// The object bound to the radio buttons, the numeric boxes and the selected grid's Tag.
        /// The constructor writes defaults into it and SaveSettings writes the chosen domains, so
        /// the caller's instance is changed directly.
        /// </summary>
        public BoundaryConditions SimulationBoundaryConditions { get; set; }

        /// <summary>
        /// Supplies StartDate and EndDate, which GetAvailableDomains uses to keep only domains
        /// whose data covers the run. It must hold the run period before a domain load starts.
        /// </summary>
        public GeneralSettings SimulationGeneralSettings { get; set; }

        /// <summary>
        /// Supplies SpillCenter, which GetAvailableDomains locates on each domain's grid.
        /// </summary>
        public SpillSettings SimulationSpillSettings { get; set; }

        public bool StepSaved { get; set; }

        //Create a scope to selected db
        private readonly ISessionScope scope;
        /// <summary>
        /// A database load replaces this with a new list rather than filling it, so the available
        /// grid only shows the result after refreshDataSource rebinds.
        /// </summary>
        private IList<ModelDomain> availableMohidWaterModelDomains;
        /// <summary>
        /// Keeps one instance for the life of the page, and its order is the priority order.
        /// Because SaveSettings passes this reference on, later edits on this page also change the
        /// list held by BoundaryConditions.
        /// </summary>
        private IList<ModelDomain> selectedMohidWaterModelDomains;
        /// <summary>
        /// True only while a database load is being awaited. It is reset on both success and
        /// failure.
        /// </summary>
        bool _connectionToDBActive;


        /// <summary>
        /// Any temperature, salinity, SPM or mode values already in boundaryConditions are
        /// overwritten with this page's defaults during construction.
        /// </summary>
        public MOHIDLagrangianSimulation_Step4(ISessionScope scope, BoundaryConditions boundaryConditions, GeneralSettings generalSettings, SpillSettings spillSettings)
        {
            this.scope = scope;

            SimulationBoundaryConditions = boundaryConditions;
            SimulationGeneralSettings = generalSettings;
            SimulationSpillSettings = spillSettings;

            InitializeComponent();

            availableMohidWaterModelDomains = new List<ModelDomain>();
            selectedMohidWaterModelDomains = new List<ModelDomain>();

            // Both the binding sources and the grids point at the same lists. refreshDataSource
            // later replaces them with wrappers around these same lists.
            bindingSourceAvailableModelDomain.DataSource = availableMohidWaterModelDomains;
            KryptonDataGridViewAvailableModelDomains.DataSource = availableMohidWaterModelDomains;

            bindingSourceSelectedModelDomain.DataSource = selectedMohidWaterModelDomains;
            kryptonDataGridViewSelectedModelDomains.DataSource = selectedMohidWaterModelDomains;

            //set constant prop values ranges
            kryptonNumericUpDownTemperature.Minimum = 0;
            // These settings run after InitializeComponent, so they replace the designer's Maximum
            // of 360 and Increment of 10. With Increment 1 and no decimals, one arrow click moves
            // 16 to 17.
            kryptonNumericUpDownTemperature.Maximum = 30;
            kryptonNumericUpDownTemperature.DecimalPlaces = 0;
            kryptonNumericUpDownTemperature.Increment = 1;

            // Defaults are written to the model before boundaryConditionsBindingSource gets its
            // DataSource at the end of the constructor, so the bound controls show these values.
            SimulationBoundaryConditions.WaterPropertiesTemperature = 16;

            kryptonNumericUpDownSalinity.Minimum = 0;
            // Salinity is limited to 0 to 40, so the default of 36 set below is within range.
            kryptonNumericUpDownSalinity.Maximum = 40;
            kryptonNumericUpDownSalinity.DecimalPlaces = 0;
            kryptonNumericUpDownSalinity.Increment = 1;

            SimulationBoundaryConditions.WaterPropertiesSalinity = 36;

            kryptonNumericUpDownSPM.Minimum = 0;
            // SPM is limited to 0 to 50. The default of 5 is written to BoundaryConditions below.
            kryptonNumericUpDownSPM.Maximum = 50;
            kryptonNumericUpDownSPM.DecimalPlaces = 0;
            kryptonNumericUpDownSPM.Increment = 1;

            SimulationBoundaryConditions.WaterPropertiesSPM = 5;

            kryptonLabel1.Visible = false;
            kryptonComboBoxModelDomain.Visible = false;

            // Constant mode is the starting choice and matches the designer's checked Constant
            // radio button.
            SimulationBoundaryConditions.WaterPropertiesConstant = true;
            // Binding the instance here makes every designer binding on this source read from it:
            // the three numeric boxes, both radio buttons and the selected grid's Tag.
            boundaryConditionsBindingSource.DataSource = SimulationBoundaryConditions;
        }

        /// <summary>
        /// Syncs the page to the current BoundaryConditions without changing the chosen mode. If
        /// the domain mode is set and no load is running, it starts a fresh database load, so each
        /// arrival with Next refreshes the available list.
        /// </summary>
        public void LoadSettings()
        {
            // A null sender skips the binding refresh and only reapplies visibility, and the DB
            // load if needed, from the values already in BoundaryConditions.
            kryptonRadioButtonConstant_CheckedChanged(null, null);

            // The radio handler is async void and returns at its await, so this call can run
            // before the new data is bound. refreshDataSource calls ResetGridViewColumns again
            // once the load finishes.
            ResetGridViewColumns();
        }

        private void ResetGridViewColumns()
        {
            // Puts Priority first and Name second, but only when the Priority column exists.
            // DisplayIndex can be lost after a DataSource change, so this is reapplied after each
            // refresh.
            if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Priority"))
            {
                kryptonDataGridViewSelectedModelDomains.Columns["Priority"].DisplayIndex = 0;

                if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Name"))
                {
                    kryptonDataGridViewSelectedModelDomains.Columns["Name"].DisplayIndex = 1;
                }
            }
        }

        protected override void OnShowStep(ShowStepEventArgs e)
        {
            // Settings are reloaded only when arriving with Next. Coming back from a later step
            // keeps the grids as they were.
            if (e.Direction == BaseWizard.StepDirection.Next)
            {
                LoadSettings();
            }

            base.OnShowStep(e);
        }

        protected override void OnNext()
        {
            // Starts true. SaveSettings can only clear it, never set it.
            bool canContinue = true;

            SaveSettings(ref canContinue);

            if (canContinue)
            {
                // Reached only when SaveSettings left canContinue true. Returning early keeps the
                // wizard on this page.
                base.OnNext();
            }
        }


        /// <summary>
        /// The caller passes in true. This method only ever sets canContinue to false, and only in
        /// domain mode with an empty selection.
        /// </summary>
        public void SaveSettings(ref bool canContinue)
        {
            // In constant mode there is nothing to validate, and WaterPropertiesModelDomains is
            // left untouched.
            if (SimulationBoundaryConditions.WaterPropertiesConstant) return;
            
            // Domain mode needs at least one selected domain. Otherwise canContinue is cleared and
            // OnNext stays on this step.
            if (selectedMohidWaterModelDomains.Count == 0)
            {
                MessageBoxHandler.ShowErrorMessage("There are no MOHID Water model domains selected. \nSelect any Model Domain \nOR select constant properties instead", "Water Properties Model Domains");

                // OnNext reads this flag to decide whether to call base.OnNext.
                canContinue = false;
                return;
            }

            // Hands over the list instance itself, not a copy, in its priority order.
            SimulationBoundaryConditions.WaterPropertiesModelDomains = selectedMohidWaterModelDomains;
        }

        /// <summary>
        /// Handles mode changes from the Constant radio button and the null-sender call from
        /// LoadSettings. Since it is async void, callers get control back at the first await and
        /// cannot wait for the load, and any exception not caught inside is not returned to them.
        /// </summary>
        private async void kryptonRadioButtonConstant_CheckedChanged(object sender, EventArgs e)
        {
            //refresh binding to activate fields
            if (sender != null)
            {
                // Pushes the radio button's Checked state into BoundaryConditions and reads it
                // back before WaterPropertiesConstant is read below. Without this, the visibility
                // switches would use the previous mode.
                OnRadioButtonCheckedCHanged(sender, e);
            }
            // In constant mode the temperature and salinity boxes and their labels are shown. In
            // domain mode the two grids, the four list buttons and the status label are shown
            // instead.
            kryptonNumericUpDownTemperature.Visible = SimulationBoundaryConditions.WaterPropertiesConstant;
            kryptonNumericUpDownSalinity.Visible = SimulationBoundaryConditions.WaterPropertiesConstant;

            kryptonLabel2.Visible = SimulationBoundaryConditions.WaterPropertiesConstant;
            kryptonLabel3.Visible = SimulationBoundaryConditions.WaterPropertiesConstant;

            kryptonHeaderGroupAvailableModelDomains.Visible = !SimulationBoundaryConditions.WaterPropertiesConstant;
            kryptonHeaderGroupSelectedModelDomains.Visible = !SimulationBoundaryConditions.WaterPropertiesConstant;
            kryptonButtonAdd.Visible = !SimulationBoundaryConditions.WaterPropertiesConstant;
            kryptonButtonRemove.Visible = !SimulationBoundaryConditions.WaterPropertiesConstant;
            kryptonButtonMoveUp.Visible = !SimulationBoundaryConditions.WaterPropertiesConstant;
            kryptonButtonMoveDown.Visible = !SimulationBoundaryConditions.WaterPropertiesConstant;

            kryptonLabelDBConnection.Visible = !SimulationBoundaryConditions.WaterPropertiesConstant;

            // The load is keyed on WaterPropertiesFromLocalModelDomain, which the LocalModel radio
            // button writes through its own binding, not on the negation of
            // WaterPropertiesConstant.
            if (SimulationBoundaryConditions.WaterPropertiesFromLocalModelDomain)
            {
                if (!_connectionToDBActive)
                {
                    // Shown while the query runs and cleared once it ends, whatever the outcome.
                    kryptonLabelDBConnection.Text = "Loading from DB...";
                    _connectionToDBActive = true;
                    // The domain query runs on a worker thread so the form stays responsive.
                    // _connectionToDBActive stops a second radio toggle from starting another load
                    // while this one is awaited. The code after the await resumes on the UI
                    // thread, so the label and the grids can be touched directly.
                    try
                    {
                        // GetAvailableDomains runs as a task. Any exception it throws is rethrown
                        // at this await and handled by the catch below.
                        availableMohidWaterModelDomains = await Task.Factory.StartNew<IList<ModelDomain>>(GetAvailableDomains);
                    }
                    catch (Exception ex)
                    {
                        // Clearing the flag lets a later toggle or LoadSettings try again. The
                        // available list keeps its previous instance, and the grids are not
                        // rebound on this path.
                        _connectionToDBActive = false;
                        kryptonLabelDBConnection.Text = "";
                        MessageBoxHandler.ShowErrorMessage("Could not load the MOHID Water model domains from the database. \n" + ex.Message, "Water Properties Model Domains");
                        return;
                    }
                    _connectionToDBActive = false;
                    kryptonLabelDBConnection.Text = "";

                    // An empty result can mean no MOHID Water domains exist, or that none pass the
                    // grid, period and parameter filters in GetAvailableDomains.
                    if (availableMohidWaterModelDomains.Count == 0)
                    {
                        MessageBoxHandler.ShowWarningMessage("There are no MOHID Water model domains available. \nOr there are no MOHID Water model domains in the database \nOR there are no MOHID Water model domain results (temperature and salinity) for the selected simulation instants and spill coordinates.", "Water Properties Model Domains");
                        // When nothing is available, earlier selections are dropped, since they
                        // may no longer match the spill point or period.
                        selectedMohidWaterModelDomains.Clear();
                    }
                    // Runs after a successful load even when the result is empty, so both grids
                    // then show the cleared lists.
                    refreshDataSource();
                }
            }
        }

        /// <summary>
        /// Called on a worker thread by the radio handler. It returns the name-sorted MOHID Water
        /// domains that pass four checks in order: the domain has grid data, the spill centre maps
        /// to a grid point whose value is not below -55, the dataset instants cover the run, and
        /// temperature and salinity both exist in a padded window. For example, datasets from hour
        /// 0 to hour 48 cover a run from hour 6 to hour 30, but not one ending at hour 50. The
        /// result can be empty.
        /// </summary>
        public IList<ModelDomain> GetAvailableDomains()
        {
            // A new DAL is created for each call and built on the scope given to the constructor.
            IOperationalDAL dao = new OperationalDAL(scope);

            // Only MOHID Water domains are considered, sorted by name, so the available grid lists
            // them alphabetically.
            var domains = dao.ModelDomain.GetAll().Where(x => x.ModelType == ModelDomain.ModelTypes.MohidWater).OrderBy(x=>x.Name).ToList();

            // Domains that fail a check are gathered here and removed after the loop.
            IList<ModelDomain> domainsToRemove = new List<ModelDomain>();
            
            foreach (var domain in domains)
            {
                var modelGridData = domain.ModelGridData;

                // A domain with no grid data cannot be tested against the spill centre, so it is
                // dropped at once.
                if (modelGridData==null)
                {
                    domainsToRemove.Add(domain);
                    continue;
                }

                // The spill centre is resolved to a point on this domain's grid. A null result
                // means the point is not on the grid.
                var gridPoint = modelGridData.Grid.GetGridPoint(SimulationSpillSettings.SpillCenter);

                // A domain is dropped when the spill centre falls outside its grid, or when the
                // grid data value at that point is below -55.
                if (gridPoint==null || modelGridData.GetGridDataPoint(gridPoint).Value<-55)
                {
                    domainsToRemove.Add(domain);
                    continue;
                }

                // The domain's datasets must cover the whole simulation period. Its earliest
                // instant must not be after StartDate, and its latest must not be before EndDate.
                var firstInstant = dao.HDFDataset.GetByModelDomain(domain).OrderBy(x => x.DataSetInstant).Select(x=>x.DataSetInstant).FirstOrDefault();
                var lastInstant = dao.HDFDataset.GetByModelDomain(domain).OrderBy(x => x.DataSetInstant).Select(x=>x.DataSetInstant).LastOrDefault();

                // This compares the ends of the dataset span against the run's StartDate and
                // EndDate.
                if (firstInstant > SimulationGeneralSettings.StartDate || lastInstant < SimulationGeneralSettings.EndDate)
                {
                    domainsToRemove.Add(domain);
                    continue;
                   
                }
                // The parameter lookup pads the period by two hours on each side. A run from 10:00
                // to 18:00 queries datasets from 08:00 to 20:00.
                var listOfParamentersInModelDomains = dao.HDFDataset.GetByModelDomainAndTime(domain, SimulationGeneralSettings.StartDate-new TimeSpan(2,0,0), SimulationGeneralSettings.EndDate + new TimeSpan(2, 0, 0)).Select(x=>x.Parameter.Name).Distinct().ToList();
                
                // A domain is removed when temperature or salinity is missing, since the
                // simulation reads both from it.
                if(!listOfParamentersInModelDomains.Contains(ParameterManager.Instance.GetByName("temperature").Name) 
                    || !listOfParamentersInModelDomains.Contains(ParameterManager.Instance.GetByName("salinity").Name))
                {
                    // Both parameter names come from ParameterManager, so the match depends on the
                    // names it returns and not on the literal lookup strings.
                    domainsToRemove.Add(domain);
                }
            }

            // Removal is done after the loop because a List cannot be changed while it is being
            // enumerated.
            foreach (var domain in domainsToRemove)
            {
                domains.Remove(domain);
            }

            // Remove keeps the order of the remaining items, so the list stays sorted by name.
            return domains;
        }




        private void refreshDataSource()
        {
            // The plain Lists raise no change notifications. Rebinding fresh SortableBindingList
            // wrappers is what makes the grids show adds, removals and reorders. Display order
            // follows list order.
            bindingSourceAvailableModelDomain.DataSource = new SortableBindingList<ModelDomain>(availableMohidWaterModelDomains);
            // The grid is given the new wrapper itself, while the designer had bound it to the
            // binding source.
            KryptonDataGridViewAvailableModelDomains.DataSource = bindingSourceAvailableModelDomain.DataSource;

            bindingSourceSelectedModelDomain.DataSource = new SortableBindingList<ModelDomain>(selectedMohidWaterModelDomains);
            kryptonDataGridViewSelectedModelDomains.DataSource = bindingSourceSelectedModelDomain.DataSource;

            // Column order is reapplied after every rebind.
            ResetGridViewColumns();
        }

        /// <summary>
        /// Each selected available row is appended to the end of the selected list, so newly added
        /// domains get the lowest priority. Nothing happens, not even a refresh, when no row is
        /// selected.
        /// </summary>
        private void kryptonButtonAdd_Click(object sender, EventArgs e)
        {
            if (KryptonDataGridViewAvailableModelDomains.SelectedRows.Count > 0)
            {
                ModelDomain selectedModelDomain;
                foreach (DataGridViewRow row in KryptonDataGridViewAvailableModelDomains.SelectedRows)
                {
                    // The row's bound object is the ModelDomain shown in the available grid.
                    selectedModelDomain = row.DataBoundItem as ModelDomain;

                    bool isInAlreadySelected = false;
                    foreach (var modeldomain in selectedMohidWaterModelDomains)
                    {
                        // Uses ModelDomain.Equals, so a domain already in the selected list is not
                        // added twice.
                        if (selectedModelDomain.Equals(modeldomain))
                        {
                            isInAlreadySelected = true;
                            break;
                        }
                    }
                    if (!isInAlreadySelected)
                    {
                        // The domain is now in both lists. The available list is never shortened,
                        // so it can still be clicked again, but the duplicate check prevents a
                        // second copy.
                        selectedMohidWaterModelDomains.Add(selectedModelDomain);
                    }
                }

                //update datasources
                refreshDataSource();
            }
        }

        /// <summary>
        /// Removes every selected row from the selected list by Equals. The available list is
        /// untouched, so removed domains can be added back.
        /// </summary>
        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
            {
                ModelDomain selectedModelDomain;
                foreach (DataGridViewRow row in kryptonDataGridViewSelectedModelDomains.SelectedRows)
                {
                    selectedModelDomain = row.DataBoundItem as ModelDomain;

                    // Rows below a removed one move up, so their shown priority drops by one at
                    // the next paint.
                    selectedMohidWaterModelDomains.Remove(selectedModelDomain);
                }

                //update datasources
                refreshDataSource();
            }
        }

        private void kryptonButtonMoveUp_Click(object sender, EventArgs e)
        {
            // Moving works on a single row only, because the position arithmetic assumes one item.
            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 1)
            {
                MessageBoxHandler.ShowErrorMessage("Cant move more than one model domain at a time. \nSelect only one Model Domain", "Hydrodynamic Model Domains");
                return;
            }

            if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
            {
                var selectedModelDomain = kryptonDataGridViewSelectedModelDomains.SelectedRows[0].DataBoundItem as ModelDomain;

                // IndexOf compares with Equals. A result of 0 or -1 fails the check below, so
                // nothing moves.
                int selectedIndex = selectedMohidWaterModelDomains.IndexOf(selectedModelDomain);

                if (selectedIndex > 0)
                {
                    // Removing and then reinserting one slot earlier swaps the item with its upper
                    // neighbour. An item at index 2 ends at index 1. Index 0 is left alone.
                    selectedMohidWaterModelDomains.Remove(selectedModelDomain);
                    selectedMohidWaterModelDomains.Insert(selectedIndex - 1, selectedModelDomain);

                    refreshDataSource();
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
                var selectedModelDomain = kryptonDataGridViewSelectedModelDomains.SelectedRows[0].DataBoundItem as ModelDomain;

                // The check below leaves the last item, at index Count - 1, where it is.
                int selectedIndex = selectedMohidWaterModelDomains.IndexOf(selectedModelDomain);

                if (selectedIndex < (selectedMohidWaterModelDomains.Count - 1))
                {
                    // Same idea downwards. Index 1 in a list of 3 moves to index 2, and the last
                    // item is left in place.
                    selectedMohidWaterModelDomains.Remove(selectedModelDomain);
                    selectedMohidWaterModelDomains.Insert(selectedIndex + 1, selectedModelDomain);

                    // After rebinding, the grid redraws and the priority numbers follow the new
                    // order.
                    refreshDataSource();
                }
            }
        }

        /// <summary>
        /// Runs after each row is painted in the selected grid.
        /// </summary>
        private void kryptonDataGridViewSelectedModelDomains_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Priority"))
            {
                // The column index is looked up on every paint because the column order can be
                // changed by ResetGridViewColumns.
                int indexColumn = kryptonDataGridViewSelectedModelDomains.Columns["Priority"].Index;
                // Priority is not stored anywhere. It is the row position plus one, rewritten on
                // every paint, so the third row always shows "3". The order of
                // selectedMohidWaterModelDomains is therefore the ranking handed on in
                // SaveSettings.
                kryptonDataGridViewSelectedModelDomains.Rows[e.RowIndex].Cells[indexColumn].Value = (e.RowIndex + 1).ToString();
            }
        }

        /// <summary>
        /// Writes every binding of the radio button to the data source, then reads it back, so the
        /// model and the control agree at once.
        /// </summary>
        private void OnRadioButtonCheckedCHanged(object sender, EventArgs e)
        {
            // Only called from the radio handler with a non-null sender. For the Constant button,
            // its only binding is Checked to WaterPropertiesConstant.
            KryptonRadioButton radioButton = sender as KryptonRadioButton;
            // ControlBindingsCollection is not generic, so Cast is needed before it can be
            // enumerated as Binding.
            var bindingsList = radioButton.DataBindings.Cast<Binding>();
            foreach (var binding in bindingsList)
            {
                // WriteValue pushes the control's Checked state into BoundaryConditions. ReadValue
                // then pulls the stored value back into the control.
                binding.WriteValue();
                binding.ReadValue();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        /// <summary>
        /// Hidden by the constructor, together with kryptonLabel1.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxModelDomain;
        /// <summary>
        /// Bound to WaterPropertiesFromLocalModelDomain, which gates the database load. Only the
        /// Constant button has a CheckedChanged handler in this file.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonLocalModel;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonConstant;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.BindingSource bindingSourceAvailableModelDomain;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownSPM;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownSalinity;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownTemperature;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupAvailableModelDomains;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView KryptonDataGridViewAvailableModelDomains;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupSelectedModelDomains;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewSelectedModelDomains;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonMoveDown;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonMoveUp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemove;
        private System.Windows.Forms.BindingSource bindingSourceSelectedModelDomain;
        /// <summary>
        /// Its DataSource is a type in the designer and becomes the BoundaryConditions instance at
        /// the end of the constructor.
        /// </summary>
        private System.Windows.Forms.BindingSource boundaryConditionsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        /// <summary>
        /// Has no DataPropertyName, so its cells are filled only by the RowPostPaint handler.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Priority;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDBConnection;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // components holds the three binding sources created with it in InitializeComponent,
            // so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MOHIDLagrangianSimulation_Step4));
            this.kryptonHeaderGroupAvailableModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.KryptonDataGridViewAvailableModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceAvailableModelDomain = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroupSelectedModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridViewSelectedModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Priority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boundaryConditionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceSelectedModelDomain = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonMoveDown = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonMoveUp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonNumericUpDownSPM = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownSalinity = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownTemperature = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxModelDomain = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonRadioButtonLocalModel = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonConstant = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelDBConnection = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableModelDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableModelDomains.Panel)).BeginInit();
            this.kryptonHeaderGroupAvailableModelDomains.Panel.SuspendLayout();
            this.kryptonHeaderGroupAvailableModelDomains.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KryptonDataGridViewAvailableModelDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAvailableModelDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSelectedModelDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSelectedModelDomains.Panel)).BeginInit();
            this.kryptonHeaderGroupSelectedModelDomains.Panel.SuspendLayout();
            this.kryptonHeaderGroupSelectedModelDomains.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewSelectedModelDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryConditionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelectedModelDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxModelDomain)).BeginInit();
            this.SuspendLayout();
            // 
            // Description
            // 

            resources.ApplyResources(this.Description, "Description");
            // 
            // kryptonHeaderGroupAvailableModelDomains
            // 
            this.kryptonHeaderGroupAvailableModelDomains.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupAvailableModelDomains.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupAvailableModelDomains, "kryptonHeaderGroupAvailableModelDomains");
            this.kryptonHeaderGroupAvailableModelDomains.Name = "kryptonHeaderGroupAvailableModelDomains";
            // 
            // kryptonHeaderGroupAvailableModelDomains.Panel
            // 
            this.kryptonHeaderGroupAvailableModelDomains.Panel.Controls.Add(this.KryptonDataGridViewAvailableModelDomains);
            this.kryptonHeaderGroupAvailableModelDomains.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupAvailableModelDomains.ValuesPrimary.Heading");
            this.kryptonHeaderGroupAvailableModelDomains.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupAvailableModelDomains.ValuesPrimary.Image")));
            // 
            // KryptonDataGridViewAvailableModelDomains
            // 
            this.KryptonDataGridViewAvailableModelDomains.AllowUserToAddRows = false;
            this.KryptonDataGridViewAvailableModelDomains.AllowUserToResizeColumns = false;
            this.KryptonDataGridViewAvailableModelDomains.AllowUserToResizeRows = false;
            this.KryptonDataGridViewAvailableModelDomains.AutoGenerateColumns = false;
            this.KryptonDataGridViewAvailableModelDomains.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.KryptonDataGridViewAvailableModelDomains.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.KryptonDataGridViewAvailableModelDomains.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn});
            this.KryptonDataGridViewAvailableModelDomains.DataSource = this.bindingSourceAvailableModelDomain;
            resources.ApplyResources(this.KryptonDataGridViewAvailableModelDomains, "KryptonDataGridViewAvailableModelDomains");
            this.KryptonDataGridViewAvailableModelDomains.Name = "KryptonDataGridViewAvailableModelDomains";
            this.KryptonDataGridViewAvailableModelDomains.ReadOnly = true;
            this.KryptonDataGridViewAvailableModelDomains.RowHeadersVisible = false;
            this.KryptonDataGridViewAvailableModelDomains.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bindingSourceAvailableModelDomain
            // 
            this.bindingSourceAvailableModelDomain.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            // 
            // kryptonHeaderGroupSelectedModelDomains
            // 
            this.kryptonHeaderGroupSelectedModelDomains.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupSelectedModelDomains.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupSelectedModelDomains, "kryptonHeaderGroupSelectedModelDomains");
            this.kryptonHeaderGroupSelectedModelDomains.Name = "kryptonHeaderGroupSelectedModelDomains";
            // 
            // kryptonHeaderGroupSelectedModelDomains.Panel
            // 
            this.kryptonHeaderGroupSelectedModelDomains.Panel.Controls.Add(this.kryptonDataGridViewSelectedModelDomains);
            this.kryptonHeaderGroupSelectedModelDomains.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupSelectedModelDomains.ValuesPrimary.Heading");
            this.kryptonHeaderGroupSelectedModelDomains.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupSelectedModelDomains.ValuesPrimary.Image")));
            // 
            // kryptonDataGridViewSelectedModelDomains
            // 
            this.kryptonDataGridViewSelectedModelDomains.AllowUserToAddRows = false;
            this.kryptonDataGridViewSelectedModelDomains.AllowUserToResizeColumns = false;
            this.kryptonDataGridViewSelectedModelDomains.AllowUserToResizeRows = false;
            this.kryptonDataGridViewSelectedModelDomains.AutoGenerateColumns = false;
            this.kryptonDataGridViewSelectedModelDomains.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewSelectedModelDomains.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.kryptonDataGridViewSelectedModelDomains.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.Priority});
            this.kryptonDataGridViewSelectedModelDomains.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.boundaryConditionsBindingSource, "WaterPropertiesModelDomains", true));
            this.kryptonDataGridViewSelectedModelDomains.DataSource = this.bindingSourceSelectedModelDomain;
            resources.ApplyResources(this.kryptonDataGridViewSelectedModelDomains, "kryptonDataGridViewSelectedModelDomains");
            this.kryptonDataGridViewSelectedModelDomains.Name = "kryptonDataGridViewSelectedModelDomains";
            this.kryptonDataGridViewSelectedModelDomains.ReadOnly = true;
            this.kryptonDataGridViewSelectedModelDomains.RowHeadersVisible = false;
            this.kryptonDataGridViewSelectedModelDomains.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewSelectedModelDomains.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.kryptonDataGridViewSelectedModelDomains_RowPostPaint);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.FillWeight = 169.5432F;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn1, "nameDataGridViewTextBoxColumn1");
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Priority
            // 
            this.Priority.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Priority.FillWeight = 70F;
            resources.ApplyResources(this.Priority, "Priority");
            this.Priority.Name = "Priority";
            this.Priority.ReadOnly = true;
            this.Priority.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // boundaryConditionsBindingSource
            // 
            this.boundaryConditionsBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation.BoundaryConditions);
            // 
            // bindingSourceSelectedModelDomain
            // 
            this.bindingSourceSelectedModelDomain.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelDBConnection);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonMoveDown);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonMoveUp);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonAdd);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonRemove);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupSelectedModelDomains);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupAvailableModelDomains);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDownSPM);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDownSalinity);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDownTemperature);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxModelDomain);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonLocalModel);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonConstant);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonButtonMoveDown
            // 
            resources.ApplyResources(this.kryptonButtonMoveDown, "kryptonButtonMoveDown");
            this.kryptonButtonMoveDown.Name = "kryptonButtonMoveDown";
            this.kryptonButtonMoveDown.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Down;
            this.kryptonButtonMoveDown.Values.Text = resources.GetString("kryptonButtonMoveDown.Values.Text");
            this.kryptonButtonMoveDown.Click += new System.EventHandler(this.kryptonButtonMoveDown_Click);
            // 
            // kryptonButtonMoveUp
            // 
            resources.ApplyResources(this.kryptonButtonMoveUp, "kryptonButtonMoveUp");
            this.kryptonButtonMoveUp.Name = "kryptonButtonMoveUp";
            this.kryptonButtonMoveUp.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonMoveUp.Values.Image")));
            this.kryptonButtonMoveUp.Values.Text = resources.GetString("kryptonButtonMoveUp.Values.Text");
            this.kryptonButtonMoveUp.Click += new System.EventHandler(this.kryptonButtonMoveUp_Click);
            // 
            // kryptonButtonAdd
            // 
            resources.ApplyResources(this.kryptonButtonAdd, "kryptonButtonAdd");
            this.kryptonButtonAdd.Name = "kryptonButtonAdd";
            this.kryptonButtonAdd.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonAdd.Values.Image")));
            this.kryptonButtonAdd.Values.Text = resources.GetString("kryptonButtonAdd.Values.Text");
            this.kryptonButtonAdd.Click += new System.EventHandler(this.kryptonButtonAdd_Click);
            // 
            // kryptonButtonRemove
            // 
            resources.ApplyResources(this.kryptonButtonRemove, "kryptonButtonRemove");
            this.kryptonButtonRemove.Name = "kryptonButtonRemove";
            this.kryptonButtonRemove.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonRemove.Values.Image")));
            this.kryptonButtonRemove.Values.Text = resources.GetString("kryptonButtonRemove.Values.Text");
            this.kryptonButtonRemove.Click += new System.EventHandler(this.kryptonButtonRemove_Click);
            // 
            // kryptonNumericUpDownSPM
            // 
            this.kryptonNumericUpDownSPM.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "WaterPropertiesSPM", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownSPM.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDownSPM, "kryptonNumericUpDownSPM");
            this.kryptonNumericUpDownSPM.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.kryptonNumericUpDownSPM.Name = "kryptonNumericUpDownSPM";
            this.kryptonNumericUpDownSPM.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // kryptonNumericUpDownSalinity
            // 
            this.kryptonNumericUpDownSalinity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "WaterPropertiesSalinity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownSalinity.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDownSalinity, "kryptonNumericUpDownSalinity");
            this.kryptonNumericUpDownSalinity.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.kryptonNumericUpDownSalinity.Name = "kryptonNumericUpDownSalinity";
            this.kryptonNumericUpDownSalinity.Value = new decimal(new int[] {
            36,
            0,
            0,
            0});
            // 
            // kryptonNumericUpDownTemperature
            // 
            this.kryptonNumericUpDownTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "WaterPropertiesTemperature", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownTemperature.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDownTemperature, "kryptonNumericUpDownTemperature");
            this.kryptonNumericUpDownTemperature.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.kryptonNumericUpDownTemperature.Name = "kryptonNumericUpDownTemperature";
            this.kryptonNumericUpDownTemperature.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonComboBoxModelDomain
            // 
            this.kryptonComboBoxModelDomain.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxModelDomain, "kryptonComboBoxModelDomain");
            this.kryptonComboBoxModelDomain.Name = "kryptonComboBoxModelDomain";
            // 
            // kryptonRadioButtonLocalModel
            // 
            this.kryptonRadioButtonLocalModel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.boundaryConditionsBindingSource, "WaterPropertiesFromLocalModelDomain", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonRadioButtonLocalModel, "kryptonRadioButtonLocalModel");
            this.kryptonRadioButtonLocalModel.Name = "kryptonRadioButtonLocalModel";
            this.kryptonRadioButtonLocalModel.Values.Text = resources.GetString("kryptonRadioButtonLocalModel.Values.Text");
            // 
            // kryptonRadioButtonConstant
            // 
            this.kryptonRadioButtonConstant.Checked = true;
            this.kryptonRadioButtonConstant.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.boundaryConditionsBindingSource, "WaterPropertiesConstant", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonRadioButtonConstant, "kryptonRadioButtonConstant");
            this.kryptonRadioButtonConstant.Name = "kryptonRadioButtonConstant";
            this.kryptonRadioButtonConstant.Values.Text = resources.GetString("kryptonRadioButtonConstant.Values.Text");
            this.kryptonRadioButtonConstant.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonConstant_CheckedChanged);
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabelDBConnection
            // 
            this.kryptonLabelDBConnection.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            resources.ApplyResources(this.kryptonLabelDBConnection, "kryptonLabelDBConnection");
            this.kryptonLabelDBConnection.Name = "kryptonLabelDBConnection";
            this.kryptonLabelDBConnection.Values.Text = resources.GetString("kryptonLabelDBConnection.Values.Text");
            // 
            // MOHIDLagrangianSimulation_Step4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "MOHIDLagrangianSimulation_Step4";
            this.NextStep = "MOHIDLagrangianSimulation_Step5";
            this.PreviousStep = "MOHIDLagrangianSimulation_Step3";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.kryptonHeaderGroup1, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableModelDomains.Panel)).EndInit();
            this.kryptonHeaderGroupAvailableModelDomains.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableModelDomains)).EndInit();
            this.kryptonHeaderGroupAvailableModelDomains.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KryptonDataGridViewAvailableModelDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAvailableModelDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSelectedModelDomains.Panel)).EndInit();
            this.kryptonHeaderGroupSelectedModelDomains.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSelectedModelDomains)).EndInit();
            this.kryptonHeaderGroupSelectedModelDomains.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewSelectedModelDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryConditionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelectedModelDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxModelDomain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
