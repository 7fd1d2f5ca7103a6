namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    partial class MOHIDLagrangianSimulation_Step8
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MOHIDLagrangianSimulation_Step8));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.mapControl1 = new global::CalviNor.GIS.UI.MapControl();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownDepth = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonButtonRemoveAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonAddPolygonFromEMSA = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonAddPolygonFromFile = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonAddOrigin = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.Use = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonRadioButtonSpillAreas = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonSpillPoints = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNumericUpDownAmount = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownParticles = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownParticlesTimeStep = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownFlowRate = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonComboBoxAmountUnits = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonRadioButtonInstantaneous = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonContinuous = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.toolTipOpenPolygonFromFile = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipOpenEMSAPolygon = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.toolTipAddGeometry = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipDeleteGeometry = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipClearGeometries = new System.Windows.Forms.ToolTip(this.components);
            this.namedPointsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.namedPolygonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.spillSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxAmountUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedPointsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedPolygonBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spillSettingsBindingSource)).BeginInit();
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.mapControl1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // mapControl1
            // 
            this.mapControl1.Description = "0.976600";
            this.mapControl1.LayerManager = null;
            resources.ApplyResources(this.mapControl1, "mapControl1");
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.PanToolContextMenuStrip = null;
            this.mapControl1.ShowLegendWindow = false;
            this.mapControl1.ShowMouseCoordinates = false;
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
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownDepth);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonRemoveAll);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonRemove);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonAddPolygonFromEMSA);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonAddPolygonFromFile);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonAddOrigin);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonDataGridView);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonRadioButtonSpillAreas);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonRadioButtonSpillPoints);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonNumericUpDownDepth
            // 
            this.kryptonNumericUpDownDepth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillDepth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownDepth, "kryptonNumericUpDownDepth");
            this.kryptonNumericUpDownDepth.Name = "kryptonNumericUpDownDepth";
            // 
            // kryptonButtonRemoveAll
            // 
            resources.ApplyResources(this.kryptonButtonRemoveAll, "kryptonButtonRemoveAll");
            this.kryptonButtonRemoveAll.Name = "kryptonButtonRemoveAll";
            this.kryptonButtonRemoveAll.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.List2;
            this.kryptonButtonRemoveAll.Values.Text = resources.GetString("kryptonButtonRemoveAll.Values.Text");
            this.kryptonButtonRemoveAll.Click += new System.EventHandler(this.kryptonButtonRemoveAll_Click);
            // 
            // kryptonButtonRemove
            // 
            resources.ApplyResources(this.kryptonButtonRemove, "kryptonButtonRemove");
            this.kryptonButtonRemove.Name = "kryptonButtonRemove";
            this.kryptonButtonRemove.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Delete3;
            this.kryptonButtonRemove.Values.Text = resources.GetString("kryptonButtonRemove.Values.Text");
            this.kryptonButtonRemove.Click += new System.EventHandler(this.kryptonButtonRemove_Click);
            // 
            // kryptonButtonAddPolygonFromEMSA
            // 
            resources.ApplyResources(this.kryptonButtonAddPolygonFromEMSA, "kryptonButtonAddPolygonFromEMSA");
            this.kryptonButtonAddPolygonFromEMSA.Name = "kryptonButtonAddPolygonFromEMSA";
            this.kryptonButtonAddPolygonFromEMSA.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.EMSA_22x22;
            this.kryptonButtonAddPolygonFromEMSA.Values.Text = resources.GetString("kryptonButtonAddPolygonFromEMSA.Values.Text");
            this.kryptonButtonAddPolygonFromEMSA.Click += new System.EventHandler(this.kryptonButtonAddPolygonFromEMSA_Click);
            // 
            // kryptonButtonAddPolygonFromFile
            // 
            resources.ApplyResources(this.kryptonButtonAddPolygonFromFile, "kryptonButtonAddPolygonFromFile");
            this.kryptonButtonAddPolygonFromFile.Name = "kryptonButtonAddPolygonFromFile";
            this.kryptonButtonAddPolygonFromFile.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Open;
            this.kryptonButtonAddPolygonFromFile.Values.Text = resources.GetString("kryptonButtonAddPolygonFromFile.Values.Text");
            this.kryptonButtonAddPolygonFromFile.Click += new System.EventHandler(this.kryptonButtonAddPolygonFromFile_Click);
            // 
            // kryptonButtonAddOrigin
            // 
            resources.ApplyResources(this.kryptonButtonAddOrigin, "kryptonButtonAddOrigin");
            this.kryptonButtonAddOrigin.Name = "kryptonButtonAddOrigin";
            this.kryptonButtonAddOrigin.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Add;
            this.kryptonButtonAddOrigin.Values.Text = resources.GetString("kryptonButtonAddOrigin.Values.Text");
            this.kryptonButtonAddOrigin.Click += new System.EventHandler(this.kryptonButtonAddOrigin_Click);
            // 
            // kryptonDataGridView
            // 
            this.kryptonDataGridView.AllowUserToAddRows = false;
            this.kryptonDataGridView.AllowUserToDeleteRows = false;
            this.kryptonDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Use});
            resources.ApplyResources(this.kryptonDataGridView, "kryptonDataGridView");
            this.kryptonDataGridView.Name = "kryptonDataGridView";
            this.kryptonDataGridView.RowHeadersVisible = false;
            this.kryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView_CellClick);
            this.kryptonDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView_CellEndEdit);
            // 
            // Use
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            this.Use.DefaultCellStyle = dataGridViewCellStyle1;
            this.Use.FalseValue = null;
            resources.ApplyResources(this.Use, "Use");
            this.Use.IndeterminateValue = null;
            this.Use.Name = "Use";
            this.Use.TrueValue = null;
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonRadioButtonSpillAreas
            // 
            this.kryptonRadioButtonSpillAreas.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.spillSettingsBindingSource, "SpillByAreas", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonRadioButtonSpillAreas, "kryptonRadioButtonSpillAreas");
            this.kryptonRadioButtonSpillAreas.Name = "kryptonRadioButtonSpillAreas";
            this.kryptonRadioButtonSpillAreas.Values.Text = resources.GetString("kryptonRadioButtonSpillAreas.Values.Text");
            // 
            // kryptonRadioButtonSpillPoints
            // 
            this.kryptonRadioButtonSpillPoints.Checked = true;
            this.kryptonRadioButtonSpillPoints.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.spillSettingsBindingSource, "SpillByPoints", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonRadioButtonSpillPoints, "kryptonRadioButtonSpillPoints");
            this.kryptonRadioButtonSpillPoints.Name = "kryptonRadioButtonSpillPoints";
            this.kryptonRadioButtonSpillPoints.Values.Text = resources.GetString("kryptonRadioButtonSpillPoints.Values.Text");
            this.kryptonRadioButtonSpillPoints.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonSpillPoints_CheckedChanged);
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
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownAmount);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownParticles);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownParticlesTimeStep);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownFlowRate);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBoxAmountUnits);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel11);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonInstantaneous);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonContinuous);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonNumericUpDownAmount
            // 
            this.kryptonNumericUpDownAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillAmountValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownAmount, "kryptonNumericUpDownAmount");
            this.kryptonNumericUpDownAmount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.kryptonNumericUpDownAmount.Name = "kryptonNumericUpDownAmount";
            this.kryptonNumericUpDownAmount.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // kryptonNumericUpDownParticles
            // 
            this.kryptonNumericUpDownParticles.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillParticles", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownParticles, "kryptonNumericUpDownParticles");
            this.kryptonNumericUpDownParticles.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.kryptonNumericUpDownParticles.Name = "kryptonNumericUpDownParticles";
            this.kryptonNumericUpDownParticles.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // kryptonNumericUpDownParticlesTimeStep
            // 
            this.kryptonNumericUpDownParticlesTimeStep.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillParticlesPerTimeStep", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownParticlesTimeStep, "kryptonNumericUpDownParticlesTimeStep");
            this.kryptonNumericUpDownParticlesTimeStep.Name = "kryptonNumericUpDownParticlesTimeStep";
            this.kryptonNumericUpDownParticlesTimeStep.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // kryptonNumericUpDownFlowRate
            // 
            this.kryptonNumericUpDownFlowRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillFlowRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownFlowRate.DecimalPlaces = 1;
            resources.ApplyResources(this.kryptonNumericUpDownFlowRate, "kryptonNumericUpDownFlowRate");
            this.kryptonNumericUpDownFlowRate.Name = "kryptonNumericUpDownFlowRate";
            this.kryptonNumericUpDownFlowRate.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // kryptonComboBoxAmountUnits
            // 
            this.kryptonComboBoxAmountUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillAmountUnits", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonComboBoxAmountUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.spillSettingsBindingSource, "SpillAmountUnits", true));
            this.kryptonComboBoxAmountUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxAmountUnits.DropDownWidth = 143;
            this.kryptonComboBoxAmountUnits.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxAmountUnits.Items"),
            resources.GetString("kryptonComboBoxAmountUnits.Items1")});
            resources.ApplyResources(this.kryptonComboBoxAmountUnits, "kryptonComboBoxAmountUnits");
            this.kryptonComboBoxAmountUnits.Name = "kryptonComboBoxAmountUnits";
            this.kryptonComboBoxAmountUnits.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // kryptonLabel10
            // 
            resources.ApplyResources(this.kryptonLabel10, "kryptonLabel10");
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
            // 
            // kryptonLabel11
            // 
            resources.ApplyResources(this.kryptonLabel11, "kryptonLabel11");
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Values.Text = resources.GetString("kryptonLabel11.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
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
            // kryptonRadioButtonInstantaneous
            // 
            this.kryptonRadioButtonInstantaneous.Checked = true;
            this.kryptonRadioButtonInstantaneous.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.spillSettingsBindingSource, "SpillInstantaneous", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonRadioButtonInstantaneous, "kryptonRadioButtonInstantaneous");
            this.kryptonRadioButtonInstantaneous.Name = "kryptonRadioButtonInstantaneous";
            this.kryptonRadioButtonInstantaneous.Values.Text = resources.GetString("kryptonRadioButtonInstantaneous.Values.Text");
            // 
            // kryptonRadioButtonContinuous
            // 
            this.kryptonRadioButtonContinuous.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.spillSettingsBindingSource, "SpillContinuous", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonRadioButtonContinuous, "kryptonRadioButtonContinuous");
            this.kryptonRadioButtonContinuous.Name = "kryptonRadioButtonContinuous";
            this.kryptonRadioButtonContinuous.Values.Text = resources.GetString("kryptonRadioButtonContinuous.Values.Text");
            this.kryptonRadioButtonContinuous.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonIntantaneous_CheckedChanged);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // openFileDialog2
            // 
            resources.ApplyResources(this.openFileDialog2, "openFileDialog2");
            // 
            // namedPointsBindingSource
            // 
            this.namedPointsBindingSource.DataSource = typeof(global::MOHID.Studio.Business.Views.NamedPoint);
            // 
            // namedPolygonBindingSource
            // 
            this.namedPolygonBindingSource.DataSource = typeof(global::MOHID.Studio.Business.Views.NamedPolygon);
            // 
            // spillSettingsBindingSource
            // 
            this.spillSettingsBindingSource.DataSource = typeof(global::CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation.SpillSettings);
            // 
            // MOHIDLagrangianSimulation_Step8
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "MOHIDLagrangianSimulation_Step8";
            this.NextStep = "MOHIDLagrangianSimulation_Step3";
            this.PreviousStep = "MOHIDLagrangianSimulation_Step7";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.kryptonHeaderGroup1, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxAmountUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedPointsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedPolygonBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spillSettingsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAddOrigin;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonSpillAreas;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonSpillPoints;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxAmountUnits;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonInstantaneous;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonContinuous;
        private System.Windows.Forms.BindingSource namedPolygonBindingSource;
        private System.Windows.Forms.BindingSource namedPointsBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAddPolygonFromFile;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAddPolygonFromEMSA;
        private System.Windows.Forms.ToolTip toolTipOpenPolygonFromFile;
        private System.Windows.Forms.ToolTip toolTipOpenEMSAPolygon;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemoveAll;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemove;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownAmount;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownParticles;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownParticlesTimeStep;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownFlowRate;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownDepth;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.BindingSource spillSettingsBindingSource;
        private global::CalviNor.GIS.UI.MapControl mapControl1;
        private System.Windows.Forms.ToolTip toolTipAddGeometry;
        private System.Windows.Forms.ToolTip toolTipDeleteGeometry;
        private System.Windows.Forms.ToolTip toolTipClearGeometries;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn Use;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
    }
}
