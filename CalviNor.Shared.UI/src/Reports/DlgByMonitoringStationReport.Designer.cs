namespace CalviNor.Shared.UI.Reports
{
    partial class DlgByMonitoringStationReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgByMonitoringStationReport));
            this.monitoringStationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.monitoringStationKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxShowLimits = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationKryptonComboBox)).BeginInit();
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
            // 
            // kryptonHeaderGroupGeral.Panel
            // 
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonCheckBoxShowLimits);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.monitoringStationKryptonComboBox);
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
            this.pictureBox1.Image = global::CalviNor.Shared.UI.Properties.Resources.ReportHistory;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // monitoringStationBindingSource
            // 
            this.monitoringStationBindingSource.DataSource = typeof(CalviNor.Shared.Domain.MonitoringStation);
            // 
            // monitoringStationKryptonComboBox
            // 
            this.monitoringStationKryptonComboBox.DataSource = this.monitoringStationBindingSource;
            this.monitoringStationKryptonComboBox.DisplayMember = "LabelProperty";
            this.monitoringStationKryptonComboBox.DropDownWidth = 292;
            resources.ApplyResources(this.monitoringStationKryptonComboBox, "monitoringStationKryptonComboBox");
            this.monitoringStationKryptonComboBox.Name = "monitoringStationKryptonComboBox";
            this.monitoringStationKryptonComboBox.ValueMember = "Geometry";
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonCheckBoxShowLimits
            // 
            this.kryptonCheckBoxShowLimits.Checked = true;
            this.kryptonCheckBoxShowLimits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxShowLimits.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxShowLimits, "kryptonCheckBoxShowLimits");
            this.kryptonCheckBoxShowLimits.Name = "kryptonCheckBoxShowLimits";
            this.kryptonCheckBoxShowLimits.Values.Text = resources.GetString("kryptonCheckBoxShowLimits.Values.Text");
            // 
            // DlgByMonitoringStationReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Timeseries By Monitoring Station Report";
            this.Name = "DlgByMonitoringStationReport";
            this.TabText = "Report: By Station";
            this.Load += new System.EventHandler(this.DlgByMonitoringStationReport_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationKryptonComboBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox monitoringStationKryptonComboBox;
        private System.Windows.Forms.BindingSource monitoringStationBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxShowLimits;
    }
}
