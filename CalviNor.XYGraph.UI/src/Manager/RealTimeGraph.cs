using CalviNor.Shared.Domain;

namespace CalviNor.XYGraph.Manager
{
    /// <summary>
    /// A small graph of stored time series: the measured and the modelled series of one place (either may
    /// be null), reloaded from the database around the display time.
    /// </summary>
    public class RealTimeGraph : SmallGraph
    {
        public TimeSeries MeasuredSeries { get; set; }

        public TimeSeries ModelledSeries { get; set; }
    }
}
