namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    partial class MOHIDLagrangianSimulation_Step9
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxDegradation;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxRessuspension;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSinking;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSedimentation;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxEmulsification;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxDissolution;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox3DProcesses;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxNaturalDispersion;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxEvaporation;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSpreading;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownVerticalDiffusion;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownHorizontalDiffusion;
        private System.Windows.Forms.BindingSource advancedSettingsBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxVolatilization;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxEntrainment;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonUncheck;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonCheck;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MOHIDLagrangianSimulation_Step9));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonUncheck = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonCheck = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxVolatilization = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.advancedSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckBoxEntrainment = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxDegradation = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxRessuspension = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxSinking = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxSedimentation = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxEmulsification = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxDissolution = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBox3DProcesses = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxNaturalDispersion = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxEvaporation = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxSpreading = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNumericUpDownVerticalDiffusion = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownHorizontalDiffusion = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advancedSettingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonUncheck);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonCheck);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxVolatilization);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxEntrainment);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxDegradation);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxRessuspension);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxSinking);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxSedimentation);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxEmulsification);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxDissolution);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBox3DProcesses);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxNaturalDispersion);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxEvaporation);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxSpreading);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonButtonUncheck
            // 
            resources.ApplyResources(this.kryptonButtonUncheck, "kryptonButtonUncheck");
            this.kryptonButtonUncheck.Name = "kryptonButtonUncheck";
            this.kryptonButtonUncheck.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Uncheck;
            this.kryptonButtonUncheck.Values.Text = resources.GetString("kryptonButtonUncheck.Values.Text");
            this.kryptonButtonUncheck.Click += new System.EventHandler(this.kryptonButtonUncheck_Click);
            // 
            // kryptonButtonCheck
            // 
            resources.ApplyResources(this.kryptonButtonCheck, "kryptonButtonCheck");
            this.kryptonButtonCheck.Name = "kryptonButtonCheck";
            this.kryptonButtonCheck.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Check;
            this.kryptonButtonCheck.Values.Text = resources.GetString("kryptonButtonCheck.Values.Text");
            this.kryptonButtonCheck.Click += new System.EventHandler(this.kryptonButtonCheck_Click);
            // 
            // kryptonCheckBoxVolatilization
            // 
            resources.ApplyResources(this.kryptonCheckBoxVolatilization, "kryptonCheckBoxVolatilization");
            this.kryptonCheckBoxVolatilization.Checked = true;
            this.kryptonCheckBoxVolatilization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxVolatilization.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Volatilization", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxVolatilization.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxVolatilization.Name = "kryptonCheckBoxVolatilization";
            this.kryptonCheckBoxVolatilization.Values.Text = resources.GetString("kryptonCheckBoxVolatilization.Values.Text");
            this.kryptonCheckBoxVolatilization.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // advancedSettingsBindingSource
            // 
            this.advancedSettingsBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation.AdvancedSettings);
            // 
            // kryptonCheckBoxEntrainment
            // 
            resources.ApplyResources(this.kryptonCheckBoxEntrainment, "kryptonCheckBoxEntrainment");
            this.kryptonCheckBoxEntrainment.Checked = true;
            this.kryptonCheckBoxEntrainment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxEntrainment.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Entrainment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxEntrainment.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxEntrainment.Name = "kryptonCheckBoxEntrainment";
            this.kryptonCheckBoxEntrainment.Values.Text = resources.GetString("kryptonCheckBoxEntrainment.Values.Text");
            this.kryptonCheckBoxEntrainment.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxDegradation
            // 
            resources.ApplyResources(this.kryptonCheckBoxDegradation, "kryptonCheckBoxDegradation");
            this.kryptonCheckBoxDegradation.Checked = true;
            this.kryptonCheckBoxDegradation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxDegradation.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Degradation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxDegradation.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxDegradation.Name = "kryptonCheckBoxDegradation";
            this.kryptonCheckBoxDegradation.Values.Text = resources.GetString("kryptonCheckBoxDegradation.Values.Text");
            this.kryptonCheckBoxDegradation.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxRessuspension
            // 
            resources.ApplyResources(this.kryptonCheckBoxRessuspension, "kryptonCheckBoxRessuspension");
            this.kryptonCheckBoxRessuspension.Checked = true;
            this.kryptonCheckBoxRessuspension.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxRessuspension.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Ressuspension", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxRessuspension.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxRessuspension.Name = "kryptonCheckBoxRessuspension";
            this.kryptonCheckBoxRessuspension.Values.Text = resources.GetString("kryptonCheckBoxRessuspension.Values.Text");
            this.kryptonCheckBoxRessuspension.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxSinking
            // 
            resources.ApplyResources(this.kryptonCheckBoxSinking, "kryptonCheckBoxSinking");
            this.kryptonCheckBoxSinking.Checked = true;
            this.kryptonCheckBoxSinking.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxSinking.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Sinking", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxSinking.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxSinking.Name = "kryptonCheckBoxSinking";
            this.kryptonCheckBoxSinking.Values.Text = resources.GetString("kryptonCheckBoxSinking.Values.Text");
            this.kryptonCheckBoxSinking.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxSedimentation
            // 
            resources.ApplyResources(this.kryptonCheckBoxSedimentation, "kryptonCheckBoxSedimentation");
            this.kryptonCheckBoxSedimentation.Checked = true;
            this.kryptonCheckBoxSedimentation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxSedimentation.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Sedimentation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxSedimentation.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxSedimentation.Name = "kryptonCheckBoxSedimentation";
            this.kryptonCheckBoxSedimentation.Values.Text = resources.GetString("kryptonCheckBoxSedimentation.Values.Text");
            this.kryptonCheckBoxSedimentation.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxEmulsification
            // 
            resources.ApplyResources(this.kryptonCheckBoxEmulsification, "kryptonCheckBoxEmulsification");
            this.kryptonCheckBoxEmulsification.Checked = true;
            this.kryptonCheckBoxEmulsification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxEmulsification.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Emulsification", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxEmulsification.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxEmulsification.Name = "kryptonCheckBoxEmulsification";
            this.kryptonCheckBoxEmulsification.Values.Text = resources.GetString("kryptonCheckBoxEmulsification.Values.Text");
            this.kryptonCheckBoxEmulsification.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxDissolution
            // 
            resources.ApplyResources(this.kryptonCheckBoxDissolution, "kryptonCheckBoxDissolution");
            this.kryptonCheckBoxDissolution.Checked = true;
            this.kryptonCheckBoxDissolution.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxDissolution.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Dissolution", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxDissolution.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxDissolution.Name = "kryptonCheckBoxDissolution";
            this.kryptonCheckBoxDissolution.Values.Text = resources.GetString("kryptonCheckBoxDissolution.Values.Text");
            this.kryptonCheckBoxDissolution.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBox3DProcesses
            // 
            resources.ApplyResources(this.kryptonCheckBox3DProcesses, "kryptonCheckBox3DProcesses");
            this.kryptonCheckBox3DProcesses.Checked = true;
            this.kryptonCheckBox3DProcesses.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBox3DProcesses.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "TriDimProcesses", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBox3DProcesses.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBox3DProcesses.Name = "kryptonCheckBox3DProcesses";
            this.kryptonCheckBox3DProcesses.Values.Text = resources.GetString("kryptonCheckBox3DProcesses.Values.Text");
            this.kryptonCheckBox3DProcesses.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxNaturalDispersion
            // 
            resources.ApplyResources(this.kryptonCheckBoxNaturalDispersion, "kryptonCheckBoxNaturalDispersion");
            this.kryptonCheckBoxNaturalDispersion.Checked = true;
            this.kryptonCheckBoxNaturalDispersion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxNaturalDispersion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "NaturalDispersion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxNaturalDispersion.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxNaturalDispersion.Name = "kryptonCheckBoxNaturalDispersion";
            this.kryptonCheckBoxNaturalDispersion.Values.Text = resources.GetString("kryptonCheckBoxNaturalDispersion.Values.Text");
            this.kryptonCheckBoxNaturalDispersion.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxEvaporation
            // 
            resources.ApplyResources(this.kryptonCheckBoxEvaporation, "kryptonCheckBoxEvaporation");
            this.kryptonCheckBoxEvaporation.Checked = true;
            this.kryptonCheckBoxEvaporation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxEvaporation.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Evaporation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxEvaporation.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxEvaporation.Name = "kryptonCheckBoxEvaporation";
            this.kryptonCheckBoxEvaporation.Values.Text = resources.GetString("kryptonCheckBoxEvaporation.Values.Text");
            this.kryptonCheckBoxEvaporation.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonCheckBoxSpreading
            // 
            resources.ApplyResources(this.kryptonCheckBoxSpreading, "kryptonCheckBoxSpreading");
            this.kryptonCheckBoxSpreading.Checked = true;
            this.kryptonCheckBoxSpreading.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxSpreading.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.advancedSettingsBindingSource, "Spreading", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxSpreading.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxSpreading.Name = "kryptonCheckBoxSpreading";
            this.kryptonCheckBoxSpreading.Values.Text = resources.GetString("kryptonCheckBoxSpreading.Values.Text");
            this.kryptonCheckBoxSpreading.CheckedChanged += new System.EventHandler(OnCheckBoxCheckedChanged);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownVerticalDiffusion);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownHorizontalDiffusion);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonNumericUpDownVerticalDiffusion
            // 
            this.kryptonNumericUpDownVerticalDiffusion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.advancedSettingsBindingSource, "VerticalDiffusion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownVerticalDiffusion, "kryptonNumericUpDownVerticalDiffusion");
            this.kryptonNumericUpDownVerticalDiffusion.Name = "kryptonNumericUpDownVerticalDiffusion";
            this.kryptonNumericUpDownVerticalDiffusion.Value = new decimal(new int[] {
            25,
            0,
            0,
            262144});
            // 
            // kryptonNumericUpDownHorizontalDiffusion
            // 
            this.kryptonNumericUpDownHorizontalDiffusion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.advancedSettingsBindingSource, "HorizontalDiffusion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownHorizontalDiffusion, "kryptonNumericUpDownHorizontalDiffusion");
            this.kryptonNumericUpDownHorizontalDiffusion.Name = "kryptonNumericUpDownHorizontalDiffusion";
            this.kryptonNumericUpDownHorizontalDiffusion.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // MOHIDLagrangianSimulation_Step9
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "MOHIDLagrangianSimulation_Step9";
            this.NextStep = "MOHIDLagrangianSimulation_Step10";
            this.PreviousStep = "MOHIDLagrangianSimulation_Step6";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.kryptonHeaderGroup1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advancedSettingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
