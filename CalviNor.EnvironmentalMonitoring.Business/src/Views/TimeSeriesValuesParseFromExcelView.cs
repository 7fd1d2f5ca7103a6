using System;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Domain;

namespace CalviNor.EnvironmentalMonitoring.Business.Views
{
    /// <summary>
    /// One value read from a laboratory spreadsheet (or typed in), before it is saved: the campaign, parameter,
    /// station and series type it belongs to (by name), its instant and value. Values at a quantification or
    /// detection limit or above a bound carry their encoding (TimeSeriesValue limits).
    /// </summary>
    public class TimeSeriesValuesParseFromExcelView
    {
        private readonly string numericDisplayFormat;

        public FieldCampaign FieldCampaign { get; private set; }
        public string ParameterName { get; private set; }
        public string MonitoringStationName { get; private set; }
        public string TimeSeriesTypeName { get; private set; }
        public DateTime Date { get; private set; }
        public double Value { get; private set; }

        /// <summary>The station name without spaces, as stations are matched (MonitoringStation.NameTrim).</summary>
        public string MonitoringStationNameTrim
        {
            get { return MonitoringStationName.Replace(" ", ""); }
        }

        public string FieldCampaignName
        {
            get { return FieldCampaign != null ? FieldCampaign.Name : string.Empty; }
        }

        /// <summary>The value without its limit encoding, in the parameter's format.</summary>
        public string ValueFiltered
        {
            get { return TimeSeriesValue.GetLimitValue(Value).ToString(numericDisplayFormat); }
        }

        /// <summary>The value with its limit as text ("&lt; 2 (LQ)", "&gt; 5").</summary>
        public string ValueFilteredWithText
        {
            get { return TimeSeriesValue.GetLimitValueAndText(Value, numericDisplayFormat); }
        }

        public TimeSeriesValuesParseFromExcelView(FieldCampaign fieldCampaign, string parameterName, string monitoringStationName,
            string timeSeriesTypeName, DateTime date, double value, string numericDisplayFormat)
        {
            FieldCampaign = fieldCampaign;
            ParameterName = parameterName;
            MonitoringStationName = monitoringStationName;
            TimeSeriesTypeName = timeSeriesTypeName;
            Date = date;
            Value = value;
            this.numericDisplayFormat = numericDisplayFormat;
        }
    }
}
