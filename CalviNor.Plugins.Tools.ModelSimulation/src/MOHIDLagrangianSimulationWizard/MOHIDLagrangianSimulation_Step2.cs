/*
 * Collects the general settings of a Lagrangian simulation in one wizard step: name, project,
 * start and end dates, backtracking and an optional template simulation. The constructor writes
 * defaults into the GeneralSettings object it is given, preselects a template from the first open
 * project, then binds the controls to that object. Control handlers push each committed change
 * into the object through the controls' Bindings. A project change reloads that project's template
 * simulations, and date changes keep the two pickers at least one hour apart. OnNext advances only
 * when SaveSettings reports no missing project or template.
 */
using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using System.Collections;
using CalviNor.Generic.UI.Controls;
using CalviNor.Utils;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    public partial class MOHIDLagrangianSimulation_Step2 : TSWizards.BaseStep
    {
        #region Properties
        /// <summary>
        /// Holds the reference the caller passed in, not a copy, so the caller's object holds every
        /// value entered here.
        /// </summary>
        public GeneralSettings SimulationGeneralSettings
        {
            get;
            set;
        }

        public bool StepSaved { get; set; }

        /// <summary>
        /// Each project lookup builds a new StudioDAL over this scope.
        /// </summary>
        private ISessionScope scope;
        private IList<Project> mohidWaterProjectsOpen;
        #endregion

        #region Constructor

        /// <summary>
        /// mohidWaterProjectOpen must have at least one element, since index 0 is read.
        /// InitializeComponent must run before the pickers and binding sources are used. The
        /// defaults are written before generalSettingsBindingSource gets the object, so the
        /// controls show them when first bound.
        /// </summary>
        public MOHIDLagrangianSimulation_Step2(ISessionScope scope, IList<Project> mohidWaterProjectOpen, GeneralSettings generalSettings)
        {
            this.scope = scope;
            this.mohidWaterProjectsOpen = mohidWaterProjectOpen;
            SimulationGeneralSettings = generalSettings;
            InitializeComponent();
            SimulationGeneralSettings.SimulationName = "<New Simulation>";
            SimulationGeneralSettings.StartDate = DateTime.Today;
            // The end defaults to six hours after today's midnight, for example today 00:00 to
            // 06:00.
            SimulationGeneralSettings.EndDate = DateTime.Today + new TimeSpan(6, 0, 0);
            SimulationGeneralSettings.Project = mohidWaterProjectOpen[0];

            IStudioDAL studioDAL = new StudioDAL(scope);
            // The project is reloaded by ID through the DAL, so its Simulations list comes from
            // the session scope and not from the passed list.
            Project pro = studioDAL.Project.GetByID(SimulationGeneralSettings.Project.ID);
            IList<Simulation> templateSimulations = pro.Simulations.Where(x => x.IsTemplateSimulation).ToList();
            if (templateSimulations.Any())
            {
                // The first template found is preselected. If there are none, TemplateSimulation
                // keeps whatever the passed object held.
                SimulationGeneralSettings.TemplateSimulation = templateSimulations[0];
            }
            // The picker limits are opened to the full DateTime range before the bindings are
            // attached, so the bound dates fall inside them. DateChanged narrows them later.
            kryptonStartDate.MinDate = DateTime.MinValue;
            kryptonStartDate.MaxDate = DateTime.MaxValue;
            
            kryptonEndDate.MinDate = DateTime.MinValue;
            kryptonEndDate.MaxDate = DateTime.MaxValue;

            bindingSourceProjects.DataSource = mohidWaterProjectsOpen;
            generalSettingsBindingSource.DataSource = SimulationGeneralSettings;

            // Called once by hand because the CurrentChanged handler is attached only afterwards.
            // Its arguments are unused.
            Project_Changed(null, null);

            bindingSourceProjects.CurrentChanged += Project_Changed;
            kryptonStartDate.ValueChanged += DateChanged;
            kryptonEndDate.ValueChanged += DateChanged;
        }

        #endregion

        #region Methods

        #region General Events

        protected override void OnShowStep(TSWizards.ShowStepEventArgs e)
        {
            if (e.Direction == TSWizards.BaseWizard.StepDirection.Backward)
            {
                // Entered going forward, the picker limits are rebuilt from the stored dates; a
                // null sender skips writing picker values into the settings.
                DateChanged(null, null);
                LoadSettings();
            }

            base.OnShowStep(e);
        }

        public void LoadSettings()
        {
        }
        #endregion

        #region Button Events
        /// <summary>
        /// SaveSettings can only clear canContinue, so it starts as true here.
        /// </summary>
        protected override void OnNext()
        {
            bool canContinue = true;

            SaveSettings(ref canContinue);

            if (canContinue)
            {
                base.OnNext();
            }
        }

        /// <summary>
        /// The bindings are written first so that Backtracking already holds the new check state
        /// when it is tested. The warning appears only when backtracking is switched on.
        /// </summary>
        private void kryptonCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxCheckedChanged(sender, e);

            if (SimulationGeneralSettings.Backtracking)
            {
                MessageBoxHandler.ShowWarningMessage("When enabling backtracking, it will not be possible to discharge a oil, chemical or airborne substance in the next steps", "WARNING");
            } 
        }

        /// <summary>
        /// Does nothing while no project is current. Without templates, the checkbox is unchecked
        /// and disabled, which sends UseTemplate false through its bindings, and the template list
        /// is emptied.
        /// </summary>
        private void Project_Changed(object sender, EventArgs e)
        {
            if (bindingSourceProjects.Current != null)
            {
                IStudioDAL studioDAL = new StudioDAL(scope);
                Project pro = studioDAL.Project.GetByID(((Project)bindingSourceProjects.Current).ID);
                IList<Simulation> templateSimulations = pro.Simulations.Where(x => x.IsTemplateSimulation).ToList();
                if (templateSimulations.Any())
                {
                    kryptonCheckBoxUseTemplate.Enabled = true;
                    kryptonComboBoxTemplateSimulation.Visible = true;

                    bindingSourceSimulations.DataSource = new SortableBindingList<Simulation>(templateSimulations);
                }
                else
                {
                    kryptonCheckBoxUseTemplate.Enabled = false;
                    kryptonCheckBoxUseTemplate.Checked = false;
                    kryptonComboBoxTemplateSimulation.Visible = false;
                    bindingSourceSimulations.Clear();
                }
            }
        }

        /// <summary>
        /// Both checks always run, so both warnings can appear in one call.
        /// </summary>
        public void SaveSettings(ref bool canContinue)
        {
            if (SimulationGeneralSettings.Project == null)
            {
                MessageBoxHandler.ShowWarningMessage("No valid project selected., Please select a project first.", "WARNING");
                canContinue = false;
            }

            if (SimulationGeneralSettings.UseTemplate && SimulationGeneralSettings.TemplateSimulation == null)
            {
                MessageBoxHandler.ShowWarningMessage("No valid template simulation selected., Please select a valid simulation first.", "WARNING");
                canContinue = false;
            }
        }

        /// <summary>
        /// The template combo's SelectedItem binding uses the default update mode, which waits for
        /// validation. Writing on commit stores the choice at once, and reading back syncs the
        /// control.
        /// </summary>
        private void OnSelectionChangeCommittedComboBox(object sender, EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox = sender as ComponentFactory.Krypton.Toolkit.KryptonComboBox;

            IEnumerable<Binding> bindings = comboBox.DataBindings.Cast<Binding>();

            foreach (Binding bind in bindings)
            {
                bind.WriteValue();
                bind.ReadValue();
            }
        }

        private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox = sender as ComponentFactory.Krypton.Toolkit.KryptonCheckBox;

            IEnumerable<Binding> bindings = checkBox.DataBindings.Cast<Binding>();

            foreach (Binding bind in bindings)
            {
                bind.WriteValue();
                bind.ReadValue();
            }
        }

        /// <summary>
        /// For example, with start 00:00 and end 06:00, the start picker's maximum becomes 05:00
        /// and the end picker's minimum becomes 01:00. The limits are rebuilt only when the start
        /// picker is not before the stored start and the end picker is not after the stored end.
        /// </summary>
        private void DateChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                OnDateCHanged(sender, e);
            }

            if (kryptonStartDate.Value >= SimulationGeneralSettings.StartDate && kryptonEndDate.Value <= SimulationGeneralSettings.EndDate)
            {
                kryptonStartDate.MinDate = DateTime.MinValue;
                kryptonStartDate.MaxDate = kryptonEndDate.Value - new TimeSpan(1, 0, 0);

                kryptonEndDate.MinDate = kryptonStartDate.Value + new TimeSpan(1, 0, 0);
                kryptonEndDate.MaxDate = DateTime.MaxValue;
            }
        }

        private void OnDateCHanged(object sender, EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dateTimePicker = sender as ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker;

            IEnumerable<Binding> bindings = dateTimePicker.DataBindings.Cast<Binding>();

            foreach (Binding bind in bindings)
            {
                bind.WriteValue();
                bind.ReadValue();
            }
        }

        /// <summary>
        /// Only the date handlers are detached. Project_Changed stays attached to
        /// bindingSourceProjects.
        /// </summary>
        public void Closing()
        {
            kryptonStartDate.ValueChanged -= DateChanged;
            kryptonEndDate.ValueChanged -= DateChanged;
        }
        #endregion

        #region Control Events

        /// <summary>
        /// Stores the UseTemplate change immediately instead of waiting for validation.
        /// </summary>
        private void kryptonCheckBoxUseTemplate_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxCheckedChanged(sender, e);
        }

        #endregion

        #endregion
    }
}
