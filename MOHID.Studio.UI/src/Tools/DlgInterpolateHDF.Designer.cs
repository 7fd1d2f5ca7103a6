namespace MOHID.Studio.UI.Tools
{
    partial class DlgInterpolateHDF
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
            this.kryptonTextBoxInput = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonBrowseInput = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxMethod = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fileNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonbtnProcess = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.presistableLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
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
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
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
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(360, 118);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Input";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxInput);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBrowseInput);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxMethod);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = "HDF file:";
            // 
            // kryptonTextBoxInput
            // 
            this.kryptonTextBoxInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonTextBoxInput.Location = new System.Drawing.Point(120, 4);
            this.kryptonTextBoxInput.Size = new System.Drawing.Size(190, 24);
            this.kryptonTextBoxInput.TabIndex = 0;
            this.kryptonTextBoxInput.Name = "kryptonTextBoxInput";
            // 
            // kryptonButtonBrowseInput
            // 
            this.kryptonButtonBrowseInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonBrowseInput.Location = new System.Drawing.Point(314, 4);
            this.kryptonButtonBrowseInput.Size = new System.Drawing.Size(32, 24);
            this.kryptonButtonBrowseInput.TabIndex = 1;
            this.kryptonButtonBrowseInput.Name = "kryptonButtonBrowseInput";
            this.kryptonButtonBrowseInput.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButtonBrowseInput.Values.Text = "...";
            this.kryptonButtonBrowseInput.Click += new System.EventHandler(this.kryptonButtonBrowseInput_Click);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 33);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = "Target grid data:";
            // 
            // presistableLayerKryptonComboBox
            // 
            this.presistableLayerKryptonComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.presistableLayerKryptonComboBox.Location = new System.Drawing.Point(120, 30);
            this.presistableLayerKryptonComboBox.Size = new System.Drawing.Size(226, 24);
            this.presistableLayerKryptonComboBox.TabIndex = 2;
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(6, 59);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = "Method:";
            // 
            // kryptonComboBoxMethod
            // 
            this.kryptonComboBoxMethod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonComboBoxMethod.Location = new System.Drawing.Point(120, 56);
            this.kryptonComboBoxMethod.Size = new System.Drawing.Size(226, 24);
            this.kryptonComboBoxMethod.TabIndex = 3;
            this.kryptonComboBoxMethod.Name = "kryptonComboBoxMethod";
            this.kryptonComboBoxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxMethod.Items.AddRange(new object[] { "Inverse distance (IWD)", "Nearest cell (MIN)", "Average of the cells inside (AVERAGE)" });
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(360, 66);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Output";
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.fileNameTextBox);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonBrowse);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = "HDF file:";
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
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(360, 66);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Process";
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonbtnProcess);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = "Interpolate:";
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
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "HDF5 files (*.hdf5;*.hdf)|*.hdf5;*.hdf|All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "hdf5";
            this.saveFileDialog1.Filter = "HDF5 files (*.hdf5)|*.hdf5|All files (*.*)|*.*";
            // 
            // DlgInterpolateHDF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DlgInterpolateHDF";
            this.TabText = "Interpolate HDF";
            this.Text = "Interpolate HDF";
            this.Load += new System.EventHandler(this.DlgInterpolateHDF_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxInput;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowseInput;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxMethod;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonbtnProcess;
        private System.Windows.Forms.BindingSource presistableLayerBindingSource;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
