namespace CalviNor.CoastalRisk.UI
{
    partial class DlgRiskOnDemand
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRiskOnDemand));
            this.openFileDialogBrowseFile = new System.Windows.Forms.OpenFileDialog();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonBrowseFolder = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxVessel = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxShoreline = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePickerRiskFrequencyPeriod = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonCheckBoxShowOutputPanel = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxLagrangianModel = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButtonDetermineRisk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePickerEndTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonDateTimePickerStartDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonLabelEndDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStartDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePickerEndDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonDateTimePickerStartTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonHeaderGroupConfiguration = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroupBrowseConfiguration = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupSaveConfigurationFile = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.saveFileDialogShoreline = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogVessel = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
            this.kryptonSplitContainerBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).BeginInit();
            this.kryptonPanelToolDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.kryptonPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfiguration.Panel)).BeginInit();
            this.kryptonHeaderGroupConfiguration.Panel.SuspendLayout();
            this.kryptonHeaderGroupConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonSplitContainerBasePanel.Size = new System.Drawing.Size(324, 720);
            this.kryptonSplitContainerBasePanel.SplitterDistance = 690;
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // progressBarForTools
            // 
            this.progressBarForTools.Size = new System.Drawing.Size(139, 10);
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.Size = new System.Drawing.Size(324, 720);
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLightWhite;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(316, 408);
            this.propertyGrid1.TabIndex = 0;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBrowseFolder);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxVessel);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxShoreline);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDateTimePickerRiskFrequencyPeriod);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxShowOutputPanel);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxLagrangianModel);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonDetermineRisk);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDateTimePickerEndTime);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDateTimePickerStartDate);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelEndDate);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStartDate);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDateTimePickerEndDate);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDateTimePickerStartTime);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(6);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(318, 238);
            this.kryptonHeaderGroup1.TabIndex = 11;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Data Time Interval";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(9, 188);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(203, 20);
            this.kryptonLabel4.TabIndex = 51;
            this.kryptonLabel4.Values.Text = "Press to start the risk calculation ->";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButton1.Location = new System.Drawing.Point(282, 152);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(25, 25);
            this.kryptonButton1.TabIndex = 50;
            this.kryptonButton1.Values.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.Open;
            this.kryptonButton1.Values.Text = "";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonButtonBrowseFolder
            // 
            this.kryptonButtonBrowseFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonBrowseFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonBrowseFolder.Location = new System.Drawing.Point(282, 121);
            this.kryptonButtonBrowseFolder.Name = "kryptonButtonBrowseFolder";
            this.kryptonButtonBrowseFolder.Size = new System.Drawing.Size(25, 25);
            this.kryptonButtonBrowseFolder.TabIndex = 49;
            this.kryptonButtonBrowseFolder.Values.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.Open;
            this.kryptonButtonBrowseFolder.Values.Text = "";
            this.kryptonButtonBrowseFolder.Click += new System.EventHandler(this.kryptonButtonBrowseFolder_Click);
            // 
            // kryptonTextBoxVessel
            // 
            this.kryptonTextBoxVessel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxVessel.Location = new System.Drawing.Point(104, 154);
            this.kryptonTextBoxVessel.Name = "kryptonTextBoxVessel";
            this.kryptonTextBoxVessel.Size = new System.Drawing.Size(172, 23);
            this.kryptonTextBoxVessel.TabIndex = 48;
            // 
            // kryptonTextBoxShoreline
            // 
            this.kryptonTextBoxShoreline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxShoreline.Location = new System.Drawing.Point(104, 123);
            this.kryptonTextBoxShoreline.Name = "kryptonTextBoxShoreline";
            this.kryptonTextBoxShoreline.Size = new System.Drawing.Size(172, 23);
            this.kryptonTextBoxShoreline.TabIndex = 47;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(9, 157);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel3.TabIndex = 46;
            this.kryptonLabel3.Values.Text = "Vessel CSV:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(9, 126);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(89, 20);
            this.kryptonLabel2.TabIndex = 45;
            this.kryptonLabel2.Values.Text = "Shoreline CSV:";
            // 
            // kryptonDateTimePickerRiskFrequencyPeriod
            // 
            this.kryptonDateTimePickerRiskFrequencyPeriod.Location = new System.Drawing.Point(134, 63);
            this.kryptonDateTimePickerRiskFrequencyPeriod.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.kryptonDateTimePickerRiskFrequencyPeriod.Name = "kryptonDateTimePickerRiskFrequencyPeriod";
            this.kryptonDateTimePickerRiskFrequencyPeriod.Size = new System.Drawing.Size(54, 22);
            this.kryptonDateTimePickerRiskFrequencyPeriod.TabIndex = 44;
            this.kryptonDateTimePickerRiskFrequencyPeriod.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // kryptonCheckBoxShowOutputPanel
            // 
            this.kryptonCheckBoxShowOutputPanel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxShowOutputPanel.Location = new System.Drawing.Point(134, 91);
            this.kryptonCheckBoxShowOutputPanel.Name = "kryptonCheckBoxShowOutputPanel";
            this.kryptonCheckBoxShowOutputPanel.Size = new System.Drawing.Size(129, 20);
            this.kryptonCheckBoxShowOutputPanel.TabIndex = 43;
            this.kryptonCheckBoxShowOutputPanel.Text = "Show Output Panel";
            this.kryptonCheckBoxShowOutputPanel.Values.Text = "Show Output Panel";
            // 
            // kryptonCheckBoxLagrangianModel
            // 
            this.kryptonCheckBoxLagrangianModel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxLagrangianModel.Location = new System.Drawing.Point(13, 91);
            this.kryptonCheckBoxLagrangianModel.Name = "kryptonCheckBoxLagrangianModel";
            this.kryptonCheckBoxLagrangianModel.Size = new System.Drawing.Size(108, 20);
            this.kryptonCheckBoxLagrangianModel.TabIndex = 43;
            this.kryptonCheckBoxLagrangianModel.Text = "Use Lagrangian";
            this.kryptonCheckBoxLagrangianModel.Values.Text = "Use Lagrangian";
            // 
            // kryptonButtonDetermineRisk
            // 
            this.kryptonButtonDetermineRisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonDetermineRisk.Location = new System.Drawing.Point(282, 183);
            this.kryptonButtonDetermineRisk.Name = "kryptonButtonDetermineRisk";
            this.kryptonButtonDetermineRisk.Size = new System.Drawing.Size(25, 25);
            this.kryptonButtonDetermineRisk.TabIndex = 34;
            this.kryptonButtonDetermineRisk.Values.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.Execute;
            this.kryptonButtonDetermineRisk.Values.Text = "";
            this.kryptonButtonDetermineRisk.Click += new System.EventHandler(this.kryptonButtonDetermineRisk_Click);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(9, 65);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(85, 20);
            this.kryptonLabel1.TabIndex = 41;
            this.kryptonLabel1.Values.Text = "Time Step (h):";
            // 
            // kryptonDateTimePickerEndTime
            // 
            this.kryptonDateTimePickerEndTime.CustomFormat = "HH:mm";
            this.kryptonDateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePickerEndTime.Location = new System.Drawing.Point(194, 36);
            this.kryptonDateTimePickerEndTime.Name = "kryptonDateTimePickerEndTime";
            this.kryptonDateTimePickerEndTime.ShowUpDown = true;
            this.kryptonDateTimePickerEndTime.Size = new System.Drawing.Size(54, 21);
            this.kryptonDateTimePickerEndTime.TabIndex = 40;
            this.kryptonDateTimePickerEndTime.ValueNullable = new System.DateTime(2013, 10, 1, 0, 0, 0, 0);
            // 
            // kryptonDateTimePickerStartDate
            // 
            this.kryptonDateTimePickerStartDate.CustomFormat = "yyyy-MM-dd";
            this.kryptonDateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePickerStartDate.Location = new System.Drawing.Point(95, 9);
            this.kryptonDateTimePickerStartDate.Name = "kryptonDateTimePickerStartDate";
            this.kryptonDateTimePickerStartDate.Size = new System.Drawing.Size(93, 21);
            this.kryptonDateTimePickerStartDate.TabIndex = 35;
            // 
            // kryptonLabelEndDate
            // 
            this.kryptonLabelEndDate.Location = new System.Drawing.Point(9, 37);
            this.kryptonLabelEndDate.Name = "kryptonLabelEndDate";
            this.kryptonLabelEndDate.Size = new System.Drawing.Size(63, 20);
            this.kryptonLabelEndDate.TabIndex = 39;
            this.kryptonLabelEndDate.Values.Text = "End Date:";
            // 
            // kryptonLabelStartDate
            // 
            this.kryptonLabelStartDate.Location = new System.Drawing.Point(9, 10);
            this.kryptonLabelStartDate.Name = "kryptonLabelStartDate";
            this.kryptonLabelStartDate.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabelStartDate.TabIndex = 36;
            this.kryptonLabelStartDate.Values.Text = "Start Date:";
            // 
            // kryptonDateTimePickerEndDate
            // 
            this.kryptonDateTimePickerEndDate.CustomFormat = "yyyy-MM-dd";
            this.kryptonDateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePickerEndDate.Location = new System.Drawing.Point(95, 36);
            this.kryptonDateTimePickerEndDate.Name = "kryptonDateTimePickerEndDate";
            this.kryptonDateTimePickerEndDate.Size = new System.Drawing.Size(93, 21);
            this.kryptonDateTimePickerEndDate.TabIndex = 38;
            // 
            // kryptonDateTimePickerStartTime
            // 
            this.kryptonDateTimePickerStartTime.CustomFormat = "HH:mm";
            this.kryptonDateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePickerStartTime.Location = new System.Drawing.Point(194, 9);
            this.kryptonDateTimePickerStartTime.Name = "kryptonDateTimePickerStartTime";
            this.kryptonDateTimePickerStartTime.ShowUpDown = true;
            this.kryptonDateTimePickerStartTime.Size = new System.Drawing.Size(54, 21);
            this.kryptonDateTimePickerStartTime.TabIndex = 37;
            this.kryptonDateTimePickerStartTime.ValueNullable = new System.DateTime(2013, 10, 1, 0, 0, 0, 0);
            // 
            // kryptonHeaderGroupConfiguration
            // 
            this.kryptonHeaderGroupConfiguration.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroupBrowseConfiguration,
            this.buttonSpecHeaderGroupSaveConfigurationFile});
            this.kryptonHeaderGroupConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroupConfiguration.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupConfiguration.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupConfiguration.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroupConfiguration.Name = "kryptonHeaderGroupConfiguration";
            // 
            // kryptonHeaderGroupConfiguration.Panel
            // 
            this.kryptonHeaderGroupConfiguration.Panel.Controls.Add(this.propertyGrid1);
            this.kryptonHeaderGroupConfiguration.Size = new System.Drawing.Size(318, 435);
            this.kryptonHeaderGroupConfiguration.TabIndex = 12;
            this.kryptonHeaderGroupConfiguration.ValuesPrimary.Heading = "Configurations";
            this.kryptonHeaderGroupConfiguration.ValuesPrimary.Image = null;
            // 
            // buttonSpecHeaderGroupBrowseConfiguration
            // 
            this.buttonSpecHeaderGroupBrowseConfiguration.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.Folder;
            this.buttonSpecHeaderGroupBrowseConfiguration.ToolTipBody = "Browse for Configuration File";
            this.buttonSpecHeaderGroupBrowseConfiguration.ToolTipTitle = "Browse for Configuration File";
            this.buttonSpecHeaderGroupBrowseConfiguration.UniqueName = "03EA32A399C04BDF99B3D7A1C0C12D53";
            this.buttonSpecHeaderGroupBrowseConfiguration.Click += new System.EventHandler(this.buttonSpecHeaderGroupBrowseConfiguration_Click);
            // 
            // buttonSpecHeaderGroupSaveConfigurationFile
            // 
            this.buttonSpecHeaderGroupSaveConfigurationFile.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.Save;
            this.buttonSpecHeaderGroupSaveConfigurationFile.ToolTipBody = "Save Configuration File";
            this.buttonSpecHeaderGroupSaveConfigurationFile.ToolTipTitle = "Save Configuration File";
            this.buttonSpecHeaderGroupSaveConfigurationFile.UniqueName = "92EBE8C18504426049BA7B9CABB0424D";
            this.buttonSpecHeaderGroupSaveConfigurationFile.Click += new System.EventHandler(this.buttonSpecHeaderGroupSaveConfigurationFile_Click);
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.kryptonSplitContainer1.IsSplitterFixed = true;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderGroupConfiguration);
            this.kryptonSplitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(324, 690);
            this.kryptonSplitContainer1.SplitterDistance = 441;
            this.kryptonSplitContainer1.TabIndex = 13;
            // 
            // saveFileDialogShoreline
            // 
            this.saveFileDialogShoreline.FileName = "Shoreline Risk";
            this.saveFileDialogShoreline.Filter = "CSV Files|*.csv|All Files|*.*";
            this.saveFileDialogShoreline.Title = "Select Shoreline Risk File";
            // 
            // saveFileDialogVessel
            // 
            this.saveFileDialogVessel.FileName = "Vessel Risk";
            this.saveFileDialogVessel.Filter = "CSV Files|*.csv|All Files|*.*";
            this.saveFileDialogVessel.Title = "Select Vessel Risk File";
            // 
            // DlgRiskOnDemand
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(324, 720);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgRiskOnDemand";
            this.Text = "Risk On Demand";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgRiskOnDemand_FormClosing);
            this.Load += new System.EventHandler(this.DlgRiskOnDemand_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).EndInit();
            this.kryptonSplitContainerBasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).EndInit();
            this.kryptonPanelToolDescription.ResumeLayout(false);
            this.kryptonPanelToolDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
            this.kryptonPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfiguration.Panel)).EndInit();
            this.kryptonHeaderGroupConfiguration.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfiguration)).EndInit();
            this.kryptonHeaderGroupConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialogBrowseFile;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupConfiguration;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonDetermineRisk;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerEndTime;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerStartDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelEndDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStartDate;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerEndDate;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerStartTime;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroupBrowseConfiguration;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroupSaveConfigurationFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonDateTimePickerRiskFrequencyPeriod;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxVessel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxShoreline;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxShowOutputPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxLagrangianModel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowseFolder;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private System.Windows.Forms.SaveFileDialog saveFileDialogShoreline;
        private System.Windows.Forms.SaveFileDialog saveFileDialogVessel;
    }
}
