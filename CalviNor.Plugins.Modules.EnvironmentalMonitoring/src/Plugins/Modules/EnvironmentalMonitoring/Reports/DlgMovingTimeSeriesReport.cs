/*
 * Lets the user pick a parameter, then a monitoring station that has moving time series for it,
 * then one series from the grid, and builds a report for that series over the chosen date range.
 * Load reads every moving time series once and derives the parameter list from them.
 * CurrentChanged handlers chain the choices: a new parameter refills the station list, and a new
 * station refills the series grid. Report generation picks an rdlc layout by application name,
 * computes a view for the selected series between StartInstant and FinalInstant, and hands it and
 * its values to the base class as two data sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Plugins.Modules.EnvironmentalMonitoring;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business.Views;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Plugins.Modules.EnvironmentalMonitoring.Reports
{
    public partial class DlgMovingTimeSeriesReport : CalviNor.Generic.UI.Controls.DlgReportBase
    {
        /// <summary>
        /// Compared against known application names when generating, to choose which report layout
        /// file is loaded.
        /// </summary>
        string application;

        /// <summary>
        /// Filled once in Load and kept in memory, so the parameter handler filters stations from
        /// it without querying again.
        /// </summary>
        private IList<MovingTimeSeries> movingTimeSeries = null;
        private IList<MonitoringStation> monitoringStations = null;


        public DlgMovingTimeSeriesReport(string application)
            : base()
        {
            InitializeComponent();
            this.application = application;
        }

        private void DlgMovingTimeSeriesReport_Load(object sender, EventArgs e)
        {
            using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                ISharedDAL sharedDA = new SharedDAL(sessionScope);

                this.movingTimeSeries = sharedDA.MovingTimeSeries.GetAll();

                if (this.movingTimeSeries.Count > 0)
                {
                    this.monitoringStations = sharedDA.MonitoringStation.GetAll();

                    // Each series contributes its parameter, and Distinct keeps the first
                    // occurrence of each, so the combo box lists parameters in the order they
                    // first appear.
                    IList<Parameter> parameteres = this.movingTimeSeries
                        .Select(m => m.Parameter)
                        .Distinct()
                        .ToList();

                    if (parameteres.Count == 0)
                    {
                        this.disablePanels(false);
                    }
                    else
                    {
                        this.disablePanels(true);

                        // The station handler is attached before the parameter list is bound. Once
                        // the station list is filled, the first selected station then also fills
                        // the series grid.
                        this.monitoringStationBindingSource.CurrentChanged += monitoringStationBindingSource_CurrentChanged;
                        this.parameterBindingSource.DataSource = parameteres;
                        // The parameter handler is attached only after DataSource is set, so
                        // binding does not run it. The explicit call below fills the stations for
                        // the initially selected parameter.
                        this.parameterBindingSource.CurrentChanged += parameterBindingSource_CurrentChanged;

                        parameterBindingSource_CurrentChanged(sender, e);
                    }
                }
                else
                {
                    // With no series in the database, the user is warned and every panel is
                    // disabled. Nothing else is bound.
                    MessageBox.Show(CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties.Resources.DlgMovingTimeSeriesReport_DlgMovingTimeSeriesReport_Load_No_Moving_Time_Series_found_in_database
                        , CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties.Resources.DlgMovingTimeSeriesReport_DlgMovingTimeSeriesReport_Load_Information
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Warning);

                    this.disableAllPanels(false);
                }
            }
        }

        private void parameterBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                ISharedDAL sharedDA = new SharedDAL(sessionScope);

                // Collects each distinct station that has at least one series for the current
                // parameter. Then it binds them sorted by Name.
                IList<MonitoringStation> monitoringStations = this.movingTimeSeries
                    .Where(m => m.Parameter == (this.parameterBindingSource.Current as Parameter))
                    .Select(m => m.MonitoringStation).Distinct()
                    .ToList();

                // Rebinding or clearing moves the station Current, and that raises the station
                // handler, which then updates the series grid to match.
                if (monitoringStations.Count > 0)
                    this.monitoringStationBindingSource.DataSource = monitoringStations.OrderBy(m => m.Name).ToList();
                else
                    this.monitoringStationBindingSource.Clear();
            }
        }

        private void monitoringStationBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                ISharedDAL sharedDA = new SharedDAL(sessionScope);

                // Current is null when the filtered station list is empty; the grid is then
                // cleared too.
                if (monitoringStationBindingSource.Current != null)
                {
                    MonitoringStation monitoringStation = monitoringStationBindingSource.Current as MonitoringStation;
                    Parameter parameter = this.parameterBindingSource.Current as Parameter;

                    // The station is read again by ID through this session's DAL instead of using
                    // the instance from the in-memory list, and its series are read from that
                    // fresh instance.
                    monitoringStation = sharedDA.MonitoringStation.GetByID(monitoringStation.ID);

                    // The series are matched on the parameter ID here, not on the Parameter object
                    // itself.
                    IList<MovingTimeSeries> series = monitoringStation.MovingTimeSeries
                        .Where(m => m.Parameter.ID == parameter.ID)
                        .ToList();

                    if (series.Count > 0)
                        this.movingTimeSeriesBindingSource.DataSource = new SortableBindingList<MovingTimeSeries>(series);
                    else
                        this.movingTimeSeriesBindingSource.Clear();
                }

                else
                {
                    this.movingTimeSeriesBindingSource.Clear();
                }
            }
        }

        public override void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // A disabled group means no series were loaded, so the click does nothing.
            if (!this.kryptonHeaderGroupGeral.Enabled)
                return;
            try
            {
                if (this.CheckValidDates() == false)
                    return;

                // Earlier data sources are cleared and the viewer is reset before the new path is
                // set, so repeated clicks do not stack data sources.
                this.ReportViewer.LocalReport.DataSources.Clear();
                this.ReportViewer.LocalReport.DisplayName = this.Text;
                this.ReportViewer.Reset();

                // For example, under the MOHID application name the MOHID layout loads; any
                // unmatched name falls back to the generic layout.
                if (this.application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.Action4MOHID))
                    this.ReportViewer.LocalReport.ReportPath = "Reports\\MovingTimeSeriesByMovingTimeSeriesMOHID.rdlc";
                else if (this.application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionBeach))
                    this.ReportViewer.LocalReport.ReportPath = "Reports\\MovingTimeSeriesByMovingTimeSeriesActionBeach.rdlc";
                else
                    this.ReportViewer.LocalReport.ReportPath = "Reports\\MovingTimeSeriesByMovingTimeSeries.rdlc";

                // With an empty grid, Current is null, the ID access below throws, and the catch
                // block reports it.
                MovingTimeSeries movingTimeSeries = this.movingTimeSeriesBindingSource.Current as MovingTimeSeries;

                MovingTimeSeriesView movingTimeSeriesView = new MovingTimeSeriesView();
                movingTimeSeriesView.MovingTimeSeriesID = movingTimeSeries.ID;
                movingTimeSeriesView.CalculateModel(this.StartInstant, this.FinalInstant);

                IList<MovingTimeSeriesView> dataSourceView = new List<MovingTimeSeriesView>();
                dataSourceView.Add(movingTimeSeriesView);

                // These names must match the dataset names that the rdlc layouts declare, or the
                // viewer cannot bind them.
                this.ReportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("CalviNor_Shared_Business_Views_MovingTimeSeriesView", dataSourceView));
                this.ReportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("CalviNor_Shared_Business_Views_MovingTimeSeriesValuesView", movingTimeSeriesView.MovingTimeSeriesValues));
                
                // The base handler runs only after the path and both data sources are in place.
                base.kryptonButtonGenerateReport_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Any failure during setup or calculation is shown with the full exception text
                // appended to the message.
                MessageBox.Show(CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties.Resources.DlgMovingTimeSeriesReport_kryptonButtonGenerateReport_Click_ + ex.ToString(),
                    CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties.Resources.DlgMovingTimeSeriesReport_kryptonButtonGenerateReport_Click_ERRO,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
    }
}
