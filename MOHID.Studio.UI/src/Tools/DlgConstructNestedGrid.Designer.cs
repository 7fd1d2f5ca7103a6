namespace MOHID.Studio.UI.Tools
{
    partial class DlgConstructNestedGrid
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
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownIMin = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownIMax = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownJMin = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownJMax = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownFactor = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fileNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup4 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonGenerate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            this.kryptonSplitContainerBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).BeginInit();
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
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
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
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(360, 66);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Input";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = "Grid:";
            // 
            // presistableLayerKryptonComboBox
            // 
            this.presistableLayerKryptonComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.Location = new System.Drawing.Point(120, 4);
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.Size = new System.Drawing.Size(226, 24);
            this.presistableLayerKryptonComboBox.TabIndex = 0;
            // 
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(360, 166);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Window of cells";
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownIMin);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownIMax);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownJMin);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownJMax);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDownFactor);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = "First row (I):";
            // 
            // kryptonNumericUpDownIMin
            // 
            this.kryptonNumericUpDownIMin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonNumericUpDownIMin.Location = new System.Drawing.Point(120, 4);
            this.kryptonNumericUpDownIMin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.kryptonNumericUpDownIMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownIMin.Name = "kryptonNumericUpDownIMin";
            this.kryptonNumericUpDownIMin.Size = new System.Drawing.Size(226, 24);
            this.kryptonNumericUpDownIMin.TabIndex = 0;
            this.kryptonNumericUpDownIMin.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(6, 33);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = "Last row (I):";
            // 
            // kryptonNumericUpDownIMax
            // 
            this.kryptonNumericUpDownIMax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonNumericUpDownIMax.Location = new System.Drawing.Point(120, 30);
            this.kryptonNumericUpDownIMax.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.kryptonNumericUpDownIMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownIMax.Name = "kryptonNumericUpDownIMax";
            this.kryptonNumericUpDownIMax.Size = new System.Drawing.Size(226, 24);
            this.kryptonNumericUpDownIMax.TabIndex = 1;
            this.kryptonNumericUpDownIMax.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(6, 59);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = "First column (J):";
            // 
            // kryptonNumericUpDownJMin
            // 
            this.kryptonNumericUpDownJMin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonNumericUpDownJMin.Location = new System.Drawing.Point(120, 56);
            this.kryptonNumericUpDownJMin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.kryptonNumericUpDownJMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownJMin.Name = "kryptonNumericUpDownJMin";
            this.kryptonNumericUpDownJMin.Size = new System.Drawing.Size(226, 24);
            this.kryptonNumericUpDownJMin.TabIndex = 2;
            this.kryptonNumericUpDownJMin.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(6, 85);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = "Last column (J):";
            // 
            // kryptonNumericUpDownJMax
            // 
            this.kryptonNumericUpDownJMax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonNumericUpDownJMax.Location = new System.Drawing.Point(120, 82);
            this.kryptonNumericUpDownJMax.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.kryptonNumericUpDownJMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownJMax.Name = "kryptonNumericUpDownJMax";
            this.kryptonNumericUpDownJMax.Size = new System.Drawing.Size(226, 24);
            this.kryptonNumericUpDownJMax.TabIndex = 3;
            this.kryptonNumericUpDownJMax.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(6, 111);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = "Refinement factor:";
            // 
            // kryptonNumericUpDownFactor
            // 
            this.kryptonNumericUpDownFactor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonNumericUpDownFactor.Location = new System.Drawing.Point(120, 108);
            this.kryptonNumericUpDownFactor.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.kryptonNumericUpDownFactor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.kryptonNumericUpDownFactor.Name = "kryptonNumericUpDownFactor";
            this.kryptonNumericUpDownFactor.Size = new System.Drawing.Size(226, 24);
            this.kryptonNumericUpDownFactor.TabIndex = 4;
            this.kryptonNumericUpDownFactor.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(360, 66);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Output";
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.fileNameTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonBrowse);
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Values.Text = "Grid file:";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fileNameTextBox.Location = new System.Drawing.Point(120, 4);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(190, 24);
            this.fileNameTextBox.TabIndex = 0;
            // 
            // kryptonButtonBrowse
            // 
            this.kryptonButtonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonBrowse.Location = new System.Drawing.Point(314, 4);
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Size = new System.Drawing.Size(32, 24);
            this.kryptonButtonBrowse.TabIndex = 1;
            this.kryptonButtonBrowse.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButtonBrowse.Values.Text = "...";
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.InitialStateCollapsed = false;
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(360, 66);
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Process";
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel11);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButtonGenerate);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Values.Text = "Create:";
            // 
            // kryptonButtonGenerate
            // 
            this.kryptonButtonGenerate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonGenerate.Location = new System.Drawing.Point(120, 4);
            this.kryptonButtonGenerate.Name = "kryptonButtonGenerate";
            this.kryptonButtonGenerate.Size = new System.Drawing.Size(226, 24);
            this.kryptonButtonGenerate.TabIndex = 0;
            this.kryptonButtonGenerate.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Execute;
            this.kryptonButtonGenerate.Values.Text = "Generate";
            this.kryptonButtonGenerate.Click += new System.EventHandler(this.kryptonButtonGenerate_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "grd";
            this.saveFileDialog1.Filter = "Grid files (*.grd)|*.grd|All files (*.*)|*.*";
            // 
            // DlgConstructNestedGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DlgConstructNestedGrid";
            this.TabText = "Nested Grid";
            this.Text = "Nested Grid";
            this.Load += new System.EventHandler(this.DlgConstructNestedGrid_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private System.Windows.Forms.BindingSource presistableLayerBindingSource;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownIMin;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownIMax;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownJMin;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownJMax;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownFactor;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonGenerate;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
