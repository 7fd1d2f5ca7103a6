/*
 * Formats one row of the min/max report: a time series together with the value entries holding its
 * lowest and highest reading in the period. The full constructor captures the series, both value
 * entries, the parameter, the numeric format and the detection-limit choice. Every display
 * property derives its text from these fields each time it is read. The parameterless constructor
 * leaves these fields unset, so the display properties need the full constructor.
 */
using CalviNor.Shared.Domain;
using CalviNor.Utils;

namespace CalviNor.Shared.Business.Views
{
    public class StationMinMaxView
    {
        #region Attributes

        private Parameter parameter;
        private TimeSeries ts;
        private TimeSeriesValue minValue;
        private TimeSeriesValue maxValue;
        private bool showDetectionLimit;
        private string stationName;
        private bool showDetectionLimitOption;
        private string numericDisplayFormat;
        #endregion

        #region Properties
        public string StationName { get => stationName; private set => stationName = value; }
        public string Latitude
        {
            get
            {
                // N4 gives four decimal places with group separators in the current culture; for
                // example, 38.71234 becomes 38.7123.
                return ts.Latitude.ToString("N4");
            }
        }

        public string Longitude
        {
            get
            {
                return ts.Longitude.ToString("N4");
            }
        }

        public string MinInstant
        {
            get
            {
                return DateTimeManager.FormattedDate(minValue.Instant, DateTimeManager.DateTimeFormats.Format1);
            }
        }

        /// <summary>
        /// This option is the same field as the one set by the constructor, which is the one
        /// the formatting reads.
        /// </summary>
        public bool ShowDetectionLimit { private get => showDetectionLimit; set => showDetectionLimit = value; }
        public string NumericDisplayFormat { get => numericDisplayFormat; private set => numericDisplayFormat = value; }

        /// <summary>
        /// The units suffix is built first but is appended only in the plain branch. When
        /// showDetectionLimit is set, the detection-limit value and text are formatted with
        /// CultureManager.PTNumberFormat() instead of NumericDisplayFormat. Otherwise the result of
        /// GetLimitValue is formatted with NumericDisplayFormat and followed by, for example, "
        /// (mg/L)".
        /// </summary>
        public string MinValue
        {
            get
            {
                string units = "";
                if (parameter.Units.Length > 0)
                    units = " (" + parameter.Units + ")";
                if (showDetectionLimit)
                    return TimeSeriesValue.GetLimitValueAndText(minValue.Value, NumericDisplayFormat).ToString(CultureManager.PTNumberFormat());
                else
                    return TimeSeriesValue.GetLimitValue(minValue.Value).ToString(NumericDisplayFormat) + units;
            }
        }

        public string MaxInstant
        {
            get
            {
                return DateTimeManager.FormattedDate(maxValue.Instant, DateTimeManager.DateTimeFormats.Format1);
            }
        }

        /// <summary>
        /// Same rules as MinValue, applied to the maximum entry.
        /// </summary>
        public string MaxValue
        {
            get
            {
                string units = "";
                if (parameter.Units.Length > 0)
                    units = " (" + parameter.Units + ")";
                if (showDetectionLimit)
                    return TimeSeriesValue.GetLimitValueAndText(maxValue.Value, NumericDisplayFormat).ToString(CultureManager.PTNumberFormat());
                else
                    return TimeSeriesValue.GetLimitValue(maxValue.Value).ToString(NumericDisplayFormat) + units;
            }
        }
        #endregion

        /// <summary>
        /// Default constructor for the class.
        /// </summary>
        public StationMinMaxView() { }

        /// <summary>
        /// Constructor for the class with parameters.
        /// </summary>
        public StationMinMaxView(TimeSeries ts, TimeSeriesValue minValue, TimeSeriesValue maxValue, Parameter p, string numericDisplayFormat, bool showDetectionLimit)
        {
            this.ts = ts;
            this.minValue = minValue;
            this.maxValue = maxValue;
            parameter = p;
            // The station name is copied once here from the series, whereas Latitude and Longitude
            // are read from ts on every access.
            StationName = ts.NameWithoutParameter;
            NumericDisplayFormat = numericDisplayFormat;
            this.showDetectionLimit = showDetectionLimit;
        }
    }
}
