/*
 * Wraps one stored time-series value for display in a report listing. The constructor copies the
 * series name, parameter name, numeric format and units once from the value's series and
 * parameter. Instant, Value and their formatted forms read the wrapped value on every access.
 * Detection-limit handling follows the flag passed to the constructor.
 */
using System;
using CalviNor.Shared.Domain;
using CalviNor.Utils;

namespace CalviNor.Shared.Business.Views
{
    public class TimeSeriesValueView
    {
        #region Attributes

        private TimeSeriesValue timeSeriesValue;
        private bool showDetectionLimit;
        private string seriesName;
        private string parameterName;
        private string numericDisplayFormat;
        private string units;
        private string unitsWithParenteses;

        #endregion

        #region Properties
        public string SeriesName { get => seriesName; private set => seriesName = value; }
        public string InstantFormatted
        {
            get
            {
                return DateTimeManager.FormattedDate(timeSeriesValue.Instant, DateTimeManager.DateTimeFormats.Format1);
            }
        }
        /// <summary>
        /// No units are appended here; a layout would show Units or UnitsWithParenteses beside the
        /// value. With the flag set, the detection-limit value and text are formatted with
        /// CultureManager.PTNumberFormat(); otherwise the result of GetLimitValue is formatted with
        /// NumericDisplayFormat.
        /// </summary>
        public string ValueFormatted
        {
            get
            {
                if (showDetectionLimit)
                    return TimeSeriesValue.GetLimitValueAndText(timeSeriesValue.Value, NumericDisplayFormat).ToString(CultureManager.PTNumberFormat());
                else
                    return TimeSeriesValue.GetLimitValue(timeSeriesValue.Value).ToString(NumericDisplayFormat);
            }
        }
        public double Value
        {
            get
            {
                return timeSeriesValue.Value;
            }
        }

        public DateTime Instant { get { return timeSeriesValue.Instant;} }

        public string ParameterName { get => parameterName; private set => parameterName = value; }
        public string NumericDisplayFormat { get => numericDisplayFormat; private set => numericDisplayFormat = value; }
        public string Units { get => units; private set => units = value; }
        public string UnitsWithParenteses { get => unitsWithParenteses; private set => unitsWithParenteses = value; }
        #endregion


        /// <summary>
        /// Default constructor for the class.
        /// </summary>
        public TimeSeriesValueView() { }

        /// <summary>
        /// Constructor for the class with parameters.
        /// </summary>
        public TimeSeriesValueView(TimeSeriesValue timeSeriesValue, bool showDetectionLimit)
        {
            // The wrapped value must reach its TimeSeries and that series' Parameter, because the
            // following lines navigate both straight away.
            this.timeSeriesValue = timeSeriesValue;
            SeriesName = this.timeSeriesValue.TimeSeries.NameWithoutParameter;
            ParameterName = this.timeSeriesValue.TimeSeries.Parameter.DisplayName;
            NumericDisplayFormat = this.timeSeriesValue.TimeSeries.Parameter.NumericDisplayFormat;
            Units = this.timeSeriesValue.TimeSeries.Parameter.Units;
            this.showDetectionLimit = showDetectionLimit;
            // Left null when Units is null or empty. Units "mg/L" gives "(mg/L)", with no leading
            // space, unlike the " (mg/L)" suffix built by the min/max views.
            if (!string.IsNullOrEmpty(Units))
                UnitsWithParenteses = "(" + this.timeSeriesValue.TimeSeries.Parameter.Units + ")";
        }
    }
}
