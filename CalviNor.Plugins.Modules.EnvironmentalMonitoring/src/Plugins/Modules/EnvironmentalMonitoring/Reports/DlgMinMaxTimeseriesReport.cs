/*
 * A report dialog showing minimum and maximum time series values of one parameter across
 * user-selected monitoring stations. Load fills the parameter list, hooks CurrentChanged, and
 * calls that handler once directly so the station grid matches the first parameter. Each later
 * parameter change reloads the stations having series for it and enables or disables panels.
 * Generate picks an .rdlc by application name and collects the selected stations' IDs in reversed
 * order. It then computes a MinMaxValuesParameterView over the date range and binds the view and
 * its MinMaxValues as two data sources before calling the base handler.
 */
using CalviNor.Generic.UI.Controls;
using CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
namespace CalviNor.Plugins.Modules.EnvironmentalMonitoring.Reports
{
    public class DlgMinMaxTimeSeriesReport : DlgReportBase
    {
        #region atributos
        /// <summary>
        /// Application name given at construction. It decides checkbox visibility and which report
        /// layout is loaded.
        /// </summary>
        private string application;
        /// <summary>
        /// Holds the view from the latest generate. It is replaced with a new instance on every
        /// click.
        /// </summary>
        private MinMaxValuesParameterView rpv;
        #endregion atributos
        #region eventos
        private System.Windows.Forms.BindingSource parameterBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox parameterKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView monitoringStationKryptonDataGridView;
        private System.Windows.Forms.BindingSource monitoringStationBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxShowLimits;
        #endregion eventos
        #region construtores
        public DlgMinMaxTimeSeriesReport(string application)
        {
            InitializeComponent();
            this.application = application;

        }

        #endregion construtores
        #region eventos
        private void DlgMinMaxTimeSeriesReport_Load(object sender, EventArgs e)
        {
            // The checkbox is checked by default in the designer and is made visible here for
            // ActionLand. Its state is still read on every generate.
            if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionLand))
                kryptonCheckBoxShowLimits.Visible = true;
            using (PT.FrameworkIntegration.DAL.ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(
                      false)) {
                ISharedDAL sharedDAL = new SharedDAL(sessionScope);

                parameterBindingSource.DataSource = sharedDAL.Parameter.GetSortByDisplayName();
                // The handler is attached after DataSource is set, so binding the list does not
                // run it. The direct call below does.
                parameterBindingSource.CurrentChanged += new System.EventHandler(this.parameterBindingSource_CurrentChanged);
                // The handler opens its own session scope while this one is still open, and it
                // ignores the sender and arguments passed in.
                this.parameterBindingSource_CurrentChanged(sender, e);
            }

            if (parameterBindingSource.Count == 0)
            {
                MessageBox.Show(Resources.DlgMinMaxTimeSeriesReport_DlgMinMaxTimeSeriesReport_Load_No_Parameters_found_in_database,
                    Resources.DlgMinMaxTimeSeriesReport_DlgMinMaxTimeSeriesReport_Load_Information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.disableAllPanels(false);
            }
        }

