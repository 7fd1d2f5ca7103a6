using System.Linq;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.EnvironmentalMonitoring.Business
{
    /// <summary>
    /// The bulk field data import (OpenXMLHandler.LoadFromXLSBulkValues): the parsed stations, series and profiles are
    /// matched to the stored ones by station name and type, parameter name, series type and profile date.
    /// </summary>
    public static partial class EnvironmentalMonitoringHandler
    {
        /// <summary>True when a stored series already has a value at an instant of the parsed data, or a stored profile the date of a parsed one.</summary>
        public static bool CheckParsedValuesFromImportedBulkData(ISessionScope scope, FieldDataInBulkView view)
        {
            SharedDAL sharedDAL = new SharedDAL(scope);
            foreach (MonitoringStation parsed in view.MonitoringSations)
            {
                MonitoringStation stored = sharedDAL.MonitoringStation.GetByNameAndType(parsed.Name, parsed.StationType);
                if (stored == null)
                    continue;
                foreach (TimeSeries ts in parsed.TimeSeries)
                {
                    TimeSeries storedTs = stored.TimeSeries.FirstOrDefault(t => t.Parameter.Name == ts.Parameter.Name && t.TimeSeriesType == ts.TimeSeriesType);
                    if (storedTs != null && storedTs.Values.Any(v => ts.Values.Any(n => n.Instant == v.Instant)))
                        return true;
                }
                if (parsed.MovingTimeSeries.Any(m => stored.MovingTimeSeries.Any(s => s.Parameter.Name == m.Parameter.Name && s.Date == m.Date)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Saves the parsed data: a station, parameter or series not stored yet is made; a value replaces the stored one
        /// of its instant, and a profile the stored profile of its date.
        /// </summary>
        public static void SaveImportedValuesFromXLS(ISessionScope scope, FieldDataInBulkView view)
        {
            SharedDAL sharedDAL = new SharedDAL(scope);
            foreach (MonitoringStation parsed in view.MonitoringSations)
            {
                MonitoringStation station = sharedDAL.MonitoringStation.GetByNameAndType(parsed.Name, parsed.StationType);
                if (station == null)
                {
                    station = new MonitoringStation(parsed.Name, parsed.StationType);
                    scope.Save(station);
                }
                foreach (TimeSeries ts in parsed.TimeSeries)
                {
                    Parameter parameter = storedParameter(scope, sharedDAL, ts.Parameter);
                    TimeSeries series = station.TimeSeries.FirstOrDefault(t => t.Parameter.ID == parameter.ID && t.TimeSeriesType == ts.TimeSeriesType);
                    if (series == null)
                    {
                        series = new TimeSeries(parameter, station.Location, ts.TimeSeriesType);
                        station.AddTimeSeries(series);
                    }
                    foreach (TimeSeriesValue value in ts.Values)
                    {
                        foreach (TimeSeriesValue old in series.Values.Where(v => v.Instant == value.Instant).ToList())
                            series.RemoveSeriesValues(old);
                        series.AddSeriesValue(new TimeSeriesValue(value.Instant, value.Value) { Description = value.Description });
                    }
                    scope.SaveOrUpdate(series);
                }
                foreach (MovingTimeSeries mts in parsed.MovingTimeSeries)
                {
                    Parameter parameter = storedParameter(scope, sharedDAL, mts.Parameter);
                    foreach (MovingTimeSeries old in station.MovingTimeSeries.Where(m => m.Parameter.ID == parameter.ID && m.Date == mts.Date).ToList())
                        station.RemoveMovingTimeSeries(old);
                    MovingTimeSeries profile = new MovingTimeSeries(station, parameter, mts.Date);
                    foreach (MovingTimeSeriesValue value in mts.Values)
                        profile.AddSeriesValue(new MovingTimeSeriesValue(value.DateTime, value.Value, value.Depth));
                    station.AddMovingTimeSeries(profile);
                }
                scope.SaveOrUpdate(station);
            }
        }

        /// <summary>The stored parameter of the parsed one's name; the parsed one (with its units) is saved when there is none.</summary>
        private static Parameter storedParameter(ISessionScope scope, SharedDAL sharedDAL, Parameter parsed)
        {
            Parameter parameter = sharedDAL.Parameter.GetByName(parsed.Name);
            if (parameter == null)
            {
                parameter = new Parameter(parsed.Name, parsed.DisplayName, parsed.Units);
                scope.Save(parameter);
            }
            return parameter;
        }
    }
}
