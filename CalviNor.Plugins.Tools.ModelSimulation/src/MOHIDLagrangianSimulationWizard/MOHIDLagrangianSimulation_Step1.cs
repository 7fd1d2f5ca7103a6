/*
 * First page of the lagrangian spill simulation wizard. It builds a header group holding one fixed
 * introduction label and sets NextStep to MOHIDLagrangianSimulation_Step2, so the wizard goes on
 * to the general settings page when Next is pressed. The page takes no input, and nothing on it
 * needs checking before moving on.
 */
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    /// <summary>
    /// Simulation Wizard Step 1 - Introduction: tells what the wizard builds and the steps it goes through.
    /// </summary>
    public class MOHIDLagrangianSimulation_Step1 : TSWizards.BaseStep
    {
        #region Private Variables

        private ISessionScope scope;

        #endregion

        #region Constructors

        /// <summary>
        /// MOHID Lagrangian Simulation Wizard - Step 1 - Introduction
        /// </summary>
        /// <param name="scope">DAL session scope</param>
        public MOHIDLagrangianSimulation_Step1(ISessionScope scope)
        {
            this.scope = scope;

            InitializeComponent();
        }

        #endregion

        #region Windows Form Designer generated code

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupIntroduction;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelIntroduction;

        /// <summary>
        /// Lays out the page. NextStep is a plain string, so it has to stay matched to the name of
        /// the following step class. The Description banner is inherited from BaseStep, which is
        /// why it is sized here without being created.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonHeaderGroupIntroduction = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelIntroduction = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupIntroduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupIntroduction.Panel)).BeginInit();
            this.kryptonHeaderGroupIntroduction.Panel.SuspendLayout();
            this.kryptonHeaderGroupIntroduction.SuspendLayout();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(984, 33);
            this.Description.Text = "MOHID Water Lagrangian Spill Simulation";
            // 
            // kryptonHeaderGroupIntroduction
            // 
            this.kryptonHeaderGroupIntroduction.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupIntroduction.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupIntroduction.Location = new System.Drawing.Point(5, 36);
            this.kryptonHeaderGroupIntroduction.Name = "kryptonHeaderGroupIntroduction";
            // 
            // kryptonHeaderGroupIntroduction.Panel
            // 
            this.kryptonHeaderGroupIntroduction.Panel.Controls.Add(this.kryptonLabelIntroduction);
            this.kryptonHeaderGroupIntroduction.Size = new System.Drawing.Size(990, 480);
            this.kryptonHeaderGroupIntroduction.TabIndex = 0;
            this.kryptonHeaderGroupIntroduction.ValuesPrimary.Heading = "Introduction";
            this.kryptonHeaderGroupIntroduction.ValuesPrimary.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Particle2;
            // 
            // kryptonLabelIntroduction
            // 
            this.kryptonLabelIntroduction.Location = new System.Drawing.Point(20, 20);
            this.kryptonLabelIntroduction.Name = "kryptonLabelIntroduction";
            this.kryptonLabelIntroduction.Size = new System.Drawing.Size(940, 400);
            this.kryptonLabelIntroduction.TabIndex = 0;
            this.kryptonLabelIntroduction.Values.Text = "This wizard creates a MOHID Water lagrangian spill simulation in one of the MOHID Water projects of the open solution.\n\n" +
                "General Settings: project, template simulation, simulation name and period, backtracking.\n" +
                "Substance: oil, chemical (HNS), floating object, human body or passive tracer, and its properties.\n" +
                "Location: the spill points or areas drawn on the map, instantaneous or continuous.\n" +
                "Currents, Water Properties, Atmosphere and Waves: constant values or the results of the model domains in the database.\n" +
                "Advanced Settings: diffusion and the processes the substance undergoes.\n\n" +
                "When the wizard finishes, the simulation files are written and the simulation is run.\n\n" +
                "Press Next to start.";
            // 
            // MOHIDLagrangianSimulation_Step1
            // 
            this.Controls.Add(this.kryptonHeaderGroupIntroduction);
            this.Name = "MOHIDLagrangianSimulation_Step1";
            this.NextStep = "MOHIDLagrangianSimulation_Step2";
            this.Size = new System.Drawing.Size(1000, 520);
            this.Controls.SetChildIndex(this.kryptonHeaderGroupIntroduction, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupIntroduction.Panel)).EndInit();
            this.kryptonHeaderGroupIntroduction.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupIntroduction.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupIntroduction)).EndInit();
            this.kryptonHeaderGroupIntroduction.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
