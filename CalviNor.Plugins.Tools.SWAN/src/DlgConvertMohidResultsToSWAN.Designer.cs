namespace CalviNor.Plugins.Tools.SWAN
{
    partial class DlgConvertMohidResultsToSWAN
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
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxFolderSave = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridViewAvailableSedimentProperties = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sedimentPropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridViewAvailableAtmosphereProperties = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.atmospherePropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroupAvailableParticleProperties = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridViewAvailableHydrodynamicProperties = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hydroPropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxSimulation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            this.kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
            this.kryptonSplitContainerBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).BeginInit();
            this.kryptonPanelToolDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.kryptonPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableSedimentProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sedimentPropertiesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableAtmosphereProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atmospherePropertiesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableParticleProperties)).BeginInit();
            this.kryptonHeaderGroupAvailableParticleProperties.Panel.SuspendLayout();
            this.kryptonHeaderGroupAvailableParticleProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableHydrodynamicProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hydroPropertiesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonSplitContainerBasePanel.Size = new System.Drawing.Size(324, 764);
            this.kryptonSplitContainerBasePanel.SplitterDistance = 734;
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.Size = new System.Drawing.Size(324, 764);
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.TwoColorVerticalLarge;
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(3, 554);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonSave);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxFolderSave);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelStatus);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup3.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(318, 175);
            this.kryptonHeaderGroup3.TabIndex = 2;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Save";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabel3.Location = new System.Drawing.Point(7, 88);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(268, 52);
            this.kryptonLabel3.TabIndex = 13;
            this.kryptonLabel3.Values.Text = "Remark:\r\nTo run SWAN model, the converted files should \r\nbe placed in folder \'\\GD\\" +
    "BC\' of SWAN project.";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(8, 8);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(111, 20);
            this.kryptonLabel5.TabIndex = 12;
            this.kryptonLabel5.Values.Text = "Destination folder:";
            // 
            // kryptonButtonSave
            // 
            this.kryptonButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonSave.Location = new System.Drawing.Point(288, 6);
            this.kryptonButtonSave.Name = "kryptonButtonSave";
            this.kryptonButtonSave.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonSave.TabIndex = 11;
            this.kryptonButtonSave.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Folder_Open_16;
            this.kryptonButtonSave.Values.Text = "";
            this.kryptonButtonSave.Click += new System.EventHandler(this.kryptonButtonSave_Click);
            // 
            // kryptonTextBoxFolderSave
            // 
            this.kryptonTextBoxFolderSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxFolderSave.Location = new System.Drawing.Point(135, 5);
            this.kryptonTextBoxFolderSave.Name = "kryptonTextBoxFolderSave";
            this.kryptonTextBoxFolderSave.Size = new System.Drawing.Size(147, 23);
            this.kryptonTextBoxFolderSave.TabIndex = 10;
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Location = new System.Drawing.Point(8, 62);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabelStatus.TabIndex = 6;
            this.kryptonLabelStatus.Values.Text = "Status";
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton4.Location = new System.Drawing.Point(288, 34);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton4.TabIndex = 0;
            this.kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute;
            this.kryptonButton4.Values.Text = "";
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(8, 36);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(157, 20);
            this.kryptonLabel8.TabIndex = 5;
            this.kryptonLabel8.Values.Text = "Press to save properties ->";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupAvailableParticleProperties);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxSimulation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(318, 545);
            this.kryptonHeaderGroup1.TabIndex = 3;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Properties Configuration";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(6, 218);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonDataGridViewAvailableSedimentProperties);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(304, 118);
            this.kryptonHeaderGroup4.TabIndex = 28;
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Available Sediment Properties";
            this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
            // 
            // kryptonDataGridViewAvailableSedimentProperties
            // 
            this.kryptonDataGridViewAvailableSedimentProperties.AllowUserToAddRows = false;
            this.kryptonDataGridViewAvailableSedimentProperties.AllowUserToResizeColumns = false;
            this.kryptonDataGridViewAvailableSedimentProperties.AllowUserToResizeRows = false;
            this.kryptonDataGridViewAvailableSedimentProperties.AutoGenerateColumns = false;
            this.kryptonDataGridViewAvailableSedimentProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewAvailableSedimentProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.kryptonDataGridViewAvailableSedimentProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn5,
            this.dataGridViewTextBoxColumn5});
            this.kryptonDataGridViewAvailableSedimentProperties.DataSource = this.sedimentPropertiesBindingSource;
            this.kryptonDataGridViewAvailableSedimentProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridViewAvailableSedimentProperties.Location = new System.Drawing.Point(0, 0);
            this.kryptonDataGridViewAvailableSedimentProperties.Name = "kryptonDataGridViewAvailableSedimentProperties";
            this.kryptonDataGridViewAvailableSedimentProperties.RowHeadersVisible = false;
            this.kryptonDataGridViewAvailableSedimentProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewAvailableSedimentProperties.Size = new System.Drawing.Size(302, 95);
            this.kryptonDataGridViewAvailableSedimentProperties.TabIndex = 3;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.DataPropertyName = "Selected";
            this.dataGridViewCheckBoxColumn5.FillWeight = 40.50761F;
            this.dataGridViewCheckBoxColumn5.HeaderText = "Use";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "FriendlyPropertyName";
            this.dataGridViewTextBoxColumn5.FillWeight = 99.49239F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Property";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // sedimentPropertiesBindingSource
            // 
            this.sedimentPropertiesBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.SWAN.PropertyHelper);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButton2.Location = new System.Drawing.Point(183, 484);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(127, 25);
            this.kryptonButton2.TabIndex = 27;
            this.kryptonButton2.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Uncheck;
            this.kryptonButton2.Values.Text = "Uncheck All";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButtonUnselectAll_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButton1.Location = new System.Drawing.Point(43, 484);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(134, 25);
            this.kryptonButton1.TabIndex = 26;
            this.kryptonButton1.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Check;
            this.kryptonButton1.Values.Text = "Check All";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButtonSelectAll_Click);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(6, 342);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonDataGridViewAvailableAtmosphereProperties);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(304, 136);
            this.kryptonHeaderGroup2.TabIndex = 24;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Available Atmosphere Properties";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // kryptonDataGridViewAvailableAtmosphereProperties
            // 
            this.kryptonDataGridViewAvailableAtmosphereProperties.AllowUserToAddRows = false;
            this.kryptonDataGridViewAvailableAtmosphereProperties.AllowUserToResizeColumns = false;
            this.kryptonDataGridViewAvailableAtmosphereProperties.AllowUserToResizeRows = false;
            this.kryptonDataGridViewAvailableAtmosphereProperties.AutoGenerateColumns = false;
            this.kryptonDataGridViewAvailableAtmosphereProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewAvailableAtmosphereProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.kryptonDataGridViewAvailableAtmosphereProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn3,
            this.dataGridViewTextBoxColumn3});
            this.kryptonDataGridViewAvailableAtmosphereProperties.DataSource = this.atmospherePropertiesBindingSource;
            this.kryptonDataGridViewAvailableAtmosphereProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridViewAvailableAtmosphereProperties.Location = new System.Drawing.Point(0, 0);
            this.kryptonDataGridViewAvailableAtmosphereProperties.Name = "kryptonDataGridViewAvailableAtmosphereProperties";
            this.kryptonDataGridViewAvailableAtmosphereProperties.RowHeadersVisible = false;
            this.kryptonDataGridViewAvailableAtmosphereProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewAvailableAtmosphereProperties.Size = new System.Drawing.Size(302, 113);
            this.kryptonDataGridViewAvailableAtmosphereProperties.TabIndex = 3;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.DataPropertyName = "Selected";
            this.dataGridViewCheckBoxColumn3.FillWeight = 40.50761F;
            this.dataGridViewCheckBoxColumn3.HeaderText = "Use";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "FriendlyPropertyName";
            this.dataGridViewTextBoxColumn3.FillWeight = 99.49239F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Property";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // atmospherePropertiesBindingSource
            // 
            this.atmospherePropertiesBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.SWAN.PropertyHelper);
            // 
            // kryptonHeaderGroupAvailableParticleProperties
            // 
            this.kryptonHeaderGroupAvailableParticleProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroupAvailableParticleProperties.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroupAvailableParticleProperties.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupAvailableParticleProperties.Location = new System.Drawing.Point(6, 60);
            this.kryptonHeaderGroupAvailableParticleProperties.Name = "kryptonHeaderGroupAvailableParticleProperties";
            // 
            // kryptonHeaderGroupAvailableParticleProperties.Panel
            // 
            this.kryptonHeaderGroupAvailableParticleProperties.Panel.Controls.Add(this.kryptonDataGridViewAvailableHydrodynamicProperties);
            this.kryptonHeaderGroupAvailableParticleProperties.Size = new System.Drawing.Size(304, 152);
            this.kryptonHeaderGroupAvailableParticleProperties.TabIndex = 21;
            this.kryptonHeaderGroupAvailableParticleProperties.ValuesPrimary.Heading = "Available Hydrodynamic Properties";
            this.kryptonHeaderGroupAvailableParticleProperties.ValuesPrimary.Image = null;
            // 
            // kryptonDataGridViewAvailableHydrodynamicProperties
            // 
            this.kryptonDataGridViewAvailableHydrodynamicProperties.AllowUserToAddRows = false;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.AllowUserToResizeColumns = false;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.AllowUserToResizeRows = false;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.AutoGenerateColumns = false;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn4,
            this.dataGridViewTextBoxColumn4});
            this.kryptonDataGridViewAvailableHydrodynamicProperties.DataSource = this.hydroPropertiesBindingSource;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.Location = new System.Drawing.Point(0, 0);
            this.kryptonDataGridViewAvailableHydrodynamicProperties.Name = "kryptonDataGridViewAvailableHydrodynamicProperties";
            this.kryptonDataGridViewAvailableHydrodynamicProperties.RowHeadersVisible = false;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewAvailableHydrodynamicProperties.Size = new System.Drawing.Size(302, 129);
            this.kryptonDataGridViewAvailableHydrodynamicProperties.TabIndex = 3;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.DataPropertyName = "Selected";
            this.dataGridViewCheckBoxColumn4.FillWeight = 40.50761F;
            this.dataGridViewCheckBoxColumn4.HeaderText = "Use";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FriendlyPropertyName";
            this.dataGridViewTextBoxColumn4.FillWeight = 99.49239F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Property";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // hydroPropertiesBindingSource
            // 
            this.hydroPropertiesBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.SWAN.PropertyHelper);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 35);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(127, 20);
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Text = "Properties to Convert";
            // 
            // kryptonTextBoxSimulation
            // 
            this.kryptonTextBoxSimulation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxSimulation.Location = new System.Drawing.Point(80, 6);
            this.kryptonTextBoxSimulation.Name = "kryptonTextBoxSimulation";
            this.kryptonTextBoxSimulation.ReadOnly = true;
            this.kryptonTextBoxSimulation.Size = new System.Drawing.Size(230, 23);
            this.kryptonTextBoxSimulation.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 9);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Simulation";
            // 
            // DlgConvertMohidResultsToSWAN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(324, 764);
            this.Name = "DlgConvertMohidResultsToSWAN";
            this.TabText = "Convert MOHID HDF Results to SWAN";
            this.Text = "Convert MOHID HDF Results to SWAN";
            this.Load += new System.EventHandler(this.DlgConvertMohidResultsToSWAN_Load);
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            this.kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).EndInit();
            this.kryptonSplitContainerBasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).EndInit();
            this.kryptonPanelToolDescription.ResumeLayout(false);
            this.kryptonPanelToolDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
            this.kryptonPanelMain.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableSedimentProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sedimentPropertiesBindingSource)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableAtmosphereProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atmospherePropertiesBindingSource)).EndInit();
            this.kryptonHeaderGroupAvailableParticleProperties.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableParticleProperties)).EndInit();
            this.kryptonHeaderGroupAvailableParticleProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewAvailableHydrodynamicProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hydroPropertiesBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSimulation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewAvailableAtmosphereProperties;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupAvailableParticleProperties;
        private System.Windows.Forms.BindingSource hydroPropertiesBindingSource;
        private System.Windows.Forms.BindingSource atmospherePropertiesBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn friendlyPropertyNameDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewAvailableHydrodynamicProperties;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn friendlyPropertyNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSave;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFolderSave;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewAvailableSedimentProperties;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.BindingSource sedimentPropertiesBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
    }
}
