/*
 * Report view model listing a station's time series values within a period. The caller sets
 * MonitoringStationID and ShowDetectionLimit, then calls CalculateModel. That call stores the
 * period through the base class and loads the station and its values between those instants. It
 * wraps each value in a TimeSeriesValueView.
 */
#region using

using System;
using System.Collections.Generic;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;

#endregion

namespace CalviNor.Shared.Business.Views
{
    public class TimesseriesValuesByMonitoringStationView : BaseReport
    {
        MonitoringStation monitoringStation;

        public long MonitoringStationID { private get; set; }
        public bool ShowDetectionLimit { private get; set; }

        /// <summary>
        /// Name, Latitude and Longitude read the loaded station, so they work only after
        /// CalculateModel; the coordinates are shown with four decimals.
        /// </summary>
        public string MonitoringStation
        {
            get
            {
                return monitoringStation.Name;
            }
        }

        public string Latitude
        {
            get
            {
                return monitoringStation.Latitude.ToString("N4");
            }
        }
        public string Longitude
        {
            get
            {
                return monitoringStation.Longitude.ToString("N4");
            }
        }

        public IList<TimeSeriesValueView> SeriesValues { get; private set; }

        public TimesseriesValuesByMonitoringStationView()
        {
            this.SeriesValues = new List<TimeSeriesValueView>();
        }

        public override void CalculateModel(DateTime startInstant, DateTime endInstant)
        {
            base.CalculateModel(startInstant, endInstant);

            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);

                this.monitoringStation =
                    sharedDAL.MonitoringStation.GetByID(this.MonitoringStationID);

                // The query uses the StartInstant and FinalInstant just set by the base call, so
                // that call must come first.
                IList<TimeSeriesValue> timeseriesValues =
                    sharedDAL.TimeSeriesValue.GetByMonitoringStationStartDateAndEndDate(this.monitoringStation,
                        this.StartInstant, this.FinalInstant);

                foreach (TimeSeriesValue value in timeseriesValues)
                {
                    // The same ShowDetectionLimit flag goes to every row; rows are appended, so
                    // repeated calls accumulate.
                    this.SeriesValues.Add(new TimeSeriesValueView(value, ShowDetectionLimit));
                }
            }
        }
    }
}
