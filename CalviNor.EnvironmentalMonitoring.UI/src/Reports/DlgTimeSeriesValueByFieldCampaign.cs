/*
 * Lets the user pick a field campaign and a date range, then renders a time-series report for that
 * campaign in the inherited report viewer. On load, the campaigns are read through a short-lived
 * session into a binding source that also feeds the combo box, so the combo selection is the
 * binding source's Current item. Generating the report validates the dates and picks the layout by
 * application. It then builds one TimeseriesValuesByFieldCampaignView for the chosen campaign and
 * period, and registers it and its MsTsv collection as two named report data sources before
 * calling the base handler.
 */
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Generic.UI.Controls;
using Microsoft.Reporting.WinForms;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.UI.Properties;

namespace CalviNor.EnvironmentalMonitoring.UI.Reports
{
    public class DlgTimeSeriesValueByFieldCampaign : DlgReportBase
    {
        /// <summary>
        /// Application variant: read on load to decide whether the detection-limits check box is
        /// shown, and on generation to pick the report layout.
        /// </summary>
        private CalviNorApplications application;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox parameterKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private System.Windows.Forms.BindingSource fieldCampaignBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxShowLimits;
        /// <summary>
        /// Owns the binding source, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DlgTimeSeriesValueByFieldCampaign(CalviNorApplications application)
        {
            this.application = application;
            InitializeComponent();
        }

        private void DlgTimeSeriesValueByFieldCampaign_Load(object sender, EventArgs e)
        {
            // Only AMA makes the check box visible here. It starts checked, so wherever it stays
            // hidden, ShowDetectionLimits is passed as true.
            if (application == CalviNorApplications.AMA)
            {
                kryptonCheckBoxShowLimits.Visible = true;
            }

            // The session is disposed right after the query, so the campaign list is a snapshot
            // taken once per load.
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IEnvironmentalMonitoringDAL dao = new EnvironmentalMonitoringDAL(session);

                fieldCampaignBindingSource.DataSource = dao.FieldCampaign.GetSortByName();
            }

            // An empty list leaves no campaign to report on, so disablePanels(false) is called on
            // the base form.
            if (fieldCampaignBindingSource.Count == 0)
                disablePanels(false);
        }

        public override void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Invalid dates return here before the viewer is touched, so any report already
                // shown stays as it was.
                if (!CheckValidDates())
                    return;

                ReportViewer.LocalReport.DataSources.Clear();

                ReportViewer.LocalReport.DisplayName = this.Text;

                // Reset comes before ReportPath and the data sources are assigned, so it cannot
                // discard them.
                ReportViewer.Reset();
                // AB gets its own layout file; every other application uses the default one.
                if (application == CalviNorApplications.AB)
                    ReportViewer.LocalReport.ReportPath = "Reports\\TimeSeriesValueByFieldCampaignLorsaRio.rdlc";
                else
                    ReportViewer.LocalReport.ReportPath = "Reports\\TimeSeriesValueByFieldCampaign.rdlc";

                // The combo box shares this binding source, so Current is the campaign picked
                // there. If nothing is current, the cast gives null and the next line throws,
                // which the catch below reports.
                FieldCampaign fc = fieldCampaignBindingSource.Current as FieldCampaign;
                TimeseriesValuesByFieldCampaignView tsValueByFieldCampaignView = new TimeseriesValuesByFieldCampaignView();
                tsValueByFieldCampaignView.FieldCampaignID = fc.ID;
                // The campaign ID and the limits flag must be set before CalculateModel fills the
                // view for the base form's StartInstant to FinalInstant period.
                tsValueByFieldCampaignView.ShowDetectionLimits = kryptonCheckBoxShowLimits.Checked;
                tsValueByFieldCampaignView.CalculateModel(StartInstant, FinalInstant);

                // The report dataset takes a collection, so the single view is wrapped in a
                // one-element list.
                IList<TimeseriesValuesByFieldCampaignView> fieldCampaigns = new List<TimeseriesValuesByFieldCampaignView>();
                fieldCampaigns.Add(tsValueByFieldCampaignView);

                // These data source names must match the dataset names declared in the .rdlc
                // layouts.
                ReportViewer.LocalReport.DataSources.Add(
                    new ReportDataSource("CalviNor_EnvironmentalMonitoring_Business_Views_TimeseriesValuesByFieldCampaignView",
                    fieldCampaigns));

                // The second dataset is the MsTsv collection produced by CalculateModel.
                ReportViewer.LocalReport.DataSources.Add(
                    new ReportDataSource("CalviNor_Shared_Business_Views_TimeSeriesValueView",
                    tsValueByFieldCampaignView.MsTsv));

                // The base handler runs last, once the path and both data sources are in place.
                base.kryptonButtonGenerateReport_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Any failure above is shown with the full exception text in an error box instead
                // of propagating.
                MessageBox.Show(Resources.DlgTimeSeriesValueByFieldCampaign_kryptonButtonGenerateReport_Click_ + ex.ToString(),
                    Resources.DlgTimeSeriesValueByFieldCampaign_kryptonButtonGenerateReport_Click_ERROR, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgTimeSeriesValueByFieldCampaign));
            this.parameterKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.fieldCampaignBindingSource = new System.Windows.Forms.BindingSource(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.parameterKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldCampaignBindingSource)).BeginInit();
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
            this.pictureBox1.Image = global::CalviNor.EnvironmentalMonitoring.UI.Properties.Resources.ReportByFieldCampaign;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // parameterKryptonComboBox
            // 
            this.parameterKryptonComboBox.DataSource = this.fieldCampaignBindingSource;
            this.parameterKryptonComboBox.DisplayMember = "DateInterval";
            this.parameterKryptonComboBox.DropDownWidth = 300;
            resources.ApplyResources(this.parameterKryptonComboBox, "parameterKryptonComboBox");
            this.parameterKryptonComboBox.Name = "parameterKryptonComboBox";
            this.parameterKryptonComboBox.ValueMember = "DateInterval";
            // 
            // fieldCampaignBindingSource
            // 
            this.fieldCampaignBindingSource.DataSource = typeof(CalviNor.EnvironmentalMonitoring.Domain.FieldCampaign);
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
            // DlgTimeSeriesValueByFieldCampaign
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Timeseries By Field Campaign Report";
            this.Name = "DlgTimeSeriesValueByFieldCampaign";
            this.TabText = "Report: By Field Campaign";
            this.Load += new System.EventHandler(this.DlgTimeSeriesValueByFieldCampaign_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.parameterKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldCampaignBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
