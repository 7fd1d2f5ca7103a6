namespace CalviNor.Plugins.Modules.TidalTool
{
    partial class DlgTidalTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonListBoxFiles = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.kryptonButtonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonRadioButtonPoints = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonComboBoxPoints = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonRadioButtonBoundary = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonComboBoxGrid = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownStep = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxRefLevel = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup4 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fileNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup5 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonbtnProcess = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.presistableLayerBindingSourcePoints = new System.Windows.Forms.BindingSource(this.components);
            this.presistableLayerBindingSourceGrid = new System.Windows.Forms.BindingSource(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            this.kryptonSplitContainerBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).BeginInit();
            this.kryptonHeaderGroup5.Panel.SuspendLayout();
            this.kryptonHeaderGroup5.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup5);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.AutoScroll = true;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.InitialStateCollapsed = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(360, 148);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "FES constituents";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonListBoxFiles);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonAdd);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonRemove);
            // 
            // kryptonListBoxFiles
            // 
            this.kryptonListBoxFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonListBoxFiles.Location = new System.Drawing.Point(6, 4);
            this.kryptonListBoxFiles.Size = new System.Drawing.Size(340, 80);
            this.kryptonListBoxFiles.TabIndex = 0;
            this.kryptonListBoxFiles.Name = "kryptonListBoxFiles";
            this.kryptonListBoxFiles.HorizontalScrollbar = true;
            // 
            // kryptonButtonAdd
            // 
            this.kryptonButtonAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonAdd.Location = new System.Drawing.Point(120, 86);
            this.kryptonButtonAdd.Size = new System.Drawing.Size(110, 24);
            this.kryptonButtonAdd.TabIndex = 1;
            this.kryptonButtonAdd.Name = "kryptonButtonAdd";
            this.kryptonButtonAdd.Values.Image = global::MOHID.Studio.UI.Properties.Resources.btn_add;
            this.kryptonButtonAdd.Values.Text = "Add...";
            this.kryptonButtonAdd.Click += new System.EventHandler(this.kryptonButtonAdd_Click);
            // 
            // kryptonButtonRemove
            // 
            this.kryptonButtonRemove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonRemove.Location = new System.Drawing.Point(236, 86);
            this.kryptonButtonRemove.Size = new System.Drawing.Size(110, 24);
            this.kryptonButtonRemove.TabIndex = 2;
            this.kryptonButtonRemove.Name = "kryptonButtonRemove";
            this.kryptonButtonRemove.Values.Image = global::MOHID.Studio.UI.Properties.Resources.btn_remove;
            this.kryptonButtonRemove.Values.Text = "Remove";
            this.kryptonButtonRemove.Click += new System.EventHandler(this.kryptonButtonRemove_Click);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(360, 118);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Locations";
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonPoints);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBoxPoints);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonBoundary);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBoxGrid);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownStep);
            // 
            // kryptonRadioButtonPoints
            // 
            this.kryptonRadioButtonPoints.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.kryptonRadioButtonPoints.Location = new System.Drawing.Point(6, 4);
            this.kryptonRadioButtonPoints.Size = new System.Drawing.Size(110, 24);
            this.kryptonRadioButtonPoints.TabIndex = 0;
            this.kryptonRadioButtonPoints.Name = "kryptonRadioButtonPoints";
            this.kryptonRadioButtonPoints.Values.Text = "Points:";
            this.kryptonRadioButtonPoints.CheckedChanged += new System.EventHandler(this.kryptonRadioButton_CheckedChanged);
            // 
            // kryptonComboBoxPoints
            // 
            this.kryptonComboBoxPoints.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonComboBoxPoints.Location = new System.Drawing.Point(120, 4);
            this.kryptonComboBoxPoints.Size = new System.Drawing.Size(226, 24);
            this.kryptonComboBoxPoints.TabIndex = 1;
            this.kryptonComboBoxPoints.Name = "kryptonComboBoxPoints";
            this.kryptonComboBoxPoints.DataSource = this.presistableLayerBindingSourcePoints;
            this.kryptonComboBoxPoints.DisplayMember = "LayerName";
            // 
            // kryptonRadioButtonBoundary
            // 
            this.kryptonRadioButtonBoundary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.kryptonRadioButtonBoundary.Location = new System.Drawing.Point(6, 30);
            this.kryptonRadioButtonBoundary.Size = new System.Drawing.Size(110, 24);
            this.kryptonRadioButtonBoundary.TabIndex = 2;
            this.kryptonRadioButtonBoundary.Name = "kryptonRadioButtonBoundary";
            this.kryptonRadioButtonBoundary.Values.Text = "Grid boundary:";
            this.kryptonRadioButtonBoundary.CheckedChanged += new System.EventHandler(this.kryptonRadioButton_CheckedChanged);
            // 
            // kryptonComboBoxGrid
            // 
            this.kryptonComboBoxGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonComboBoxGrid.Location = new System.Drawing.Point(120, 30);
            this.kryptonComboBoxGrid.Size = new System.Drawing.Size(226, 24);
            this.kryptonComboBoxGrid.TabIndex = 3;
            this.kryptonComboBoxGrid.Name = "kryptonComboBoxGrid";
            this.kryptonComboBoxGrid.DataSource = this.presistableLayerBindingSourceGrid;
            this.kryptonComboBoxGrid.DisplayMember = "LayerName";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 59);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = "Every n-th cell:";
            // 
            // kryptonNumericUpDownStep
            // 
            this.kryptonNumericUpDownStep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonNumericUpDownStep.Location = new System.Drawing.Point(120, 56);
            this.kryptonNumericUpDownStep.Size = new System.Drawing.Size(226, 24);
            this.kryptonNumericUpDownStep.TabIndex = 4;
            this.kryptonNumericUpDownStep.Name = "kryptonNumericUpDownStep";
            this.kryptonNumericUpDownStep.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.kryptonNumericUpDownStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownStep.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(360, 66);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Tide";
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxRefLevel);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = "Reference level (m):";
            // 
            // kryptonTextBoxRefLevel
            // 
            this.kryptonTextBoxRefLevel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonTextBoxRefLevel.Location = new System.Drawing.Point(120, 4);
            this.kryptonTextBoxRefLevel.Size = new System.Drawing.Size(226, 24);
            this.kryptonTextBoxRefLevel.TabIndex = 0;
            this.kryptonTextBoxRefLevel.Name = "kryptonTextBoxRefLevel";
            this.kryptonTextBoxRefLevel.Text = "0";
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.InitialStateCollapsed = false;
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(360, 66);
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Output";
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.fileNameTextBox);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButtonBrowse);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = "Tide file:";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fileNameTextBox.Location = new System.Drawing.Point(120, 4);
            this.fileNameTextBox.Size = new System.Drawing.Size(190, 24);
            this.fileNameTextBox.TabIndex = 0;
            this.fileNameTextBox.Name = "fileNameTextBox";
            // 
            // kryptonButtonBrowse
            // 
            this.kryptonButtonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonBrowse.Location = new System.Drawing.Point(314, 4);
            this.kryptonButtonBrowse.Size = new System.Drawing.Size(32, 24);
            this.kryptonButtonBrowse.TabIndex = 1;
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButtonBrowse.Values.Text = "...";
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonHeaderGroup5
            // 
            this.kryptonHeaderGroup5.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup5.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup5.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup5.InitialStateCollapsed = false;
            this.kryptonHeaderGroup5.Name = "kryptonHeaderGroup5";
            this.kryptonHeaderGroup5.Size = new System.Drawing.Size(360, 66);
            this.kryptonHeaderGroup5.ValuesPrimary.Heading = "Process";
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonButtonbtnProcess);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = "Create:";
            // 
            // kryptonButtonbtnProcess
            // 
            this.kryptonButtonbtnProcess.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonbtnProcess.Location = new System.Drawing.Point(120, 4);
            this.kryptonButtonbtnProcess.Size = new System.Drawing.Size(226, 24);
            this.kryptonButtonbtnProcess.TabIndex = 0;
            this.kryptonButtonbtnProcess.Name = "kryptonButtonbtnProcess";
            this.kryptonButtonbtnProcess.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Execute;
            this.kryptonButtonbtnProcess.Values.Text = "Process";
            this.kryptonButtonbtnProcess.Click += new System.EventHandler(this.kryptonButtonbtnProcess_Click);
            // 
            // presistableLayerBindingSourcePoints
            // 
            this.presistableLayerBindingSourcePoints.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // presistableLayerBindingSourceGrid
            // 
            this.presistableLayerBindingSourceGrid.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "FES NetCDF files (*.nc)|*.nc|All files (*.*)|*.*";
            this.openFileDialog1.Multiselect = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "dat";
            this.saveFileDialog1.Filter = "Tide files (*.dat)|*.dat|All files (*.*)|*.*";
            // 
            // DlgTidalTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DlgTidalTool";
            this.TabText = "Generate Tidal File";
            this.Text = "Generate Tidal File";
            this.Load += new System.EventHandler(this.DlgTidalTool_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).EndInit();
            this.kryptonSplitContainerBasePanel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            this.kryptonHeaderGroup5.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup5.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).EndInit();
            this.kryptonHeaderGroup5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox kryptonListBoxFiles;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemove;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonPoints;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxPoints;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonBoundary;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownStep;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxRefLevel;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonbtnProcess;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourcePoints;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceGrid;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