        /// <summary>
        /// Reloads the station grid for the current parameter. Each call wraps the result in a new
        /// SortableBindingList, which replaces the previous rows and their selection.
        /// </summary>
        private void parameterBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            using (PT.FrameworkIntegration.DAL.ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(
                      false))
            {
                ISharedDAL sharedDAL = new SharedDAL(sessionScope);
                Parameter parameter = parameterBindingSource.Current as Parameter;
                var monitoringStations = sharedDAL.MonitoringStation.GetByTimeSeriesParameterSortByName(parameter);
                monitoringStationBindingSource.DataSource = new SortableBindingList<MonitoringStation>(monitoringStations);
            }
            // The panels are set by station count per parameter, unlike the one-time
            // disableAllPanels in Load.
            if (monitoringStationBindingSource.Count == 0)
                base.disablePanels(false);
            else
                base.disablePanels(true);
        }

        public override void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {

            try
            {
                if (!this.CheckValidDates())
                    return;

                //Reportviewer
                ReportViewer.LocalReport.DataSources.Clear();
                ReportViewer.LocalReport.DisplayName = this.Text;
                ReportViewer.Reset();
                if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.MOHID))
                    ReportViewer.LocalReport.ReportPath = "Reports\\MinMaxTimeSeriesReportMOHID.rdlc";
                else if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionBeach))
                    ReportViewer.LocalReport.ReportPath = "Reports\\MinMaxTimeSeriesReportActionBeach.rdlc";
                else if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionFlood))
                    ReportViewer.LocalReport.ReportPath = "Reports\\MinMaxTimeSeriesReportActionFlood.rdlc";
                else
                    ReportViewer.LocalReport.ReportPath = "Reports\\MinMaxTimeSeriesReport.rdlc";
                Parameter parameter = parameterBindingSource.Current as Parameter;
                rpv = new MinMaxValuesParameterView();
                rpv.ParameterID = parameter.ID;
                rpv.ShowDetectionLimit = kryptonCheckBoxShowLimits.Checked;
                //gets stations
                IList<long> monitoringStationsIDs = new List<long>();
                MonitoringStation station;
                // The grid is full-row select and disallows user-added rows, so every selected row
                // is bound to a MonitoringStation. With nothing selected, an empty ID list is
                // passed.
                foreach (DataGridViewRow row in monitoringStationKryptonDataGridView.SelectedRows)
                {
                    station = row.DataBoundItem as MonitoringStation;
                    monitoringStationsIDs.Add(station.ID);
                }
                //to show the results in the same order as selected, instead of grid order
                IList<long> reverse = new List<long>();
                // Suppose SelectedRows yields stations C, B, A after the user clicked A, then B,
                // then C. The reversed list then becomes A, B, C.
                for (int i = 0; i < monitoringStationsIDs.Count; i++) //reverse order
                {
                    reverse.Add(monitoringStationsIDs[monitoringStationsIDs.Count - 1 - i]);
                }
                rpv.MonitoringStationsID = reverse;
                // The checkbox state reaches the view twice: through ShowDetectionLimit and as
                // this third argument.
                rpv.CalculateModel(this.StartInstant, this.FinalInstant, kryptonCheckBoxShowLimits.Checked);

                IList<MinMaxValuesParameterView> dataSource = new List<MinMaxValuesParameterView>();
                dataSource.Add(rpv);

                // Both data source names must match the dataset names in each
                // MinMaxTimeSeriesReport layout.
                ReportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("CalviNor_Shared_Business_Views_MinMaxValuesParameterView",
                dataSource));

                ReportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("CalviNor_Shared_Business_Views_StationMinMaxView",
                rpv.MinMaxValues));

                // The base handler runs only after the report path and both data sources are set.
                base.kryptonButtonGenerateReport_Click(sender, e);
            }
            catch (Exception exception)
            {
                // The error text is the resource message followed by the full exception string.
                MessageBox.Show(Resources.
                   DlgMinMaxTimeSeriesReport_kryptonButtonGenerateReport_Click_ +
                    exception.ToString(),
                    Resources.DlgMinMaxTimeSeriesReport_kryptonButtonGenerateReport_Click_ERRO,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion eventos

        #region Windows Form Designer generated code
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMinMaxTimeSeriesReport));
            this.parameterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.parameterKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.monitoringStationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.monitoringStationKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationKryptonDataGridView)).BeginInit();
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
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonCheckBoxShowLimits);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.monitoringStationKryptonDataGridView);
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
            this.pictureBox1.Image =  CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties.Resources.ReportMinMax;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // parameterBindingSource
            // 
            this.parameterBindingSource.DataSource = typeof(CalviNor.Shared.Domain.Parameter);
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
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
            // monitoringStationBindingSource
            // 
            this.monitoringStationBindingSource.DataSource = typeof(CalviNor.Shared.Domain.MonitoringStation);
            // 
            // monitoringStationKryptonDataGridView
            // 
            this.monitoringStationKryptonDataGridView.AllowUserToAddRows = false;
            this.monitoringStationKryptonDataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.monitoringStationKryptonDataGridView, "monitoringStationKryptonDataGridView");
            this.monitoringStationKryptonDataGridView.AutoGenerateColumns = false;
            this.monitoringStationKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.monitoringStationKryptonDataGridView.DataSource = this.monitoringStationBindingSource;
            this.monitoringStationKryptonDataGridView.Name = "monitoringStationKryptonDataGridView";
            this.monitoringStationKryptonDataGridView.ReadOnly = true;
            this.monitoringStationKryptonDataGridView.RowHeadersVisible = false;
            this.monitoringStationKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Reports - Min / Max Time Series Values Report";
            this.Name = "DlgMinMaxTimeSeriesReport";
            this.TabText = "Report: Min/Max Values";
            this.Load += new System.EventHandler(this.DlgMinMaxTimeSeriesReport_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringStationKryptonDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #endregion
    }
}
