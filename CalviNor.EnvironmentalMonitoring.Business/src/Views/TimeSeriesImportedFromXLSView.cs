using System;

namespace CalviNor.EnvironmentalMonitoring.Business.Views
{
    /// <summary>One value read from a time series, profile or boat-cruise spreadsheet: instant and value, with depth and position where the layout has them.</summary>
    public class TimeSeriesImportedFromXLSView
    {
        public DateTime Date { get; private set; }
        public double Value { get; private set; }
        public double Depth { get; private set; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }

        public TimeSeriesImportedFromXLSView(DateTime date, double value)
        {
            Date = date;
            Value = value;
        }

        public TimeSeriesImportedFromXLSView(DateTime date, double value, double depth) : this(date, value)
        {
            Depth = depth;
        }

        public TimeSeriesImportedFromXLSView(DateTime date, double value, double latitude, double longitude, double depth) : this(date, value, depth)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
