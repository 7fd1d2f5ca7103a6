/*
 * Wraps one moving time series value and formats its instant, value and depth as display strings.
 */
#region using

using System;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Shared.DAL;

#endregion

namespace CalviNor.Shared.Business.Views
{
    public class MovingTimeSeriesValuesView
    {
        /// <summary>
        /// Every formatted property reads this field, and only the one-argument constructor sets
        /// it.
        /// </summary>
        MovingTimeSeriesValue movingTimeSeriesValue;
        public string SeriesName { get; private set; }

        public string InstantFormatted
        {
            get
            {
                return DateTimeManager.FormattedDate(movingTimeSeriesValue.DateTime,
                    DateTimeManager.DateTimeFormats.DateWithTimeWithoutSeconds);
            }
        }

        public string ValueFormatted
        {
            get
            {
                // Double.MinValue is shown as "<LQ"; any other value gets two decimals in the PT
                // number format.
                if (!(movingTimeSeriesValue.Value == Double.MinValue))
                {
                    return movingTimeSeriesValue.Value.ToString("N2", CultureManager.PTNumberFormat());
                }
                else
                    return "<LQ";
            }
        }

        public string Depth
        {
            get
            {
                // Two decimals in the current culture, since no format provider is passed.
                return movingTimeSeriesValue.Depth.ToString("N2");
            }
        }

        public MovingTimeSeriesValuesView()
        {

        }

        public MovingTimeSeriesValuesView(MovingTimeSeriesValue movingTimeSeriesValue)
        {
            this.movingTimeSeriesValue = movingTimeSeriesValue;
        }
    }
}
