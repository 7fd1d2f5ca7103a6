/*
 * A dockable panel that hosts the collapsible real-time graphs held by a manager and keeps them in
 * step with a shared display time. On Load it subscribes to two events. The manager's list-change
 * event rebuilds the panel's child controls. The time manager's display-time event moves the time
 * markers, re-centres each chart's X axis and rebinds the measured and modelled series from the
 * database. RealTimeGraphManager must be assigned before Load fires, because the load handler
 * dereferences it straight away.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.XYGraph.Manager;
using Common.Logging;
using WeifenLuo.WinFormsUI.Docking;
using CalviNor.Generic;
using PT.FrameworkIntegration.DAL;
using CalviNor.Shared.Business;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.XYGraph.UI
{
    public partial class DlgRealTimeGraphWindow : DockContent
    {
        /// <summary>
        /// Assigned by the host; both handlers and RefreshAllPainels read its ucRealTimeGraphs
        /// list, so a null value here throws once Load runs.
        /// </summary>
        public UCRealTimeGraphManager RealTimeGraphManager { get; set; }

        public DlgRealTimeGraphWindow()
        {
            InitializeComponent();
        }

        private void DlgRealTimeGraphWindow_Load(object sender, EventArgs e)
        {
            // Subscribing here means any list or time change raised before Load is not reflected
            // until the next event or a RefreshAllPainels call.
            this.RealTimeGraphManager.SmallGraphListChanged += new EventHandler<EventArgs>(RealTimeGraphManager_RealTimeGraphListChanged);
            DateTimeManager.Instance.DisplayTimeChanged += new EventHandler<EventArgs>(Instance_DisplayTimeChanged);
        }

        private void Instance_DisplayTimeChanged(object sender, EventArgs e)
        {

            // Chart controls may only be touched on their owning thread, so an off-thread event
            // re-enters this handler through BeginInvoke without blocking the raising thread.
            if (this.InvokeRequired)
            {
                MethodInvoker method = () => this.Instance_DisplayTimeChanged(sender, e);
                BeginInvoke(method);
            }
            else
            {
                foreach (CollapsableRealTimeGraph realGraphBase in this.RealTimeGraphManager.ucRealTimeGraphs)
                {
                    Series series = realGraphBase.Chart.Series.FindByName("Display Time");
                    if (series != null)
                    {
                        // Every point of the marker series gets the display time as an OLE
                        // Automation date, the same unit used for the axis bounds below.
                        foreach (DataPoint point in series.Points)
                        {
                            point.XValue = DateTimeManager.Instance.DisplayTime.ToOADate();
                        }
                    }
                    else
                    {
                        var log = LogManager.GetLogger(typeof(DlgRealTimeGraphWindow));
                        // A missing marker series is only logged, so the axis and data updates
                        // below still run for this graph.
                        log.Error("Display Time Series Not available");
                    }

                    // Only RealTimeGraph instances get a current-time marker and database refresh;
                    // other graph types get only the display-time marker and axis update.
                    if (realGraphBase.RealTimeGraph is RealTimeGraph)
                    {
                        Series seriesCurrentTime = realGraphBase.Chart.Series.FindByName("Current Date Time");
                        if (seriesCurrentTime != null)
                        {
                            foreach (DataPoint point in seriesCurrentTime.Points)
                            {
                                point.XValue = DateTimeManager.Instance.Now.ToOADate();
                            }
                        }
                        else
                        {
                            var log = LogManager.GetLogger(typeof(DlgRealTimeGraphWindow));
                            log.Error("Current Time Series Not available");
                        }
                    }

                    // The axis window can be asymmetric; with BackHours 6, ForwardHours 2 and a
                    // display time of 12:00, the axis runs from 06:00 to 14:00. Only the first
                    // chart area is adjusted.
                    realGraphBase.Chart.ChartAreas[0].AxisX.Minimum = DateTimeManager.Instance.DisplayTime.AddHours(-realGraphBase.RealTimeGraph.BackHours).ToOADate();
                    realGraphBase.Chart.ChartAreas[0].AxisX.Maximum = DateTimeManager.Instance.DisplayTime.AddHours(realGraphBase.RealTimeGraph.ForwardHours).ToOADate();

                    //Update Series
                    if (realGraphBase.RealTimeGraph is RealTimeGraph)
                    {
                        RealTimeGraph rtg = realGraphBase.RealTimeGraph as RealTimeGraph;
                        // Each graph gets its own session, which the finally block disposes even
                        // if a lookup or binding throws.
                        ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false);
                        try
                        {
                            ISharedDAL dal = new SharedDAL(sessionScope);

                            //Update Measured Series
                            if (rtg.MeasuredSeries != null)
                            {
                                TimeSeries timeSeries = dal.TimeSeries.GetByID(rtg.MeasuredSeries.ID);
                                // The chart series is found by matching its name to the time
                                // series' ToString text, so the two must agree or the data is
                                // never rebound.
                                Series chartSeries = realGraphBase.Chart.Series.Where(series1 => series1.Name == rtg.MeasuredSeries.ToString()).FirstOrDefault();
                                if (timeSeries != null && (chartSeries != null))
                                {
                                    // Values cover two days either side of the display time,
                                    // whatever the axis window is, so the data can extend past the
                                    // visible range.
                                    IList<TimeSeriesValue> values = TimeSeriesHandler.GetTimeSeriesWithBoundaries(sessionScope, rtg.MeasuredSeries, DateTimeManager.Instance.DisplayTime.AddDays(-2), DateTimeManager.Instance.DisplayTime.AddDays(2));
                                    SeriesFactory.BindSeriesValues(chartSeries, values);
                                }
                                else
                                {
                                    // If the stored series no longer exists, its chart series is
                                    // dropped; if only the chart series is missing, nothing
                                    // changes.
                                    if (chartSeries != null) realGraphBase.Chart.Series.Remove(chartSeries);
                                }
                            }

                            //Update Modelled Series
                            if (rtg.ModelledSeries != null)
                            {
                                TimeSeries timeSeries = dal.TimeSeries.GetByID(rtg.ModelledSeries.ID);
                                // Same lookup, rebind and removal rules as the measured series,
                                // applied to the modelled one.
                                Series chartSeries = realGraphBase.Chart.Series.Where(series1 => series1.Name == rtg.ModelledSeries.ToString()).FirstOrDefault();
                                if (timeSeries != null && (chartSeries != null))
                                {
                                    IList<TimeSeriesValue> values = TimeSeriesHandler.GetTimeSeriesWithBoundaries(sessionScope, rtg.ModelledSeries, DateTimeManager.Instance.DisplayTime.AddDays(-2), DateTimeManager.Instance.DisplayTime.AddDays(2));
                                    SeriesFactory.BindSeriesValues(chartSeries, values);
                                }
                                else
                                {
                                    if (chartSeries != null) realGraphBase.Chart.Series.Remove(chartSeries);
                                }
                            }
                        }
                        finally
                        {
                            if (sessionScope != null) sessionScope.Dispose();
                        }
                    }
                }
            }
        }

        public void RefreshAllPainels()
        {
            // Reuses the list-change handler, which ignores both arguments, so passing nulls is
            // harmless.
            this.RealTimeGraphManager_RealTimeGraphListChanged(null, null);
        }
        private void RealTimeGraphManager_RealTimeGraphListChanged(object sender, EventArgs e)
        {
            // Layout is suspended so that clearing and re-adding every graph causes a single
            // layout pass at ResumeLayout.
            kryptonHeaderGroup1.SuspendLayout();

            this.kryptonHeaderGroup1.Panel.Controls.Clear();
            // Graphs are added in reverse list order, so the last graph in the list becomes the
            // first child control.
            for (int i = this.RealTimeGraphManager.ucRealTimeGraphs.Count - 1; i >= 0; i--)
                this.kryptonHeaderGroup1.Panel.Controls.Add(this.RealTimeGraphManager.ucRealTimeGraphs[i]);

            kryptonHeaderGroup1.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only when disposing explicitly, then lets the
            // docking base class clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
