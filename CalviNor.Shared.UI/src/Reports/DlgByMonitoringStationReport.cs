/*
 * Lets the user pick a monitoring station and shows its time-series values for the chosen period
 * in a local report viewer. On load, the station list is read through the shared data layer into
 * the binding source that feeds the combo box. If the list is empty, the user is warned and
 * disableAllPanels(false) is called. Generating a report picks a report definition from the
 * application name and builds one view for the selected station. That view and its series values
 * are added as two named data sources, and then the base click handler runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using Microsoft.Reporting.WinForms;

namespace CalviNor.Shared.UI.Reports
{
    public partial class DlgByMonitoringStationReport : DlgReportBase
    {
        #region "Private Attributes"

        /// <summary>
        /// Application name given at construction; it decides whether the limits checkbox is shown
        /// and which report definition is used.
        /// </summary>
        private string application;

        #endregion

        #region "Constructor"

        public DlgByMonitoringStationReport(string application)
        {
            InitializeComponent();

            this.application = application;
        }

        #endregion

        #region "Events"

        private void DlgByMonitoringStationReport_Load(object sender, EventArgs e)
        {
            // The checkbox starts checked from the designer, and the generate handler reads
            // Checked whether or not the box is shown.
            if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.Environmental))
                kryptonCheckBoxShowLimits.Visible = true;

            // Search the monitoring Stations in the database
            using (var session = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                // The data layer is built on a session that the using block closes once the
                // station list has been assigned.
                ISharedDAL sharedDAL = new SharedDAL(session);
                monitoringStationBindingSource.DataSource = sharedDAL.MonitoringStation.GetSortByName();
            }

            // An empty station list leaves the combo box with nothing to select, so report input
            // is turned off.
            if (monitoringStationBindingSource.Count == 0)
            {
                MessageBox.Show(Properties.Resources.DlgByMonitoringStationReport_DlgByMonitoringStationReport_Load_1,
                    Properties.Resources.DlgByMonitoringStationReport_DlgByMonitoringStationReport_Load_Information, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                disableAllPanels(false);
            }
        }

        public override void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Verify if the dates are valid
                if (!CheckValidDates())
                    return;

                // Clear the data source
                ReportViewer.LocalReport.DataSources.Clear();
                // Data sources are cleared before Reset, and the report path is set after it, so
                // no earlier report's data is carried over.
                ReportViewer.LocalReport.DisplayName = Text;

                // Clear the Report Viewer
                ReportViewer.Reset();

                // Set the report
                if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.MOHID))
                    ReportViewer.LocalReport.ReportPath = @"Reports\TimeSeriesValueByMonitoringStationMOHID.rdlc";
                else if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionBeach))
                    ReportViewer.LocalReport.ReportPath = @"Reports\TimeSeriesValueByMonitoringStationActionBeach.rdlc";
                else if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionFlood))
                    ReportViewer.LocalReport.ReportPath = @"Reports\TimeSeriesValueByMonitoringStationActionFlood.rdlc";
                else
                    ReportViewer.LocalReport.ReportPath = @"Reports\TimeSeriesValueByMonitoringStation.rdlc";

                // The combo box shares this binding source, so Current is the selected station; a
                // null result makes the next line throw into the catch below.
                MonitoringStation monitoringStation = monitoringStationBindingSource.Current as MonitoringStation;
                TimesseriesValuesByMonitoringStationView timeSeriesValue = new TimesseriesValuesByMonitoringStationView();
                timeSeriesValue.MonitoringStationID = monitoringStation.ID;
                timeSeriesValue.ShowDetectionLimit = kryptonCheckBoxShowLimits.Checked;
                // Uses the period from the base dialog; SeriesValues is read after this call for
                // the second data source.
                timeSeriesValue.CalculateModel(StartInstant, FinalInstant);

                // The report data source takes a list, so the single view is wrapped in one.
                IList<TimesseriesValuesByMonitoringStationView> list = new List<TimesseriesValuesByMonitoringStationView>();
                list.Add(timeSeriesValue);

                // Add the datasource
                ReportViewer.LocalReport.DataSources.Add(
                    new ReportDataSource("CalviNor_Shared_Business_Views_TimesseriesValuesByMonitoringStationView", list));
                // Each data source name must match a dataset name in the chosen report definition.
                ReportViewer.LocalReport.DataSources.Add(
                    new ReportDataSource("CalviNor_Shared_Business_Views_TimeSeriesValueView", timeSeriesValue.SeriesValues));

                // The base handler runs only after the path and data sources are set.
                base.kryptonButtonGenerateReport_Click(sender, e);
            }
            catch (Exception exc)
            {
                // The full exception text, stack trace included, is appended to the message.
                MessageBox.Show(Properties.Resources.DlgByMonitoringStationReport_kryptonButtonGenerateReport_Click_ + exc.ToString(),
                    Properties.Resources.DlgByMonitoringStationReport_kryptonButtonGenerateReport_Click_ERRO, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
