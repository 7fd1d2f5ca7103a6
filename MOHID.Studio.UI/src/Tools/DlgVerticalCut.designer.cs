namespace MOHID.Studio.UI.Tools
{
    partial class DlgVerticalCut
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgVerticalCut));
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckButton1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.geometryWKTDataGridViewTextBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.namedGeometryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedGeometryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel.Panel1
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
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
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.InitialStateCollapsed = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // presistableLayerKryptonComboBox
            // 
            resources.ApplyResources(this.presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 234;
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.ValueMember = "DataChanged";
            // 
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonCheckButton1
            // 
            resources.ApplyResources(this.kryptonCheckButton1, "kryptonCheckButton1");
            this.kryptonCheckButton1.Name = "kryptonCheckButton1";
            this.kryptonCheckButton1.Values.Image = global::MOHID.Studio.UI.Properties.Resources.colorpicker;
            this.kryptonCheckButton1.Values.Text = resources.GetString("kryptonCheckButton1.Values.Text");
            this.kryptonCheckButton1.Click += new System.EventHandler(this.kryptonCheckButton1_Click);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonDataGridView1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckButton1);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesSecondary.Heading");
            // 
            // kryptonButton2
            // 
            resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Values.Image = global::MOHID.Studio.UI.Properties.Resources.btn_remove;
            this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.kryptonDataGridView1, "kryptonDataGridView1");
            this.kryptonDataGridView1.AutoGenerateColumns = false;
            this.kryptonDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.geometryWKTDataGridViewTextBoxColumn});
            this.kryptonDataGridView1.DataSource = this.namedGeometryBindingSource;
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.ReadOnly = true;
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.kryptonDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // geometryWKTDataGridViewTextBoxColumn
            // 
            this.geometryWKTDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.geometryWKTDataGridViewTextBoxColumn.DataPropertyName = "GeometryWKT";
            resources.ApplyResources(this.geometryWKTDataGridViewTextBoxColumn, "geometryWKTDataGridViewTextBoxColumn");
            this.geometryWKTDataGridViewTextBoxColumn.Name = "geometryWKTDataGridViewTextBoxColumn";
            this.geometryWKTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // namedGeometryBindingSource
            // 
            this.namedGeometryBindingSource.DataSource = typeof(CalviNor.Shared.Domain.NamedGeometry);
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBox1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.Checked = true;
            this.kryptonCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = global::MOHID.Studio.UI.Properties.Resources.kcmsystem;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // DlgVerticalCut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgVerticalCut";
            this.TabText = "Vertical Cut";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgDefineComputePoints_FormClosing);
            this.Load += new System.EventHandler(this.DlgVerticalCut_Load);
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.namedGeometryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private System.Windows.Forms.BindingSource presistableLayerBindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup2;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton kryptonCheckButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private System.Windows.Forms.BindingSource namedGeometryBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn geometryWKTDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
    }
}
