namespace CalviNor.Plugins.Modules.EnvironmentalMonitoring.Reports
{
    partial class DlgMovingTimeSeriesReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMovingTimeSeriesReport));
            this.parameterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.parameterKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.timeSeriesKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.movingTimeSeriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxModelDomains = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.monitoringStationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfigReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfigReport.Panel)).BeginInit();
            this.kryptonHeaderGroupConfigReport.Panel.SuspendLayout();
            this.kryptonHeaderGroupConfigReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupGeral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupGeral.Panel)).BeginInit();
            this.kryptonHeaderGroupGeral.Panel.SuspendLayout();
            this.kryptonHeaderGroupGeral.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSeriesKryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingTimeSeriesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxModelDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroupConfigReport
            // 
            resources.ApplyResources(this.kryptonHeaderGroupConfigReport, "kryptonHeaderGroupConfigReport");
            this.kryptonHeaderGroupConfigReport.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupConfigReport.ValuesPrimary.Heading");
            this.kryptonHeaderGroupConfigReport.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupConfigReport.ValuesPrimary.Image")));
            // 
            // kryptonHeaderGroupGeral
            // 
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonComboBoxModelDomains);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.timeSeriesKryptonDataGridView);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.parameterKryptonComboBox);
            resources.ApplyResources(this.kryptonHeaderGroupGeral, "kryptonHeaderGroupGeral");
            this.kryptonHeaderGroupGeral.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupGeral.ValuesPrimary.Heading");
            this.kryptonHeaderGroupGeral.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupGeral.ValuesPrimary.Image")));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties.Resources.ReportMoving;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // parameterBindingSource
            // 
            this.parameterBindingSource.DataSource = typeof(CalviNor.Shared.Domain.Parameter);
            // 
            // parameterKryptonComboBox
            // 
            this.parameterKryptonComboBox.DataSource = this.parameterBindingSource;
            this.parameterKryptonComboBox.DisplayMember = "DisplayName";
            this.parameterKryptonComboBox.DropDownWidth = 300;
            resources.ApplyResources(this.parameterKryptonComboBox, "parameterKryptonComboBox");
            this.parameterKryptonComboBox.Name = "parameterKryptonComboBox";
            this.parameterKryptonComboBox.ValueMember = "DisplayName";
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // timeSeriesKryptonDataGridView
            // 
            this.timeSeriesKryptonDataGridView.AllowUserToAddRows = false;
            this.timeSeriesKryptonDataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.timeSeriesKryptonDataGridView, "timeSeriesKryptonDataGridView");
            this.timeSeriesKryptonDataGridView.AutoGenerateColumns = false;
            this.timeSeriesKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateDataGridViewTextBoxColumn});
            this.timeSeriesKryptonDataGridView.DataSource = this.movingTimeSeriesBindingSource;
            this.timeSeriesKryptonDataGridView.MultiSelect = false;
            this.timeSeriesKryptonDataGridView.Name = "timeSeriesKryptonDataGridView";
            this.timeSeriesKryptonDataGridView.ReadOnly = true;
            this.timeSeriesKryptonDataGridView.RowHeadersVisible = false;
            this.timeSeriesKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dateDataGridViewTextBoxColumn
            // 
            this.dateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dateDataGridViewTextBoxColumn.DataPropertyName = "Date";
            resources.ApplyResources(this.dateDataGridViewTextBoxColumn, "dateDataGridViewTextBoxColumn");
            this.dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            this.dateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // movingTimeSeriesBindingSource
            // 
            this.movingTimeSeriesBindingSource.DataSource = typeof(CalviNor.Shared.Domain.MovingTimeSeries);
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonComboBoxModelDomains
            // 
            this.kryptonComboBoxModelDomains.DataSource = this.monitoringStationBindingSource;
            this.kryptonComboBoxModelDomains.DisplayMember = "LabelProperty";
            this.kryptonComboBoxModelDomains.DropDownWidth = 236;
            resources.ApplyResources(this.kryptonComboBoxModelDomains, "kryptonComboBoxModelDomains");
            this.kryptonComboBoxModelDomains.Name = "kryptonComboBoxModelDomains";
            this.kryptonComboBoxModelDomains.ValueMember = "Geometry";
            // 
            // monitoringStationBindingSource
            // 
            this.monitoringStationBindingSource.DataSource = typeof(CalviNor.Shared.Domain.MonitoringStation);
            // 
            // DlgMovingTimeSeriesReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Moving Time Series Report";
            this.Name = "DlgMovingTimeSeriesReport";
            this.TabText = "Report: Moving Time Series";
            this.Load += new System.EventHandler(this.DlgMovingTimeSeriesReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfigReport.Panel)).EndInit();
            this.kryptonHeaderGroupConfigReport.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfigReport)).EndInit();
            this.kryptonHeaderGroupConfigReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupGeral.Panel)).EndInit();
            this.kryptonHeaderGroupGeral.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupGeral.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupGeral)).EndInit();
            this.kryptonHeaderGroupGeral.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSeriesKryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingTimeSeriesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxModelDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonComboBox parameterKryptonComboBox;
        private System.Windows.Forms.BindingSource parameterBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView timeSeriesKryptonDataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxModelDomains;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private System.Windows.Forms.BindingSource monitoringStationBindingSource;
        private System.Windows.Forms.BindingSource movingTimeSeriesBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;


    }
}
