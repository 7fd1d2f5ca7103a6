namespace CalviNor.GIS.UI
{
    partial class DlgMapImageView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMapImageView));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup7 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.markerLinesKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.mapImageViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.markerStepKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonNumericUpDown6 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDown5 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonCheckButtonHorizontalScale = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.horizontalScaleSizeKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.showNorthArrowKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDown1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDown3 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonCheckButtonNorthPick = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDown2 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDown4 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.subTitleTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.showTimeKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonHeaderGroup6 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.collapsableRealTimeGraphKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.collapsableRealTimeGraphBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonButtonRemoveMiniGraph = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.miniGraphKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.miniGraphBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.kryptonHeaderGroup8 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelDirectoryOrFileName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel18 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonCheckBoxAnimatedGIF = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonHeaderGroupAnimatedGIF = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDomainUpDown1 = new ComponentFactory.Krypton.Toolkit.KryptonDomainUpDown();
            this.kryptonLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDown9 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxDestinationPath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup7.Panel)).BeginInit();
            this.kryptonHeaderGroup7.Panel.SuspendLayout();
            this.kryptonHeaderGroup7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapImageViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).BeginInit();
            this.kryptonHeaderGroup5.Panel.SuspendLayout();
            this.kryptonHeaderGroup5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).BeginInit();
            this.kryptonHeaderGroup6.Panel.SuspendLayout();
            this.kryptonHeaderGroup6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsableRealTimeGraphKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsableRealTimeGraphBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miniGraphKryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miniGraphBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup8.Panel)).BeginInit();
            this.kryptonHeaderGroup8.Panel.SuspendLayout();
            this.kryptonHeaderGroup8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAnimatedGIF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAnimatedGIF.Panel)).BeginInit();
            this.kryptonHeaderGroupAnimatedGIF.Panel.SuspendLayout();
            this.kryptonHeaderGroupAnimatedGIF.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonSplitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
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
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroup6);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesSecondary.Heading");
            // 
            // kryptonHeaderGroup7
            // 
            this.kryptonHeaderGroup7.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup7.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup7, "kryptonHeaderGroup7");
            this.kryptonHeaderGroup7.Name = "kryptonHeaderGroup7";
            // 
            // kryptonHeaderGroup7.Panel
            // 
            this.kryptonHeaderGroup7.Panel.Controls.Add(this.markerLinesKryptonCheckBox);
            this.kryptonHeaderGroup7.Panel.Controls.Add(this.markerStepKryptonTextBox);
            this.kryptonHeaderGroup7.Panel.Controls.Add(this.kryptonLabel13);
            this.kryptonHeaderGroup7.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup7.ValuesPrimary.Heading");
            this.kryptonHeaderGroup7.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup7.ValuesPrimary.Image")));
            // 
            // markerLinesKryptonCheckBox
            // 
            this.markerLinesKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.mapImageViewBindingSource, "MarkerLines", true));
            this.markerLinesKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.markerLinesKryptonCheckBox, "markerLinesKryptonCheckBox");
            this.markerLinesKryptonCheckBox.Name = "markerLinesKryptonCheckBox";
            this.markerLinesKryptonCheckBox.Values.Text = resources.GetString("markerLinesKryptonCheckBox.Values.Text");
            // 
            // mapImageViewBindingSource
            // 
            this.mapImageViewBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.MapImageView);
            // 
            // markerStepKryptonTextBox
            // 
            this.markerStepKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mapImageViewBindingSource, "MarkerStep", true));
            resources.ApplyResources(this.markerStepKryptonTextBox, "markerStepKryptonTextBox");
            this.markerStepKryptonTextBox.Name = "markerStepKryptonTextBox";
            this.markerStepKryptonTextBox.Validated += new System.EventHandler(this.markerStepKryptonTextBox_Validated);
            // 
            // kryptonLabel13
            // 
            resources.ApplyResources(this.kryptonLabel13, "kryptonLabel13");
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Values.Text = resources.GetString("kryptonLabel13.Values.Text");
            this.kryptonLabel13.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel13_Paint);
            // 
            // kryptonHeaderGroup5
            // 
            this.kryptonHeaderGroup5.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup5.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup5, "kryptonHeaderGroup5");
            this.kryptonHeaderGroup5.Name = "kryptonHeaderGroup5";
            // 
            // kryptonHeaderGroup5.Panel
            // 
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonCheckBox1);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonNumericUpDown6);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel14);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonNumericUpDown5);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonCheckButtonHorizontalScale);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.horizontalScaleSizeKryptonTextBox);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup5.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup5.ValuesPrimary.Heading");
            this.kryptonHeaderGroup5.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup5.ValuesPrimary.Image")));
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DropDownWidth = 100;
            this.kryptonComboBox1.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBox1.Items"),
            resources.GetString("kryptonComboBox1.Items1")});
            resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBox1_SelectedIndexChanged);
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.mapImageViewBindingSource, "ShowHorizontalScale", true));
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            // 
            // kryptonNumericUpDown6
            // 
            this.kryptonNumericUpDown6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mapImageViewBindingSource, "HorizontalScaleLocationY", true));
            this.kryptonNumericUpDown6.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDown6, "kryptonNumericUpDown6");
            this.kryptonNumericUpDown6.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.kryptonNumericUpDown6.Name = "kryptonNumericUpDown6";
            this.kryptonNumericUpDown6.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // kryptonLabel14
            // 
            resources.ApplyResources(this.kryptonLabel14, "kryptonLabel14");
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.Values.Text = resources.GetString("kryptonLabel14.Values.Text");
            // 
            // kryptonNumericUpDown5
            // 
            this.kryptonNumericUpDown5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mapImageViewBindingSource, "HorizontalScaleLocationX", true));
            this.kryptonNumericUpDown5.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDown5, "kryptonNumericUpDown5");
            this.kryptonNumericUpDown5.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.kryptonNumericUpDown5.Name = "kryptonNumericUpDown5";
            this.kryptonNumericUpDown5.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // kryptonCheckButtonHorizontalScale
            // 
            resources.ApplyResources(this.kryptonCheckButtonHorizontalScale, "kryptonCheckButtonHorizontalScale");
            this.kryptonCheckButtonHorizontalScale.Name = "kryptonCheckButtonHorizontalScale";
            this.kryptonCheckButtonHorizontalScale.Values.Image = CalviNor.GIS.UI.Properties.Resources.Hand;
            this.kryptonCheckButtonHorizontalScale.Values.Text = resources.GetString("kryptonCheckButtonHorizontalScale.Values.Text");
            this.kryptonCheckButtonHorizontalScale.Click += new System.EventHandler(this.kryptonCheckButtonHorizontalScale_Click);
            // 
            // horizontalScaleSizeKryptonTextBox
            // 
            this.horizontalScaleSizeKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mapImageViewBindingSource, "HorizontalScaleSize", true));
            resources.ApplyResources(this.horizontalScaleSizeKryptonTextBox, "horizontalScaleSizeKryptonTextBox");
            this.horizontalScaleSizeKryptonTextBox.Name = "horizontalScaleSizeKryptonTextBox";
            this.horizontalScaleSizeKryptonTextBox.Validated += new System.EventHandler(this.horizontalScaleSizeKryptonTextBox_Validated);
            // 
            // kryptonLabel10
            // 
            resources.ApplyResources(this.kryptonLabel10, "kryptonLabel10");
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup4, "kryptonHeaderGroup4");
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.showNorthArrowKryptonCheckBox);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNumericUpDown1);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNumericUpDown3);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonCheckButtonNorthPick);
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
            this.kryptonHeaderGroup4.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup4.ValuesPrimary.Image")));
            // 
            // showNorthArrowKryptonCheckBox
            // 
            this.showNorthArrowKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.mapImageViewBindingSource, "ShowNorthArrow", true));
            this.showNorthArrowKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.showNorthArrowKryptonCheckBox, "showNorthArrowKryptonCheckBox");
            this.showNorthArrowKryptonCheckBox.Name = "showNorthArrowKryptonCheckBox";
            this.showNorthArrowKryptonCheckBox.Values.Text = resources.GetString("showNorthArrowKryptonCheckBox.Values.Text");
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonNumericUpDown1
            // 
            this.kryptonNumericUpDown1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mapImageViewBindingSource, "NorthArrowX", true));
            this.kryptonNumericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDown1, "kryptonNumericUpDown1");
            this.kryptonNumericUpDown1.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.kryptonNumericUpDown1.Name = "kryptonNumericUpDown1";
            this.kryptonNumericUpDown1.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonNumericUpDown3
            // 
            this.kryptonNumericUpDown3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mapImageViewBindingSource, "NorthArrowY", true));
            this.kryptonNumericUpDown3.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDown3, "kryptonNumericUpDown3");
            this.kryptonNumericUpDown3.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.kryptonNumericUpDown3.Name = "kryptonNumericUpDown3";
            this.kryptonNumericUpDown3.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // kryptonCheckButtonNorthPick
            // 
            resources.ApplyResources(this.kryptonCheckButtonNorthPick, "kryptonCheckButtonNorthPick");
            this.kryptonCheckButtonNorthPick.Name = "kryptonCheckButtonNorthPick";
            this.kryptonCheckButtonNorthPick.Values.Image = CalviNor.GIS.UI.Properties.Resources.Hand;
            this.kryptonCheckButtonNorthPick.Values.Text = resources.GetString("kryptonCheckButtonNorthPick.Values.Text");
            this.kryptonCheckButtonNorthPick.Click += new System.EventHandler(this.kryptonCheckButtonNorthPick_Click);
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
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.titleTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDown2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDown4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.subTitleTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.showTimeKryptonCheckBox);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click_1);
            // 
            // titleTextBox
            // 
            this.titleTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mapImageViewBindingSource, "Title", true));
            resources.ApplyResources(this.titleTextBox, "titleTextBox");
            this.titleTextBox.Name = "titleTextBox";
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonNumericUpDown2
            // 
            this.kryptonNumericUpDown2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mapImageViewBindingSource, "Height", true));
            this.kryptonNumericUpDown2.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDown2, "kryptonNumericUpDown2");
            this.kryptonNumericUpDown2.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.kryptonNumericUpDown2.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.kryptonNumericUpDown2.Name = "kryptonNumericUpDown2";
            this.kryptonNumericUpDown2.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // kryptonNumericUpDown4
            // 
            this.kryptonNumericUpDown4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mapImageViewBindingSource, "Width", true));
            this.kryptonNumericUpDown4.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDown4, "kryptonNumericUpDown4");
            this.kryptonNumericUpDown4.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.kryptonNumericUpDown4.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.kryptonNumericUpDown4.Name = "kryptonNumericUpDown4";
            this.kryptonNumericUpDown4.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // subTitleTextBox
            // 
            this.subTitleTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mapImageViewBindingSource, "SubTitle", true));
            resources.ApplyResources(this.subTitleTextBox, "subTitleTextBox");
            this.subTitleTextBox.Name = "subTitleTextBox";
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // showTimeKryptonCheckBox
            // 
            this.showTimeKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.mapImageViewBindingSource, "ShowTime", true));
            this.showTimeKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.showTimeKryptonCheckBox, "showTimeKryptonCheckBox");
            this.showTimeKryptonCheckBox.Name = "showTimeKryptonCheckBox";
            this.showTimeKryptonCheckBox.Values.Text = resources.GetString("showTimeKryptonCheckBox.Values.Text");
            // 
            // kryptonHeaderGroup6
            // 
            this.kryptonHeaderGroup6.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup6.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup6, "kryptonHeaderGroup6");
            this.kryptonHeaderGroup6.Name = "kryptonHeaderGroup6";
            // 
            // kryptonHeaderGroup6.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup6.Panel, "kryptonHeaderGroup6.Panel");
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonButtonAdd);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.collapsableRealTimeGraphKryptonComboBox);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonButtonRemoveMiniGraph);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.miniGraphKryptonDataGridView);
            this.kryptonHeaderGroup6.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup6.ValuesPrimary.Heading");
            this.kryptonHeaderGroup6.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup6.ValuesPrimary.Image")));
            // 
            // kryptonButtonAdd
            // 
            resources.ApplyResources(this.kryptonButtonAdd, "kryptonButtonAdd");
            this.kryptonButtonAdd.Name = "kryptonButtonAdd";
            this.kryptonButtonAdd.Values.Image = CalviNor.GIS.UI.Properties.Resources.Add;
            this.kryptonButtonAdd.Values.Text = resources.GetString("kryptonButtonAdd.Values.Text");
            this.kryptonButtonAdd.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // collapsableRealTimeGraphKryptonComboBox
            // 
            this.collapsableRealTimeGraphKryptonComboBox.DataSource = this.collapsableRealTimeGraphBindingSource;
            this.collapsableRealTimeGraphKryptonComboBox.DisplayMember = "RealTimeGraph";
            this.collapsableRealTimeGraphKryptonComboBox.DropDownWidth = 166;
            resources.ApplyResources(this.collapsableRealTimeGraphKryptonComboBox, "collapsableRealTimeGraphKryptonComboBox");
            this.collapsableRealTimeGraphKryptonComboBox.Name = "collapsableRealTimeGraphKryptonComboBox";
            // 
            // collapsableRealTimeGraphBindingSource
            // 
            this.collapsableRealTimeGraphBindingSource.DataSource = typeof(CalviNor.XYGraph.UI.CollapsableRealTimeGraph);
            // 
            // kryptonButtonRemoveMiniGraph
            // 
            resources.ApplyResources(this.kryptonButtonRemoveMiniGraph, "kryptonButtonRemoveMiniGraph");
            this.kryptonButtonRemoveMiniGraph.Name = "kryptonButtonRemoveMiniGraph";
            this.kryptonButtonRemoveMiniGraph.Values.Image = CalviNor.GIS.UI.Properties.Resources.Delete3;
            this.kryptonButtonRemoveMiniGraph.Values.Text = resources.GetString("kryptonButtonRemoveMiniGraph.Values.Text");
            this.kryptonButtonRemoveMiniGraph.Click += new System.EventHandler(this.kryptonButton2_Click_1);
            // 
            // miniGraphKryptonDataGridView
            // 
            this.miniGraphKryptonDataGridView.AllowUserToAddRows = false;
            this.miniGraphKryptonDataGridView.AllowUserToDeleteRows = false;
            this.miniGraphKryptonDataGridView.AutoGenerateColumns = false;
            this.miniGraphKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.miniGraphKryptonDataGridView.DataSource = this.miniGraphBindingSource;
            resources.ApplyResources(this.miniGraphKryptonDataGridView, "miniGraphKryptonDataGridView");
            this.miniGraphKryptonDataGridView.Name = "miniGraphKryptonDataGridView";
            this.miniGraphKryptonDataGridView.RowHeadersVisible = false;
            this.miniGraphKryptonDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.miniGraphKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SmallGraph";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // miniGraphBindingSource
            // 
            this.miniGraphBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.MiniGraph);
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonSplitContainer2);
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer2, "kryptonSplitContainer2");
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            // 
            // kryptonSplitContainer2.Panel1
            // 
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            // 
            // kryptonSplitContainer2.Panel2
            // 
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.kryptonHeaderGroup8);
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonPanel2);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesSecondary.Heading");
            // 
            // kryptonPanel2
            // 
            resources.ApplyResources(this.kryptonPanel2, "kryptonPanel2");
            this.kryptonPanel2.Controls.Add(this.pictureBox2);
            this.kryptonPanel2.Name = "kryptonPanel2";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseClick);
            // 
            // kryptonHeaderGroup8
            // 
            resources.ApplyResources(this.kryptonHeaderGroup8, "kryptonHeaderGroup8");
            this.kryptonHeaderGroup8.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup8.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup8.Name = "kryptonHeaderGroup8";
            // 
            // kryptonHeaderGroup8.Panel
            // 
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.kryptonLabelDirectoryOrFileName);
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.kryptonLabel18);
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.kryptonTextBox3);
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.kryptonCheckBoxAnimatedGIF);
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.kryptonHeaderGroupAnimatedGIF);
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.kryptonButton4);
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.kryptonButtonBrowse);
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.kryptonTextBoxDestinationPath);
            this.kryptonHeaderGroup8.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup8.ValuesPrimary.Heading");
            this.kryptonHeaderGroup8.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup8.ValuesPrimary.Image")));
            this.kryptonHeaderGroup8.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroup8.ValuesSecondary.Heading");
            // 
            // kryptonLabelDirectoryOrFileName
            // 
            resources.ApplyResources(this.kryptonLabelDirectoryOrFileName, "kryptonLabelDirectoryOrFileName");
            this.kryptonLabelDirectoryOrFileName.Name = "kryptonLabelDirectoryOrFileName";
            this.kryptonLabelDirectoryOrFileName.Values.Text = resources.GetString("kryptonLabelDirectoryOrFileName.Values.Text");
            // 
            // kryptonLabel18
            // 
            resources.ApplyResources(this.kryptonLabel18, "kryptonLabel18");
            this.kryptonLabel18.Name = "kryptonLabel18";
            this.kryptonLabel18.Values.Text = resources.GetString("kryptonLabel18.Values.Text");
            // 
            // kryptonTextBox3
            // 
            resources.ApplyResources(this.kryptonTextBox3, "kryptonTextBox3");
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            this.kryptonTextBox3.Validated += new System.EventHandler(this.kryptonTextBox3_Validated);
            // 
            // kryptonCheckBoxAnimatedGIF
            // 
            this.kryptonCheckBoxAnimatedGIF.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxAnimatedGIF, "kryptonCheckBoxAnimatedGIF");
            this.kryptonCheckBoxAnimatedGIF.Name = "kryptonCheckBoxAnimatedGIF";
            this.kryptonCheckBoxAnimatedGIF.Values.Text = resources.GetString("kryptonCheckBoxAnimatedGIF.Values.Text");
            this.kryptonCheckBoxAnimatedGIF.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxAnimatedGIF_CheckedChanged);
            // 
            // kryptonHeaderGroupAnimatedGIF
            // 
            resources.ApplyResources(this.kryptonHeaderGroupAnimatedGIF, "kryptonHeaderGroupAnimatedGIF");
            this.kryptonHeaderGroupAnimatedGIF.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupAnimatedGIF.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupAnimatedGIF.Name = "kryptonHeaderGroupAnimatedGIF";
            // 
            // kryptonHeaderGroupAnimatedGIF.Panel
            // 
            this.kryptonHeaderGroupAnimatedGIF.Panel.Controls.Add(this.kryptonTextBox2);
            this.kryptonHeaderGroupAnimatedGIF.Panel.Controls.Add(this.kryptonLabel17);
            this.kryptonHeaderGroupAnimatedGIF.Panel.Controls.Add(this.kryptonDomainUpDown1);
            this.kryptonHeaderGroupAnimatedGIF.Panel.Controls.Add(this.kryptonLabel16);
            this.kryptonHeaderGroupAnimatedGIF.Panel.Controls.Add(this.kryptonLabel15);
            this.kryptonHeaderGroupAnimatedGIF.Panel.Controls.Add(this.kryptonNumericUpDown9);
            this.kryptonHeaderGroupAnimatedGIF.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupAnimatedGIF.ValuesPrimary.Heading");
            this.kryptonHeaderGroupAnimatedGIF.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupAnimatedGIF.ValuesPrimary.Image")));
            // 
            // kryptonTextBox2
            // 
            resources.ApplyResources(this.kryptonTextBox2, "kryptonTextBox2");
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            // 
            // kryptonLabel17
            // 
            resources.ApplyResources(this.kryptonLabel17, "kryptonLabel17");
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Values.Text = resources.GetString("kryptonLabel17.Values.Text");
            // 
            // kryptonDomainUpDown1
            // 
            this.kryptonDomainUpDown1.Items.Add(resources.GetString("kryptonDomainUpDown1.Items"));
            this.kryptonDomainUpDown1.Items.Add(resources.GetString("kryptonDomainUpDown1.Items1"));
            this.kryptonDomainUpDown1.Items.Add(resources.GetString("kryptonDomainUpDown1.Items2"));
            resources.ApplyResources(this.kryptonDomainUpDown1, "kryptonDomainUpDown1");
            this.kryptonDomainUpDown1.Name = "kryptonDomainUpDown1";
            // 
            // kryptonLabel16
            // 
            resources.ApplyResources(this.kryptonLabel16, "kryptonLabel16");
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Values.Text = resources.GetString("kryptonLabel16.Values.Text");
            // 
            // kryptonLabel15
            // 
            resources.ApplyResources(this.kryptonLabel15, "kryptonLabel15");
            this.kryptonLabel15.Name = "kryptonLabel15";
            this.kryptonLabel15.Values.Text = resources.GetString("kryptonLabel15.Values.Text");
            // 
            // kryptonNumericUpDown9
            // 
            this.kryptonNumericUpDown9.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDown9, "kryptonNumericUpDown9");
            this.kryptonNumericUpDown9.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.kryptonNumericUpDown9.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.kryptonNumericUpDown9.Name = "kryptonNumericUpDown9";
            this.kryptonNumericUpDown9.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // kryptonButton4
            // 
            resources.ApplyResources(this.kryptonButton4, "kryptonButton4");
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Values.Image = CalviNor.GIS.UI.Properties.Resources.Save;
            this.kryptonButton4.Values.Text = resources.GetString("kryptonButton4.Values.Text");
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButtonSaveImage_Click);
            // 
            // kryptonButtonBrowse
            // 
            resources.ApplyResources(this.kryptonButtonBrowse, "kryptonButtonBrowse");
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Values.Image = CalviNor.GIS.UI.Properties.Resources.Folder;
            this.kryptonButtonBrowse.Values.Text = resources.GetString("kryptonButtonBrowse.Values.Text");
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonTextBoxDestinationPath
            // 
            resources.ApplyResources(this.kryptonTextBoxDestinationPath, "kryptonTextBoxDestinationPath");
            this.kryptonTextBoxDestinationPath.Name = "kryptonTextBoxDestinationPath";
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // DlgMapImageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.Name = "DlgMapImageView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgMapImageView_FormClosing);
            this.Load += new System.EventHandler(this.DlgMapImageView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup7.Panel)).EndInit();
            this.kryptonHeaderGroup7.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup7.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup7)).EndInit();
            this.kryptonHeaderGroup7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mapImageViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).EndInit();
            this.kryptonHeaderGroup5.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup5.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).EndInit();
            this.kryptonHeaderGroup5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).EndInit();
            this.kryptonHeaderGroup6.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).EndInit();
            this.kryptonHeaderGroup6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsableRealTimeGraphKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsableRealTimeGraphBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miniGraphKryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miniGraphBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
            this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
            this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
            this.kryptonSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup8.Panel)).EndInit();
            this.kryptonHeaderGroup8.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup8.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup8)).EndInit();
            this.kryptonHeaderGroup8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAnimatedGIF.Panel)).EndInit();
            this.kryptonHeaderGroupAnimatedGIF.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupAnimatedGIF.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAnimatedGIF)).EndInit();
            this.kryptonHeaderGroupAnimatedGIF.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private System.Windows.Forms.BindingSource mapImageViewBindingSource;
        private System.Windows.Forms.TextBox subTitleTextBox;
        private System.Windows.Forms.TextBox titleTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown4;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown1;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showNorthArrowKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown5;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup6;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showTimeKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox collapsableRealTimeGraphKryptonComboBox;
        private System.Windows.Forms.BindingSource collapsableRealTimeGraphBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView miniGraphKryptonDataGridView;
        private System.Windows.Forms.BindingSource miniGraphBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemoveMiniGraph;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup8;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxDestinationPath;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupAnimatedGIF;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown9;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxAnimatedGIF;
        private ComponentFactory.Krypton.Toolkit.KryptonDomainUpDown kryptonDomainUpDown1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel16;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel15;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel17;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel18;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton kryptonCheckButtonHorizontalScale;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton kryptonCheckButtonNorthPick;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox horizontalScaleSizeKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox markerLinesKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox markerStepKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup5;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDirectoryOrFileName;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
    }
}
