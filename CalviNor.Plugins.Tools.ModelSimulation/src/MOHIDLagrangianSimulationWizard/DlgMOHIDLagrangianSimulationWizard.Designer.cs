namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    partial class DlgMOHIDLagrangianSimulationWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMOHIDLagrangianSimulationWizard));
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonPanelAdvancedSettings = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabelAdvancedSettinngs = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelLocation = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelSubstance = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelWaves = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelAtmosphere = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelWaterProperties = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelCurrents = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelGeneralSettings = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progressBarForTools = new System.Windows.Forms.ProgressBar();
            this.kryptonLabelProgress = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.wizardTop.SuspendLayout();
            this.panelStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelAdvancedSettings)).BeginInit();
            this.kryptonPanelAdvancedSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelLocation)).BeginInit();
            this.kryptonPanelLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelSubstance)).BeginInit();
            this.kryptonPanelSubstance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelWaves)).BeginInit();
            this.kryptonPanelWaves.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelAtmosphere)).BeginInit();
            this.kryptonPanelAtmosphere.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelWaterProperties)).BeginInit();
            this.kryptonPanelWaterProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelCurrents)).BeginInit();
            this.kryptonPanelCurrents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelGeneralSettings)).BeginInit();
            this.kryptonPanelGeneralSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardTop
            // 
            this.wizardTop.Controls.Add(this.kryptonPanelAdvancedSettings);
            this.wizardTop.Controls.Add(this.kryptonPanelWaves);
            this.wizardTop.Controls.Add(this.kryptonPanelLocation);
            this.wizardTop.Controls.Add(this.kryptonPanelSubstance);
            this.wizardTop.Controls.Add(this.kryptonPanelAtmosphere);
            this.wizardTop.Controls.Add(this.kryptonPanelWaterProperties);
            this.wizardTop.Controls.Add(this.kryptonPanelCurrents);
            this.wizardTop.Controls.Add(this.kryptonPanelGeneralSettings);
            this.wizardTop.Location = new System.Drawing.Point(0, 2);
            this.wizardTop.Size = new System.Drawing.Size(1014, 74);
            this.wizardTop.Controls.SetChildIndex(this.kryptonPanelGeneralSettings, 0);
            this.wizardTop.Controls.SetChildIndex(this.kryptonPanelCurrents, 0);
            this.wizardTop.Controls.SetChildIndex(this.kryptonPanelWaterProperties, 0);
            this.wizardTop.Controls.SetChildIndex(this.kryptonPanelAtmosphere, 0);
            this.wizardTop.Controls.SetChildIndex(this.kryptonPanelSubstance, 0);
            this.wizardTop.Controls.SetChildIndex(this.kryptonPanelLocation, 0);
            this.wizardTop.Controls.SetChildIndex(this.kryptonPanelWaves, 0);
            this.wizardTop.Controls.SetChildIndex(this.kryptonPanelAdvancedSettings, 0);
            // 
            // cancel
            // 
            this.cancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("cancel.Values.Image")));
            this.cancel.Values.Text = "Cancel";
            // 
            // back
            // 
            this.back.Location = new System.Drawing.Point(798, 8);
            this.back.Values.Image = ((System.Drawing.Image)(resources.GetObject("back.Values.Image")));
            this.back.Values.Text = "Back";
            // 
            // next
            // 
            this.next.Location = new System.Drawing.Point(894, 8);
            this.next.Values.Image = ((System.Drawing.Image)(resources.GetObject("next.Values.Image")));
            this.next.Values.Text = "Next ";
            // 
            // panelStep
            // 
            this.panelStep.BackColor = System.Drawing.SystemColors.Control;
            this.panelStep.Controls.Add(this.progressBarForTools);
            this.panelStep.Controls.Add(this.kryptonLabelStatus);
            this.panelStep.Controls.Add(this.kryptonLabelProgress);
            this.panelStep.Location = new System.Drawing.Point(0, 76);
            this.panelStep.Size = new System.Drawing.Size(1014, 541);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(679, 0);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(50, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonPanelAdvancedSettings
            // 
            this.kryptonPanelAdvancedSettings.Controls.Add(this.kryptonLabelAdvancedSettinngs);
            this.kryptonPanelAdvancedSettings.Enabled = false;
            this.kryptonPanelAdvancedSettings.Location = new System.Drawing.Point(883, 50);
            this.kryptonPanelAdvancedSettings.Name = "kryptonPanelAdvancedSettings";
            this.kryptonPanelAdvancedSettings.Size = new System.Drawing.Size(126, 24);
            this.kryptonPanelAdvancedSettings.StateDisabled.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonPanelAdvancedSettings.StateNormal.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(193)))), ((int)(((byte)(17)))));
            this.kryptonPanelAdvancedSettings.TabIndex = 17;
            // 
            // kryptonLabelAdvancedSettinngs
            // 
            this.kryptonLabelAdvancedSettinngs.Location = new System.Drawing.Point(35, 3);
            this.kryptonLabelAdvancedSettinngs.Name = "kryptonLabelAdvancedSettinngs";
            this.kryptonLabelAdvancedSettinngs.Size = new System.Drawing.Size(64, 20);
            this.kryptonLabelAdvancedSettinngs.TabIndex = 1;
            this.kryptonLabelAdvancedSettinngs.Values.Text = "Advanced";
            // 
            // kryptonPanelLocation
            // 
            this.kryptonPanelLocation.Controls.Add(this.kryptonLabel7);
            this.kryptonPanelLocation.Enabled = false;
            this.kryptonPanelLocation.Location = new System.Drawing.Point(255, 50);
            this.kryptonPanelLocation.Name = "kryptonPanelLocation";
            this.kryptonPanelLocation.Size = new System.Drawing.Size(126, 24);
            this.kryptonPanelLocation.StateDisabled.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonPanelLocation.StateNormal.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(193)))), ((int)(((byte)(17)))));
            this.kryptonPanelLocation.TabIndex = 16;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(35, 1);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(57, 20);
            this.kryptonLabel7.TabIndex = 1;
            this.kryptonLabel7.Values.Text = "Location";
            // 
            // kryptonPanelSubstance
            // 
            this.kryptonPanelSubstance.Controls.Add(this.kryptonLabel6);
            this.kryptonPanelSubstance.Enabled = false;
            this.kryptonPanelSubstance.Location = new System.Drawing.Point(129, 50);
            this.kryptonPanelSubstance.Name = "kryptonPanelSubstance";
            this.kryptonPanelSubstance.Size = new System.Drawing.Size(126, 24);
            this.kryptonPanelSubstance.StateDisabled.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonPanelSubstance.StateNormal.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(193)))), ((int)(((byte)(17)))));
            this.kryptonPanelSubstance.TabIndex = 15;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(33, 2);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(66, 20);
            this.kryptonLabel6.TabIndex = 1;
            this.kryptonLabel6.Values.Text = "Substance";
            // 
            // kryptonPanelWaves
            // 
            this.kryptonPanelWaves.Controls.Add(this.kryptonLabel5);
            this.kryptonPanelWaves.Enabled = false;
            this.kryptonPanelWaves.Location = new System.Drawing.Point(757, 50);
            this.kryptonPanelWaves.Name = "kryptonPanelWaves";
            this.kryptonPanelWaves.Size = new System.Drawing.Size(126, 24);
            this.kryptonPanelWaves.StateDisabled.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonPanelWaves.StateNormal.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(193)))), ((int)(((byte)(17)))));
            this.kryptonPanelWaves.TabIndex = 14;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(42, 3);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel5.TabIndex = 1;
            this.kryptonLabel5.Values.Text = "Waves";
            // 
            // kryptonPanelAtmosphere
            // 
            this.kryptonPanelAtmosphere.Controls.Add(this.kryptonLabel4);
            this.kryptonPanelAtmosphere.Enabled = false;
            this.kryptonPanelAtmosphere.Location = new System.Drawing.Point(632, 50);
            this.kryptonPanelAtmosphere.Name = "kryptonPanelAtmosphere";
            this.kryptonPanelAtmosphere.Size = new System.Drawing.Size(126, 24);
            this.kryptonPanelAtmosphere.StateDisabled.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonPanelAtmosphere.StateNormal.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(193)))), ((int)(((byte)(17)))));
            this.kryptonPanelAtmosphere.TabIndex = 13;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(31, 4);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(77, 20);
            this.kryptonLabel4.TabIndex = 1;
            this.kryptonLabel4.Values.Text = "Atmosphere";
            // 
            // kryptonPanelWaterProperties
            // 
            this.kryptonPanelWaterProperties.Controls.Add(this.kryptonLabel2);
            this.kryptonPanelWaterProperties.Enabled = false;
            this.kryptonPanelWaterProperties.Location = new System.Drawing.Point(506, 50);
            this.kryptonPanelWaterProperties.Name = "kryptonPanelWaterProperties";
            this.kryptonPanelWaterProperties.Size = new System.Drawing.Size(126, 24);
            this.kryptonPanelWaterProperties.StateDisabled.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonPanelWaterProperties.StateNormal.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(193)))), ((int)(((byte)(17)))));
            this.kryptonPanelWaterProperties.TabIndex = 12;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(18, 2);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(99, 20);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Values.Text = "WaterProperties";
            // 
            // kryptonPanelCurrents
            // 
            this.kryptonPanelCurrents.Controls.Add(this.kryptonLabel3);
            this.kryptonPanelCurrents.Enabled = false;
            this.kryptonPanelCurrents.Location = new System.Drawing.Point(381, 50);
            this.kryptonPanelCurrents.Name = "kryptonPanelCurrents";
            this.kryptonPanelCurrents.Size = new System.Drawing.Size(126, 24);
            this.kryptonPanelCurrents.StateDisabled.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonPanelCurrents.StateNormal.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(193)))), ((int)(((byte)(17)))));
            this.kryptonPanelCurrents.TabIndex = 11;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(36, 3);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(57, 20);
            this.kryptonLabel3.TabIndex = 1;
            this.kryptonLabel3.Values.Text = "Currents";
            // 
            // kryptonPanelGeneralSettings
            // 
            this.kryptonPanelGeneralSettings.Controls.Add(this.kryptonLabel1);
            this.kryptonPanelGeneralSettings.Enabled = false;
            this.kryptonPanelGeneralSettings.Location = new System.Drawing.Point(3, 50);
            this.kryptonPanelGeneralSettings.Name = "kryptonPanelGeneralSettings";
            this.kryptonPanelGeneralSettings.Size = new System.Drawing.Size(126, 24);
            this.kryptonPanelGeneralSettings.StateDisabled.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.kryptonPanelGeneralSettings.StateNormal.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(193)))), ((int)(((byte)(17)))));
            this.kryptonPanelGeneralSettings.TabIndex = 10;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(32, 1);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(52, 20);
            this.kryptonLabel1.TabIndex = 1;
            this.kryptonLabel1.Values.Text = "General";
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabelStatus.Location = new System.Drawing.Point(734, 519);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabelStatus.TabIndex = 11;
            this.kryptonLabelStatus.Values.Text = "Ready";
            // 
            // progressBarForTools
            // 
            this.progressBarForTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarForTools.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.progressBarForTools.Location = new System.Drawing.Point(734, 503);
            this.progressBarForTools.Name = "progressBarForTools";
            this.progressBarForTools.Size = new System.Drawing.Size(192, 10);
            this.progressBarForTools.TabIndex = 9;
            // 
            // kryptonLabelProgress
            // 
            this.kryptonLabelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabelProgress.Location = new System.Drawing.Point(932, 498);
            this.kryptonLabelProgress.Name = "kryptonLabelProgress";
            this.kryptonLabelProgress.Size = new System.Drawing.Size(41, 20);
            this.kryptonLabelProgress.TabIndex = 10;
            this.kryptonLabelProgress.Values.Text = "100%";
            // 
            // DlgMOHIDLagrangianSimulationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 661);
            this.Controls.Add(this.kryptonBorderEdge1);
            this.FirstStepName = "MOHIDLagrangianSimulation_Step1";
            this.Logo = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Particle2;
            this.Name = "DlgMOHIDLagrangianSimulationWizard";
            this.SideBarImage = null;
            this.SideBarLogo = null;
            this.Text = "Lagrangian Simulation Wizard";
            this.LoadSteps += new System.EventHandler(this.DlgMOHIDLagrangianSimulationWizard_LoadSteps);
            this.Controls.SetChildIndex(this.kryptonBorderEdge1, 0);
            this.Controls.SetChildIndex(this.wizardTop, 0);
            this.Controls.SetChildIndex(this.panelStep, 0);
            this.wizardTop.ResumeLayout(false);
            this.wizardTop.PerformLayout();
            this.panelStep.ResumeLayout(false);
            this.panelStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelAdvancedSettings)).EndInit();
            this.kryptonPanelAdvancedSettings.ResumeLayout(false);
            this.kryptonPanelAdvancedSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelLocation)).EndInit();
            this.kryptonPanelLocation.ResumeLayout(false);
            this.kryptonPanelLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelSubstance)).EndInit();
            this.kryptonPanelSubstance.ResumeLayout(false);
            this.kryptonPanelSubstance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelWaves)).EndInit();
            this.kryptonPanelWaves.ResumeLayout(false);
            this.kryptonPanelWaves.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelAtmosphere)).EndInit();
            this.kryptonPanelAtmosphere.ResumeLayout(false);
            this.kryptonPanelAtmosphere.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelWaterProperties)).EndInit();
            this.kryptonPanelWaterProperties.ResumeLayout(false);
            this.kryptonPanelWaterProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelCurrents)).EndInit();
            this.kryptonPanelCurrents.ResumeLayout(false);
            this.kryptonPanelCurrents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelGeneralSettings)).EndInit();
            this.kryptonPanelGeneralSettings.ResumeLayout(false);
            this.kryptonPanelGeneralSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelAdvancedSettings;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelAdvancedSettinngs;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelLocation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelSubstance;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelWaves;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelAtmosphere;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelWaterProperties;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelCurrents;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelGeneralSettings;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        protected System.Windows.Forms.ProgressBar progressBarForTools;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelProgress;
    }
}
