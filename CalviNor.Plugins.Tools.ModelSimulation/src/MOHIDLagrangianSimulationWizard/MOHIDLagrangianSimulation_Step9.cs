/*
 * Wizard step that edits a shared AdvancedSettings object through data binding: the constructor
 * binds it and writes default diffusion values and process flags into it. Each forward arrival
 * calls LoadSettings, which shows only the process check boxes that apply to the spill substance
 * type in SimulationSpillSettings. Check-box changes are pushed into the settings at once by
 * OnCheckBoxCheckedChanged, and the Check/Uncheck buttons reach the settings through that same
 * handler. OnNext advances only if SaveSettings leaves its flag true.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TSWizards;
using ComponentFactory.Krypton.Toolkit;
using PT.FrameworkIntegration.DAL;
using CalviNor.GIS.LayerManager;
using SharpMap.Layers;


namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    public partial class MOHIDLagrangianSimulation_Step9 : BaseStep
    {
        PT.FrameworkIntegration.DAL.ISessionScope scope;
        
        public Views.MOHIDLagrangianSimulation.AdvancedSettings SimulationAdvancedSettings { get; set; }
        public bool StepSaved { get; set; }
        public Views.MOHIDLagrangianSimulation.SpillSettings SimulationSpillSettings { get; set; }

        /// <summary>
        /// The designer binds to the AdvancedSettings type; the binding source is re-pointed to the
        /// instance passed in here, after InitializeComponent has created the controls.
        /// </summary>
        public MOHIDLagrangianSimulation_Step9(PT.FrameworkIntegration.DAL.ISessionScope scope,
            Views.MOHIDLagrangianSimulation.AdvancedSettings advancedSettings,
            Views.MOHIDLagrangianSimulation.SpillSettings spillSettings
            )
        {
            this.scope = scope;
            this.SimulationAdvancedSettings = advancedSettings;
            this.SimulationSpillSettings = spillSettings;

            InitializeComponent();

            this.advancedSettingsBindingSource.DataSource = this.SimulationAdvancedSettings;

            // Horizontal diffusion is an integer from 0 to 100 in steps of 1.
            this.kryptonNumericUpDownHorizontalDiffusion.Minimum = 0;
            this.kryptonNumericUpDownHorizontalDiffusion.Maximum = 100;
            this.kryptonNumericUpDownHorizontalDiffusion.DecimalPlaces = 0;
            this.kryptonNumericUpDownHorizontalDiffusion.Increment = 1;
            this.SimulationAdvancedSettings.HorizontalDiffusion = 5;

            // Vertical diffusion runs from 0 to 0.1, shown with 4 decimals and stepped by 0.001,
            // so the default 0.0025 fits inside the range.
            this.kryptonNumericUpDownVerticalDiffusion.Minimum = 0;
            this.kryptonNumericUpDownVerticalDiffusion.Maximum = Convert.ToDecimal(0.1);
            this.kryptonNumericUpDownVerticalDiffusion.DecimalPlaces = 4;
            this.kryptonNumericUpDownVerticalDiffusion.Increment = Convert.ToDecimal(0.001);
            this.SimulationAdvancedSettings.VerticalDiffusion = 0.0025;

            // Every process flag starts true, including flags whose check boxes LoadSettings later
            // hides.
            this.SimulationAdvancedSettings.TriDimProcesses = true;
            this.SimulationAdvancedSettings.Degradation = true;
            this.SimulationAdvancedSettings.Dissolution = true;
            this.SimulationAdvancedSettings.Emulsification = true;
            this.SimulationAdvancedSettings.Entrainment = true;
            this.SimulationAdvancedSettings.Evaporation = true;
            this.SimulationAdvancedSettings.NaturalDispersion = true;
            this.SimulationAdvancedSettings.Ressuspension = true;
            this.SimulationAdvancedSettings.Sedimentation = true;
            this.SimulationAdvancedSettings.Sinking = true;
            this.SimulationAdvancedSettings.Spreading = true;
            this.SimulationAdvancedSettings.Volatilization = true;
          
        }

        /// <summary>
        /// Resets visibility on each call so a change of substance type between visits hides the
        /// check boxes of the previous type.
        /// </summary>
        public void LoadSettings()
        {
            this.kryptonHeaderGroup3.Visible = false;
            this.kryptonCheckBox3DProcesses.Visible = false;
            this.kryptonCheckBoxDegradation.Visible = false;
            this.kryptonCheckBoxDissolution.Visible = false;
            this.kryptonCheckBoxEmulsification.Visible = false;
            this.kryptonCheckBoxEvaporation.Visible = false;
            this.kryptonCheckBoxNaturalDispersion.Visible = false;
            this.kryptonCheckBoxRessuspension.Visible = false;
            this.kryptonCheckBoxSedimentation.Visible = false;
            this.kryptonCheckBoxSinking.Visible = false;
            this.kryptonCheckBoxSpreading.Visible = false;
            this.kryptonCheckBoxEntrainment.Visible = false;
            this.kryptonCheckBoxVolatilization.Visible = false;

            // Oil spills show 7 processes: spreading, evaporation, natural dispersion, 3D
            // processes, dissolution, emulsification and sedimentation.
            if (this.SimulationSpillSettings.SpillSubstance.Type == Domain.SpillSubstance.SubstanceType.OilSpill)
            {
                this.kryptonHeaderGroup3.Visible = true;
                this.kryptonCheckBoxSpreading.Visible = true;
                this.kryptonCheckBoxEvaporation.Visible = true;
                this.kryptonCheckBoxNaturalDispersion.Visible = true;
                this.kryptonCheckBox3DProcesses.Visible = true;
                this.kryptonCheckBoxDissolution.Visible = true;
                this.kryptonCheckBoxEmulsification.Visible = true;
                this.kryptonCheckBoxSedimentation.Visible = true;
            }

            // Chemical spills show 11 processes: all except emulsification. For any other
            // substance type the whole group stays hidden. Hiding only changes visibility, so
            // hidden flags keep their bound values.
            if (this.SimulationSpillSettings.SpillSubstance.Type == Domain.SpillSubstance.SubstanceType.ChemicalSpill)
            {
                this.kryptonHeaderGroup3.Visible = true;
                this.kryptonCheckBoxSpreading.Visible = true;
                this.kryptonCheckBoxEvaporation.Visible = true;
                this.kryptonCheckBoxNaturalDispersion.Visible = true;
                this.kryptonCheckBox3DProcesses.Visible = true;
                this.kryptonCheckBoxDissolution.Visible = true;
                this.kryptonCheckBoxSedimentation.Visible = true;
                this.kryptonCheckBoxSinking.Visible = true;
                this.kryptonCheckBoxRessuspension.Visible = true;
                this.kryptonCheckBoxDegradation.Visible = true;
                this.kryptonCheckBoxEntrainment.Visible = true;
                this.kryptonCheckBoxVolatilization.Visible = true;
            }  
        }

        /// <summary>
        /// Visibility is rebuilt only when moving forward; returning with Back keeps the layout
        /// from the last forward visit.
        /// </summary>
        protected override void OnShowStep(TSWizards.ShowStepEventArgs e)
        {
            if (e.Direction == TSWizards.BaseWizard.StepDirection.Forward)
            {
                this.LoadSettings();
            }
            base.OnShowStep(e);
        }

        protected override void OnNext()
        {
            // SaveSettings can set this to false to keep the wizard on this step.
            bool stepSaved = true;

            this.SaveSettings(ref stepSaved);

            if (stepSaved)
                base.OnNext();
        }

        public void SaveSettings(ref bool canContinue)
        {
            
        }

        /// <summary>
        /// Only visible check boxes are set, so processes hidden for the current substance keep
        /// their values; the buttons in the same panel fail the type test. Setting Checked raises
        /// CheckedChanged, which writes each change into the settings.
        /// </summary>
        private void kryptonButtonCheck_Click(object sender, EventArgs e)
        {
            foreach (var c in this.kryptonHeaderGroup3.Panel.Controls)
            {
                if (c is KryptonCheckBox)
                {
                    var cb = (KryptonCheckBox)c;
                    // Visible also reads false when a parent is hidden, so nothing changes while
                    // the group is hidden.
                    if (cb.Visible == true)
                        cb.Checked = true;
                }
            }
        }

        /// <summary>
        /// Mirrors kryptonButtonCheck_Click, clearing the visible check boxes instead.
        /// </summary>
        private void kryptonButtonUncheck_Click(object sender, EventArgs e)
        {
            foreach (var c in this.kryptonHeaderGroup3.Panel.Controls)
            {
                if (c is KryptonCheckBox)
                {
                    var cb = (KryptonCheckBox)c;
                    if (cb.Visible == true)
                        cb.Checked = false;
                }
            }
        }

        /// <summary>
        /// Wired only to the process check boxes in the designer, so the cast is expected to
        /// succeed.
        /// </summary>
        private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckBox cb = sender as KryptonCheckBox;
            var bindings = cb.DataBindings.Cast<Binding>();
            foreach (var bind in bindings)
            {
                // Writes the new CheckState to the bound settings property right away, then reads
                // it back so the check box matches the value the settings object holds.
                bind.WriteValue();
                bind.ReadValue();
            }
        }
    }
}
