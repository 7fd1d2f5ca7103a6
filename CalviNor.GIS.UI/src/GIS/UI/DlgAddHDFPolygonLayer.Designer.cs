namespace CalviNor.GIS.UI
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
    using CalviNor.Generic.UI.Controls;


    partial class DlgAddHDFPolygonLayer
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAddHDFPolygonLayer));
          this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
          this.parameterBindingSource = new System.Windows.Forms.BindingSource(this.components);
          this.kryptonLabelDataSource = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.mOHIDLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
          this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
          this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
          this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
          this.kryptonTextBoxLayerName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
          this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonComboBoxMapping = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
          this.kryptonNumericUpDown1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
          this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
          this.kryptonLabelMemoryUse = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonLabel15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonNumericUpDownIMax = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
          this.kryptonNumericUpDownIMin = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
          this.kryptonLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonNumericUpDownJMax = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
          this.kryptonNumericUpDownJMin = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
          this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonCheckBoxGridFilter = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
          this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonNumericUpDownSkipStep = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
          this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonEndDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
          this.kryptonCheckBoxTimeFilter = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
          this.kryptonStartDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
          this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.ucProjection1 = new CalviNor.GIS.UI.UCProjection();
          this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.kryptonComboBox2 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
          this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.layerStyleKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
          this.layerStyleBindingSource = new System.Windows.Forms.BindingSource(this.components);
          this.kryptonComboBoxGeoDataSet = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
          this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
          this.panel1.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.mOHIDLayerBindingSource)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxMapping)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
          this.kryptonHeaderGroup1.Panel.SuspendLayout();
          this.kryptonHeaderGroup1.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layerStyleKryptonComboBox)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSource)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxGeoDataSet)).BeginInit();
          this.SuspendLayout();
          // 
          // panel1
          // 
          this.panel1.Controls.Add(this.kryptonHeaderGroup1);
          resources.ApplyResources(this.panel1, "panel1");
          // 
          // kryptonComboBox1
          // 
          resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
          this.kryptonComboBox1.DataSource = this.parameterBindingSource;
          this.kryptonComboBox1.DisplayMember = "MohidName";
          this.kryptonComboBox1.DropDownWidth = 212;
          this.kryptonComboBox1.Name = "kryptonComboBox1";
          this.kryptonComboBox1.ValueMember = "ID";
          // 
          // parameterBindingSource
          // 
          this.parameterBindingSource.DataSource = typeof(CalviNor.Shared.Domain.Parameter);
          // 
          // kryptonLabelDataSource
          // 
          resources.ApplyResources(this.kryptonLabelDataSource, "kryptonLabelDataSource");
          this.kryptonLabelDataSource.Name = "kryptonLabelDataSource";
          this.kryptonLabelDataSource.Values.Text = resources.GetString("kryptonLabelDataSource.Values.Text");
          // 
          // mOHIDLayerBindingSource
          // 
          this.mOHIDLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
          // 
          // kryptonTextBox2
          // 
          this.kryptonTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mOHIDLayerBindingSource, "MinVisibility", true));
          resources.ApplyResources(this.kryptonTextBox2, "kryptonTextBox2");
          this.kryptonTextBox2.Name = "kryptonTextBox2";
          // 
          // kryptonTextBox1
          // 
          this.kryptonTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mOHIDLayerBindingSource, "MaxVisibility", true));
          resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
          this.kryptonTextBox1.Name = "kryptonTextBox1";
          // 
          // kryptonTextBoxLayerName
          // 
          resources.ApplyResources(this.kryptonTextBoxLayerName, "kryptonTextBoxLayerName");
          this.kryptonTextBoxLayerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mOHIDLayerBindingSource, "LayerDisplayName", true));
          this.kryptonTextBoxLayerName.Name = "kryptonTextBoxLayerName";
          // 
          // kryptonLabel3
          // 
          resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
          this.kryptonLabel3.Name = "kryptonLabel3";
          this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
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
          // kryptonLabel6
          // 
          resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
          this.kryptonLabel6.Name = "kryptonLabel6";
          this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
          // 
          // kryptonComboBoxMapping
          // 
          resources.ApplyResources(this.kryptonComboBoxMapping, "kryptonComboBoxMapping");
          this.kryptonComboBoxMapping.DropDownWidth = 212;
          this.kryptonComboBoxMapping.Name = "kryptonComboBoxMapping";
          // 
          // kryptonNumericUpDown1
          // 
          resources.ApplyResources(this.kryptonNumericUpDown1, "kryptonNumericUpDown1");
          this.kryptonNumericUpDown1.Name = "kryptonNumericUpDown1";
          // 
          // kryptonLabel7
          // 
          resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
          this.kryptonLabel7.Name = "kryptonLabel7";
          this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
          // 
          // kryptonHeaderGroup1
          // 
          resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
          this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
          this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
          this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
          // 
          // kryptonHeaderGroup1.Panel
          // 
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelMemoryUse);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel15);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDownIMax);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDownIMin);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel16);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel14);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDownJMax);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDownJMin);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel13);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxGridFilter);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel12);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDownSkipStep);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel11);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel10);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonEndDate);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxTimeFilter);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonStartDate);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.ucProjection1);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox2);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel9);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.layerStyleKryptonComboBox);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxGeoDataSet);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel8);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel7);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox2);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNumericUpDown1);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxLayerName);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox1);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelDataSource);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxMapping);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
          this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel6);
          this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
          this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
          // 
          // kryptonLabelMemoryUse
          // 
          resources.ApplyResources(this.kryptonLabelMemoryUse, "kryptonLabelMemoryUse");
          this.kryptonLabelMemoryUse.Name = "kryptonLabelMemoryUse";
          this.kryptonLabelMemoryUse.Values.Text = resources.GetString("kryptonLabelMemoryUse.Values.Text");
          // 
          // kryptonLabel15
          // 
          resources.ApplyResources(this.kryptonLabel15, "kryptonLabel15");
          this.kryptonLabel15.Name = "kryptonLabel15";
          this.kryptonLabel15.Values.Text = resources.GetString("kryptonLabel15.Values.Text");
          // 
          // kryptonNumericUpDownIMax
          // 
          resources.ApplyResources(this.kryptonNumericUpDownIMax, "kryptonNumericUpDownIMax");
          this.kryptonNumericUpDownIMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.kryptonNumericUpDownIMax.Name = "kryptonNumericUpDownIMax";
          this.kryptonNumericUpDownIMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // kryptonNumericUpDownIMin
          // 
          resources.ApplyResources(this.kryptonNumericUpDownIMin, "kryptonNumericUpDownIMin");
          this.kryptonNumericUpDownIMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.kryptonNumericUpDownIMin.Name = "kryptonNumericUpDownIMin";
          this.kryptonNumericUpDownIMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // kryptonLabel16
          // 
          resources.ApplyResources(this.kryptonLabel16, "kryptonLabel16");
          this.kryptonLabel16.Name = "kryptonLabel16";
          this.kryptonLabel16.Values.Text = resources.GetString("kryptonLabel16.Values.Text");
          // 
          // kryptonLabel14
          // 
          resources.ApplyResources(this.kryptonLabel14, "kryptonLabel14");
          this.kryptonLabel14.Name = "kryptonLabel14";
          this.kryptonLabel14.Values.Text = resources.GetString("kryptonLabel14.Values.Text");
          // 
          // kryptonNumericUpDownJMax
          // 
          resources.ApplyResources(this.kryptonNumericUpDownJMax, "kryptonNumericUpDownJMax");
          this.kryptonNumericUpDownJMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.kryptonNumericUpDownJMax.Name = "kryptonNumericUpDownJMax";
          this.kryptonNumericUpDownJMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // kryptonNumericUpDownJMin
          // 
          resources.ApplyResources(this.kryptonNumericUpDownJMin, "kryptonNumericUpDownJMin");
          this.kryptonNumericUpDownJMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.kryptonNumericUpDownJMin.Name = "kryptonNumericUpDownJMin";
          this.kryptonNumericUpDownJMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // kryptonLabel13
          // 
          resources.ApplyResources(this.kryptonLabel13, "kryptonLabel13");
          this.kryptonLabel13.Name = "kryptonLabel13";
          this.kryptonLabel13.Values.Text = resources.GetString("kryptonLabel13.Values.Text");
          // 
          // kryptonCheckBoxGridFilter
          // 
          resources.ApplyResources(this.kryptonCheckBoxGridFilter, "kryptonCheckBoxGridFilter");
          this.kryptonCheckBoxGridFilter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
          this.kryptonCheckBoxGridFilter.Name = "kryptonCheckBoxGridFilter";
          this.kryptonCheckBoxGridFilter.Values.Text = resources.GetString("kryptonCheckBoxGridFilter.Values.Text");
          // 
          // kryptonLabel12
          // 
          resources.ApplyResources(this.kryptonLabel12, "kryptonLabel12");
          this.kryptonLabel12.Name = "kryptonLabel12";
          this.kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
          // 
          // kryptonNumericUpDownSkipStep
          // 
          resources.ApplyResources(this.kryptonNumericUpDownSkipStep, "kryptonNumericUpDownSkipStep");
          this.kryptonNumericUpDownSkipStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.kryptonNumericUpDownSkipStep.Name = "kryptonNumericUpDownSkipStep";
          this.kryptonNumericUpDownSkipStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // kryptonLabel11
          // 
          resources.ApplyResources(this.kryptonLabel11, "kryptonLabel11");
          this.kryptonLabel11.Name = "kryptonLabel11";
          this.kryptonLabel11.Values.Text = resources.GetString("kryptonLabel11.Values.Text");
          // 
          // kryptonLabel10
          // 
          resources.ApplyResources(this.kryptonLabel10, "kryptonLabel10");
          this.kryptonLabel10.Name = "kryptonLabel10";
          this.kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
          // 
          // kryptonEndDate
          // 
          resources.ApplyResources(this.kryptonEndDate, "kryptonEndDate");
          this.kryptonEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
          this.kryptonEndDate.Name = "kryptonEndDate";
          // 
          // kryptonCheckBoxTimeFilter
          // 
          resources.ApplyResources(this.kryptonCheckBoxTimeFilter, "kryptonCheckBoxTimeFilter");
          this.kryptonCheckBoxTimeFilter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
          this.kryptonCheckBoxTimeFilter.Name = "kryptonCheckBoxTimeFilter";
          this.kryptonCheckBoxTimeFilter.Values.Text = resources.GetString("kryptonCheckBoxTimeFilter.Values.Text");
          // 
          // kryptonStartDate
          // 
          resources.ApplyResources(this.kryptonStartDate, "kryptonStartDate");
          this.kryptonStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
          this.kryptonStartDate.Name = "kryptonStartDate";
          // 
          // kryptonLabel2
          // 
          resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
          this.kryptonLabel2.Name = "kryptonLabel2";
          this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
          // 
          // ucProjection1
          // 
          resources.ApplyResources(this.ucProjection1, "ucProjection1");
          this.ucProjection1.Name = "ucProjection1";
          this.ucProjection1.SelectedCoordinateSystem = null;
          // 
          // kryptonLabel1
          // 
          resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
          this.kryptonLabel1.Name = "kryptonLabel1";
          this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
          // 
          // kryptonComboBox2
          // 
          resources.ApplyResources(this.kryptonComboBox2, "kryptonComboBox2");
          this.kryptonComboBox2.DropDownWidth = 426;
          this.kryptonComboBox2.Name = "kryptonComboBox2";
          // 
          // kryptonLabel9
          // 
          resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
          this.kryptonLabel9.Name = "kryptonLabel9";
          this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
          // 
          // layerStyleKryptonComboBox
          // 
          resources.ApplyResources(this.layerStyleKryptonComboBox, "layerStyleKryptonComboBox");
          this.layerStyleKryptonComboBox.DataSource = this.layerStyleBindingSource;
          this.layerStyleKryptonComboBox.DisplayMember = "Name";
          this.layerStyleKryptonComboBox.DropDownWidth = 300;
          this.layerStyleKryptonComboBox.Name = "layerStyleKryptonComboBox";
          this.layerStyleKryptonComboBox.ValueMember = "Name";
          // 
          // layerStyleBindingSource
          // 
          this.layerStyleBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.Style.LayerStyle);
          // 
          // kryptonComboBoxGeoDataSet
          // 
          resources.ApplyResources(this.kryptonComboBoxGeoDataSet, "kryptonComboBoxGeoDataSet");
          this.kryptonComboBoxGeoDataSet.DropDownWidth = 426;
          this.kryptonComboBoxGeoDataSet.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxGeoDataSet.Items"),
            resources.GetString("kryptonComboBoxGeoDataSet.Items1")});
          this.kryptonComboBoxGeoDataSet.Name = "kryptonComboBoxGeoDataSet";
          // 
          // kryptonLabel8
          // 
          resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
          this.kryptonLabel8.Name = "kryptonLabel8";
          this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
          // 
          // DlgAddHDFPolygonLayer
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          resources.ApplyResources(this, "$this");
          this.KeyPreview = true;
          this.Name = "DlgAddHDFPolygonLayer";
          this.Load += new System.EventHandler(this.DlgAddHDFPolygonLayer_Load);
          ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
          this.panel1.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.mOHIDLayerBindingSource)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxMapping)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
          this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
          this.kryptonHeaderGroup1.Panel.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
          this.kryptonHeaderGroup1.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layerStyleKryptonComboBox)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSource)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxGeoDataSet)).EndInit();
          this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private System.Windows.Forms.BindingSource parameterBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDataSource;
        protected System.Windows.Forms.BindingSource mOHIDLayerBindingSource;
        protected System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxLayerName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxMapping;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxGeoDataSet;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox layerStyleKryptonComboBox;
      private System.Windows.Forms.BindingSource layerStyleBindingSource;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox2;
        private UCProjection ucProjection1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonEndDate;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxTimeFilter;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonStartDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownSkipStep;


        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel15;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownIMax;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownIMin;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel16;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownJMax;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownJMin;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxGridFilter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelMemoryUse;

    }
}
