namespace CalviNor.Plugins.Tools.Visualization
{
    partial class DlgRefineLagrangianGridResults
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRefineLagrangianGridResults));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroupSimulation = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBoxSimulationUseAmbientConc = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroupMap = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBoxLayersUseAmbientConc = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonComboBoxWaterPropertiesHDF = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceHDFPolygon = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonComboBoxLagrangianHDF = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceHDFParticle = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckedListBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.kryptonRadioButtonFilesFromDisk = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonCurrentSimulation = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBoxOutputMaxTracer = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonComboBoxInterpolationMethod = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.collapsingHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.dzSplit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.dySplit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel29 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel30 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dxSplit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel31 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.zMax = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.zMin = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.yMax = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.yMin = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.xMax = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.xMin = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonCheckButtonSelectOnMap = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonLabel21 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel22 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel24 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel25 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel19 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel26 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel27 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel20 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel28 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.presistableLayerBindingSourceDTM = new System.Windows.Forms.BindingSource(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.SaveFileDialog();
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSimulation.Panel)).BeginInit();
            this.kryptonHeaderGroupSimulation.Panel.SuspendLayout();
            this.kryptonHeaderGroupSimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupMap.Panel)).BeginInit();
            this.kryptonHeaderGroupMap.Panel.SuspendLayout();
            this.kryptonHeaderGroupMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxWaterPropertiesHDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceHDFPolygon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxLagrangianHDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceHDFParticle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxInterpolationMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsingHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsingHeaderGroup1.Panel)).BeginInit();
            this.collapsingHeaderGroup1.Panel.SuspendLayout();
            this.collapsingHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceDTM)).BeginInit();
            this.SuspendLayout();

            //kryptonSplitContainerBasePanel
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.collapsingHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupSimulation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupMap);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckedListBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonFilesFromDisk);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonCurrentSimulation);
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesSecondary.Heading");

            //kryptonHeaderGroupSimulation
            resources.ApplyResources(this.kryptonHeaderGroupSimulation, "kryptonHeaderGroupSimulation");
            this.kryptonHeaderGroupSimulation.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupSimulation.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupSimulation.Name = "kryptonHeaderGroupSimulation";
            //
            // kryptonHeaderGroupSimulation.Panel
            //
            this.kryptonHeaderGroupSimulation.Panel.Controls.Add(this.kryptonCheckBoxSimulationUseAmbientConc);
            this.kryptonHeaderGroupSimulation.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroupSimulation.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroupSimulation.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupSimulation.ValuesPrimary.Heading");
            this.kryptonHeaderGroupSimulation.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupSimulation.ValuesPrimary.Image")));
            this.kryptonHeaderGroupSimulation.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroupSimulation.ValuesSecondary.Heading");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonTextBox1
            // 
            resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");

            //kryptonHeaderGroupMap
            resources.ApplyResources(this.kryptonHeaderGroupMap, "kryptonHeaderGroupMap");
            this.kryptonHeaderGroupMap.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupMap.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupMap.Name = "kryptonHeaderGroupMap";
            //
            // kryptonHeaderGroupMap.Panel
            //
            this.kryptonHeaderGroupMap.Panel.Controls.Add(this.kryptonCheckBoxLayersUseAmbientConc);
            this.kryptonHeaderGroupMap.Panel.Controls.Add(this.kryptonComboBoxWaterPropertiesHDF);
            this.kryptonHeaderGroupMap.Panel.Controls.Add(this.kryptonComboBoxLagrangianHDF);
            this.kryptonHeaderGroupMap.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroupMap.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroupMap.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupMap.ValuesPrimary.Heading");
            this.kryptonHeaderGroupMap.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupMap.ValuesPrimary.Image")));
            //
            // kryptonCheckBoxLayersUseAmbientConc
            //
            this.kryptonCheckBoxLayersUseAmbientConc.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxLayersUseAmbientConc, "kryptonCheckBoxLayersUseAmbientConc");
            this.kryptonCheckBoxLayersUseAmbientConc.Name = "kryptonCheckBoxLayersUseAmbientConc";
            this.kryptonCheckBoxLayersUseAmbientConc.Values.Text = resources.GetString("kryptonCheckBoxLayersUseAmbientConc.Values.Text");
            this.kryptonCheckBoxLayersUseAmbientConc.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxLayersUseAmbientConc_CheckedChanged);
            // 
            // kryptonComboBoxWaterPropertiesHDF
            //
            resources.ApplyResources(this.kryptonComboBoxWaterPropertiesHDF, "kryptonComboBoxWaterPropertiesHDF");
            this.kryptonComboBoxWaterPropertiesHDF.DataSource = this.presistableLayerBindingSourceHDFPolygon;
            this.kryptonComboBoxWaterPropertiesHDF.DisplayMember = "LayerName";
            this.kryptonComboBoxWaterPropertiesHDF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxWaterPropertiesHDF.DropDownWidth = 271;
            this.kryptonComboBoxWaterPropertiesHDF.Name = "kryptonComboBoxWaterPropertiesHDF";
            this.kryptonComboBoxWaterPropertiesHDF.ValueMember = "LayerName";
            // 
            // presistableLayerBindingSourceHDFPolygon
            // 
            this.presistableLayerBindingSourceHDFPolygon.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonComboBoxLagrangianHDF
            // 
            resources.ApplyResources(this.kryptonComboBoxLagrangianHDF, "kryptonComboBoxLagrangianHDF");
            this.kryptonComboBoxLagrangianHDF.DataSource = this.presistableLayerBindingSourceHDFParticle;
            this.kryptonComboBoxLagrangianHDF.DisplayMember = "LayerName";
            this.kryptonComboBoxLagrangianHDF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxLagrangianHDF.DropDownWidth = 271;
            this.kryptonComboBoxLagrangianHDF.Name = "kryptonComboBoxLagrangianHDF";
            this.kryptonComboBoxLagrangianHDF.ValueMember = "LayerName";
            // 
            // presistableLayerBindingSourceHDFParticle
            //
            this.presistableLayerBindingSourceHDFParticle.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonCheckedListBox1
            // 
            resources.ApplyResources(this.kryptonCheckedListBox1, "kryptonCheckedListBox1");
            this.kryptonCheckedListBox1.CheckOnClick = true;
            this.kryptonCheckedListBox1.Name = "kryptonCheckedListBox1";
            // 
            // kryptonRadioButtonFilesFromDisk
            // 
            resources.ApplyResources(this.kryptonRadioButtonFilesFromDisk, "kryptonRadioButtonFilesFromDisk");
            this.kryptonRadioButtonFilesFromDisk.Name = "kryptonRadioButtonFilesFromDisk";
            this.kryptonRadioButtonFilesFromDisk.Values.Text = resources.GetString("kryptonRadioButtonFilesFromDisk.Values.Text");
            // 
            // kryptonRadioButtonCurrentSimulation
            //
            resources.ApplyResources(this.kryptonRadioButtonCurrentSimulation, "kryptonRadioButtonCurrentSimulation");
            this.kryptonRadioButtonCurrentSimulation.Checked = true;
            this.kryptonRadioButtonCurrentSimulation.Name = "kryptonRadioButtonCurrentSimulation";
            this.kryptonRadioButtonCurrentSimulation.Values.Text = resources.GetString("kryptonRadioButtonCurrentSimulation.Values.Text");
            this.kryptonRadioButtonCurrentSimulation.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonCurrentSimulation_CheckedChanged);

            //kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            //
            // kryptonHeaderGroup2.Panel
            //
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabelStatus);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBox2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton2);
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            //
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = global::CalviNor.Plugins.Tools.Visualization.Properties.Resources.Open;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabelStatus
            // 
            resources.ApplyResources(this.kryptonLabelStatus, "kryptonLabelStatus");
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Values.Text = resources.GetString("kryptonLabelStatus.Values.Text");
            // 
            // kryptonTextBox2
            // 
            resources.ApplyResources(this.kryptonTextBox2, "kryptonTextBox2");
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonButton2
            // 
            resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Values.Image = global::CalviNor.Plugins.Tools.Visualization.Properties.Resources.Execute;
            this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);

            //kryptonHeaderGroup3
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            //
            // kryptonHeaderGroup3.Panel
            //
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxOutputMaxTracer);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBoxInterpolationMethod);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            //
            // kryptonCheckBoxOutputMaxTracer
            //
            this.kryptonCheckBoxOutputMaxTracer.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxOutputMaxTracer, "kryptonCheckBoxOutputMaxTracer");
            this.kryptonCheckBoxOutputMaxTracer.Name = "kryptonCheckBoxOutputMaxTracer";
            this.kryptonCheckBoxOutputMaxTracer.Values.Text = resources.GetString("kryptonCheckBoxOutputMaxTracer.Values.Text");
            // 
            // kryptonComboBoxInterpolationMethod
            // 
            resources.ApplyResources(this.kryptonComboBoxInterpolationMethod, "kryptonComboBoxInterpolationMethod");
            this.kryptonComboBoxInterpolationMethod.DropDownWidth = 271;
            this.kryptonComboBoxInterpolationMethod.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxInterpolationMethod.Items"),
            resources.GetString("kryptonComboBoxInterpolationMethod.Items1")});
            this.kryptonComboBoxInterpolationMethod.Name = "kryptonComboBoxInterpolationMethod";
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // collapsingHeaderGroup1
            // 
            resources.ApplyResources(this.collapsingHeaderGroup1, "collapsingHeaderGroup1");
            this.collapsingHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.collapsingHeaderGroup1.HeaderVisibleSecondary = false;
            this.collapsingHeaderGroup1.InitialStateCollapsed = false;
            this.collapsingHeaderGroup1.Name = "collapsingHeaderGroup1";
            //
            // collapsingHeaderGroup1.Panel
            //
            resources.ApplyResources(this.collapsingHeaderGroup1.Panel, "collapsingHeaderGroup1.Panel");
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.dzSplit);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.dySplit);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel29);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel30);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.dxSplit);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel31);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.zMax);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.zMin);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.yMax);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.yMin);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.xMax);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.xMin);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonCheckButtonSelectOnMap);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel21);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel22);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel23);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel24);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel25);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel19);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel26);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel27);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel20);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonLabel28);
            this.collapsingHeaderGroup1.ValuesPrimary.Heading = resources.GetString("collapsingHeaderGroup1.ValuesPrimary.Heading");
            this.collapsingHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("collapsingHeaderGroup1.ValuesPrimary.Image")));
            // 
            // dzSplit
            // 
            resources.ApplyResources(this.dzSplit, "dzSplit");
            this.dzSplit.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dzSplit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dzSplit.Name = "dzSplit";
            this.dzSplit.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // dySplit
            // 
            resources.ApplyResources(this.dySplit, "dySplit");
            this.dySplit.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dySplit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dySplit.Name = "dySplit";
            this.dySplit.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // kryptonLabel29
            // 
            resources.ApplyResources(this.kryptonLabel29, "kryptonLabel29");
            this.kryptonLabel29.Name = "kryptonLabel29";
            this.kryptonLabel29.Values.Text = resources.GetString("kryptonLabel29.Values.Text");
            // 
            // kryptonLabel30
            // 
            resources.ApplyResources(this.kryptonLabel30, "kryptonLabel30");
            this.kryptonLabel30.Name = "kryptonLabel30";
            this.kryptonLabel30.Values.Text = resources.GetString("kryptonLabel30.Values.Text");
            // 
            // dxSplit
            // 
            resources.ApplyResources(this.dxSplit, "dxSplit");
            this.dxSplit.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dxSplit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dxSplit.Name = "dxSplit";
            this.dxSplit.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // kryptonLabel31
            // 
            resources.ApplyResources(this.kryptonLabel31, "kryptonLabel31");
            this.kryptonLabel31.Name = "kryptonLabel31";
            this.kryptonLabel31.Values.Text = resources.GetString("kryptonLabel31.Values.Text");
            // 
            // zMax
            // 
            resources.ApplyResources(this.zMax, "zMax");
            this.zMax.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.zMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.zMax.Name = "zMax";
            this.zMax.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // zMin
            // 
            resources.ApplyResources(this.zMin, "zMin");
            this.zMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.zMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.zMin.Name = "zMin";
            this.zMin.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // yMax
            // 
            resources.ApplyResources(this.yMax, "yMax");
            this.yMax.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.yMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.yMax.Name = "yMax";
            this.yMax.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // yMin
            // 
            resources.ApplyResources(this.yMin, "yMin");
            this.yMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.yMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.yMin.Name = "yMin";
            this.yMin.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // xMax
            // 
            resources.ApplyResources(this.xMax, "xMax");
            this.xMax.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.xMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.xMax.Name = "xMax";
            this.xMax.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // xMin
            // 
            resources.ApplyResources(this.xMin, "xMin");
            this.xMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.xMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.xMin.Name = "xMin";
            this.xMin.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // kryptonCheckButtonSelectOnMap
            // 
            resources.ApplyResources(this.kryptonCheckButtonSelectOnMap, "kryptonCheckButtonSelectOnMap");
            this.kryptonCheckButtonSelectOnMap.Name = "kryptonCheckButtonSelectOnMap";
            this.kryptonCheckButtonSelectOnMap.Values.Image = global::CalviNor.Plugins.Tools.Visualization.Properties.Resources.Select_Area;
            this.kryptonCheckButtonSelectOnMap.Values.Text = resources.GetString("kryptonCheckButtonSelectOnMap.Values.Text");
            this.kryptonCheckButtonSelectOnMap.Click += new System.EventHandler(this.kryptonCheckButtonSelectOnMap_Click);
            // 
            // kryptonLabel21
            // 
            resources.ApplyResources(this.kryptonLabel21, "kryptonLabel21");
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.Values.Text = resources.GetString("kryptonLabel21.Values.Text");
            // 
            // kryptonLabel22
            // 
            resources.ApplyResources(this.kryptonLabel22, "kryptonLabel22");
            this.kryptonLabel22.Name = "kryptonLabel22";
            this.kryptonLabel22.Values.Text = resources.GetString("kryptonLabel22.Values.Text");
            // 
            // kryptonLabel23
            // 
            resources.ApplyResources(this.kryptonLabel23, "kryptonLabel23");
            this.kryptonLabel23.Name = "kryptonLabel23";
            this.kryptonLabel23.Values.Text = resources.GetString("kryptonLabel23.Values.Text");
            // 
            // kryptonLabel24
            // 
            resources.ApplyResources(this.kryptonLabel24, "kryptonLabel24");
            this.kryptonLabel24.Name = "kryptonLabel24";
            this.kryptonLabel24.Values.Text = resources.GetString("kryptonLabel24.Values.Text");
            // 
            // kryptonLabel25
            // 
            resources.ApplyResources(this.kryptonLabel25, "kryptonLabel25");
            this.kryptonLabel25.Name = "kryptonLabel25";
            this.kryptonLabel25.Values.Text = resources.GetString("kryptonLabel25.Values.Text");
            // 
            // kryptonLabel19
            // 
            resources.ApplyResources(this.kryptonLabel19, "kryptonLabel19");
            this.kryptonLabel19.Name = "kryptonLabel19";
            this.kryptonLabel19.Values.Text = resources.GetString("kryptonLabel19.Values.Text");
            // 
            // kryptonLabel26
            // 
            resources.ApplyResources(this.kryptonLabel26, "kryptonLabel26");
            this.kryptonLabel26.Name = "kryptonLabel26";
            this.kryptonLabel26.Values.Text = resources.GetString("kryptonLabel26.Values.Text");
            // 
            // kryptonLabel27
            // 
            resources.ApplyResources(this.kryptonLabel27, "kryptonLabel27");
            this.kryptonLabel27.Name = "kryptonLabel27";
            this.kryptonLabel27.Values.Text = resources.GetString("kryptonLabel27.Values.Text");
            // 
            // kryptonLabel20
            // 
            resources.ApplyResources(this.kryptonLabel20, "kryptonLabel20");
            this.kryptonLabel20.Name = "kryptonLabel20";
            this.kryptonLabel20.Values.Text = resources.GetString("kryptonLabel20.Values.Text");
            // 
            // kryptonLabel28
            // 
            resources.ApplyResources(this.kryptonLabel28, "kryptonLabel28");
            this.kryptonLabel28.Name = "kryptonLabel28";
            this.kryptonLabel28.Values.Text = resources.GetString("kryptonLabel28.Values.Text");
            // 
            // presistableLayerBindingSourceDTM
            // 
            this.presistableLayerBindingSourceDTM.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.CheckFileExists = true;
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.CheckFileExists = true;
            resources.ApplyResources(this.openFileDialog2, "openFileDialog2");
            //
            // kryptonCheckBoxSimulationUseAmbientConc
            //
            this.kryptonCheckBoxSimulationUseAmbientConc.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxSimulationUseAmbientConc, "kryptonCheckBoxSimulationUseAmbientConc");
            this.kryptonCheckBoxSimulationUseAmbientConc.Name = "kryptonCheckBoxSimulationUseAmbientConc";
            this.kryptonCheckBoxSimulationUseAmbientConc.Values.Text = resources.GetString("kryptonCheckBoxSimulationUseAmbientConc.Values.Text");


            // 
            // DlgRefineLagrangianGridResults
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "DlgRefineLagrangianGridResults";
            this.Load += new System.EventHandler(this.DlgRefineLagrangianGridResults_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSimulation.Panel)).EndInit();
            this.kryptonHeaderGroupSimulation.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupSimulation.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSimulation)).EndInit();
            this.kryptonHeaderGroupSimulation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupMap.Panel)).EndInit();
            this.kryptonHeaderGroupMap.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupMap.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupMap)).EndInit();
            this.kryptonHeaderGroupMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxWaterPropertiesHDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceHDFPolygon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxLagrangianHDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceHDFParticle)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxInterpolationMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsingHeaderGroup1.Panel)).EndInit();
            this.collapsingHeaderGroup1.Panel.ResumeLayout(false);
            this.collapsingHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsingHeaderGroup1)).EndInit();
            this.collapsingHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceDTM)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceDTM;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonFilesFromDisk;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonCurrentSimulation;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox2;
        private System.Windows.Forms.SaveFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog openFileDialog2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxInterpolationMethod;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceHDFPolygon;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceHDFParticle;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup collapsingHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown yMax;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown yMin;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown xMax;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown xMin;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton kryptonCheckButtonSelectOnMap;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown dzSplit;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown dySplit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel29;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel30;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown dxSplit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel31;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown zMax;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown zMin;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel21;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel22;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel23;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel24;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel25;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel19;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel26;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel27;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel20;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel28;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox kryptonCheckedListBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupSimulation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupMap;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxWaterPropertiesHDF;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxLagrangianHDF;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxLayersUseAmbientConc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxOutputMaxTracer;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSimulationUseAmbientConc;
    }
}
