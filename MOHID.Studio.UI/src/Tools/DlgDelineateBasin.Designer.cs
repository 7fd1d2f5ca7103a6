namespace MOHID.Studio.UI.Tools
{
    partial class DlgDelineateBasin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDelineateBasin));
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonTextBoxTresholdArea = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxDelineateBasin = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckButton1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.originYkryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.originXkryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.textBoxBasinGeometry = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxDirection = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxArea = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxSlope = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxNetworkFile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonCheckBoxBasinGeometry = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButton6 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxDirection = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxNetworkFile = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.fileNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxSlope = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxArea = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxOutDelineation = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup4 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.richTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton5 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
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
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).BeginInit();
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
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            resources.ApplyResources(this.kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
            // 
            // kryptonPanelToolDescription
            // 
            resources.ApplyResources(this.kryptonPanelToolDescription, "kryptonPanelToolDescription");
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Sigma;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.InitialStateCollapsed = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // presistableLayerKryptonComboBox
            // 
            resources.ApplyResources(this.presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 234;
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.ValueMember = "DataChanged";
            // 
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxTresholdArea);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckBoxDelineateBasin);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckButton1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.originYkryptonTextBox);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.originXkryptonTextBox);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesSecondary.Heading");
            // 
            // kryptonTextBoxTresholdArea
            // 
            resources.ApplyResources(this.kryptonTextBoxTresholdArea, "kryptonTextBoxTresholdArea");
            this.kryptonTextBoxTresholdArea.Name = "kryptonTextBoxTresholdArea";
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonCheckBoxDelineateBasin
            // 
            this.kryptonCheckBoxDelineateBasin.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxDelineateBasin, "kryptonCheckBoxDelineateBasin");
            this.kryptonCheckBoxDelineateBasin.Name = "kryptonCheckBoxDelineateBasin";
            this.kryptonCheckBoxDelineateBasin.Values.Text = resources.GetString("kryptonCheckBoxDelineateBasin.Values.Text");
            // 
            // kryptonCheckButton1
            // 
            resources.ApplyResources(this.kryptonCheckButton1, "kryptonCheckButton1");
            this.kryptonCheckButton1.Name = "kryptonCheckButton1";
            this.kryptonCheckButton1.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Location;
            this.kryptonCheckButton1.Values.Text = resources.GetString("kryptonCheckButton1.Values.Text");
            this.kryptonCheckButton1.Click += new System.EventHandler(this.kryptonCheckButton1_Click);
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // originYkryptonTextBox
            // 
            resources.ApplyResources(this.originYkryptonTextBox, "originYkryptonTextBox");
            this.originYkryptonTextBox.Name = "originYkryptonTextBox";
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // originXkryptonTextBox
            // 
            resources.ApplyResources(this.originXkryptonTextBox, "originXkryptonTextBox");
            this.originXkryptonTextBox.Name = "originXkryptonTextBox";
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.textBoxBasinGeometry);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.textBoxDirection);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.textBoxArea);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.textBoxSlope);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.textBoxNetworkFile);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxBasinGeometry);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton6);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxDirection);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxNetworkFile);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.fileNameTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxSlope);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxArea);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxOutDelineation);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonBrowse);
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // textBoxBasinGeometry
            // 
            resources.ApplyResources(this.textBoxBasinGeometry, "textBoxBasinGeometry");
            this.textBoxBasinGeometry.Name = "textBoxBasinGeometry";
            // 
            // textBoxDirection
            // 
            resources.ApplyResources(this.textBoxDirection, "textBoxDirection");
            this.textBoxDirection.Name = "textBoxDirection";
            // 
            // textBoxArea
            // 
            resources.ApplyResources(this.textBoxArea, "textBoxArea");
            this.textBoxArea.Name = "textBoxArea";
            // 
            // textBoxSlope
            // 
            resources.ApplyResources(this.textBoxSlope, "textBoxSlope");
            this.textBoxSlope.Name = "textBoxSlope";
            // 
            // textBoxNetworkFile
            // 
            resources.ApplyResources(this.textBoxNetworkFile, "textBoxNetworkFile");
            this.textBoxNetworkFile.Name = "textBoxNetworkFile";
            // 
            // kryptonCheckBoxBasinGeometry
            // 
            this.kryptonCheckBoxBasinGeometry.Checked = true;
            this.kryptonCheckBoxBasinGeometry.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxBasinGeometry.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxBasinGeometry, "kryptonCheckBoxBasinGeometry");
            this.kryptonCheckBoxBasinGeometry.Name = "kryptonCheckBoxBasinGeometry";
            this.kryptonCheckBoxBasinGeometry.Values.Text = resources.GetString("kryptonCheckBoxBasinGeometry.Values.Text");
            // 
            // kryptonButton6
            // 
            resources.ApplyResources(this.kryptonButton6, "kryptonButton6");
            this.kryptonButton6.Name = "kryptonButton6";
            this.kryptonButton6.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButton6.Values.Text = resources.GetString("kryptonButton6.Values.Text");
            this.kryptonButton6.Click += new System.EventHandler(this.kryptonButton6_Click);
            // 
            // kryptonCheckBoxDirection
            // 
            this.kryptonCheckBoxDirection.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxDirection, "kryptonCheckBoxDirection");
            this.kryptonCheckBoxDirection.Name = "kryptonCheckBoxDirection";
            this.kryptonCheckBoxDirection.Values.Text = resources.GetString("kryptonCheckBoxDirection.Values.Text");
            // 
            // kryptonButton4
            // 
            resources.ApplyResources(this.kryptonButton4, "kryptonButton4");
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButton4.Values.Text = resources.GetString("kryptonButton4.Values.Text");
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonCheckBoxNetworkFile
            // 
            this.kryptonCheckBoxNetworkFile.Checked = true;
            this.kryptonCheckBoxNetworkFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxNetworkFile.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxNetworkFile, "kryptonCheckBoxNetworkFile");
            this.kryptonCheckBoxNetworkFile.Name = "kryptonCheckBoxNetworkFile";
            this.kryptonCheckBoxNetworkFile.Values.Text = resources.GetString("kryptonCheckBoxNetworkFile.Values.Text");
            // 
            // fileNameTextBox
            // 
            resources.ApplyResources(this.fileNameTextBox, "fileNameTextBox");
            this.fileNameTextBox.Name = "fileNameTextBox";
            // 
            // kryptonButton3
            // 
            resources.ApplyResources(this.kryptonButton3, "kryptonButton3");
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButton3.Values.Text = resources.GetString("kryptonButton3.Values.Text");
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // kryptonCheckBoxSlope
            // 
            this.kryptonCheckBoxSlope.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxSlope, "kryptonCheckBoxSlope");
            this.kryptonCheckBoxSlope.Name = "kryptonCheckBoxSlope";
            this.kryptonCheckBoxSlope.Values.Text = resources.GetString("kryptonCheckBoxSlope.Values.Text");
            // 
            // kryptonButton2
            // 
            resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonCheckBoxArea
            // 
            this.kryptonCheckBoxArea.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxArea, "kryptonCheckBoxArea");
            this.kryptonCheckBoxArea.Name = "kryptonCheckBoxArea";
            this.kryptonCheckBoxArea.Values.Text = resources.GetString("kryptonCheckBoxArea.Values.Text");
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonCheckBoxOutDelineation
            // 
            this.kryptonCheckBoxOutDelineation.Checked = true;
            this.kryptonCheckBoxOutDelineation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxOutDelineation.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxOutDelineation, "kryptonCheckBoxOutDelineation");
            this.kryptonCheckBoxOutDelineation.Name = "kryptonCheckBoxOutDelineation";
            this.kryptonCheckBoxOutDelineation.Values.Text = resources.GetString("kryptonCheckBoxOutDelineation.Values.Text");
            // 
            // kryptonButtonBrowse
            // 
            resources.ApplyResources(this.kryptonButtonBrowse, "kryptonButtonBrowse");
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButtonBrowse.Values.Text = resources.GetString("kryptonButtonBrowse.Values.Text");
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonHeaderGroup4
            // 
            resources.ApplyResources(this.kryptonHeaderGroup4, "kryptonHeaderGroup4");
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.InitialStateCollapsed = false;
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.richTextBox1);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButton5);
            resources.ApplyResources(this.kryptonHeaderGroup4.Panel, "kryptonHeaderGroup4.Panel");
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
            this.kryptonHeaderGroup4.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup4.ValuesPrimary.Image")));
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonButton5
            // 
            resources.ApplyResources(this.kryptonButton5, "kryptonButton5");
            this.kryptonButton5.Name = "kryptonButton5";
            this.kryptonButton5.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Execute;
            this.kryptonButton5.Values.Text = resources.GetString("kryptonButton5.Values.Text");
            this.kryptonButton5.Click += new System.EventHandler(this.kryptonButton5_Click);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // saveFileDialog2
            // 
            resources.ApplyResources(this.saveFileDialog2, "saveFileDialog2");
            // 
            // DlgDelineateBasin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgDelineateBasin";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgDefineComputePoints_FormClosing);
            this.Load += new System.EventHandler(this.DlgDelineateBasin_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).EndInit();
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

        #endregion

        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private System.Windows.Forms.BindingSource presistableLayerBindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton kryptonCheckButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox originYkryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox originXkryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxDelineateBasin;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxTresholdArea;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxOutDelineation;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxDirection;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxNetworkFile;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSlope;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxArea;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton5;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxBasinGeometry;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton6;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxBasinGeometry;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDirection;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxArea;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSlope;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNetworkFile;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox richTextBox1;
    }
}
