namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
	partial class MOHIDLagrangianSimulation_Step5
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MOHIDLagrangianSimulation_Step5));
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonLabelDBConnection = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonButtonMoveDown = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonButtonMoveUp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonButtonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonButtonRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonHeaderGroupSelectedModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonDataGridViewSelectedModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Priority = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.boundaryConditionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSourceSelectedModelDomain = new System.Windows.Forms.BindingSource(this.components);
			this.kryptonHeaderGroupAvailableModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.KryptonDataGridViewAvailableModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSourceAvailableModelDomain = new System.Windows.Forms.BindingSource(this.components);
			this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonNumericUpDownPressure = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonNumericUpDownTemperature = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonNumericUpDownIntensity = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonNumericUpDownDirection = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonRadioButtonLocalModel = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonRadioButtonConstant = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonComboBoxModelDomain = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonNumericUpDownDriftAngle = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonNumericUpDownDragCoefficient = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonRadioButtonDriftAngleComputed = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonRadioButtonDriftAngleConstant = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.bindingSourceModelDomain = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
			this.kryptonHeaderGroup3.Panel.SuspendLayout();
			this.kryptonHeaderGroup3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSelectedModelDomains)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSelectedModelDomains.Panel)).BeginInit();
			this.kryptonHeaderGroupSelectedModelDomains.Panel.SuspendLayout();
			this.kryptonHeaderGroupSelectedModelDomains.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewSelectedModelDomains)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.boundaryConditionsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelectedModelDomain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableModelDomains)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableModelDomains.Panel)).BeginInit();
			this.kryptonHeaderGroupAvailableModelDomains.Panel.SuspendLayout();
			this.kryptonHeaderGroupAvailableModelDomains.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.KryptonDataGridViewAvailableModelDomains)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceAvailableModelDomain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxModelDomain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
			this.kryptonHeaderGroup2.Panel.SuspendLayout();
			this.kryptonHeaderGroup2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceModelDomain)).BeginInit();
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
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelDBConnection);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonMoveDown);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonMoveUp);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonAdd);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonRemove);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonHeaderGroupSelectedModelDomains);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonHeaderGroupAvailableModelDomains);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel8);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownPressure);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownTemperature);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownIntensity);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownDirection);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonRadioButtonLocalModel);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel2);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonRadioButtonConstant);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel4);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel1);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBoxModelDomain);
			this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
			this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
			// 
			// kryptonLabelDBConnection
			// 
			this.kryptonLabelDBConnection.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
			resources.ApplyResources(this.kryptonLabelDBConnection, "kryptonLabelDBConnection");
			this.kryptonLabelDBConnection.Name = "kryptonLabelDBConnection";
			this.kryptonLabelDBConnection.Values.Text = resources.GetString("kryptonLabelDBConnection.Values.Text");
			// 
			// kryptonButtonMoveDown
			// 
			resources.ApplyResources(this.kryptonButtonMoveDown, "kryptonButtonMoveDown");
			this.kryptonButtonMoveDown.Name = "kryptonButtonMoveDown";
			this.kryptonButtonMoveDown.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Down;
			this.kryptonButtonMoveDown.Values.Text = resources.GetString("kryptonButtonMoveDown.Values.Text");
			this.kryptonButtonMoveDown.Click += new System.EventHandler(this.kryptonButtonMoveDown_Click);
			// 
			// kryptonButtonMoveUp
			// 
			resources.ApplyResources(this.kryptonButtonMoveUp, "kryptonButtonMoveUp");
			this.kryptonButtonMoveUp.Name = "kryptonButtonMoveUp";
			this.kryptonButtonMoveUp.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonMoveUp.Values.Image")));
			this.kryptonButtonMoveUp.Values.Text = resources.GetString("kryptonButtonMoveUp.Values.Text");
			this.kryptonButtonMoveUp.Click += new System.EventHandler(this.kryptonButtonMoveUp_Click);
			// 
			// kryptonButtonAdd
			// 
			resources.ApplyResources(this.kryptonButtonAdd, "kryptonButtonAdd");
			this.kryptonButtonAdd.Name = "kryptonButtonAdd";
			this.kryptonButtonAdd.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonAdd.Values.Image")));
			this.kryptonButtonAdd.Values.Text = resources.GetString("kryptonButtonAdd.Values.Text");
			this.kryptonButtonAdd.Click += new System.EventHandler(this.kryptonButtonAdd_Click);
			// 
			// kryptonButtonRemove
			// 
			resources.ApplyResources(this.kryptonButtonRemove, "kryptonButtonRemove");
			this.kryptonButtonRemove.Name = "kryptonButtonRemove";
			this.kryptonButtonRemove.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonRemove.Values.Image")));
			this.kryptonButtonRemove.Values.Text = resources.GetString("kryptonButtonRemove.Values.Text");
			this.kryptonButtonRemove.Click += new System.EventHandler(this.kryptonButtonRemove_Click);
			// 
			// kryptonHeaderGroupSelectedModelDomains
			// 
			this.kryptonHeaderGroupSelectedModelDomains.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroupSelectedModelDomains.HeaderVisibleSecondary = false;
			resources.ApplyResources(this.kryptonHeaderGroupSelectedModelDomains, "kryptonHeaderGroupSelectedModelDomains");
			this.kryptonHeaderGroupSelectedModelDomains.Name = "kryptonHeaderGroupSelectedModelDomains";
			// 
			// kryptonHeaderGroupSelectedModelDomains.Panel
			// 
			this.kryptonHeaderGroupSelectedModelDomains.Panel.Controls.Add(this.kryptonDataGridViewSelectedModelDomains);
			this.kryptonHeaderGroupSelectedModelDomains.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupSelectedModelDomains.ValuesPrimary.Heading");
			this.kryptonHeaderGroupSelectedModelDomains.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupSelectedModelDomains.ValuesPrimary.Image")));
			// 
			// kryptonDataGridViewSelectedModelDomains
			// 
			this.kryptonDataGridViewSelectedModelDomains.AllowUserToAddRows = false;
			this.kryptonDataGridViewSelectedModelDomains.AllowUserToResizeColumns = false;
			this.kryptonDataGridViewSelectedModelDomains.AllowUserToResizeRows = false;
			this.kryptonDataGridViewSelectedModelDomains.AutoGenerateColumns = false;
			this.kryptonDataGridViewSelectedModelDomains.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.kryptonDataGridViewSelectedModelDomains.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.kryptonDataGridViewSelectedModelDomains.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.Priority});
			this.kryptonDataGridViewSelectedModelDomains.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.boundaryConditionsBindingSource, "WaterPropertiesModelDomains", true));
			this.kryptonDataGridViewSelectedModelDomains.DataSource = this.bindingSourceSelectedModelDomain;
			resources.ApplyResources(this.kryptonDataGridViewSelectedModelDomains, "kryptonDataGridViewSelectedModelDomains");
			this.kryptonDataGridViewSelectedModelDomains.Name = "kryptonDataGridViewSelectedModelDomains";
			this.kryptonDataGridViewSelectedModelDomains.ReadOnly = true;
			this.kryptonDataGridViewSelectedModelDomains.RowHeadersVisible = false;
			this.kryptonDataGridViewSelectedModelDomains.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.kryptonDataGridViewSelectedModelDomains.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.kryptonDataGridViewSelectedModelDomains_RowPostPaint);
			// 
			// nameDataGridViewTextBoxColumn1
			// 
			this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn1, "nameDataGridViewTextBoxColumn1");
			this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
			this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Priority
			// 
			this.Priority.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Priority.FillWeight = 70F;
			resources.ApplyResources(this.Priority, "Priority");
			this.Priority.Name = "Priority";
			this.Priority.ReadOnly = true;
			this.Priority.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// boundaryConditionsBindingSource
			// 
			this.boundaryConditionsBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation.BoundaryConditions);
			// 
			// bindingSourceSelectedModelDomain
			// 
			this.bindingSourceSelectedModelDomain.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
			// 
			// kryptonHeaderGroupAvailableModelDomains
			// 
			this.kryptonHeaderGroupAvailableModelDomains.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroupAvailableModelDomains.HeaderVisibleSecondary = false;
			resources.ApplyResources(this.kryptonHeaderGroupAvailableModelDomains, "kryptonHeaderGroupAvailableModelDomains");
			this.kryptonHeaderGroupAvailableModelDomains.Name = "kryptonHeaderGroupAvailableModelDomains";
			// 
			// kryptonHeaderGroupAvailableModelDomains.Panel
			// 
			this.kryptonHeaderGroupAvailableModelDomains.Panel.Controls.Add(this.KryptonDataGridViewAvailableModelDomains);
			this.kryptonHeaderGroupAvailableModelDomains.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupAvailableModelDomains.ValuesPrimary.Heading");
			this.kryptonHeaderGroupAvailableModelDomains.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupAvailableModelDomains.ValuesPrimary.Image")));
			// 
			// KryptonDataGridViewAvailableModelDomains
			// 
			this.KryptonDataGridViewAvailableModelDomains.AllowUserToAddRows = false;
			this.KryptonDataGridViewAvailableModelDomains.AllowUserToResizeColumns = false;
			this.KryptonDataGridViewAvailableModelDomains.AllowUserToResizeRows = false;
			this.KryptonDataGridViewAvailableModelDomains.AutoGenerateColumns = false;
			this.KryptonDataGridViewAvailableModelDomains.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.KryptonDataGridViewAvailableModelDomains.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.KryptonDataGridViewAvailableModelDomains.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn});
			this.KryptonDataGridViewAvailableModelDomains.DataSource = this.bindingSourceAvailableModelDomain;
			resources.ApplyResources(this.KryptonDataGridViewAvailableModelDomains, "KryptonDataGridViewAvailableModelDomains");
			this.KryptonDataGridViewAvailableModelDomains.Name = "KryptonDataGridViewAvailableModelDomains";
			this.KryptonDataGridViewAvailableModelDomains.ReadOnly = true;
			this.KryptonDataGridViewAvailableModelDomains.RowHeadersVisible = false;
			this.KryptonDataGridViewAvailableModelDomains.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// bindingSourceAvailableModelDomain
			// 
			this.bindingSourceAvailableModelDomain.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
			// 
			// kryptonLabel8
			// 
			resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
			this.kryptonLabel8.Name = "kryptonLabel8";
			this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
			// 
			// kryptonNumericUpDownPressure
			// 
			this.kryptonNumericUpDownPressure.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "AtmospherePressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.kryptonNumericUpDownPressure.DecimalPlaces = 2;
			this.kryptonNumericUpDownPressure.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			resources.ApplyResources(this.kryptonNumericUpDownPressure, "kryptonNumericUpDownPressure");
			this.kryptonNumericUpDownPressure.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.kryptonNumericUpDownPressure.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.kryptonNumericUpDownPressure.Name = "kryptonNumericUpDownPressure";
			this.kryptonNumericUpDownPressure.Value = new decimal(new int[] {
            101325,
            0,
            0,
            131072});
			// 
			// kryptonNumericUpDownTemperature
			// 
			this.kryptonNumericUpDownTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "AtmosphereTemperature", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.kryptonNumericUpDownTemperature.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			resources.ApplyResources(this.kryptonNumericUpDownTemperature, "kryptonNumericUpDownTemperature");
			this.kryptonNumericUpDownTemperature.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.kryptonNumericUpDownTemperature.Name = "kryptonNumericUpDownTemperature";
			this.kryptonNumericUpDownTemperature.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			// 
			// kryptonNumericUpDownIntensity
			// 
			this.kryptonNumericUpDownIntensity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "AtmosphereWindVelocity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.kryptonNumericUpDownIntensity.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			resources.ApplyResources(this.kryptonNumericUpDownIntensity, "kryptonNumericUpDownIntensity");
			this.kryptonNumericUpDownIntensity.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.kryptonNumericUpDownIntensity.Name = "kryptonNumericUpDownIntensity";
			this.kryptonNumericUpDownIntensity.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// kryptonNumericUpDownDirection
			// 
			this.kryptonNumericUpDownDirection.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "AtmosphereWindDirection", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.kryptonNumericUpDownDirection.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			resources.ApplyResources(this.kryptonNumericUpDownDirection, "kryptonNumericUpDownDirection");
			this.kryptonNumericUpDownDirection.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.kryptonNumericUpDownDirection.Name = "kryptonNumericUpDownDirection";
			// 
			// kryptonRadioButtonLocalModel
			// 
			this.kryptonRadioButtonLocalModel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.boundaryConditionsBindingSource, "AtmospherePropertiesFromLocalModelDomain", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.kryptonRadioButtonLocalModel, "kryptonRadioButtonLocalModel");
			this.kryptonRadioButtonLocalModel.Name = "kryptonRadioButtonLocalModel";
			this.kryptonRadioButtonLocalModel.Values.Text = resources.GetString("kryptonRadioButtonLocalModel.Values.Text");
			// 
			// kryptonLabel2
			// 
			resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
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
			// kryptonRadioButtonConstant
			// 
			this.kryptonRadioButtonConstant.Checked = true;
			this.kryptonRadioButtonConstant.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.boundaryConditionsBindingSource, "AtmospherePropertiesConstant", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.kryptonRadioButtonConstant, "kryptonRadioButtonConstant");
			this.kryptonRadioButtonConstant.Name = "kryptonRadioButtonConstant";
			this.kryptonRadioButtonConstant.Values.Text = resources.GetString("kryptonRadioButtonConstant.Values.Text");
			this.kryptonRadioButtonConstant.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonConstant_CheckedChanged);
			// 
			// kryptonLabel4
			// 
			resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
			// 
			// kryptonLabel1
			// 
			resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
			// 
			// kryptonComboBoxModelDomain
			// 
			this.kryptonComboBoxModelDomain.DropDownWidth = 143;
			resources.ApplyResources(this.kryptonComboBoxModelDomain, "kryptonComboBoxModelDomain");
			this.kryptonComboBoxModelDomain.Name = "kryptonComboBoxModelDomain";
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
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel9);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownDriftAngle);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownDragCoefficient);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonDriftAngleComputed);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonDriftAngleConstant);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel6);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel7);
			this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
			this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
			// 
			// kryptonLabel9
			// 
			resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
			this.kryptonLabel9.Name = "kryptonLabel9";
			this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
			// 
			// kryptonNumericUpDownDriftAngle
			// 
			this.kryptonNumericUpDownDriftAngle.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "AtmosphereWindDriftAngleValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.kryptonNumericUpDownDriftAngle.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			resources.ApplyResources(this.kryptonNumericUpDownDriftAngle, "kryptonNumericUpDownDriftAngle");
			this.kryptonNumericUpDownDriftAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.kryptonNumericUpDownDriftAngle.Name = "kryptonNumericUpDownDriftAngle";
			// 
			// kryptonNumericUpDownDragCoefficient
			// 
			this.kryptonNumericUpDownDragCoefficient.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.boundaryConditionsBindingSource, "AtmosphereWindDragCoefficient", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.kryptonNumericUpDownDragCoefficient.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			resources.ApplyResources(this.kryptonNumericUpDownDragCoefficient, "kryptonNumericUpDownDragCoefficient");
			this.kryptonNumericUpDownDragCoefficient.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.kryptonNumericUpDownDragCoefficient.Name = "kryptonNumericUpDownDragCoefficient";
			this.kryptonNumericUpDownDragCoefficient.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// kryptonRadioButtonDriftAngleComputed
			// 
			resources.ApplyResources(this.kryptonRadioButtonDriftAngleComputed, "kryptonRadioButtonDriftAngleComputed");
			this.kryptonRadioButtonDriftAngleComputed.Name = "kryptonRadioButtonDriftAngleComputed";
			this.kryptonRadioButtonDriftAngleComputed.Values.Text = resources.GetString("kryptonRadioButtonDriftAngleComputed.Values.Text");
			// 
			// kryptonRadioButtonDriftAngleConstant
			// 
			this.kryptonRadioButtonDriftAngleConstant.Checked = true;
			this.kryptonRadioButtonDriftAngleConstant.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.boundaryConditionsBindingSource, "AtmosphereWindDriftAngleConstant", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.kryptonRadioButtonDriftAngleConstant, "kryptonRadioButtonDriftAngleConstant");
			this.kryptonRadioButtonDriftAngleConstant.Name = "kryptonRadioButtonDriftAngleConstant";
			this.kryptonRadioButtonDriftAngleConstant.Values.Text = resources.GetString("kryptonRadioButtonDriftAngleConstant.Values.Text");
			this.kryptonRadioButtonDriftAngleConstant.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonDriftAngleConstant_CheckedChanged);
			// 
			// kryptonLabel6
			// 
			resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
			this.kryptonLabel6.Name = "kryptonLabel6";
			this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
			// 
			// kryptonLabel7
			// 
			resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
			this.kryptonLabel7.Name = "kryptonLabel7";
			this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
			// 
			// bindingSourceModelDomain
			// 
			this.bindingSourceModelDomain.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
			// 
			// MOHIDLagrangianSimulation_Step5
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.kryptonHeaderGroup1);
			this.Name = "MOHIDLagrangianSimulation_Step5";
			this.NextStep = "MOHIDLagrangianSimulation_Step6";
			this.PreviousStep = "MOHIDLagrangianSimulation_Step4";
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
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSelectedModelDomains.Panel)).EndInit();
			this.kryptonHeaderGroupSelectedModelDomains.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSelectedModelDomains)).EndInit();
			this.kryptonHeaderGroupSelectedModelDomains.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewSelectedModelDomains)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.boundaryConditionsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelectedModelDomain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableModelDomains.Panel)).EndInit();
			this.kryptonHeaderGroupAvailableModelDomains.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAvailableModelDomains)).EndInit();
			this.kryptonHeaderGroupAvailableModelDomains.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.KryptonDataGridViewAvailableModelDomains)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceAvailableModelDomain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxModelDomain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
			this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
			this.kryptonHeaderGroup2.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
			this.kryptonHeaderGroup2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceModelDomain)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonLocalModel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonConstant;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxModelDomain;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonDriftAngleComputed;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonDriftAngleConstant;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
		private System.Windows.Forms.BindingSource bindingSourceModelDomain;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownPressure;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownTemperature;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownIntensity;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownDirection;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownDriftAngle;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownDragCoefficient;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
		private System.Windows.Forms.BindingSource boundaryConditionsBindingSource;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupSelectedModelDomains;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewSelectedModelDomains;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupAvailableModelDomains;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView KryptonDataGridViewAvailableModelDomains;
		private System.Windows.Forms.BindingSource bindingSourceSelectedModelDomain;
		private System.Windows.Forms.BindingSource bindingSourceAvailableModelDomain;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAdd;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemove;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonMoveDown;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonMoveUp;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Priority;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDBConnection;
	}
}
