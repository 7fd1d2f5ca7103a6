/*
 * Lets the user choose a field campaign and a date range, then shows the points visited during it
 * through the inherited report viewer. On load, the campaigns, sorted by name, are read through a
 * short-lived session into a binding source that also feeds the combo box, so the combo selection
 * sets the binding source's Current item. Generating the report validates the dates and picks the
 * layout by application. It then computes a FieldCampaignView for the chosen campaign and period,
 * and registers it and its VisitedPoints as two named report data sources before the base handler
 * runs.
 */
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Generic.UI.Controls;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using Microsoft.Reporting.WinForms;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalviNor.EnvironmentalMonitoring.UI.Reports
{
    public class DlgVistedPointsByFieldCampaign : DlgReportBase
    {
        /// <summary>
        /// Application variant, read only on generation to choose the report layout.
        /// </summary>
        private CalviNorApplications application;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox parameterKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private BindingSource fieldCampaignBindingSource;

        private System.ComponentModel.IContainer components = null;

        public DlgVistedPointsByFieldCampaign(CalviNorApplications application)
        {
            InitializeComponent();
            this.application = application;
        }

        private void DlgVistedPointsByFieldCampaign_Load(object sender, EventArgs e)
        {
            // The query runs inside a session that is disposed at once, so the list is a snapshot
            // taken on each load.
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IEnvironmentalMonitoringDAL dao = new EnvironmentalMonitoringDAL(session);

                fieldCampaignBindingSource.DataSource = dao.FieldCampaign.GetSortByName();
            }

            // No campaigns means nothing to report on, so disablePanels(false) is called on the
            // base form.
            if (fieldCampaignBindingSource.Count == 0)
                disablePanels(false);
        }

        public override void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns before the viewer is changed when the dates fail validation.
                if (!CheckValidDates())
                    return;

                ReportViewer.LocalReport.DataSources.Clear();

                ReportViewer.LocalReport.DisplayName = this.Text;

                // Reset is done before ReportPath and the data sources are set, so it cannot clear
                // them.
                ReportViewer.Reset();
                // AB uses its own layout file; any other application uses the default one.
                if (application == CalviNorApplications.AB)
                    ReportViewer.LocalReport.ReportPath = "Reports\\VisistedPointsByFieldCampaignLorsaRio.rdlc";
                else
                    ReportViewer.LocalReport.ReportPath = "Reports\\VisistedPointsByFieldCampaign.rdlc";

                // The combo box shares this binding source, so Current is the campaign picked
                // there. A null here makes the next line throw, and the catch below reports it.
                FieldCampaign fc = fieldCampaignBindingSource.Current as FieldCampaign;
                FieldCampaignView fieldCampaignView = new FieldCampaignView();
                fieldCampaignView.FieldCampaignID = fc.ID;
                // The ID must be set before CalculateModel, which fills the view, including
                // VisitedPoints, for the chosen period.
                fieldCampaignView.CalculateModel(StartInstant, FinalInstant);

                // The header dataset takes a collection, so the one view goes into a single-item
                // list.
                IList<FieldCampaignView> fieldCampaigns = new List<FieldCampaignView>();
                fieldCampaigns.Add(fieldCampaignView);

                // These names have to match the dataset names declared in the .rdlc layouts.
                ReportViewer.LocalReport.DataSources.Add(
                    new ReportDataSource("CalviNor_EnvironmentalMonitoring_Business_Views_FieldCampaignView",
                    fieldCampaigns));

                // The second dataset is the VisitedPoints collection filled by CalculateModel.
                ReportViewer.LocalReport.DataSources.Add(
                    new ReportDataSource("CalviNor_EnvironmentalMonitoring_Business_Views_VisitedPointView",
                    fieldCampaignView.VisitedPoints));

                // Called only after the report path and both data sources are fully configured.
                base.kryptonButtonGenerateReport_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Errors are shown with the full exception text rather than rethrown.
                MessageBox.Show(Resources.DlgVistedPointsByFieldCampaign_kryptonButtonGenerateReport_Click_ + ex.ToString(),
                    Resources.DlgVistedPointsByFieldCampaign_kryptonButtonGenerateReport_Click_ERROR,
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgVistedPointsByFieldCampaign));
            this.parameterKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.fieldCampaignBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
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
            this.pictureBox1.Image = global::CalviNor.EnvironmentalMonitoring.UI.Properties.Resources.ReportVistedPoints;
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
            // DlgVistedPointsByFieldCampaign
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Timeseries By Field Campaign Report";
            this.Name = "DlgVistedPointsByFieldCampaign";
            this.TabText = "Report: Visited Points";
            this.Load += new System.EventHandler(this.DlgVistedPointsByFieldCampaign_Load);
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
