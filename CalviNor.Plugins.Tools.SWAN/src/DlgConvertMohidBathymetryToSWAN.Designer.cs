using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.Plugins.Tools.SWAN
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public partial class DlgConvertMohidBathymetryToSWAN
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private KryptonHeaderGroup kryptonHeaderGroup2;
		private KryptonTextBox kryptonTextBoxSimulation;
		private KryptonLabel kryptonLabel8;
		private KryptonHeaderGroup kryptonHeaderGroup3;
		private KryptonLabel kryptonLabelStatus;
		private KryptonButton kryptonButton4;
		private KryptonLabel kryptonLabel6;
		private KryptonButton kryptonButtonSave2;
		private KryptonLabel kryptonLabel7;
		private KryptonComboBox presistableLayerKryptonComboBox;
		private KryptonLabel kryptonLabel9;
		private KryptonTextBox kryptonTextBox3;
		private System.Windows.Forms.BindingSource presistableLayerBindingSource;
		private KryptonLabel kryptonLabel10;
		private KryptonHeaderGroup kryptonHeaderGroup1;
		private KryptonRadioButton kryptonRadioButton1;
		private KryptonRadioButton kryptonRadioButton2;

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
			components = new System.ComponentModel.Container();
			openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			kryptonTextBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			kryptonTextBoxSimulation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			presistableLayerBindingSource = new System.Windows.Forms.BindingSource(components);
			kryptonButtonSave2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			kryptonRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			kryptonRadioButton2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			((System.ComponentModel.ISupportInitialize)kryptonSplitContainerBasePanel).BeginInit();
			((System.ComponentModel.ISupportInitialize)kryptonSplitContainerBasePanel.Panel1).BeginInit();
			kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)kryptonSplitContainerBasePanel.Panel2).BeginInit();
			kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
			kryptonSplitContainerBasePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)kryptonPanelToolDescription).BeginInit();
			kryptonPanelToolDescription.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)kryptonPanelMain).BeginInit();
			kryptonPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup2).BeginInit();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup2.Panel).BeginInit();
			kryptonHeaderGroup2.Panel.SuspendLayout();
			kryptonHeaderGroup2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)presistableLayerKryptonComboBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)presistableLayerBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup3).BeginInit();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup3.Panel).BeginInit();
			kryptonHeaderGroup3.Panel.SuspendLayout();
			kryptonHeaderGroup3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup1.Panel).BeginInit();
			kryptonHeaderGroup1.Panel.SuspendLayout();
			kryptonHeaderGroup1.SuspendLayout();
			SuspendLayout();
			// 
			// kryptonSplitContainerBasePanel.Panel1
			// 
			kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroup1);
			kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroup3);
			kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroup2);
			kryptonSplitContainerBasePanel.Size = new System.Drawing.Size(324, 403);
			kryptonSplitContainerBasePanel.SplitterDistance = 373;
			// 
			// kryptonPanelMain
			// 
			kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
			kryptonPanelMain.Size = new System.Drawing.Size(324, 403);
			kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
			kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
			kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.SolidVertical;
			// 
			// saveFileDialog1
			// 
			saveFileDialog1.Filter = "XML Geometry Files|*.xml|All Files|*.*";
			saveFileDialog1.Title = "Select XML Geometry";
			// 
			// kryptonHeaderGroup2
			// 
			kryptonHeaderGroup2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			kryptonHeaderGroup2.HeaderStylePrimary = HeaderStyle.Secondary;
			kryptonHeaderGroup2.HeaderVisibleSecondary = false;
			kryptonHeaderGroup2.Location = new System.Drawing.Point(3, 66);
			kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
			// 
			// kryptonHeaderGroup2.Panel
			// 
			kryptonHeaderGroup2.Panel.Controls.Add(kryptonLabel10);
			kryptonHeaderGroup2.Panel.Controls.Add(kryptonRadioButton2);
			kryptonHeaderGroup2.Panel.Controls.Add(kryptonRadioButton1);
			kryptonHeaderGroup2.Panel.Controls.Add(kryptonLabel9);
			kryptonHeaderGroup2.Panel.Controls.Add(kryptonTextBox3);
			kryptonHeaderGroup2.Panel.Controls.Add(kryptonTextBoxSimulation);
			kryptonHeaderGroup2.Panel.Controls.Add(kryptonButtonSave2);
			kryptonHeaderGroup2.Panel.Controls.Add(kryptonLabel8);
			kryptonHeaderGroup2.Panel.Padding = new System.Windows.Forms.Padding(3);
			kryptonHeaderGroup2.Size = new System.Drawing.Size(318, 207);
			kryptonHeaderGroup2.TabIndex = 4;
			kryptonHeaderGroup2.ValuesPrimary.Heading = "2. Destination";
			kryptonHeaderGroup2.ValuesPrimary.Image = null;
			// 
			// kryptonLabel9
			// 
			kryptonLabel9.Location = new System.Drawing.Point(71, 100);
			kryptonLabel9.Name = "kryptonLabel9";
			kryptonLabel9.Size = new System.Drawing.Size(32, 20);
			kryptonLabel9.TabIndex = 15;
			kryptonLabel9.Values.Text = "File:";
			// 
			// kryptonTextBox3
			// 
			kryptonTextBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			kryptonTextBox3.Location = new System.Drawing.Point(109, 97);
			kryptonTextBox3.Name = "kryptonTextBox3";
			kryptonTextBox3.ReadOnly = true;
			kryptonTextBox3.Size = new System.Drawing.Size(169, 23);
			kryptonTextBox3.TabIndex = 14;
			// 
			// kryptonTextBoxSimulation
			// 
			kryptonTextBoxSimulation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			kryptonTextBoxSimulation.Location = new System.Drawing.Point(109, 33);
			kryptonTextBoxSimulation.Name = "kryptonTextBoxSimulation";
			kryptonTextBoxSimulation.ReadOnly = true;
			kryptonTextBoxSimulation.Size = new System.Drawing.Size(200, 23);
			kryptonTextBoxSimulation.TabIndex = 1;
			// 
			// kryptonLabel7
			// 
			kryptonLabel7.Location = new System.Drawing.Point(6, 6);
			kryptonLabel7.Name = "kryptonLabel7";
			kryptonLabel7.Size = new System.Drawing.Size(75, 20);
			kryptonLabel7.TabIndex = 12;
			kryptonLabel7.Values.Text = "Bathymetry:";
			// 
			// presistableLayerKryptonComboBox
			// 
			presistableLayerKryptonComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			presistableLayerKryptonComboBox.DataSource = presistableLayerBindingSource;
			presistableLayerKryptonComboBox.DisplayMember = "LayerDisplayName";
			presistableLayerKryptonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			presistableLayerKryptonComboBox.DropDownWidth = 300;
			presistableLayerKryptonComboBox.Location = new System.Drawing.Point(109, 5);
			presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
			presistableLayerKryptonComboBox.Size = new System.Drawing.Size(200, 21);
			presistableLayerKryptonComboBox.TabIndex = 11;
			// 
			// presistableLayerBindingSource
			// 
			presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
			// 
			// kryptonButtonSave2
			// 
			kryptonButtonSave2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			kryptonButtonSave2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			kryptonButtonSave2.Location = new System.Drawing.Point(287, 97);
			kryptonButtonSave2.Name = "kryptonButtonSave2";
			kryptonButtonSave2.Size = new System.Drawing.Size(22, 22);
			kryptonButtonSave2.TabIndex = 10;
			kryptonButtonSave2.Values.Image = Properties.Resources.Folder_Open_16;
			kryptonButtonSave2.Values.Text = "";
			kryptonButtonSave2.Click += new System.EventHandler(kryptonButtonSave_Click);
			// 
			// kryptonLabel8
			// 
			kryptonLabel8.Location = new System.Drawing.Point(32, 36);
			kryptonLabel8.Name = "kryptonLabel8";
			kryptonLabel8.Size = new System.Drawing.Size(71, 20);
			kryptonLabel8.TabIndex = 0;
			kryptonLabel8.Values.Text = "Simulation:";
			// 
			// kryptonHeaderGroup3
			// 
			kryptonHeaderGroup3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			kryptonHeaderGroup3.HeaderStylePrimary = HeaderStyle.Secondary;
			kryptonHeaderGroup3.HeaderVisibleSecondary = false;
			kryptonHeaderGroup3.Location = new System.Drawing.Point(3, 279);
			kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
			// 
			// kryptonHeaderGroup3.Panel
			// 
			kryptonHeaderGroup3.Panel.Controls.Add(kryptonLabelStatus);
			kryptonHeaderGroup3.Panel.Controls.Add(kryptonButton4);
			kryptonHeaderGroup3.Panel.Controls.Add(kryptonLabel6);
			kryptonHeaderGroup3.Panel.Padding = new System.Windows.Forms.Padding(5);
			kryptonHeaderGroup3.Size = new System.Drawing.Size(318, 87);
			kryptonHeaderGroup3.TabIndex = 6;
			kryptonHeaderGroup3.ValuesPrimary.Heading = "Process";
			kryptonHeaderGroup3.ValuesPrimary.Image = null;
			// 
			// kryptonLabel10
			// 
			kryptonLabel10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			kryptonLabel10.Location = new System.Drawing.Point(47, 128);
			kryptonLabel10.Name = "kryptonLabel10";
			kryptonLabel10.Size = new System.Drawing.Size(262, 52);
			kryptonLabel10.TabIndex = 14;
			kryptonLabel10.Values.Text = "Remark:\r\nTo run SWAN model, the converted file should \r\nbe placed in folder '\\GD\\DT' of SWAN project.";
			// 
			// kryptonLabelStatus
			// 
			kryptonLabelStatus.Location = new System.Drawing.Point(8, 36);
			kryptonLabelStatus.Name = "kryptonLabelStatus";
			kryptonLabelStatus.Size = new System.Drawing.Size(44, 20);
			kryptonLabelStatus.TabIndex = 6;
			kryptonLabelStatus.Values.Text = "Status";
			// 
			// kryptonButton4
			// 
			kryptonButton4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			kryptonButton4.Location = new System.Drawing.Point(286, 8);
			kryptonButton4.Name = "kryptonButton4";
			kryptonButton4.Size = new System.Drawing.Size(22, 22);
			kryptonButton4.TabIndex = 0;
			kryptonButton4.Values.Image = Properties.Resources.Execute;
			kryptonButton4.Values.Text = "";
			kryptonButton4.Click += new System.EventHandler(kryptonButtonConvert_Click);
			// 
			// kryptonLabel6
			// 
			kryptonLabel6.Location = new System.Drawing.Point(8, 10);
			kryptonLabel6.Name = "kryptonLabel6";
			kryptonLabel6.Size = new System.Drawing.Size(103, 20);
			kryptonLabel6.TabIndex = 5;
			kryptonLabel6.Values.Text = "Hit to process ->";
			// 
			// kryptonHeaderGroup1
			// 
			kryptonHeaderGroup1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			kryptonHeaderGroup1.HeaderStylePrimary = HeaderStyle.Secondary;
			kryptonHeaderGroup1.HeaderVisibleSecondary = false;
			kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 3);
			kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			// 
			// kryptonHeaderGroup1.Panel
			// 
			kryptonHeaderGroup1.Panel.Controls.Add(presistableLayerKryptonComboBox);
			kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel7);
			kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
			kryptonHeaderGroup1.Size = new System.Drawing.Size(317, 57);
			kryptonHeaderGroup1.TabIndex = 7;
			kryptonHeaderGroup1.ValuesPrimary.Heading = "1. Input Bathymetry";
			kryptonHeaderGroup1.ValuesPrimary.Image = null;
			// 
			// kryptonRadioButton1
			// 
			kryptonRadioButton1.Checked = true;
			kryptonRadioButton1.Location = new System.Drawing.Point(9, 7);
			kryptonRadioButton1.Name = "kryptonRadioButton1";
			kryptonRadioButton1.Size = new System.Drawing.Size(162, 20);
			kryptonRadioButton1.TabIndex = 16;
			kryptonRadioButton1.Values.Text = "Update SWAN Simulation";
			kryptonRadioButton1.CheckedChanged += new System.EventHandler(kryptonRadioButton1_CheckedChanged);
			// 
			// kryptonRadioButton2
			// 
			kryptonRadioButton2.Location = new System.Drawing.Point(8, 71);
			kryptonRadioButton2.Name = "kryptonRadioButton2";
			kryptonRadioButton2.Size = new System.Drawing.Size(108, 20);
			kryptonRadioButton2.TabIndex = 17;
			kryptonRadioButton2.Values.Text = "Create File Only";
			// 
			// DlgConvertMohidBathymetryToSWAN
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(324, 403);
			KeyPreview = true;
			Name = "DlgConvertMohidBathymetryToSWAN";
			Text = "Convert Mohid Bathymetry To SWAN";
			Load += new System.EventHandler(DlgConvertMohidBathymetryToSWAN_Load);
			((System.ComponentModel.ISupportInitialize)kryptonSplitContainerBasePanel.Panel1).EndInit();
			kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)kryptonSplitContainerBasePanel.Panel2).EndInit();
			kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)kryptonSplitContainerBasePanel).EndInit();
			kryptonSplitContainerBasePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)kryptonPanelToolDescription).EndInit();
			kryptonPanelToolDescription.ResumeLayout(false);
			kryptonPanelToolDescription.PerformLayout();
			((System.ComponentModel.ISupportInitialize)kryptonPanelMain).EndInit();
			kryptonPanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup2.Panel).EndInit();
			kryptonHeaderGroup2.Panel.ResumeLayout(false);
			kryptonHeaderGroup2.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup2).EndInit();
			kryptonHeaderGroup2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)presistableLayerKryptonComboBox).EndInit();
			((System.ComponentModel.ISupportInitialize)presistableLayerBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup3.Panel).EndInit();
			kryptonHeaderGroup3.Panel.ResumeLayout(false);
			kryptonHeaderGroup3.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup3).EndInit();
			kryptonHeaderGroup3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup1.Panel).EndInit();
			kryptonHeaderGroup1.Panel.ResumeLayout(false);
			kryptonHeaderGroup1.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup1).EndInit();
			kryptonHeaderGroup1.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
