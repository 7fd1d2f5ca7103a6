namespace MOHID.Studio.UI.Tools
{
    partial class DlgConstructCurvilinearGrid
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.presistableLayerKryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourcePolys = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonbtnProcess = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNumericUpDownNodes = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownNPPE = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonCheckBoxPrecision = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonNumericUpDownNY = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownNX = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonComboBoxRegGrid = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceGrid = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabelPoly = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonRadioButtonRefineRegularGrid = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonNewGrid = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonCheckBoxSimplePolygon = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxNewton = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxThin = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxPrecision = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelNY = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelNX = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonClean = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonLeft = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geometryWKTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.namedGeometryBindingSourceRight = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonButtonRight = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNumericUpDownUTM = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonComboBoxCoordinates = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonRadioButtonSouth = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonNorth = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup6 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.fileNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePolys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxRegGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedGeometryBindingSourceRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).BeginInit();
            this.kryptonHeaderGroup5.Panel.SuspendLayout();
            this.kryptonHeaderGroup5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCoordinates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).BeginInit();
            this.kryptonHeaderGroup6.Panel.SuspendLayout();
            this.kryptonHeaderGroup6.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup6);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup5);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonSplitContainerBasePanel.Size = new System.Drawing.Size(324, 880);
            this.kryptonSplitContainerBasePanel.SplitterDistance = 850;
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // progressBarForTools
            // 
            this.progressBarForTools.Size = new System.Drawing.Size(450, 10);
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.Size = new System.Drawing.Size(324, 880);
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassNormalFull;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Grid Files|*.grd|All Files|*.*";
            this.saveFileDialog1.Title = "Save Grid As...";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.AutoScroll = true;
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.presistableLayerKryptonComboBox1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(318, 58);
            this.kryptonHeaderGroup2.TabIndex = 1;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "1. Select Polygon";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Select Polygons which define none compute areas";
            // 
            // presistableLayerKryptonComboBox1
            // 
            this.presistableLayerKryptonComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.presistableLayerKryptonComboBox1.DataSource = this.presistableLayerBindingSourcePolys;
            this.presistableLayerKryptonComboBox1.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.presistableLayerKryptonComboBox1.DropDownWidth = 234;
            this.presistableLayerKryptonComboBox1.Location = new System.Drawing.Point(105, 6);
            this.presistableLayerKryptonComboBox1.Name = "presistableLayerKryptonComboBox1";
            this.presistableLayerKryptonComboBox1.Size = new System.Drawing.Size(203, 21);
            this.presistableLayerKryptonComboBox1.TabIndex = 9;
            this.presistableLayerKryptonComboBox1.ValueMember = "Layer";
            // 
            // presistableLayerBindingSourcePolys
            // 
            this.presistableLayerBindingSourcePolys.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(8, 7);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel2.TabIndex = 9;
            this.kryptonLabel2.Values.Text = "Polygons";
            // 
            // kryptonButtonbtnProcess
            // 
            this.kryptonButtonbtnProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonbtnProcess.Location = new System.Drawing.Point(284, 12);
            this.kryptonButtonbtnProcess.Name = "kryptonButtonbtnProcess";
            this.kryptonButtonbtnProcess.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonbtnProcess.TabIndex = 13;
            this.kryptonButtonbtnProcess.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Execute;
            this.kryptonButtonbtnProcess.Values.Text = "";
            this.kryptonButtonbtnProcess.Click += new System.EventHandler(this.kryptonButtonbtnProcess_Click);
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(3, 645);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabelStatus);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButtonbtnProcess);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(318, 66);
            this.kryptonHeaderGroup4.TabIndex = 14;
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "5. Generate Curvilinear Grid";
            this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Location = new System.Drawing.Point(9, 12);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(181, 20);
            this.kryptonLabelStatus.TabIndex = 17;
            this.kryptonLabelStatus.Values.Text = "Status: Press button to execute.";
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(3, 393);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownNodes);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownNPPE);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxPrecision);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownNY);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDownNX);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBoxRegGrid);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelPoly);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonRadioButtonRefineRegularGrid);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonRadioButtonNewGrid);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxSimplePolygon);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxNewton);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxThin);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxPrecision);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelNY);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelNX);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup3.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(318, 246);
            this.kryptonHeaderGroup3.TabIndex = 15;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "4. Grid Options";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // kryptonNumericUpDownNodes
            // 
            this.kryptonNumericUpDownNodes.Location = new System.Drawing.Point(233, 113);
            this.kryptonNumericUpDownNodes.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.kryptonNumericUpDownNodes.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.kryptonNumericUpDownNodes.Name = "kryptonNumericUpDownNodes";
            this.kryptonNumericUpDownNodes.Size = new System.Drawing.Size(72, 22);
            this.kryptonNumericUpDownNodes.TabIndex = 39;
            this.kryptonNumericUpDownNodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kryptonNumericUpDownNodes.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // kryptonNumericUpDownNPPE
            // 
            this.kryptonNumericUpDownNPPE.Location = new System.Drawing.Point(72, 60);
            this.kryptonNumericUpDownNPPE.Name = "kryptonNumericUpDownNPPE";
            this.kryptonNumericUpDownNPPE.Size = new System.Drawing.Size(72, 22);
            this.kryptonNumericUpDownNPPE.TabIndex = 38;
            this.kryptonNumericUpDownNPPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kryptonNumericUpDownNPPE.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // kryptonCheckBoxPrecision
            // 
            this.kryptonCheckBoxPrecision.Checked = true;
            this.kryptonCheckBoxPrecision.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxPrecision.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxPrecision.Location = new System.Drawing.Point(15, 89);
            this.kryptonCheckBoxPrecision.Name = "kryptonCheckBoxPrecision";
            this.kryptonCheckBoxPrecision.Size = new System.Drawing.Size(165, 20);
            this.kryptonCheckBoxPrecision.TabIndex = 37;
            this.kryptonCheckBoxPrecision.Text = "Nodes based on Precision";
            this.kryptonCheckBoxPrecision.Values.Text = "Nodes based on Precision";
            this.kryptonCheckBoxPrecision.CheckedChanged += new System.EventHandler(this.kryptonCheckBox4_CheckedChanged);
            // 
            // kryptonNumericUpDownNY
            // 
            this.kryptonNumericUpDownNY.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.kryptonNumericUpDownNY.Location = new System.Drawing.Point(233, 30);
            this.kryptonNumericUpDownNY.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.kryptonNumericUpDownNY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownNY.Name = "kryptonNumericUpDownNY";
            this.kryptonNumericUpDownNY.Size = new System.Drawing.Size(72, 22);
            this.kryptonNumericUpDownNY.TabIndex = 36;
            this.kryptonNumericUpDownNY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kryptonNumericUpDownNY.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // kryptonNumericUpDownNX
            // 
            this.kryptonNumericUpDownNX.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.kryptonNumericUpDownNX.Location = new System.Drawing.Point(72, 32);
            this.kryptonNumericUpDownNX.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.kryptonNumericUpDownNX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownNX.Name = "kryptonNumericUpDownNX";
            this.kryptonNumericUpDownNX.Size = new System.Drawing.Size(72, 22);
            this.kryptonNumericUpDownNX.TabIndex = 35;
            this.kryptonNumericUpDownNX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kryptonNumericUpDownNX.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // kryptonComboBoxRegGrid
            // 
            this.kryptonComboBoxRegGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonComboBoxRegGrid.DataSource = this.presistableLayerBindingSourceGrid;
            this.kryptonComboBoxRegGrid.DisplayMember = "LayerName";
            this.kryptonComboBoxRegGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxRegGrid.DropDownWidth = 234;
            this.kryptonComboBoxRegGrid.Location = new System.Drawing.Point(109, 31);
            this.kryptonComboBoxRegGrid.Name = "kryptonComboBoxRegGrid";
            this.kryptonComboBoxRegGrid.Size = new System.Drawing.Size(196, 21);
            this.kryptonComboBoxRegGrid.TabIndex = 33;
            this.kryptonComboBoxRegGrid.ValueMember = "Layer";
            // 
            // presistableLayerBindingSourceGrid
            // 
            this.presistableLayerBindingSourceGrid.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonLabelPoly
            // 
            this.kryptonLabelPoly.Location = new System.Drawing.Point(10, 32);
            this.kryptonLabelPoly.Name = "kryptonLabelPoly";
            this.kryptonLabelPoly.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabelPoly.TabIndex = 34;
            this.kryptonLabelPoly.Values.Text = "Polygons";
            // 
            // kryptonRadioButtonRefineRegularGrid
            // 
            this.kryptonRadioButtonRefineRegularGrid.Location = new System.Drawing.Point(144, 6);
            this.kryptonRadioButtonRefineRegularGrid.Name = "kryptonRadioButtonRefineRegularGrid";
            this.kryptonRadioButtonRefineRegularGrid.Size = new System.Drawing.Size(161, 20);
            this.kryptonRadioButtonRefineRegularGrid.TabIndex = 32;
            this.kryptonRadioButtonRefineRegularGrid.Values.Text = "Dimension Based on Grid";
            // 
            // kryptonRadioButtonNewGrid
            // 
            this.kryptonRadioButtonNewGrid.Checked = true;
            this.kryptonRadioButtonNewGrid.Location = new System.Drawing.Point(8, 6);
            this.kryptonRadioButtonNewGrid.Name = "kryptonRadioButtonNewGrid";
            this.kryptonRadioButtonNewGrid.Size = new System.Drawing.Size(120, 20);
            this.kryptonRadioButtonNewGrid.TabIndex = 31;
            this.kryptonRadioButtonNewGrid.Values.Text = "Define Dimension";
            this.kryptonRadioButtonNewGrid.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonNewGrid_CheckedChanged);
            // 
            // kryptonCheckBoxSimplePolygon
            // 
            this.kryptonCheckBoxSimplePolygon.Checked = true;
            this.kryptonCheckBoxSimplePolygon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxSimplePolygon.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxSimplePolygon.Location = new System.Drawing.Point(14, 167);
            this.kryptonCheckBoxSimplePolygon.Name = "kryptonCheckBoxSimplePolygon";
            this.kryptonCheckBoxSimplePolygon.Size = new System.Drawing.Size(236, 20);
            this.kryptonCheckBoxSimplePolygon.TabIndex = 30;
            this.kryptonCheckBoxSimplePolygon.Text = "Check polygon (if no self-intersections)";
            this.kryptonCheckBoxSimplePolygon.Values.Text = "Check polygon (if no self-intersections)";
            // 
            // kryptonCheckBoxNewton
            // 
            this.kryptonCheckBoxNewton.Checked = true;
            this.kryptonCheckBoxNewton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxNewton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxNewton.Location = new System.Drawing.Point(14, 193);
            this.kryptonCheckBoxNewton.Name = "kryptonCheckBoxNewton";
            this.kryptonCheckBoxNewton.Size = new System.Drawing.Size(256, 20);
            this.kryptonCheckBoxNewton.TabIndex = 29;
            this.kryptonCheckBoxNewton.Text = "Gauss-Newton solver with Broyden update";
            this.kryptonCheckBoxNewton.Values.Text = "Gauss-Newton solver with Broyden update";
            // 
            // kryptonCheckBoxThin
            // 
            this.kryptonCheckBoxThin.Checked = true;
            this.kryptonCheckBoxThin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxThin.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxThin.Location = new System.Drawing.Point(14, 141);
            this.kryptonCheckBoxThin.Name = "kryptonCheckBoxThin";
            this.kryptonCheckBoxThin.Size = new System.Drawing.Size(148, 20);
            this.kryptonCheckBoxThin.TabIndex = 28;
            this.kryptonCheckBoxThin.Text = "Eliminate thin triangles";
            this.kryptonCheckBoxThin.Values.Text = "Eliminate thin triangles";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(14, 115);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(192, 20);
            this.kryptonLabel8.TabIndex = 26;
            this.kryptonLabel8.Values.Text = "Nodes (Gauss-Jacobi quadrature)";
            // 
            // kryptonTextBoxPrecision
            // 
            this.kryptonTextBoxPrecision.Location = new System.Drawing.Point(233, 60);
            this.kryptonTextBoxPrecision.Name = "kryptonTextBoxPrecision";
            this.kryptonTextBoxPrecision.Size = new System.Drawing.Size(72, 23);
            this.kryptonTextBoxPrecision.TabIndex = 25;
            this.kryptonTextBoxPrecision.Text = "1e-12";
            this.kryptonTextBoxPrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(168, 63);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(59, 20);
            this.kryptonLabel6.TabIndex = 24;
            this.kryptonLabel6.Values.Text = "Precision";
            // 
            // kryptonLabelNY
            // 
            this.kryptonLabelNY.Location = new System.Drawing.Point(177, 32);
            this.kryptonLabelNY.Name = "kryptonLabelNY";
            this.kryptonLabelNY.Size = new System.Drawing.Size(39, 20);
            this.kryptonLabelNY.TabIndex = 22;
            this.kryptonLabelNY.Values.Text = "Rows";
            // 
            // kryptonLabelNX
            // 
            this.kryptonLabelNX.Location = new System.Drawing.Point(14, 32);
            this.kryptonLabelNX.Name = "kryptonLabelNX";
            this.kryptonLabelNX.Size = new System.Drawing.Size(58, 20);
            this.kryptonLabelNX.TabIndex = 20;
            this.kryptonLabelNX.Values.Text = "Columns";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(14, 63);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(40, 20);
            this.kryptonLabel4.TabIndex = 18;
            this.kryptonLabel4.Values.Text = "NPPE";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 67);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonClean);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonLeft);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonRemove);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDataGridView1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonRight);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(318, 227);
            this.kryptonHeaderGroup1.TabIndex = 16;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "2. Define Polygon Corners";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonButtonClean
            // 
            this.kryptonButtonClean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonClean.Enabled = false;
            this.kryptonButtonClean.Location = new System.Drawing.Point(258, 175);
            this.kryptonButtonClean.Name = "kryptonButtonClean";
            this.kryptonButtonClean.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonClean.TabIndex = 20;
            this.kryptonButtonClean.Values.Image = global::MOHID.Studio.UI.Properties.Resources.List;
            this.kryptonButtonClean.Values.Text = "";
            this.kryptonButtonClean.Click += new System.EventHandler(this.kryptonButtonClean_Click);
            // 
            // kryptonButtonLeft
            // 
            this.kryptonButtonLeft.Location = new System.Drawing.Point(9, 144);
            this.kryptonButtonLeft.Name = "kryptonButtonLeft";
            this.kryptonButtonLeft.Size = new System.Drawing.Size(90, 25);
            this.kryptonButtonLeft.TabIndex = 19;
            this.kryptonButtonLeft.Values.Image = global::MOHID.Studio.UI.Properties.Resources.sredpin16;
            this.kryptonButtonLeft.Values.Text = "Left...";
            this.kryptonButtonLeft.Click += new System.EventHandler(this.kryptonButtonLeft_Click);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 6);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(57, 20);
            this.kryptonLabel1.TabIndex = 18;
            this.kryptonLabel1.Values.Text = "\u007FCorners";
            // 
            // kryptonButtonRemove
            // 
            this.kryptonButtonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonRemove.Enabled = false;
            this.kryptonButtonRemove.Location = new System.Drawing.Point(286, 175);
            this.kryptonButtonRemove.Name = "kryptonButtonRemove";
            this.kryptonButtonRemove.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonRemove.TabIndex = 17;
            this.kryptonButtonRemove.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Delete;
            this.kryptonButtonRemove.Values.Text = "";
            this.kryptonButtonRemove.Click += new System.EventHandler(this.kryptonButtonRemove_Click);
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonDataGridView1.AutoGenerateColumns = false;
            this.kryptonDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.geometryWKTDataGridViewTextBoxColumn});
            this.kryptonDataGridView1.DataSource = this.namedGeometryBindingSourceRight;
            this.kryptonDataGridView1.Location = new System.Drawing.Point(105, 6);
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.ReadOnly = true;
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView1.Size = new System.Drawing.Size(203, 163);
            this.kryptonDataGridView1.TabIndex = 15;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // geometryWKTDataGridViewTextBoxColumn
            // 
            this.geometryWKTDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.geometryWKTDataGridViewTextBoxColumn.DataPropertyName = "GeometryWKT";
            this.geometryWKTDataGridViewTextBoxColumn.HeaderText = "WKT";
            this.geometryWKTDataGridViewTextBoxColumn.Name = "geometryWKTDataGridViewTextBoxColumn";
            this.geometryWKTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // namedGeometryBindingSourceRight
            // 
            this.namedGeometryBindingSourceRight.DataSource = typeof(CalviNor.Shared.Domain.NamedGeometry);
            // 
            // kryptonButtonRight
            // 
            this.kryptonButtonRight.Location = new System.Drawing.Point(9, 113);
            this.kryptonButtonRight.Name = "kryptonButtonRight";
            this.kryptonButtonRight.Size = new System.Drawing.Size(90, 25);
            this.kryptonButtonRight.TabIndex = 16;
            this.kryptonButtonRight.Values.Image = global::MOHID.Studio.UI.Properties.Resources.sbluepin16;
            this.kryptonButtonRight.Values.Text = "Right...";
            this.kryptonButtonRight.Click += new System.EventHandler(this.kryptonButtonRight_Click);
            // 
            // kryptonHeaderGroup5
            // 
            this.kryptonHeaderGroup5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup5.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup5.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup5.Location = new System.Drawing.Point(3, 300);
            this.kryptonHeaderGroup5.Name = "kryptonHeaderGroup5";
            // 
            // kryptonHeaderGroup5.Panel
            // 
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonNumericUpDownUTM);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonComboBoxCoordinates);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonRadioButtonSouth);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonRadioButtonNorth);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup5.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup5.Size = new System.Drawing.Size(318, 87);
            this.kryptonHeaderGroup5.TabIndex = 17;
            this.kryptonHeaderGroup5.ValuesPrimary.Heading = "3. Output Coordinate System";
            this.kryptonHeaderGroup5.ValuesPrimary.Image = null;
            // 
            // kryptonNumericUpDownUTM
            // 
            this.kryptonNumericUpDownUTM.Location = new System.Drawing.Point(105, 33);
            this.kryptonNumericUpDownUTM.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.kryptonNumericUpDownUTM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownUTM.Name = "kryptonNumericUpDownUTM";
            this.kryptonNumericUpDownUTM.Size = new System.Drawing.Size(75, 22);
            this.kryptonNumericUpDownUTM.TabIndex = 42;
            this.kryptonNumericUpDownUTM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kryptonNumericUpDownUTM.Value = new decimal(new int[] { 29, 0, 0, 0 });
            // 
            // kryptonComboBoxCoordinates
            // 
            this.kryptonComboBoxCoordinates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonComboBoxCoordinates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxCoordinates.DropDownWidth = 222;
            this.kryptonComboBoxCoordinates.Items.AddRange(new object[] {
            "Geographic Coordinates",
            "UTM Coordinates",
            "Grid Coordinates"});
            this.kryptonComboBoxCoordinates.Location = new System.Drawing.Point(105, 6);
            this.kryptonComboBoxCoordinates.Name = "kryptonComboBoxCoordinates";
            this.kryptonComboBoxCoordinates.Size = new System.Drawing.Size(203, 21);
            this.kryptonComboBoxCoordinates.TabIndex = 41;
            this.kryptonComboBoxCoordinates.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxCoordinates_SelectedIndexChanged);
            // 
            // kryptonRadioButtonSouth
            // 
            this.kryptonRadioButtonSouth.Location = new System.Drawing.Point(238, 35);
            this.kryptonRadioButtonSouth.Name = "kryptonRadioButtonSouth";
            this.kryptonRadioButtonSouth.Size = new System.Drawing.Size(29, 20);
            this.kryptonRadioButtonSouth.TabIndex = 40;
            this.kryptonRadioButtonSouth.Values.Text = "S";
            // 
            // kryptonRadioButtonNorth
            // 
            this.kryptonRadioButtonNorth.Checked = true;
            this.kryptonRadioButtonNorth.Location = new System.Drawing.Point(200, 35);
            this.kryptonRadioButtonNorth.Name = "kryptonRadioButtonNorth";
            this.kryptonRadioButtonNorth.Size = new System.Drawing.Size(32, 20);
            this.kryptonRadioButtonNorth.TabIndex = 39;
            this.kryptonRadioButtonNorth.Values.Text = "N";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(8, 35);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(70, 20);
            this.kryptonLabel3.TabIndex = 38;
            this.kryptonLabel3.Values.Text = "UTM Zone:";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(8, 7);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(50, 20);
            this.kryptonLabel5.TabIndex = 37;
            this.kryptonLabel5.Values.Text = "Coord.:";
            // 
            // kryptonHeaderGroup6
            // 
            this.kryptonHeaderGroup6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup6.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup6.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup6.Location = new System.Drawing.Point(3, 717);
            this.kryptonHeaderGroup6.Name = "kryptonHeaderGroup6";
            // 
            // kryptonHeaderGroup6.Panel
            // 
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonButtonSave);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.fileNameTextBox);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup6.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup6.Size = new System.Drawing.Size(318, 58);
            this.kryptonHeaderGroup6.TabIndex = 18;
            this.kryptonHeaderGroup6.ValuesPrimary.Heading = "6. Save Grid";
            this.kryptonHeaderGroup6.ValuesPrimary.Image = null;
            // 
            // kryptonButtonSave
            // 
            this.kryptonButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonSave.Location = new System.Drawing.Point(284, 6);
            this.kryptonButtonSave.Name = "kryptonButtonSave";
            this.kryptonButtonSave.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonSave.TabIndex = 20;
            this.kryptonButtonSave.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Save;
            this.kryptonButtonSave.Values.Text = "";
            this.kryptonButtonSave.Click += new System.EventHandler(this.kryptonButtonSave_Click);
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNameTextBox.Location = new System.Drawing.Point(72, 5);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(206, 23);
            this.fileNameTextBox.TabIndex = 18;
            this.fileNameTextBox.Text = "CurvilinearGrid.grd";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(9, 8);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(59, 20);
            this.kryptonLabel7.TabIndex = 19;
            this.kryptonLabel7.Values.Text = "Filename";
            // 
            // DlgConstructCurvilinearGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 880);
            this.Name = "DlgConstructCurvilinearGrid";
            this.TabText = "";
            this.Text = "Create Curvilinear Grid  using gridgen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgConstructCurvilinearGrid_FormClosing);
            this.Load += new System.EventHandler(this.DlgConstructCurvilinearGrid_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePolys)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxRegGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedGeometryBindingSourceRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).EndInit();
            this.kryptonHeaderGroup5.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup5.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).EndInit();
            this.kryptonHeaderGroup5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCoordinates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).EndInit();
            this.kryptonHeaderGroup6.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup6.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).EndInit();
            this.kryptonHeaderGroup6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox1;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourcePolys;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonbtnProcess;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private System.Windows.Forms.BindingSource namedGeometryBindingSourceRight;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn geometryWKTDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRight;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemove;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxPrecision;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelNY;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelNX;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSimplePolygon;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxNewton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxThin;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxRegGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPoly;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonRefineRegularGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonNewGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownNY;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownNX;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownNodes;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownNPPE;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxPrecision;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonClean;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup5;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownUTM;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxCoordinates;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonSouth;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonNorth;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSave;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
    }
}
