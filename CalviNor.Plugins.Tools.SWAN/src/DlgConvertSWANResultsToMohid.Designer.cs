using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.Plugins.Tools.SWAN
{
    partial class DlgConvertSWANResultsToMohid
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
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonSaveTS = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxFolderSaveTS = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonSaveHDF = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxFolderSaveHDF = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonTextBoxSimulation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.atmospherePropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hydroPropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.atmospherePropertiesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hydroPropertiesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonSplitContainerBasePanel.Size = new System.Drawing.Size(324, 244);
            this.kryptonSplitContainerBasePanel.SplitterDistance = 214;
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.Size = new System.Drawing.Size(324, 244);
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(2, 70);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonSaveTS);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxFolderSaveTS);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonSaveHDF);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxFolderSaveHDF);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelStatus);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup3.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(319, 140);
            this.kryptonHeaderGroup3.TabIndex = 2;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Save";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 36);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(75, 20);
            this.kryptonLabel2.TabIndex = 15;
            this.kryptonLabel2.Values.Text = "Time Series:";
            // 
            // kryptonButtonSaveTS
            // 
            this.kryptonButtonSaveTS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonSaveTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonSaveTS.Location = new System.Drawing.Point(289, 34);
            this.kryptonButtonSaveTS.Name = "kryptonButtonSaveTS";
            this.kryptonButtonSaveTS.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonSaveTS.TabIndex = 14;
            this.kryptonButtonSaveTS.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Folder_Open_16;
            this.kryptonButtonSaveTS.Values.Text = "";
            this.kryptonButtonSaveTS.Click += new System.EventHandler(this.kryptonButtonSaveTS_Click);
            // 
            // kryptonTextBoxFolderSaveTS
            // 
            this.kryptonTextBoxFolderSaveTS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxFolderSaveTS.Location = new System.Drawing.Point(114, 33);
            this.kryptonTextBoxFolderSaveTS.Name = "kryptonTextBoxFolderSaveTS";
            this.kryptonTextBoxFolderSaveTS.Size = new System.Drawing.Size(169, 23);
            this.kryptonTextBoxFolderSaveTS.TabIndex = 13;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(6, 8);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(72, 20);
            this.kryptonLabel5.TabIndex = 12;
            this.kryptonLabel5.Values.Text = "HDF folder:";
            // 
            // kryptonButtonSaveHDF
            // 
            this.kryptonButtonSaveHDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonSaveHDF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonSaveHDF.Location = new System.Drawing.Point(289, 6);
            this.kryptonButtonSaveHDF.Name = "kryptonButtonSaveHDF";
            this.kryptonButtonSaveHDF.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonSaveHDF.TabIndex = 11;
            this.kryptonButtonSaveHDF.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Folder_Open_16;
            this.kryptonButtonSaveHDF.Values.Text = "";
            this.kryptonButtonSaveHDF.Click += new System.EventHandler(this.kryptonButtonSave_Click);
            // 
            // kryptonTextBoxFolderSaveHDF
            // 
            this.kryptonTextBoxFolderSaveHDF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxFolderSaveHDF.Location = new System.Drawing.Point(114, 5);
            this.kryptonTextBoxFolderSaveHDF.Name = "kryptonTextBoxFolderSaveHDF";
            this.kryptonTextBoxFolderSaveHDF.Size = new System.Drawing.Size(169, 23);
            this.kryptonTextBoxFolderSaveHDF.TabIndex = 10;
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Location = new System.Drawing.Point(9, 90);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabelStatus.TabIndex = 6;
            this.kryptonLabelStatus.Values.Text = "Status";
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton4.Location = new System.Drawing.Point(289, 62);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton4.TabIndex = 0;
            this.kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute;
            this.kryptonButton4.Values.Text = "";
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(6, 64);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(114, 20);
            this.kryptonLabel8.TabIndex = 5;
            this.kryptonLabel8.Values.Text = "Press to convert ->";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 6);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxSimulation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(318, 61);
            this.kryptonHeaderGroup1.TabIndex = 3;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Simulation";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonTextBoxSimulation
            // 
            this.kryptonTextBoxSimulation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBoxSimulation.Location = new System.Drawing.Point(113, 6);
            this.kryptonTextBoxSimulation.Name = "kryptonTextBoxSimulation";
            this.kryptonTextBoxSimulation.ReadOnly = true;
            this.kryptonTextBoxSimulation.Size = new System.Drawing.Size(197, 23);
            this.kryptonTextBoxSimulation.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 9);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Simulation";
            // 
            // DlgConvertSWANResultsToMohid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(324, 244);
            this.Name = "DlgConvertSWANResultsToMohid";
            this.TabText = "Convert SWAN Table and TimeSeries Results to MOHID";
            this.Text = "Convert SWAN Table and TimeSeries Results to MOHID";
            this.Load += new System.EventHandler(this.DlgConvertMohidResultsToSWAN_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.atmospherePropertiesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hydroPropertiesBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSimulation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.BindingSource hydroPropertiesBindingSource;
        private System.Windows.Forms.BindingSource atmospherePropertiesBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn friendlyPropertyNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn friendlyPropertyNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private KryptonHeaderGroup kryptonHeaderGroup3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private KryptonButton kryptonButtonSaveHDF;
        private KryptonTextBox kryptonTextBoxFolderSaveHDF;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private KryptonLabel kryptonLabel2;
        private KryptonButton kryptonButtonSaveTS;
        private KryptonTextBox kryptonTextBoxFolderSaveTS;
        private KryptonLabel kryptonLabel5;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
    }
}
