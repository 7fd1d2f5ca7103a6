/*
 * Dialog that lets the user pick a field campaign and a date range, then fills a local RDLC report
 * with that campaign's timeseries values. On load it reads the campaigns, sorted by name, into the
 * binding source that feeds the combo box. The Generate button builds a
 * TimeseriesValuesByFieldCampaignView for the current campaign, computes it from StartInstant to
 * FinalInstant, and attaches the view and its MsTsv collection as two named report data sources
 * before calling the base handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using Microsoft.Reporting.WinForms;
using PT.FrameworkIntegration.DAL;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.Shared.Business.Views;
using System.IO;

namespace CalviNor.EnvironmentalMonitoring.UI.Reports
{
    public partial class DlgTimeSeriesValueByFieldCampaign : DlgReportBase
    {

        CalviNorApplications application;

        public DlgTimeSeriesValueByFieldCampaign(CalviNorApplications application)
        {
            this.application = application;
            InitializeComponent();
        }

        private void DlgTimeSeriesValueByFieldCampaign_Load(object sender, EventArgs e)
        {
            // The detection-limits checkbox is made visible only for the EnvironmentalMonitoring
            // application; for other applications it keeps whatever visibility the designer
            // resources give it.
            if (this.application == CalviNorApplications.EnvironmentalMonitoring)
            {
                this.kryptonCheckBoxShowLimits.Visible = true;
            }
            // The session scope lives only while the campaign list is fetched and is disposed
            // before the binding source is checked.
            using (ISessionScope ss = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IEnvironmentalMonitoringDAL monitoringDAL = new EnvironmentalMonitoringDAL(ss);
                fieldCampaignBindingSource.DataSource = monitoringDAL.FieldCampaign.GetSortByName();
            }
            // With no campaigns there is nothing to report on, so disablePanels(false) is called.
            if (this.fieldCampaignBindingSource.Count == 0)
            {
                this.disablePanels(false);
            }
        }

        public override void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns before the viewer is cleared when the date range is rejected, so the
                // previous report stays on screen.
                if (!CheckValidDates())
                    return;

                ReportViewer.LocalReport.DataSources.Clear();
                ReportViewer.LocalReport.DisplayName = this.Text;
                ReportViewer.Reset();
                ReportViewer.LocalReport.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "TimeSeriesValueByFieldCampaign.rdlc");
                
                // Current follows the combo box selection because both share this binding source.
                FieldCampaign current = this.fieldCampaignBindingSource.Current as FieldCampaign;

                TimeseriesValuesByFieldCampaignView r = new TimeseriesValuesByFieldCampaignView();
                r.FieldCampaignID = current.ID;
                r.ShowDetectionLimits = this.kryptonCheckBoxShowLimits.Checked;

                r.CalculateModel(StartInstant, FinalInstant);

                IList<TimeseriesValuesByFieldCampaignView> views = new List<TimeseriesValuesByFieldCampaignView>();
                views.Add(r);
                // Each ReportDataSource name must match a dataset name in the .rdlc file; the
                // single view is wrapped in a list because a data source takes a collection.
                ReportViewer.LocalReport.DataSources.Add(new ReportDataSource("CalviNor_EnvironmentalMonitoring_Business_Views_TimeseriesValuesByFieldCampaignView", views));
                ReportViewer.LocalReport.DataSources.Add(new ReportDataSource("CalviNor_Shared_Business_Views_TimeSeriesValueView", r.MsTsv));

                base.kryptonButtonGenerateReport_Click(sender, e);
            }
            catch (Exception)
            {
                // Any exception from the query, CalculateModel or report loading is caught here
                // and shown as a generic message rather than propagated.
                MessageBox.Show("An erro occured!");
            }
        }
    }
}
