namespace CalviNor.Plugins.Tools.FileConversion
{
	partial class DlgExtractXYZFromETOPO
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgExtractXYZFromETOPO));
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonButtonQuery = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.kryptonTextBoxS = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonTextBoxE = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonTextBoxW = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonTextBoxN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonRadioButtonLayerBoundary = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonRadioSelectArea = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.presistableLayerBindingSourcePolys = new System.Windows.Forms.BindingSource(this.components);
			this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonLinkLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
			this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonTextBoxETOPO = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonButtonGenerate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonTextBoxXYZ = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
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
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePolys)).BeginInit();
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
			// kryptonSplitContainerBasePanel.Panel1
			// 
			this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup4);
			this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
			this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
			this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
			resources.ApplyResources(this.kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
			// 
			// kryptonPanelToolDescription
			// 
			this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
			// 
			// progressBarForTools
			// 
			resources.ApplyResources(this.progressBarForTools, "progressBarForTools");
			// 
			// kryptonPanelMain
			// 
			resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
			this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
			this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
			this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.TabHighProfile;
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
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonQuery);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.pictureBox1);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxS);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxE);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxW);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxN);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonLayerBoundary);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioSelectArea);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
			resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
			this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
			// 
			// kryptonButtonQuery
			// 
			resources.ApplyResources(this.kryptonButtonQuery, "kryptonButtonQuery");
			this.kryptonButtonQuery.Name = "kryptonButtonQuery";
			this.kryptonButtonQuery.Values.Image = global::CalviNor.Plugins.Tools.FileConversion.Properties.Resources.Transformation;
			this.kryptonButtonQuery.Values.Text = resources.GetString("kryptonButtonQuery.Values.Text");
			this.kryptonButtonQuery.CheckedChanged += new System.EventHandler(this.kryptonButtonQuery_CheckedChanged);
			this.kryptonButtonQuery.Click += new System.EventHandler(this.kryptonButtonQuery_Click);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Image = global::CalviNor.Plugins.Tools.FileConversion.Properties.Resources.NorthArrow_2;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// kryptonTextBoxS
			// 
			resources.ApplyResources(this.kryptonTextBoxS, "kryptonTextBoxS");
			this.kryptonTextBoxS.Name = "kryptonTextBoxS";
			// 
			// kryptonTextBoxE
			// 
			resources.ApplyResources(this.kryptonTextBoxE, "kryptonTextBoxE");
			this.kryptonTextBoxE.Name = "kryptonTextBoxE";
			// 
			// kryptonTextBoxW
			// 
			resources.ApplyResources(this.kryptonTextBoxW, "kryptonTextBoxW");
			this.kryptonTextBoxW.Name = "kryptonTextBoxW";
			// 
			// kryptonTextBoxN
			// 
			resources.ApplyResources(this.kryptonTextBoxN, "kryptonTextBoxN");
			this.kryptonTextBoxN.Name = "kryptonTextBoxN";
			// 
			// kryptonRadioButtonLayerBoundary
			// 
			resources.ApplyResources(this.kryptonRadioButtonLayerBoundary, "kryptonRadioButtonLayerBoundary");
			this.kryptonRadioButtonLayerBoundary.Name = "kryptonRadioButtonLayerBoundary";
			this.kryptonRadioButtonLayerBoundary.Values.Text = resources.GetString("kryptonRadioButtonLayerBoundary.Values.Text");
			// 
			// kryptonRadioSelectArea
			// 
			this.kryptonRadioSelectArea.Checked = true;
			resources.ApplyResources(this.kryptonRadioSelectArea, "kryptonRadioSelectArea");
			this.kryptonRadioSelectArea.Name = "kryptonRadioSelectArea";
			this.kryptonRadioSelectArea.Values.Text = resources.GetString("kryptonRadioSelectArea.Values.Text");
			this.kryptonRadioSelectArea.CheckedChanged += new System.EventHandler(this.kryptonRadioSelectArea_CheckedChanged);
			// 
			// presistableLayerKryptonComboBox
			// 
			resources.ApplyResources(this.presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
			this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSourcePolys;
			this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
			this.presistableLayerKryptonComboBox.DropDownWidth = 234;
			this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
			this.presistableLayerKryptonComboBox.ValueMember = "DataChanged";
			// 
			// presistableLayerBindingSourcePolys
			// 
			this.presistableLayerBindingSourcePolys.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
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
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLinkLabel1);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonWrapLabel1);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton3);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxETOPO);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel1);
			resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
			this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
			this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
			// 
			// kryptonLinkLabel1
			// 
			resources.ApplyResources(this.kryptonLinkLabel1, "kryptonLinkLabel1");
			this.kryptonLinkLabel1.Name = "kryptonLinkLabel1";
			this.kryptonLinkLabel1.Values.Text = resources.GetString("kryptonLinkLabel1.Values.Text");
			this.kryptonLinkLabel1.LinkClicked += new System.EventHandler(this.kryptonLinkLabel1_LinkClicked);
			// 
			// kryptonWrapLabel1
			// 
			resources.ApplyResources(this.kryptonWrapLabel1, "kryptonWrapLabel1");
			this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
			this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
			// 
			// kryptonButton3
			// 
			resources.ApplyResources(this.kryptonButton3, "kryptonButton3");
			this.kryptonButton3.Name = "kryptonButton3";
			this.kryptonButton3.Values.Image = global::CalviNor.Plugins.Tools.FileConversion.Properties.Resources.Folder;
			this.kryptonButton3.Values.Text = resources.GetString("kryptonButton3.Values.Text");
			this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
			// 
			// kryptonTextBoxETOPO
			// 
			resources.ApplyResources(this.kryptonTextBoxETOPO, "kryptonTextBoxETOPO");
			this.kryptonTextBoxETOPO.Name = "kryptonTextBoxETOPO";
			// 
			// kryptonLabel1
			// 
			resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
			// 
			// kryptonHeaderGroup3
			// 
			resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
			this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
			// 
			// kryptonHeaderGroup3.Panel
			// 
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonGenerate);
			resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
			this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
			this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
			// 
			// kryptonLabel3
			// 
			resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
			// 
			// kryptonButtonGenerate
			// 
			resources.ApplyResources(this.kryptonButtonGenerate, "kryptonButtonGenerate");
			this.kryptonButtonGenerate.Name = "kryptonButtonGenerate";
			this.kryptonButtonGenerate.Values.Image = global::CalviNor.Plugins.Tools.FileConversion.Properties.Resources.Execute;
			this.kryptonButtonGenerate.Values.Text = resources.GetString("kryptonButtonGenerate.Values.Text");
			this.kryptonButtonGenerate.Click += new System.EventHandler(this.kryptonButtonStartProcess_Click);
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
			this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonTextBoxXYZ);
			this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel4);
			this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButtonBrowse);
			this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonCheckBox1);
			resources.ApplyResources(this.kryptonHeaderGroup4.Panel, "kryptonHeaderGroup4.Panel");
			this.kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
			this.kryptonHeaderGroup4.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup4.ValuesPrimary.Image")));
			// 
			// kryptonTextBoxXYZ
			// 
			resources.ApplyResources(this.kryptonTextBoxXYZ, "kryptonTextBoxXYZ");
			this.kryptonTextBoxXYZ.Name = "kryptonTextBoxXYZ";
			// 
			// kryptonLabel4
			// 
			resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
			// 
			// kryptonButtonBrowse
			// 
			resources.ApplyResources(this.kryptonButtonBrowse, "kryptonButtonBrowse");
			this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
			this.kryptonButtonBrowse.Values.Image = global::CalviNor.Plugins.Tools.FileConversion.Properties.Resources.Folder;
			this.kryptonButtonBrowse.Values.Text = resources.GetString("kryptonButtonBrowse.Values.Text");
			this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
			// 
			// kryptonCheckBox1
			// 
			this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
			this.kryptonCheckBox1.Name = "kryptonCheckBox1";
			this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// saveFileDialog2
			// 
			this.saveFileDialog2.FileName = "XYZFromETOPO";
			resources.ApplyResources(this.saveFileDialog2, "saveFileDialog2");
			// 
			// DlgExtractXYZFromETOPO
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "DlgExtractXYZFromETOPO";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgExtractXYZFromETOPO_FormClosing);
			this.Load += new System.EventHandler(this.DlgExtractXYZFromETOPO_Load);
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
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePolys)).EndInit();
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

		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog2;
		private System.Windows.Forms.BindingSource presistableLayerBindingSourcePolys;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxS;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxE;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxW;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxN;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonLayerBoundary;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioSelectArea;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
		private System.Windows.Forms.PictureBox pictureBox1;
		private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabel1;
		private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxETOPO;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonGenerate;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxXYZ;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton kryptonButtonQuery;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
	}
}
