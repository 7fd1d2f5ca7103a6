/*
 * Holds one profile value read from a spreadsheet before it is saved: campaign, parameter,
 * station, depth, date and value, all set once by the constructor. Read-only helpers present these
 * for the grids: the station name without spaces, the campaign name or an empty string, the depth
 * to three decimals, and the value after TimeSeriesValue.GetLimitValue in the caller's format.
 */
using System;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Domain;

namespace CalviNor.EnvironmentalMonitoring.Business.Views
{
    /// <summary>One value of a profile read from a spreadsheet, before it is saved: as TimeSeriesValuesParseFromExcelView, with its depth.</summary>
    public class MovingTimeSeriesValuesParseFromExcelView
    {
        /// <summary>
        /// The format string ValueFiltered uses, supplied by the caller.
        /// </summary>
        private readonly string numericDisplayFormat;

        public FieldCampaign FieldCampaign { get; private set; }
        public string ParameterName { get; private set; }
        public string MonitoringStationName { get; private set; }
        public double Depth { get; private set; }
        public DateTime Date { get; private set; }
        public double Value { get; private set; }

        public string MonitoringStationNameTrim
        {
            // Removes only space characters; example: "Station A 1" becomes "StationA1".
            get { return MonitoringStationName.Replace(" ", ""); }
        }

        public string FieldCampaignName
        {
            // An empty string when no campaign was given.
            get { return FieldCampaign != null ? FieldCampaign.Name : string.Empty; }
        }

        /// <summary>The depth as the grids show it (as MovingTimeSeriesValue.DepthFilter).</summary>
        public string DepthFilter
        {
            // "N3" gives three decimals with group separators in the current culture; example:
            // 1234.5 becomes "1,234.500" under an English culture.
            get { return Depth.ToString("N3"); }
        }

        public string ValueFiltered
        {
            // The value passes through TimeSeriesValue.GetLimitValue before it is formatted.
            get { return TimeSeriesValue.GetLimitValue(Value).ToString(numericDisplayFormat); }
        }

        public MovingTimeSeriesValuesParseFromExcelView(FieldCampaign fieldCampaign, string parameterName, string monitoringStationName,
            double depth, DateTime date, double value, string numericDisplayFormat)
        {
            FieldCampaign = fieldCampaign;
            ParameterName = parameterName;
            MonitoringStationName = monitoringStationName;
            Depth = depth;
            Date = date;
            Value = value;
            this.numericDisplayFormat = numericDisplayFormat;
        }
    }
}
