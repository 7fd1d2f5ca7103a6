/*
 * Runs a ten-step wizard on BaseWizard that collects the settings for a Lagrangian simulation.
 * Every step shares one session scope and some of the four settings objects, which this dialog
 * creates in its constructor. The LayerManager, ExplorerWindow and mohidWaterProjectsOpen values
 * are handed to steps only when LoadSteps builds them, so callers set them before that event
 * fires. After each Next or Back, EnableCurrentTab lights the header panel of the step now shown.
 * On closing, steps 2, 7 and 8 get their own Closing call before the base form closes.
 */
using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
using CalviNor.Studio.API;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using TSWizards;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    public partial class DlgMOHIDLagrangianSimulationWizard : BaseWizard
    {
        /// <summary>
        /// One session scope, opened in the constructor and passed as the first argument to every
        /// step.
        /// </summary>
        private ISessionScope scope;
        /// <summary>
        /// Links steps to header panels. Step1 maps to a new panel that is never added to the
        /// header, and step10 has no entry, so on both of those steps every header panel stays
        /// disabled.
        /// </summary>
        private IDictionary<BaseStep, KryptonPanel> StepPanelDic;

        #region MOHID Lagrangian Simulation Step

        MOHIDLagrangianSimulation_Step1 step1;
        MOHIDLagrangianSimulation_Step2 step2;
        MOHIDLagrangianSimulation_Step3 step3;
        MOHIDLagrangianSimulation_Step4 step4;
        MOHIDLagrangianSimulation_Step5 step5;
        MOHIDLagrangianSimulation_Step6 step6;
        MOHIDLagrangianSimulation_Step7 step7;
        MOHIDLagrangianSimulation_Step8 step8;
        MOHIDLagrangianSimulation_Step9 step9;
        MOHIDLagrangianSimulation_Step10 step10;

        #endregion


        /// <summary>
        /// The constructor creates the four settings objects, and LoadSteps passes them to several
        /// steps.
        /// </summary>
        public GeneralSettings SimulationGeneralSettings { get; set; }

        public BoundaryConditions SimulationBoundaryConditions { get; set; }

        public SpillSettings SimulationSpillSettings { get; set; }

        public AdvancedSettings SimulationAdvancedSettings { get; set; }

        public LayerManager LayerManager { get; set; }

        public IExplorerWindowAPI ExplorerWindow { get; set; }

        public IList<Project> mohidWaterProjectsOpen
        {
            get;
            set;
        }

        #region Constructor

        public DlgMOHIDLagrangianSimulationWizard()
            : base()
        {
            InitializeComponent();
            scope = BDManagerBaseClass.Instance.NewISessionScope(false);

            SimulationGeneralSettings = new GeneralSettings();
            // A new install finds the substance lists, coastline and templates beside the program: they
            // become the user's LagrangianWizard folder the first time the wizard opens.
            string wizardFolder = System.IO.Path.Combine(ConfigurationBase.MyDocumentsFolder, "LagrangianWizard");
            string shippedFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LagrangianWizard");
            // The copy runs only when the user's folder is missing and the shipped folder exists.
            // Once the user's folder is present, later changes to the shipped files are not copied
            // again.
            if (!System.IO.Directory.Exists(wizardFolder) && System.IO.Directory.Exists(shippedFolder))
                FileHandler.CopyDirectories(shippedFolder, wizardFolder);
            // This path is set whether or not the copy ran or the file exists.
            SimulationGeneralSettings.CoastLine = System.IO.Path.Combine(ConfigurationBase.MyDocumentsFolder,
                "LagrangianWizard", "Land.xy");

            SimulationBoundaryConditions = new BoundaryConditions();

            SimulationSpillSettings = new SpillSettings();

            SimulationAdvancedSettings = new AdvancedSettings();

            StepPanelDic = new Dictionary<BaseStep, KryptonPanel>();

            // At 74 pixels high, the 24-pixel header panels placed at y = 50 fill the bottom of
            // the strip.
            wizardTop.Height = 74;

            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }

        #endregion

        #region Override Methods

        private void DlgMOHIDLagrangianSimulationWizard_LoadSteps(object sender, EventArgs e)
        {
            // Step7's constructor reports through this flag whether it could be built.
            Boolean result = true;
            progressBarForTools.Visible = false;
            kryptonLabelProgress.Visible = false;
            kryptonLabelStatus.Visible = false;
            //WIZARD PAGES
            step1 = new MOHIDLagrangianSimulation_Step1(scope);
            step2 = new MOHIDLagrangianSimulation_Step2(scope, mohidWaterProjectsOpen, SimulationGeneralSettings);
            step7 = new MOHIDLagrangianSimulation_Step7(scope, SimulationSpillSettings, SimulationGeneralSettings, out result);
            if (result == false)
            {
                // Close is requested, but the rest of this handler still runs, so the remaining
                // steps are built and registered.
                Close();
            }
            // Steps are built in the order 1, 2, 7, 8, 3 to 6, 9, 10, but they are registered
            // below in numeric order, so navigation follows the AddStep order.
            step8 = new MOHIDLagrangianSimulation_Step8(scope, LayerManager, SimulationSpillSettings, SimulationGeneralSettings);
            step3 = new MOHIDLagrangianSimulation_Step3(scope, SimulationBoundaryConditions, SimulationGeneralSettings, SimulationSpillSettings);
            step4 = new MOHIDLagrangianSimulation_Step4(scope, SimulationBoundaryConditions, SimulationGeneralSettings, SimulationSpillSettings);
            step5 = new MOHIDLagrangianSimulation_Step5(scope, SimulationBoundaryConditions, SimulationGeneralSettings, SimulationSpillSettings);
            step6 = new MOHIDLagrangianSimulation_Step6(scope, SimulationBoundaryConditions, SimulationGeneralSettings, SimulationSpillSettings);
            step9 = new MOHIDLagrangianSimulation_Step9(scope, SimulationAdvancedSettings, SimulationSpillSettings);
            step10 = new MOHIDLagrangianSimulation_Step10(scope, SimulationAdvancedSettings, SimulationBoundaryConditions, SimulationGeneralSettings, SimulationSpillSettings, ExplorerWindow);

            //ADDS STEPS OF WIZARD
            AddStep("MOHIDLagrangianSimulation_Step1", step1);
            AddStep("MOHIDLagrangianSimulation_Step2", step2);
            AddStep("MOHIDLagrangianSimulation_Step3", step3);
            AddStep("MOHIDLagrangianSimulation_Step4", step4);
            AddStep("MOHIDLagrangianSimulation_Step5", step5);
            AddStep("MOHIDLagrangianSimulation_Step6", step6);
            AddStep("MOHIDLagrangianSimulation_Step7", step7);
            AddStep("MOHIDLagrangianSimulation_Step8", step8);
            AddStep("MOHIDLagrangianSimulation_Step9", step9);
            AddStep("MOHIDLagrangianSimulation_Step10", step10);

            //create steppanelDIC
            StepPanelDic.Add(step1, new KryptonPanel());
            // The keys are the step instances themselves, so a lookup works only with the same
            // objects that were registered through AddStep.
            StepPanelDic.Add(step2, kryptonPanelGeneralSettings);
            StepPanelDic.Add(step3, kryptonPanelCurrents);
            StepPanelDic.Add(step4, kryptonPanelWaterProperties);
            StepPanelDic.Add(step5, kryptonPanelAtmosphere);
            StepPanelDic.Add(step6, kryptonPanelWaves);
            StepPanelDic.Add(step7, kryptonPanelSubstance);
            StepPanelDic.Add(step8, kryptonPanelLocation);
            StepPanelDic.Add(step9, kryptonPanelAdvancedSettings);
        }

        protected override void OnNextClicked(EventArgs e)
        {
            // The base call moves to the next step first, so GetCurrentStep in EnableCurrentTab
            // already returns the new step.
            base.OnNextClicked(e);
            EnableCurrentTab();
        }

        protected override void OnBackClicked(EventArgs e)
        {
            try
            {
                // If moving back throws, the user sees the message and the dialog is asked to
                // close. EnableCurrentTab still runs afterwards.
                base.OnBackClicked(e);
            }
            catch (Exception ex)
            {
                MessageBoxHandler.ShowErrorMessage("Error Occurred: " + ex.Message, "Error Loading previous step.");
                this.Close();
            }
            EnableCurrentTab();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Only these three steps are given a Closing call.
            step2.Closing();
            step7.Closing();
            step8.Closing();
            base.OnClosing(e);
        }

        #endregion

        #region Private

        private void EnableCurrentTab()
        {
            //Disable step section panels
            kryptonPanelGeneralSettings.Enabled = false;
            kryptonPanelCurrents.Enabled = false;
            kryptonPanelWaterProperties.Enabled = false;
            kryptonPanelAtmosphere.Enabled = false;
            kryptonPanelWaves.Enabled = false;
            kryptonPanelSubstance.Enabled = false;
            kryptonPanelLocation.Enabled = false;
            kryptonPanelAdvancedSettings.Enabled = false;

            KryptonPanel currentPanel;
            BaseStep currentStep = this.GetCurrentStep;
            // For a step with no entry, such as step10, TryGetValue sets currentPanel to null, so
            // no panel is enabled.
            this.StepPanelDic.TryGetValue(currentStep, out currentPanel);
            if (currentPanel != null)
            {
                currentPanel.Enabled = true;
            }
        }

        #endregion
    }
}
