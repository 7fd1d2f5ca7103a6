namespace CalviNor.Plugins.Tools.FileConversion
{
    partial class DlgExtractXYZFromPointShapeFile
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelShapeFile = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxShapeFile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonShapeFile = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabelColumn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabelXYZ = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxXYZ = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonGenerate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(4, 4);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(352, 150);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Point shapefile";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelShapeFile);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxShapeFile);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonShapeFile);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelColumn);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxColumn);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelXYZ);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxXYZ);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBrowse);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonGenerate);
            // 
            // shapefile row
            // 
            this.kryptonLabelShapeFile.Name = "kryptonLabelShapeFile";
            this.kryptonLabelShapeFile.Location = new System.Drawing.Point(6, 10);
            this.kryptonLabelShapeFile.Size = new System.Drawing.Size(70, 20);
            this.kryptonLabelShapeFile.Values.Text = "Shapefile";
            this.kryptonTextBoxShapeFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonTextBoxShapeFile.Name = "kryptonTextBoxShapeFile";
            this.kryptonTextBoxShapeFile.Location = new System.Drawing.Point(80, 8);
            this.kryptonTextBoxShapeFile.ReadOnly = true;
            this.kryptonTextBoxShapeFile.Size = new System.Drawing.Size(200, 22);
            this.kryptonButtonShapeFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonShapeFile.Name = "kryptonButtonShapeFile";
            this.kryptonButtonShapeFile.Location = new System.Drawing.Point(286, 6);
            this.kryptonButtonShapeFile.Size = new System.Drawing.Size(56, 26);
            this.kryptonButtonShapeFile.Values.Image = global::CalviNor.Plugins.Tools.FileConversion.Properties.Resources.Folder;
            this.kryptonButtonShapeFile.Values.Text = "...";
            this.kryptonButtonShapeFile.Click += new System.EventHandler(this.kryptonButtonShapeFile_Click);
            // 
            // Z column row
            // 
            this.kryptonLabelColumn.Name = "kryptonLabelColumn";
            this.kryptonLabelColumn.Location = new System.Drawing.Point(6, 40);
            this.kryptonLabelColumn.Size = new System.Drawing.Size(70, 20);
            this.kryptonLabelColumn.Values.Text = "Z column";
            this.kryptonComboBoxColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxColumn.Name = "kryptonComboBoxColumn";
            this.kryptonComboBoxColumn.Location = new System.Drawing.Point(80, 38);
            this.kryptonComboBoxColumn.Size = new System.Drawing.Size(200, 22);
            // 
            // XYZ file row
            // 
            this.kryptonLabelXYZ.Name = "kryptonLabelXYZ";
            this.kryptonLabelXYZ.Location = new System.Drawing.Point(6, 70);
            this.kryptonLabelXYZ.Size = new System.Drawing.Size(70, 20);
            this.kryptonLabelXYZ.Values.Text = "XYZ file";
            this.kryptonTextBoxXYZ.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonTextBoxXYZ.Name = "kryptonTextBoxXYZ";
            this.kryptonTextBoxXYZ.Location = new System.Drawing.Point(80, 68);
            this.kryptonTextBoxXYZ.Size = new System.Drawing.Size(200, 22);
            this.kryptonButtonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Location = new System.Drawing.Point(286, 66);
            this.kryptonButtonBrowse.Size = new System.Drawing.Size(56, 26);
            this.kryptonButtonBrowse.Values.Image = global::CalviNor.Plugins.Tools.FileConversion.Properties.Resources.Folder;
            this.kryptonButtonBrowse.Values.Text = "...";
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonButtonGenerate
            // 
            this.kryptonButtonGenerate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonGenerate.Name = "kryptonButtonGenerate";
            this.kryptonButtonGenerate.Location = new System.Drawing.Point(256, 98);
            this.kryptonButtonGenerate.Size = new System.Drawing.Size(86, 26);
            this.kryptonButtonGenerate.Values.Image = global::CalviNor.Plugins.Tools.FileConversion.Properties.Resources.Execute;
            this.kryptonButtonGenerate.Values.Text = "Run";
            this.kryptonButtonGenerate.Click += new System.EventHandler(this.kryptonButtonGenerate_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "ESRI Shapefiles (*.shp)|*.shp|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Point shapefile";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "XYZ files (*.xyz)|*.xyz|All files (*.*)|*.*";
            this.saveFileDialog1.Title = "XYZ file to write";
            // 
            // DlgExtractXYZFromPointShapeFile
            // 
            this.Name = "DlgExtractXYZFromPointShapeFile";
            this.TabText = "ESRI Shapefile to XYZ";
            this.Text = "ESRI Shapefile to XYZ";
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelShapeFile;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxShapeFile;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonShapeFile;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelXYZ;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxXYZ;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonGenerate;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
