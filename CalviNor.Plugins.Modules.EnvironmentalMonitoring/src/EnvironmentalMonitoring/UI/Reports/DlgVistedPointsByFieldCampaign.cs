/*
 * Dialog that lists field campaigns and, for the selected campaign and a date range, fills a local
 * RDLC report with that campaign's visited points. Load fills the binding source behind the combo
 * box with campaigns sorted by name. The Generate button computes a FieldCampaignView between
 * StartInstant and FinalInstant and supplies the view and its VisitedPoints as the report's two
 * named data sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using PT.FrameworkIntegration.DAL;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using Microsoft.Reporting.WinForms;
using CalviNor.Shared.Business.Views;
using System.IO;

namespace CalviNor.EnvironmentalMonitoring.UI.Reports
{
    public partial class DlgVistedPointsByFieldCampaign : DlgReportBase
    {

        CalviNorApplications application;

        public DlgVistedPointsByFieldCampaign(CalviNorApplications application)
        {
            InitializeComponent();
            this.application = application;
        }

        private void DlgVistedPointsByFieldCampaign_Load(object sender, EventArgs e)
        {
            // The scope is disposed right after the sorted campaign list is fetched.
            using (ISessionScope ss = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IEnvironmentalMonitoringDAL monitoringDAL = new EnvironmentalMonitoringDAL(ss);
                fieldCampaignBindingSource.DataSource = monitoringDAL.FieldCampaign.GetSortByName();
            }
            // An empty campaign list leaves nothing to select, so disablePanels(false) is called.
            if (this.fieldCampaignBindingSource.Count == 0) {
                this.disablePanels(false);
            }
        }

        public override void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // An invalid date range returns before the viewer is cleared, so the previous
                // report stays shown.
                if (!CheckValidDates())
                    return;

                ReportViewer.LocalReport.DataSources.Clear();
                ReportViewer.LocalReport.DisplayName = this.Text;
                ReportViewer.Reset();
                // The report definition is read from a Reports folder under the application's base
                // directory, so the .rdlc file must be deployed there.
                ReportViewer.LocalReport.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "VisistedPointsByFieldCampaign.rdlc");

                FieldCampaign current = this.fieldCampaignBindingSource.Current as FieldCampaign;

                FieldCampaignView r = new FieldCampaignView();
                r.FieldCampaignID = current.ID;

                r.CalculateModel(StartInstant, FinalInstant);

                IList<FieldCampaignView> views = new List<FieldCampaignView>();
                views.Add(r);
                // Data source names must equal the dataset names defined in the .rdlc file; the
                // view is wrapped in a one-item list because a data source expects a collection.
                ReportViewer.LocalReport.DataSources.Add(new ReportDataSource("CalviNor_EnvironmentalMonitoring_Business_Views_FieldCampaignView", views));
                ReportViewer.LocalReport.DataSources.Add(new ReportDataSource("CalviNor_EnvironmentalMonitoring_Business_Views_VisitedPointView", r.VisitedPoints));

                // The base handler runs only after both data sources are attached.
                base.kryptonButtonGenerateReport_Click(sender, e);
            }
            catch (Exception)
            {
                // Any exception while building or loading the report ends here in a generic
                // message box.
                MessageBox.Show("An erro occured!");
            }
        }
    }
}
