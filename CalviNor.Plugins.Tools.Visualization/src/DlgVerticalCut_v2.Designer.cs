namespace CalviNor.Plugins.Tools.Visualization
{
    partial class DlgVerticalCut_v2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgVerticalCut_v2));
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonCheckBoxArrows = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonComboBoxArrows = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceArrows = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckBoxColor = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceColor = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNumericUpDownEndZ = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownStartZ = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownEndY = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownStartY = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownEndX = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownStartX = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonRadioButton2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonTextBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.verticalCutConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonDoCut = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxParticle = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonComboBoxParticle = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceParticle = new System.Windows.Forms.BindingSource(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxArrows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceArrows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalCutConfigurationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxParticle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceParticle)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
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
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HighProfile;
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
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxParticle);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxParticle);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxArrows);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxArrows);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxColor);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonCheckBoxArrows
            // 
            this.kryptonCheckBoxArrows.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxArrows, "kryptonCheckBoxArrows");
            this.kryptonCheckBoxArrows.Name = "kryptonCheckBoxArrows";
            this.kryptonCheckBoxArrows.Values.Text = resources.GetString("kryptonCheckBoxArrows.Values.Text");
            this.kryptonCheckBoxArrows.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxArrows_CheckedChanged);
            // 
            // kryptonComboBoxArrows
            // 
            resources.ApplyResources(this.kryptonComboBoxArrows, "kryptonComboBoxArrows");
            this.kryptonComboBoxArrows.DataSource = this.presistableLayerBindingSourceArrows;
            this.kryptonComboBoxArrows.DisplayMember = "LayerName";
            this.kryptonComboBoxArrows.DropDownWidth = 234;
            this.kryptonComboBoxArrows.Name = "kryptonComboBoxArrows";
            this.kryptonComboBoxArrows.ValueMember = "LayerName";
            // 
            // presistableLayerBindingSourceArrows
            // 
            this.presistableLayerBindingSourceArrows.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonCheckBoxColor
            // 
            this.kryptonCheckBoxColor.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxColor, "kryptonCheckBoxColor");
            this.kryptonCheckBoxColor.Name = "kryptonCheckBoxColor";
            this.kryptonCheckBoxColor.Values.Text = resources.GetString("kryptonCheckBoxColor.Values.Text");
            this.kryptonCheckBoxColor.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxColor_CheckedChanged);
            // 
            // presistableLayerKryptonComboBox
            // 
            resources.ApplyResources(this.presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSourceColor;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 234;
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.ValueMember = "LayerName";
            // 
            // presistableLayerBindingSourceColor
            // 
            this.presistableLayerBindingSourceColor.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonHeaderGroup4
            // 
            resources.ApplyResources(this.kryptonHeaderGroup4, "kryptonHeaderGroup4");
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNumericUpDownEndZ);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNumericUpDownStartZ);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNumericUpDownEndY);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNumericUpDownStartY);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNumericUpDownEndX);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNumericUpDownStartX);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonRadioButton2);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonRadioButton1);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonCheckBox1);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonTextBox3);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel2);
            resources.ApplyResources(this.kryptonHeaderGroup4.Panel, "kryptonHeaderGroup4.Panel");
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
            this.kryptonHeaderGroup4.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup4.ValuesPrimary.Image")));
            // 
            // kryptonNumericUpDownEndZ
            // 
            resources.ApplyResources(this.kryptonNumericUpDownEndZ, "kryptonNumericUpDownEndZ");
            this.kryptonNumericUpDownEndZ.Name = "kryptonNumericUpDownEndZ";
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // kryptonNumericUpDownStartZ
            // 
            resources.ApplyResources(this.kryptonNumericUpDownStartZ, "kryptonNumericUpDownStartZ");
            this.kryptonNumericUpDownStartZ.Name = "kryptonNumericUpDownStartZ";
            // 
            // kryptonLabel10
            // 
            resources.ApplyResources(this.kryptonLabel10, "kryptonLabel10");
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
            // 
            // kryptonNumericUpDownEndY
            // 
            resources.ApplyResources(this.kryptonNumericUpDownEndY, "kryptonNumericUpDownEndY");
            this.kryptonNumericUpDownEndY.Name = "kryptonNumericUpDownEndY";
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonNumericUpDownStartY
            // 
            resources.ApplyResources(this.kryptonNumericUpDownStartY, "kryptonNumericUpDownStartY");
            this.kryptonNumericUpDownStartY.Name = "kryptonNumericUpDownStartY";
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonNumericUpDownEndX
            // 
            resources.ApplyResources(this.kryptonNumericUpDownEndX, "kryptonNumericUpDownEndX");
            this.kryptonNumericUpDownEndX.Name = "kryptonNumericUpDownEndX";
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonNumericUpDownStartX
            // 
            resources.ApplyResources(this.kryptonNumericUpDownStartX, "kryptonNumericUpDownStartX");
            this.kryptonNumericUpDownStartX.Name = "kryptonNumericUpDownStartX";
            // 
            // kryptonRadioButton2
            // 
            resources.ApplyResources(this.kryptonRadioButton2, "kryptonRadioButton2");
            this.kryptonRadioButton2.Name = "kryptonRadioButton2";
            this.kryptonRadioButton2.Values.Text = resources.GetString("kryptonRadioButton2.Values.Text");
            // 
            // kryptonRadioButton1
            // 
            this.kryptonRadioButton1.Checked = true;
            resources.ApplyResources(this.kryptonRadioButton1, "kryptonRadioButton1");
            this.kryptonRadioButton1.Name = "kryptonRadioButton1";
            this.kryptonRadioButton1.Values.Text = resources.GetString("kryptonRadioButton1.Values.Text");
            this.kryptonRadioButton1.CheckedChanged += new System.EventHandler(this.kryptonRadioButton1_CheckedChanged);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.Checked = true;
            this.kryptonCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            // 
            // kryptonTextBox3
            // 
            this.kryptonTextBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.verticalCutConfigurationBindingSource, "VerticalDistortion", true));
            resources.ApplyResources(this.kryptonTextBox3, "kryptonTextBox3");
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            // 
            // verticalCutConfigurationBindingSource
            // 
            this.verticalCutConfigurationBindingSource.DataSource = typeof(CalviNor.Shared.Business.Views.VerticalCutConfiguration);
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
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
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonDoCut);
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonButtonDoCut
            // 
            resources.ApplyResources(this.kryptonButtonDoCut, "kryptonButtonDoCut");
            this.kryptonButtonDoCut.Name = "kryptonButtonDoCut";
            this.kryptonButtonDoCut.Values.Image = global::CalviNor.Plugins.Tools.Visualization.Properties.Resources.Execute;
            this.kryptonButtonDoCut.Values.Text = resources.GetString("kryptonButtonDoCut.Values.Text");
            this.kryptonButtonDoCut.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonCheckBoxParticle
            // 
            this.kryptonCheckBoxParticle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxParticle, "kryptonCheckBoxParticle");
            this.kryptonCheckBoxParticle.Name = "kryptonCheckBoxParticle";
            this.kryptonCheckBoxParticle.Values.Text = resources.GetString("kryptonCheckBox2.Values.Text");
            this.kryptonCheckBoxParticle.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxParticle_CheckedChanged);
            // 
            // kryptonComboBoxParticle
            // 
            resources.ApplyResources(this.kryptonComboBoxParticle, "kryptonComboBoxParticle");
            this.kryptonComboBoxParticle.DataSource = this.presistableLayerBindingSourceParticle;
            this.kryptonComboBoxParticle.DisplayMember = "LayerName";
            this.kryptonComboBoxParticle.DropDownWidth = 234;
            this.kryptonComboBoxParticle.Name = "kryptonComboBoxParticle";
            this.kryptonComboBoxParticle.ValueMember = "LayerName";
            // 
            // presistableLayerBindingSourceParticle
            // 
            this.presistableLayerBindingSourceParticle.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // DlgVerticalCut_v2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "DlgVerticalCut_v2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgVerticalCut_v2_FormClosing);
            this.Load += new System.EventHandler(this.DlgVerticalCut_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxArrows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceArrows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.verticalCutConfigurationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxParticle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceParticle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceColor;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonDoCut;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxArrows;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxArrows;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxColor;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceArrows;
        private System.Windows.Forms.BindingSource verticalCutConfigurationBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownEndZ;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownStartZ;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownEndY;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownStartY;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownEndX;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownStartX;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxParticle;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxParticle;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceParticle;
    }
}
