/*
 * Report view model for one moving time series. The caller sets MovingTimeSeriesID, then calls
 * CalculateModel. That call stores the period and logos through the base class and loads the
 * series in a session. It then copies the series' station and parameter labels and wraps every
 * value in a MovingTimeSeriesValuesView.
 */
#region using

using CalviNor.Shared.DAL;
using System;
using System.Collections.Generic;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;

#endregion

namespace CalviNor.Shared.Business.Views
{
    public class MovingTimeSeriesView : BaseReport
    {
        MovingTimeSeries movingTimeSeries;

        public long MovingTimeSeriesID { private get; set; }

        public string MonitoringStation { get; private set; }
        public string Parameter { get; private set; }
        public string ParameterUnits { get; private set; }

        /// <summary>
        /// Reads the loaded series, so it can be used only after CalculateModel.
        /// </summary>
        public string FormattedDate
        {
            get
            {
                return DateTimeManager.FormattedDate(movingTimeSeries.Date,
                    DateTimeManager.DateTimeFormats.DateTimeWithSeconds);
            }
        }

        public IList<MovingTimeSeriesValuesView> MovingTimeSeriesValues { get; private set; }

        public MovingTimeSeriesView()
        {
            MovingTimeSeriesValues = new List<MovingTimeSeriesValuesView>();
        }

        public override void CalculateModel(DateTime startInstant, DateTime endInstant)
        {
            base.CalculateModel(startInstant, endInstant);

            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);

                this.movingTimeSeries = sharedDAL.MovingTimeSeries.GetByID(this.MovingTimeSeriesID);

                this.MonitoringStation = movingTimeSeries.MonitoringStationName;
                this.Parameter = movingTimeSeries.Parameter.DisplayName;
                this.ParameterUnits = movingTimeSeries.Parameter.Units;

                // The values come from the series itself; startInstant and endInstant are stored
                // but do not filter them.
                IList<MovingTimeSeriesValue> movingTimeSeriesValues =
                    sharedDAL.MovingTimeSeriesValue.GetByMovingTimeSeries(movingTimeSeries);

                // Values are appended to the list the constructor created, so a second call adds
                // them again.
                foreach (MovingTimeSeriesValue value in movingTimeSeriesValues)
                {
                    this.MovingTimeSeriesValues.Add(new MovingTimeSeriesValuesView(value));
                }
            }
        }
    }
}
