using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.Business
{
    /// <summary>
    /// Time series in the database and in MOHID ASCII time series files (.srm …): the best-series merge
    /// of new model or measured values into a station's stored series, reading, writing and merging files,
    /// and a window of stored values with its neighbours.
    /// </summary>
    public static class TimeSeriesHandler
    {
        /// <summary>
        /// Merges newSeries into the station's stored series of the same parameter, type and model domain,
        /// with no spin-up (see the other overload).
        /// </summary>
        public static void BestTimeSeriesToDataBase(ISessionScope sc, MonitoringStation station, TimeSeries newSeries)
        {
            BestTimeSeriesToDataBase(sc, station, newSeries, TimeSpan.Zero);
        }

        /// <summary>
        /// Merges newSeries into the station's stored series of the same parameter, type and model domain
        /// (a new stored series is made when there is none) so that the stored series keeps the best value
        /// of every instant:
        /// - from the new series' first instant + spinUp to its last instant the new values are the best:
        ///   stored values in that range are removed and the new ones put in;
        /// - the new values of the spin-up period (before first instant + spinUp) are worse than stored
        ///   ones: they are put in only at instants the stored series has no value for.
        /// Stored values outside the new series' range stay. The stored values are kept in time order.
        /// A parameter not yet in the database is saved first.
        /// </summary>
        public static void BestTimeSeriesToDataBase(ISessionScope sc, MonitoringStation station, TimeSeries newSeries, TimeSpan spinUp)
        {
            var newValues = newSeries.Values.OrderBy(v => v.Instant).ToList();
            if (newValues.Count == 0)
                return;

            var parameter = newSeries.Parameter;
            if (parameter.ID == 0)
                ParameterManager.Instance.AddParameterToDatabase(sc, parameter);

            var series = station.TimeSeries.FirstOrDefault(ts => ts.Parameter.ID == parameter.ID
                && ts.TimeSeriesType == newSeries.TimeSeriesType
                && string.IsNullOrEmpty(ts.ModelDomainName) == string.IsNullOrEmpty(newSeries.ModelDomainName)
                && (string.IsNullOrEmpty(ts.ModelDomainName) || ts.ModelDomainName == newSeries.ModelDomainName));
            if (series == null)
            {
                series = new TimeSeries(parameter, newSeries.Location ?? station.Location, newSeries.TimeSeriesType)
                {
                    ModelDomainName = newSeries.ModelDomainName,
                    SimulationScenario = newSeries.SimulationScenario,
                    SameMonitoringStationLocation = newSeries.SameMonitoringStationLocation,
                    IsCyclic = newSeries.IsCyclic,
                    Depth = newSeries.Depth
                };
                station.AddTimeSeries(series);
                sc.SaveOrUpdate(series);
            }

            DateTime validStart = newValues[0].Instant + spinUp;
            DateTime end = newValues[newValues.Count - 1].Instant;

            foreach (var old in series.Values.Where(v => v.Instant >= validStart && v.Instant <= end).ToList())
                series.RemoveSeriesValues(old);

            var storedInstants = new HashSet<DateTime>(series.Values.Select(v => v.Instant));
            foreach (var value in newValues)
            {
                if (value.Instant < validStart && storedInstants.Contains(value.Instant))
                    continue;
                var copy = new TimeSeriesValue(value.Instant, value.Value);
                series.InsertSeriesValue(InsertionIndex(series.Values, value.Instant), copy);
                storedInstants.Add(value.Instant);
            }

            sc.SaveOrUpdate(series);
        }

        /// <summary>The index before the first value later than instant (the values being in time order).</summary>
        private static int InsertionIndex(IList<TimeSeriesValue> values, DateTime instant)
        {
            int index = values.Count;
            while (index > 0 && values[index - 1].Instant > instant)
                index--;
            return index;
        }

        /// <summary>
        /// The series of a MOHID ASCII time series file, one per column, with the parameters of the
        /// parameter cache (ParameterManager) in place of the file's column names.
        /// </summary>
        public static IList<TimeSeries> GetFromASCIIFile(string fileName)
        {
            using (var reader = new MOHIDTimeSeriesReader(fileName, FileAccess.Read))
            {
                var series = reader.GetTimeSeries();
                foreach (var ts in series)
                    ts.Parameter = ParameterManager.Instance.GetByName(ts.Parameter.Name);
                return series;
            }
        }

        /// <summary>The station a MOHID ASCII time series file describes: its NAME and its COORD_X / COORD_Y location (no series).</summary>
        public static MonitoringStation GetStationFromASCIIFile(string fileName)
        {
            using (var reader = new MOHIDTimeSeriesReader(fileName, FileAccess.Read))
            {
                return new MonitoringStation(reader.MonitoringStationName) { Location = new NetTopologySuite.Geometries.Point(reader.X, reader.Y) };
            }
        }

        /// <summary>Writes the series as a MOHID ASCII time series file (one column, values in time order).</summary>
        public static void WriteToASCIIFile(TimeSeries timeSeries, string fileName)
        {
            var values = timeSeries.Values.OrderBy(v => v.Instant).ToList();
            MOHIDTimeSeriesReader.WriteTimeSeries(timeSeries.MonitoringStationName, timeSeries.Location as IPoint, timeSeries.Parameter,
                timeSeries.ModelDomainName, values, fileName);
        }

        /// <summary>
        /// Merges MOHID ASCII time series files of one station (e.g. the pieces of consecutive runs) into
        /// one file: per column, the values of all files in time order; where files overlap, the later
        /// file's value wins. Columns are those of the first file.
        /// </summary>
        public static void MergeTimeSeries(IList<string> fileNames, string outputFileName)
        {
            var names = new List<string>();
            var columns = new List<SortedDictionary<DateTime, double>>();
            string station = null, domain = null;
            IPoint location = null;
            bool first = true;
            foreach (var fileName in fileNames)
            {
                using (var reader = new MOHIDTimeSeriesReader(fileName, FileAccess.Read))
                {
                    if (station == null)
                    {
                        station = reader.MonitoringStationName;
                        domain = reader.ModelDomainName;
                        location = new NetTopologySuite.Geometries.Point(reader.X, reader.Y);
                    }
                    foreach (var ts in reader.GetTimeSeries())
                    {
                        int column = names.IndexOf(ts.Parameter.Name);
                        if (column < 0)
                        {
                            if (!first)
                                continue;
                            names.Add(ts.Parameter.Name);
                            columns.Add(new SortedDictionary<DateTime, double>());
                            column = names.Count - 1;
                        }
                        foreach (var v in ts.Values)
                            columns[column][v.Instant] = v.Value;
                    }
                }
                first = false;
            }
            // Every column must have a value at each row: rows are the instants all columns hold.
            var instants = columns.Select(c => (IEnumerable<DateTime>)c.Keys).Aggregate((a, b) => a.Intersect(b)).OrderBy(t => t).ToList();
            var merged = columns.Select(c => instants.ToDictionary(t => t, t => c[t])).ToList();
            MOHIDTimeSeriesReader.WriteTimeSeries(station, location, domain, names, merged, outputFileName);
        }

        /// <summary>
        /// The stored values of the series from start to end (both included) together with the last value
        /// before start and the first after end when they exist (so a graph of the window reaches its
        /// edges), in time order.
        /// </summary>
        public static IList<TimeSeriesValue> GetTimeSeriesWithBoundaries(ISessionScope sc, TimeSeries timeSeries, DateTime start, DateTime end)
        {
            var session = sc.Session;
            var before = session.CreateQuery("from TimeSeriesValue v where v.TimeSeries = :series and v.Instant < :start order by v.Instant desc")
                .SetEntity("series", timeSeries).SetDateTime("start", start).SetMaxResults(1).List<TimeSeriesValue>();
            var inside = session.CreateQuery("from TimeSeriesValue v where v.TimeSeries = :series and v.Instant >= :start and v.Instant <= :end order by v.Instant")
                .SetEntity("series", timeSeries).SetDateTime("start", start).SetDateTime("end", end).List<TimeSeriesValue>();
            var after = session.CreateQuery("from TimeSeriesValue v where v.TimeSeries = :series and v.Instant > :end order by v.Instant")
                .SetEntity("series", timeSeries).SetDateTime("end", end).SetMaxResults(1).List<TimeSeriesValue>();
            return before.Concat(inside).Concat(after).ToList();
        }
    }
}
