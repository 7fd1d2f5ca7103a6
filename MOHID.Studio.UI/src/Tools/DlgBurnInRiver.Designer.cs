namespace MOHID.Studio.UI.Tools
{
    partial class DlgBurnInRiver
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxLinesLayer = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxDepth = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxBuffer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxSideSlope = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fileNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonbtnProcess = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.presistableLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.presistableLayerBindingSourceLines = new System.Windows.Forms.BindingSource(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(360, 91);
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.InitialStateCollapsed = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "DTM and river lines";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxLinesLayer);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(4, 7);
            this.kryptonLabel1.Size = new System.Drawing.Size(104, 20);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = "DTM layer:";
            // 
            // presistableLayerKryptonComboBox
            // 
            this.presistableLayerKryptonComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.presistableLayerKryptonComboBox.Location = new System.Drawing.Point(110, 4);
            this.presistableLayerKryptonComboBox.Size = new System.Drawing.Size(240, 21);
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(4, 35);
            this.kryptonLabel2.Size = new System.Drawing.Size(104, 20);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = "River lines layer:";
            // 
            // kryptonComboBoxLinesLayer
            // 
            this.kryptonComboBoxLinesLayer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonComboBoxLinesLayer.Location = new System.Drawing.Point(110, 32);
            this.kryptonComboBoxLinesLayer.Size = new System.Drawing.Size(240, 21);
            this.kryptonComboBoxLinesLayer.Name = "kryptonComboBoxLinesLayer";
            this.kryptonComboBoxLinesLayer.DataSource = this.presistableLayerBindingSourceLines;
            this.kryptonComboBoxLinesLayer.DisplayMember = "LayerName";
            this.kryptonComboBoxLinesLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(360, 119);
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Burn-in";
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxDepth);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxBuffer);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxSideSlope);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(4, 7);
            this.kryptonLabel5.Size = new System.Drawing.Size(104, 20);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = "Depth (m):";
            // 
            // kryptonTextBoxDepth
            // 
            this.kryptonTextBoxDepth.Location = new System.Drawing.Point(110, 4);
            this.kryptonTextBoxDepth.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxDepth.Name = "kryptonTextBoxDepth";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(4, 35);
            this.kryptonLabel6.Size = new System.Drawing.Size(104, 20);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = "Search distance (m):";
            // 
            // kryptonTextBoxBuffer
            // 
            this.kryptonTextBoxBuffer.Location = new System.Drawing.Point(110, 32);
            this.kryptonTextBoxBuffer.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxBuffer.Name = "kryptonTextBoxBuffer";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(4, 63);
            this.kryptonLabel7.Size = new System.Drawing.Size(104, 20);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = "Min. slope (m/m):";
            // 
            // kryptonTextBoxSideSlope
            // 
            this.kryptonTextBoxSideSlope.Location = new System.Drawing.Point(110, 60);
            this.kryptonTextBoxSideSlope.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxSideSlope.Name = "kryptonTextBoxSideSlope";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(360, 120);
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Output";
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.fileNameTextBox);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonBrowse);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonbtnProcess);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(4, 7);
            this.kryptonLabel4.Size = new System.Drawing.Size(104, 20);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = "Output file:";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fileNameTextBox.Location = new System.Drawing.Point(110, 4);
            this.fileNameTextBox.Size = new System.Drawing.Size(240, 20);
            this.fileNameTextBox.Name = "fileNameTextBox";
            // 
            // kryptonButtonBrowse
            // 
            this.kryptonButtonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonBrowse.Location = new System.Drawing.Point(250, 28);
            this.kryptonButtonBrowse.Size = new System.Drawing.Size(100, 24);
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Values.Text = "Browse...";
            this.kryptonButtonBrowse.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonButtonbtnProcess
            // 
            this.kryptonButtonbtnProcess.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonbtnProcess.Location = new System.Drawing.Point(4, 58);
            this.kryptonButtonbtnProcess.Size = new System.Drawing.Size(346, 26);
            this.kryptonButtonbtnProcess.Name = "kryptonButtonbtnProcess";
            this.kryptonButtonbtnProcess.Values.Text = "Burn in";
            this.kryptonButtonbtnProcess.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Execute;
            this.kryptonButtonbtnProcess.Click += new System.EventHandler(this.kryptonButtonbtnProcess_Click);
            // 
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // presistableLayerBindingSourceLines
            // 
            this.presistableLayerBindingSourceLines.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "dat";
            this.saveFileDialog1.Filter = "Grid data files (*.dat)|*.dat|All files (*.*)|*.*";
            // 
            // DlgBurnInRiver
            // 
            this.Name = "DlgBurnInRiver";
            this.Text = "River Burn In";
            this.TabText = "River Burn In";
            this.Load += new System.EventHandler(this.DlgBurnInRiver_Load);
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxLinesLayer;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxDepth;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxBuffer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSideSlope;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonbtnProcess;
        private System.Windows.Forms.BindingSource presistableLayerBindingSource;
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceLines;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
