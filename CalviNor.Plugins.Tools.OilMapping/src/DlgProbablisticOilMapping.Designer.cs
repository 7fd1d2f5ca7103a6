namespace CalviNor.Plugins.Tools.OilMapping
{
    partial class DlgProbablisticOilMapping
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBoxCyclicOceanData = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabelHydroPeriod = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelWindPeriod = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxUseTS = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButtonUnCheck = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonCheck = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.Column1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.startInstantDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endInstantDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.averageFrequencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.windCaracteristicPeriodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonComboBoxSEA = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.modelDomainBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.modelDomainBindingSourceATM = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonTextBoxWFF = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxSimulation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonSetDefaultName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxProbability = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxFlag = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton6 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton5 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxMinBeach = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxMinArr = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBoxRunExternally = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.saveFileDialogArr = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogBeach = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogWFF = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogFlag = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogProb = new System.Windows.Forms.SaveFileDialog();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton7 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxDoNotInterpolateOcean = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windCaracteristicPeriodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxSEA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSourceATM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonSplitContainerBasePanel.Size = new System.Drawing.Size(324, 776);
            this.kryptonSplitContainerBasePanel.SplitterDistance = 746;
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.Size = new System.Drawing.Size(324, 776);
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = (ComponentFactory.Krypton.Toolkit.PaletteColorStyle)16;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxDoNotInterpolateOcean);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxCyclicOceanData);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelHydroPeriod);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelWindPeriod);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxUseTS);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonUnCheck);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonCheck);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDataGridView1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxSEA);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxWFF);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxSimulation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(642, 394);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Input Configuration";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonCheckBoxCyclicOceanData
            // 
            this.kryptonCheckBoxCyclicOceanData.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxCyclicOceanData.Location = new System.Drawing.Point(147, 345);
            this.kryptonCheckBoxCyclicOceanData.Name = "kryptonCheckBoxCyclicOceanData";
            this.kryptonCheckBoxCyclicOceanData.Size = new System.Drawing.Size(140, 20);
            this.kryptonCheckBoxCyclicOceanData.TabIndex = 13;
            this.kryptonCheckBoxCyclicOceanData.Text = "Use cyclic ocean data";
            this.kryptonCheckBoxCyclicOceanData.Values.Text = "Use cyclic ocean data";
            this.kryptonCheckBoxCyclicOceanData.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxCyclicOceanData_CheckedChanged);
            // 
            // kryptonLabelHydroPeriod
            // 
            this.kryptonLabelHydroPeriod.Location = new System.Drawing.Point(288, 310);
            this.kryptonLabelHydroPeriod.Name = "kryptonLabelHydroPeriod";
            this.kryptonLabelHydroPeriod.Size = new System.Drawing.Size(15, 20);
            this.kryptonLabelHydroPeriod.TabIndex = 12;
            this.kryptonLabelHydroPeriod.Values.Text = "-";
            // 
            // kryptonLabelWindPeriod
            // 
            this.kryptonLabelWindPeriod.Location = new System.Drawing.Point(288, 274);
            this.kryptonLabelWindPeriod.Name = "kryptonLabelWindPeriod";
            this.kryptonLabelWindPeriod.Size = new System.Drawing.Size(15, 20);
            this.kryptonLabelWindPeriod.TabIndex = 11;
            this.kryptonLabelWindPeriod.Values.Text = "-";
            // 
            // kryptonCheckBoxUseTS
            // 
            this.kryptonCheckBoxUseTS.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxUseTS.Location = new System.Drawing.Point(13, 345);
            this.kryptonCheckBoxUseTS.Name = "kryptonCheckBoxUseTS";
            this.kryptonCheckBoxUseTS.Size = new System.Drawing.Size(135, 20);
            this.kryptonCheckBoxUseTS.TabIndex = 10;
            this.kryptonCheckBoxUseTS.Text = "Use wind time series";
            this.kryptonCheckBoxUseTS.Values.Text = "Use wind time series";
            this.kryptonCheckBoxUseTS.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxUseTS_CheckedChanged);
            // 
            // kryptonButtonUnCheck
            // 
            this.kryptonButtonUnCheck.Enabled = false;
            this.kryptonButtonUnCheck.Location = new System.Drawing.Point(6, 226);
            this.kryptonButtonUnCheck.Name = "kryptonButtonUnCheck";
            this.kryptonButtonUnCheck.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonUnCheck.TabIndex = 9;
            this.kryptonButtonUnCheck.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Uncheck;
            this.kryptonButtonUnCheck.Values.Text = "";
            this.kryptonButtonUnCheck.Click += new System.EventHandler(this.kryptonButtonUnCheck_Click);
            // 
            // kryptonButtonCheck
            // 
            this.kryptonButtonCheck.Enabled = false;
            this.kryptonButtonCheck.Location = new System.Drawing.Point(34, 226);
            this.kryptonButtonCheck.Name = "kryptonButtonCheck";
            this.kryptonButtonCheck.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonCheck.TabIndex = 8;
            this.kryptonButtonCheck.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Check;
            this.kryptonButtonCheck.Values.Text = "";
            this.kryptonButtonCheck.Click += new System.EventHandler(this.kryptonButtonCheck_Click);
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonLabel9.Location = new System.Drawing.Point(6, 32);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(105, 20);
            this.kryptonLabel9.TabIndex = 7;
            this.kryptonLabel9.Values.Text = "Wind Frequency";
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AllowUserToResizeColumns = false;
            this.kryptonDataGridView1.AllowUserToResizeRows = false;
            this.kryptonDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonDataGridView1.AutoGenerateColumns = false;
            this.kryptonDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kryptonDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.startInstantDataGridViewTextBoxColumn,
            this.endInstantDataGridViewTextBoxColumn,
            this.averageFrequencyDataGridViewTextBoxColumn});
            this.kryptonDataGridView1.DataSource = this.windCaracteristicPeriodBindingSource;
            this.kryptonDataGridView1.Location = new System.Drawing.Point(6, 84);
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView1.Size = new System.Drawing.Size(304, 136);
            this.kryptonDataGridView1.TabIndex = 6;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "UseForAnalysis";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.FalseValue = null;
            this.Column1.HeaderText = "";
            this.Column1.IndeterminateValue = null;
            this.Column1.Name = "Column1";
            this.Column1.TrueValue = null;
            this.Column1.Width = 20;
            // 
            // startInstantDataGridViewTextBoxColumn
            // 
            this.startInstantDataGridViewTextBoxColumn.DataPropertyName = "StartInstant";
            dataGridViewCellStyle2.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle2.NullValue = null;
            this.startInstantDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.startInstantDataGridViewTextBoxColumn.HeaderText = "Start";
            this.startInstantDataGridViewTextBoxColumn.Name = "startInstantDataGridViewTextBoxColumn";
            this.startInstantDataGridViewTextBoxColumn.ReadOnly = true;
            this.startInstantDataGridViewTextBoxColumn.Width = 150;
            // 
            // endInstantDataGridViewTextBoxColumn
            // 
            this.endInstantDataGridViewTextBoxColumn.DataPropertyName = "EndInstant";
            dataGridViewCellStyle3.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle3.NullValue = null;
            this.endInstantDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.endInstantDataGridViewTextBoxColumn.HeaderText = "End";
            this.endInstantDataGridViewTextBoxColumn.Name = "endInstantDataGridViewTextBoxColumn";
            this.endInstantDataGridViewTextBoxColumn.ReadOnly = true;
            this.endInstantDataGridViewTextBoxColumn.Width = 150;
            // 
            // averageFrequencyDataGridViewTextBoxColumn
            // 
            this.averageFrequencyDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.averageFrequencyDataGridViewTextBoxColumn.DataPropertyName = "AverageFrequency";
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.averageFrequencyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.averageFrequencyDataGridViewTextBoxColumn.HeaderText = "Freq.";
            this.averageFrequencyDataGridViewTextBoxColumn.Name = "averageFrequencyDataGridViewTextBoxColumn";
            this.averageFrequencyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // windCaracteristicPeriodBindingSource
            // 
            this.windCaracteristicPeriodBindingSource.DataSource = typeof(CalviNor.Shared.Business.WindFrequency.WindCaracteristicPeriod);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton1.Location = new System.Drawing.Point(288, 56);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton1.TabIndex = 0;
            this.kryptonButton1.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Folder;
            this.kryptonButton1.Values.Text = "";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonComboBoxSEA
            // 
            this.kryptonComboBoxSEA.DataSource = this.modelDomainBindingSource1;
            this.kryptonComboBoxSEA.DisplayMember = "Name";
            this.kryptonComboBoxSEA.DropDownWidth = 121;
            this.kryptonComboBoxSEA.Location = new System.Drawing.Point(104, 314);
            this.kryptonComboBoxSEA.Name = "kryptonComboBoxSEA";
            this.kryptonComboBoxSEA.Size = new System.Drawing.Size(176, 21);
            this.kryptonComboBoxSEA.TabIndex = 5;
            this.kryptonComboBoxSEA.ValueMember = "ID";
            // 
            // modelDomainBindingSource1
            // 
            this.modelDomainBindingSource1.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            this.modelDomainBindingSource1.CurrentChanged += new System.EventHandler(this._ComboBoxSEA_IndexChanged);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonLabel5.Location = new System.Drawing.Point(6, 254);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabel5.TabIndex = 4;
            this.kryptonLabel5.Values.Text = "Model Domains";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(6, 315);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(93, 20);
            this.kryptonLabel4.TabIndex = 3;
            this.kryptonLabel4.Values.Text = "Oceanographic";
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DataSource = this.modelDomainBindingSourceATM;
            this.kryptonComboBox1.DisplayMember = "Name";
            this.kryptonComboBox1.DropDownWidth = 121;
            this.kryptonComboBox1.Location = new System.Drawing.Point(104, 280);
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.Size = new System.Drawing.Size(176, 21);
            this.kryptonComboBox1.TabIndex = 2;
            this.kryptonComboBox1.ValueMember = "ID";
            // 
            // modelDomainBindingSourceATM
            // 
            this.modelDomainBindingSourceATM.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            this.modelDomainBindingSourceATM.CurrentChanged += new System.EventHandler(this._ComboBox1_IndexChanged);
            // 
            // kryptonTextBoxWFF
            // 
            this.kryptonTextBoxWFF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxWFF.Location = new System.Drawing.Point(104, 58);
            this.kryptonTextBoxWFF.Name = "kryptonTextBoxWFF";
            this.kryptonTextBoxWFF.Size = new System.Drawing.Size(178, 20);
            this.kryptonTextBoxWFF.TabIndex = 1;
            this.kryptonTextBoxWFF.TextChanged += new System.EventHandler(this.kryptonTextBoxWFF_TextChanged);
            // 
            // kryptonTextBoxSimulation
            // 
            this.kryptonTextBoxSimulation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxSimulation.Location = new System.Drawing.Point(104, 6);
            this.kryptonTextBoxSimulation.Name = "kryptonTextBoxSimulation";
            this.kryptonTextBoxSimulation.ReadOnly = true;
            this.kryptonTextBoxSimulation.Size = new System.Drawing.Size(178, 20);
            this.kryptonTextBoxSimulation.TabIndex = 1;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(8, 281);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(80, 20);
            this.kryptonLabel3.TabIndex = 0;
            this.kryptonLabel3.Values.Text = "Atmospheric";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 58);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(29, 20);
            this.kryptonLabel2.TabIndex = 0;
            this.kryptonLabel2.Values.Text = "File";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 6);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Simulation";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(3, 403);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonSetDefaultName);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxProbability);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxFlag);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel11);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton6);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton5);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxMinBeach);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxMinArr);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup2.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(318, 168);
            this.kryptonHeaderGroup2.TabIndex = 1;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Output Configuration";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // kryptonButtonSetDefaultName
            // 
            this.kryptonButtonSetDefaultName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonSetDefaultName.Enabled = false;
            this.kryptonButtonSetDefaultName.Location = new System.Drawing.Point(104, 110);
            this.kryptonButtonSetDefaultName.Name = "kryptonButtonSetDefaultName";
            this.kryptonButtonSetDefaultName.Size = new System.Drawing.Size(176, 25);
            this.kryptonButtonSetDefaultName.TabIndex = 10;
            this.kryptonButtonSetDefaultName.Values.Text = "Set default names";
            this.kryptonButtonSetDefaultName.Click += new System.EventHandler(this.kryptonButton7_Click);
            // 
            // kryptonTextBoxProbability
            // 
            this.kryptonTextBoxProbability.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxProbability.Location = new System.Drawing.Point(104, 84);
            this.kryptonTextBoxProbability.Name = "kryptonTextBoxProbability";
            this.kryptonTextBoxProbability.Size = new System.Drawing.Size(176, 20);
            this.kryptonTextBoxProbability.TabIndex = 9;
            // 
            // kryptonTextBoxFlag
            // 
            this.kryptonTextBoxFlag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxFlag.Location = new System.Drawing.Point(104, 58);
            this.kryptonTextBoxFlag.Name = "kryptonTextBoxFlag";
            this.kryptonTextBoxFlag.Size = new System.Drawing.Size(176, 20);
            this.kryptonTextBoxFlag.TabIndex = 9;
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(8, 84);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(69, 20);
            this.kryptonLabel11.TabIndex = 8;
            this.kryptonLabel11.Values.Text = "Probability";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(8, 58);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(59, 20);
            this.kryptonLabel10.TabIndex = 8;
            this.kryptonLabel10.Values.Text = "Presence";
            // 
            // kryptonButton6
            // 
            this.kryptonButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton6.Location = new System.Drawing.Point(286, 82);
            this.kryptonButton6.Name = "kryptonButton6";
            this.kryptonButton6.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton6.TabIndex = 6;
            this.kryptonButton6.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Folder;
            this.kryptonButton6.Values.Text = "";
            this.kryptonButton6.Click += new System.EventHandler(this.kryptonButton6_Click);
            // 
            // kryptonButton5
            // 
            this.kryptonButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton5.Location = new System.Drawing.Point(286, 56);
            this.kryptonButton5.Name = "kryptonButton5";
            this.kryptonButton5.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton5.TabIndex = 6;
            this.kryptonButton5.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Folder;
            this.kryptonButton5.Values.Text = "";
            this.kryptonButton5.Click += new System.EventHandler(this.kryptonButton5_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton3.Location = new System.Drawing.Point(286, 30);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton3.TabIndex = 6;
            this.kryptonButton3.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Folder;
            this.kryptonButton3.Values.Text = "";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // kryptonTextBoxMinBeach
            // 
            this.kryptonTextBoxMinBeach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxMinBeach.Location = new System.Drawing.Point(104, 32);
            this.kryptonTextBoxMinBeach.Name = "kryptonTextBoxMinBeach";
            this.kryptonTextBoxMinBeach.Size = new System.Drawing.Size(176, 20);
            this.kryptonTextBoxMinBeach.TabIndex = 7;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(8, 32);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(85, 20);
            this.kryptonLabel7.TabIndex = 5;
            this.kryptonLabel7.Values.Text = "Min Beaching";
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton2.Location = new System.Drawing.Point(286, 3);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton2.TabIndex = 3;
            this.kryptonButton2.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Folder;
            this.kryptonButton2.Values.Text = "";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonTextBoxMinArr
            // 
            this.kryptonTextBoxMinArr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxMinArr.Location = new System.Drawing.Point(104, 6);
            this.kryptonTextBoxMinArr.Name = "kryptonTextBoxMinArr";
            this.kryptonTextBoxMinArr.Size = new System.Drawing.Size(176, 20);
            this.kryptonTextBoxMinArr.TabIndex = 4;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(8, 6);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(70, 20);
            this.kryptonLabel6.TabIndex = 2;
            this.kryptonLabel6.Values.Text = "Min Arrival";
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(3, 575);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxRunExternally);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelStatus);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup3.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(318, 82);
            this.kryptonHeaderGroup3.TabIndex = 2;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Execute Model";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // kryptonCheckBoxRunExternally
            // 
            this.kryptonCheckBoxRunExternally.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxRunExternally.Location = new System.Drawing.Point(10, 8);
            this.kryptonCheckBoxRunExternally.Name = "kryptonCheckBoxRunExternally";
            this.kryptonCheckBoxRunExternally.Size = new System.Drawing.Size(101, 20);
            this.kryptonCheckBoxRunExternally.TabIndex = 11;
            this.kryptonCheckBoxRunExternally.Text = "Run externally";
            this.kryptonCheckBoxRunExternally.Values.Text = "Run externally";
            this.kryptonCheckBoxRunExternally.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxRunExternally_CheckedChanged);
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Location = new System.Drawing.Point(6, 34);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabelStatus.TabIndex = 6;
            this.kryptonLabelStatus.Values.Text = "Status";
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton4.Location = new System.Drawing.Point(288, 6);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton4.TabIndex = 0;
            this.kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Execute;
            this.kryptonButton4.Values.Text = "";
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(117, 8);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(86, 20);
            this.kryptonLabel8.TabIndex = 5;
            this.kryptonLabel8.Values.Text = "Hit to start ->";
            // 
            // saveFileDialogArr
            // 
            this.saveFileDialogArr.DefaultExt = "dat";
            this.saveFileDialogArr.FileName = "Minimum Arrival";
            this.saveFileDialogArr.Filter = "Grid Data Files|*.dat|All Files|*.*";
            this.saveFileDialogArr.Title = "Select Minimum Arrival Time File";
            // 
            // saveFileDialogBeach
            // 
            this.saveFileDialogBeach.DefaultExt = "dat";
            this.saveFileDialogBeach.FileName = "Minimum Beaching";
            this.saveFileDialogBeach.Filter = "Grid Data Files|*.dat|All Files|*.*";
            this.saveFileDialogBeach.Title = "Select Minimum Beaching Time File";
            // 
            // openFileDialogWFF
            // 
            this.openFileDialogWFF.DefaultExt = "wff";
            this.openFileDialogWFF.Filter = "Wind Frequency Files|*.wff|All Files|*.*";
            this.openFileDialogWFF.Title = "Select Wind Frequency File";
            // 
            // saveFileDialogFlag
            // 
            this.saveFileDialogFlag.DefaultExt = "dat";
            this.saveFileDialogFlag.FileName = "Presence File";
            this.saveFileDialogFlag.Filter = "Grid Data Files|*.dat|All Files|*.*";
            this.saveFileDialogFlag.Title = "Select Presence File";
            // 
            // saveFileDialogProb
            // 
            this.saveFileDialogProb.DefaultExt = "dat";
            this.saveFileDialogProb.FileName = "Probability File";
            this.saveFileDialogProb.Filter = "Grid Data Files|*.dat|All Files|*.*";
            this.saveFileDialogProb.Title = "Select Probability File";
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(2, 660);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel12);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButton7);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel13);
            this.kryptonHeaderGroup4.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(318, 82);
            this.kryptonHeaderGroup4.TabIndex = 3;
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Post process results";
            this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(6, 34);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabel12.TabIndex = 6;
            this.kryptonLabel12.Values.Text = "Status";
            // 
            // kryptonButton7
            // 
            this.kryptonButton7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton7.Location = new System.Drawing.Point(288, 6);
            this.kryptonButton7.Name = "kryptonButton7";
            this.kryptonButton7.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton7.TabIndex = 0;
            this.kryptonButton7.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Execute;
            this.kryptonButton7.Values.Text = "";
            this.kryptonButton7.Click += new System.EventHandler(this.kryptonButton7_Click_1);
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.Location = new System.Drawing.Point(6, 8);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Size = new System.Drawing.Size(86, 20);
            this.kryptonLabel13.TabIndex = 5;
            this.kryptonLabel13.Values.Text = "Hit to start ->";
            // 
            // kryptonCheckBoxDoNotInterpolateOcean
            // 
            this.kryptonCheckBoxDoNotInterpolateOcean.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxDoNotInterpolateOcean.Location = new System.Drawing.Point(286, 345);
            this.kryptonCheckBoxDoNotInterpolateOcean.Name = "kryptonCheckBoxDoNotInterpolateOcean";
            this.kryptonCheckBoxDoNotInterpolateOcean.Size = new System.Drawing.Size(187, 20);
            this.kryptonCheckBoxDoNotInterpolateOcean.TabIndex = 14;
            this.kryptonCheckBoxDoNotInterpolateOcean.Text = "Do not interpolate ocean data";
            this.kryptonCheckBoxDoNotInterpolateOcean.Values.Text = "Do not interpolate ocean data";
            // 
            // DlgProbablisticOilMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(324, 776);
            this.Name = "DlgProbablisticOilMapping";
            this.TabText = "Probablistic Oil Mapping";
            this.Text = "Probablistic Oil Mapping";
            this.Load += new System.EventHandler(this.DlgProbablisticOilMapping_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windCaracteristicPeriodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxSEA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSourceATM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxWFF;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSimulation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxSEA;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxMinBeach;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxMinArr;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private System.Windows.Forms.BindingSource modelDomainBindingSource1;
        private System.Windows.Forms.BindingSource modelDomainBindingSourceATM;
        private System.Windows.Forms.SaveFileDialog saveFileDialogArr;
        private System.Windows.Forms.SaveFileDialog saveFileDialogBeach;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private System.Windows.Forms.OpenFileDialog openFileDialogWFF;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;
        private System.Windows.Forms.BindingSource windCaracteristicPeriodBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFlag;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton5;
        private System.Windows.Forms.SaveFileDialog saveFileDialogFlag;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxProbability;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton6;
        private System.Windows.Forms.SaveFileDialog saveFileDialogProb;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonCheck;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonUnCheck;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSetDefaultName;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxUseTS;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxRunExternally;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelHydroPeriod;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelWindPeriod;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn startInstantDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endInstantDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn averageFrequencyDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxCyclicOceanData;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxDoNotInterpolateOcean;
    }
}
