namespace CalviNor.CoastalRisk.UI
{
    partial class DlgAnalyzeRisk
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalviNor.CoastalRisk.UI.DlgAnalyzeRisk));
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.selectObjectKryptonCheckButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonDataGridViewQueryResult = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.clearObjectsKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.executeKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.presistableLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceBusinessObjectSelected = new System.Windows.Forms.BindingSource(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewQueryResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBusinessObjectSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonSplitContainerBasePanel.Size = new System.Drawing.Size(284, 422);
            this.kryptonSplitContainerBasePanel.SplitterDistance = 392;
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.Size = new System.Drawing.Size(284, 24);
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // progressBarForTools
            // 
            this.progressBarForTools.Size = new System.Drawing.Size(112, 10);
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.Size = new System.Drawing.Size(284, 422);
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer1.IsSplitterFixed = true;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonSplitContainer2);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(284, 392);
            this.kryptonSplitContainer1.SplitterDistance = 58;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(284, 58);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "1. Select Layer";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // presistableLayerKryptonComboBox
            // 
            this.presistableLayerKryptonComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 222;
            this.presistableLayerKryptonComboBox.Location = new System.Drawing.Point(54, 5);
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.Size = new System.Drawing.Size(222, 21);
            this.presistableLayerKryptonComboBox.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 6);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(42, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Layer:";
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.kryptonSplitContainer2.IsSplitterFixed = true;
            this.kryptonSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            this.kryptonSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer2.Panel1
            // 
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            // 
            // kryptonSplitContainer2.Panel2
            // 
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainer2.Size = new System.Drawing.Size(284, 329);
            this.kryptonSplitContainer2.SplitterDistance = 266;
            this.kryptonSplitContainer2.TabIndex = 0;
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.selectObjectKryptonCheckButton);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonDataGridViewQueryResult);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.clearObjectsKryptonButton);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(284, 266);
            this.kryptonHeaderGroup3.TabIndex = 0;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "2. Selection object";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // selectObjectKryptonCheckButton
            // 
            this.selectObjectKryptonCheckButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.selectObjectKryptonCheckButton.Location = new System.Drawing.Point(226, 214);
            this.selectObjectKryptonCheckButton.Name = "selectObjectKryptonCheckButton";
            this.selectObjectKryptonCheckButton.Size = new System.Drawing.Size(22, 22);
            this.selectObjectKryptonCheckButton.TabIndex = 32;
            this.selectObjectKryptonCheckButton.Values.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.SelectArea;
            this.selectObjectKryptonCheckButton.Values.Text = "kryptonCheckButton1";
            this.selectObjectKryptonCheckButton.Click += new System.EventHandler(this.selectObjectKryptonCheckButton_Click);
            // 
            // kryptonDataGridViewQueryResult
            // 
            this.kryptonDataGridViewQueryResult.AllowUserToAddRows = false;
            this.kryptonDataGridViewQueryResult.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewQueryResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonDataGridViewQueryResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kryptonDataGridViewQueryResult.Location = new System.Drawing.Point(3, 3);
            this.kryptonDataGridViewQueryResult.Name = "kryptonDataGridViewQueryResult";
            this.kryptonDataGridViewQueryResult.ReadOnly = true;
            this.kryptonDataGridViewQueryResult.RowHeadersVisible = false;
            this.kryptonDataGridViewQueryResult.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.kryptonDataGridViewQueryResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewQueryResult.Size = new System.Drawing.Size(276, 205);
            this.kryptonDataGridViewQueryResult.TabIndex = 30;
            // 
            // clearObjectsKryptonButton
            // 
            this.clearObjectsKryptonButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clearObjectsKryptonButton.Location = new System.Drawing.Point(254, 214);
            this.clearObjectsKryptonButton.Name = "clearObjectsKryptonButton";
            this.clearObjectsKryptonButton.Size = new System.Drawing.Size(22, 22);
            this.clearObjectsKryptonButton.TabIndex = 2;
            this.clearObjectsKryptonButton.Values.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.Clean;
            this.clearObjectsKryptonButton.Values.Text = "";
            this.clearObjectsKryptonButton.Click += new System.EventHandler(this.clearObjectsKryptonButton_Click);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.executeKryptonButton);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(284, 58);
            this.kryptonHeaderGroup2.TabIndex = 0;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "3. Determine Risk";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // executeKryptonButton
            // 
            this.executeKryptonButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.executeKryptonButton.Location = new System.Drawing.Point(254, 7);
            this.executeKryptonButton.Name = "executeKryptonButton";
            this.executeKryptonButton.Size = new System.Drawing.Size(22, 22);
            this.executeKryptonButton.TabIndex = 0;
            this.executeKryptonButton.Values.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.Execute;
            this.executeKryptonButton.Values.Text = "";
            this.executeKryptonButton.Click += new System.EventHandler(this.executeKryptonButton_Click);
            // 
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // DlgAnalyzeRisk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 422);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgAnalyzeRisk";
            this.Text = "Analyze Risk";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgAnalyzeRisk_FormClosing);
            this.Load += new System.EventHandler(this.DlgAnalyzeRisk_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
            this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
            this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
            this.kryptonSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewQueryResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBusinessObjectSelected)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton executeKryptonButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton clearObjectsKryptonButton;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewQueryResult;
        private System.Windows.Forms.BindingSource presistableLayerBindingSource;
        private System.Windows.Forms.BindingSource bindingSourceBusinessObjectSelected;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton selectObjectKryptonCheckButton;
    }
}
