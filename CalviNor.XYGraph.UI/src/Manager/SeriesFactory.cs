using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using CalviNor.Shared.Domain;

namespace CalviNor.XYGraph.Manager
{
    /// <summary>Fills chart series from time series values.</summary>
    public static class SeriesFactory
    {
        /// <summary>
        /// Replaces the points of the chart series with the values, in time order (X the instant, Y the
        /// value); the series shows dates on its X axis.
        /// </summary>
        public static void BindSeriesValues(Series series, IList<TimeSeriesValue> values)
        {
            series.XValueType = ChartValueType.DateTime;
            series.Points.Clear();
            foreach (var value in values.OrderBy(v => v.Instant))
                series.Points.AddXY(value.Instant, value.Value);
        }
    }
}
