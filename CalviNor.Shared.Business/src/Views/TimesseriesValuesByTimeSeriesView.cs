/*
 * Builds a report that lists every value of one time series within the report period, together
 * with its station, coordinates and parameter. The caller sets TimeSeriesID and
 * ShowDetectionLimits and then calls CalculateModel. That call loads the series, records its name
 * and wraps each value returned by the DAL in a TimeSeriesValueView. The parameter, station and
 * coordinate properties read the loaded series, so they can only be used after CalculateModel.
 */
using System;
using System.Collections.Generic;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;

namespace CalviNor.Shared.Business.Views
{
    public class TimesseriesValuesByTimeSeriesView : BaseReport
    {
        #region Attributes

        /// <summary>
        /// Null until CalculateModel runs; the derived properties below dereference it.
        /// </summary>
        private TimeSeries timeSeries;
        private long timeSeriesID;
        private bool showDetectionLimits;
        private string seriesName;
        private IList<TimeSeriesValueView> seriesValues;
        #endregion

        #region Properties

        /// <summary>
        /// TimeSeriesID for the report start (Mandatory)
        /// </summary>
        public long TimeSeriesID { private get => timeSeriesID; set => timeSeriesID = value; }

        /// <summary>
        /// Values are verified to show detection limits text instead the value. (Mandatory)
        /// </summary>
        public bool ShowDetectionLimits { private get => showDetectionLimits; set => showDetectionLimits = value; }


        public string ParameterName
        {
            get
            {
                return timeSeries.Parameter.DisplayName;
            }
        }

        public string ParameterUnits
        {
            get
            {
                return timeSeries.Parameter.Units;
            }
        }

        public string MonitoringStation
        {
            get 
            {
                return timeSeries.MonitoringStationName;
            }
        }

        public string Latitude
        {
            get
            {
                // Coordinates come from the series' monitoring station and are formatted with N4,
                // four decimals in the current culture.
                return timeSeries.MonitoringStation.Latitude.ToString("N4");
            }
        }

        public string Longitude
        {
            get
            {
                return timeSeries.MonitoringStation.Longitude.ToString("N4");
            }
        }

        public string SeriesName { get => seriesName; private set => seriesName = value; }

        /// <summary>
        /// Returns the list with all values for the desired timeseries.
        /// </summary>
        public IList<TimeSeriesValueView> SeriesValues { get => seriesValues; private set => seriesValues = value; }

        #endregion

        /// <summary>
        /// Default constructor for the report.
        /// </summary>
        public TimesseriesValuesByTimeSeriesView() 
        {
            // Created once; CalculateModel appends to it without clearing, so repeated calls
            // accumulate rows.
            SeriesValues = new List<TimeSeriesValueView>();
        }

        /// <summary>
        /// Calculates the model that feeds the report.
        /// </summary>
        public override void CalculateModel(DateTime startInstant, DateTime endInstant)
        {
            // The base call runs before the query; StartInstant and FinalInstant, passed to the
            // DAL below, belong to the base report.
            base.CalculateModel(startInstant, endInstant);
            using (PT.FrameworkIntegration.DAL.ISessionScope session = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                ISharedDAL dal = new SharedDAL(session);
                timeSeries = dal.TimeSeries.GetByID(TimeSeriesID);
                SeriesName = timeSeries.NameWithoutParameter;
                // The DAL chooses the values for the period, including whether the end points are
                // kept and in what order they come; the rows keep that order.
                IList<TimeSeriesValue> tempTimeSeriesValues = dal.TimeSeriesValue.GetByStartDateAndEndDate(timeSeries, StartInstant, FinalInstant);
                foreach (TimeSeriesValue tsv in tempTimeSeriesValues)
                {
                    // Every row receives the same detection-limit choice taken from
                    // ShowDetectionLimits.
                    SeriesValues.Add(new TimeSeriesValueView(tsv, ShowDetectionLimits));
                }
            }
        }
    }
}
