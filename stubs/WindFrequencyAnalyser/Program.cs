// Stand-in for the MOHID WindFrequencyAnalyser program (an outside Fortran tool, not available here), which 027's
// Wind Analyser tool runs in the folder of its input file. It reads the input file (WindFrequencyAnalyser.dat, or
// the file given as argument), reads the wind time series it names (a MOHID time series: SERIE_INITIAL_DATA,
// TIME_UNITS, rows between <BeginTimeSerie> and <EndTimeSerie>, the first column the time), and writes the
// OUTPUT_FILE that 071's WindFrequencyOutputView reads: the wind rose (per direction sector the share of the
// records in % and their average speed) and the characteristic periods (windows of ANALYSIS_PERIOD days, one
// starting each day, in which the wind blows from ANALYSIS_DIRECTION at least ANALYSIS_FREQUENCY_LIMIT % of the
// time; with SEASON_ANALYSIS only windows starting inside the season; a window starting less than
// PROXIMITY_FILTER_IN_DAYS after the last one kept is skipped; at most MAX_VALID_PERIODS).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace WindFrequencyAnalyser
{
    public static class Program
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        private static readonly string[] Rose16 = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW" };

        public static int Main(string[] args)
        {
            try
            {
                string datFile = Path.GetFullPath(args.Length > 0 ? args[0] : "WindFrequencyAnalyser.dat");
                var keys = ReadKeys(datFile);
                string folder = Path.GetDirectoryName(datFile);
                string seriesFile = Path.Combine(folder, Get(keys, "TIME_SERIE_FILE", null) ?? throw new InvalidDataException("TIME_SERIE_FILE missing"));
                int uColumn = int.Parse(Get(keys, "WIND_U_COLUMN", "2"), Invariant);
                int vColumn = int.Parse(Get(keys, "WIND_V_COLUMN", "3"), Invariant);
                int directions = int.Parse(Get(keys, "NUMBER_OF_DIRECTIONS", "8"), Invariant);
                int periodDays = int.Parse(Get(keys, "ANALYSIS_PERIOD", "30"), Invariant);
                string analysisDirection = Get(keys, "ANALYSIS_DIRECTION", "NW").ToUpperInvariant();
                double frequencyLimit = double.Parse(Get(keys, "ANALYSIS_FREQUENCY_LIMIT", "50"), Invariant);
                string outputFile = Path.Combine(folder, Get(keys, "OUTPUT_FILE", "analysis_output.dat"));
                int maxPeriods = int.Parse(Get(keys, "MAX_VALID_PERIODS", "1000000"), Invariant);
                bool season = Get(keys, "SEASON_ANALYSIS", "0") == "1";
                int[] seasonStart = DayMonth(Get(keys, "SEASON_START_DAY_MONTH", "1 1"));
                int[] seasonEnd = DayMonth(Get(keys, "SEASON_END_DAY_MONTH", "31 12"));
                double proximityDays = double.Parse(Get(keys, "PROXIMITY_FILTER_IN_DAYS", "1"), Invariant);

                if (directions != 4 && directions != 8 && directions != 16)
                    throw new InvalidDataException("NUMBER_OF_DIRECTIONS must be 4, 8 or 16");
                string[] names = Enumerable.Range(0, directions).Select(i => Rose16[i * 16 / directions]).ToArray();
                int target = Array.IndexOf(names, analysisDirection);
                if (target < 0)
                    throw new InvalidDataException("ANALYSIS_DIRECTION " + analysisDirection + " is none of the " + directions + " directions");

                var records = ReadWind(seriesFile, uColumn, vColumn);
                if (records.Count == 0)
                    throw new InvalidDataException("No values in " + seriesFile);
                Console.WriteLine("Read {0} wind values from {1}", records.Count, seriesFile);

                var output = new StringBuilder();
                output.AppendLine("<begin_windrose>");
                int[] sectors = records.Select(r => Sector(r.Item2, r.Item3, directions)).ToArray();
                for (int s = 0; s < directions; s++)
                {
                    var inSector = Enumerable.Range(0, records.Count).Where(i => sectors[i] == s).ToList();
                    double speed = inSector.Count == 0 ? 0 : inSector.Average(i => Math.Sqrt(records[i].Item2 * records[i].Item2 + records[i].Item3 * records[i].Item3));
                    output.AppendLine(string.Format(Invariant, "{0} {1:F2} {2:F2}", names[s], 100.0 * inSector.Count / records.Count, speed));
                }
                output.AppendLine("<end_windrose>");

                output.AppendLine("<begin_wind_analysis>");
                int kept = 0;
                DateTime? lastKept = null;
                DateTime last = records[records.Count - 1].Item1;
                for (DateTime start = records[0].Item1; start.AddDays(periodDays) <= last && kept < maxPeriods; start = start.AddDays(1))
                {
                    if (season && !InSeason(start, seasonStart, seasonEnd))
                        continue;
                    if (lastKept.HasValue && (start - lastKept.Value).TotalDays < proximityDays)
                        continue;
                    DateTime end = start.AddDays(periodDays);
                    var window = Enumerable.Range(0, records.Count).Where(i => records[i].Item1 >= start && records[i].Item1 <= end).ToList();
                    if (window.Count == 0)
                        continue;
                    double frequency = 100.0 * window.Count(i => sectors[i] == target) / window.Count;
                    if (frequency < frequencyLimit)
                        continue;
                    output.AppendLine(string.Format(Invariant, "{0:yyyy-MM-dd HH:mm:ss} {1:yyyy-MM-dd HH:mm:ss} {2:F2}", start, end, frequency));
                    lastKept = start;
                    kept++;
                }
                output.AppendLine("<end_wind_analysis>");
                File.WriteAllText(outputFile, output.ToString());
                Console.WriteLine("Wrote the wind rose and {0} characteristic period(s) to {1}", kept, outputFile);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("WindFrequencyAnalyser: " + e.Message);
                return 1;
            }
        }

        /// <summary>The "KEY : value" lines of a MOHID keyword file, comments ("!") removed.</summary>
        private static Dictionary<string, string> ReadKeys(string file)
        {
            var keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var raw in File.ReadAllLines(file))
            {
                int comment = raw.IndexOf('!');
                string line = (comment < 0 ? raw : raw.Substring(0, comment)).Trim();
                int colon = line.IndexOf(':');
                if (colon > 0 && !keys.ContainsKey(line.Substring(0, colon).Trim()))
                    keys[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            return keys;
        }

        private static string Get(Dictionary<string, string> keys, string key, string fallback)
        {
            string value;
            return keys.TryGetValue(key, out value) && value.Length > 0 ? value : fallback;
        }

        private static int[] DayMonth(string text)
        {
            return text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(t => int.Parse(t, Invariant)).ToArray();
        }

        /// <summary>Whether the day and month of the instant lie in the season (which may run over the new year).</summary>
        private static bool InSeason(DateTime instant, int[] start, int[] end)
        {
            int day = instant.Month * 100 + instant.Day, from = start[1] * 100 + start[0], to = end[1] * 100 + end[0];
            return from <= to ? day >= from && day <= to : day >= from || day <= to;
        }

        /// <summary>The sector the wind comes from (0 = N, clockwise), for the velocity (u east, v north).</summary>
        private static int Sector(double u, double v, int directions)
        {
            double from = (Math.Atan2(-u, -v) * 180 / Math.PI + 360) % 360;
            double width = 360.0 / directions;
            return (int)Math.Floor((from + width / 2) / width) % directions;
        }

        /// <summary>Time, u and v of every row of a MOHID time series file (columns counted from 1).</summary>
        private static List<Tuple<DateTime, double, double>> ReadWind(string file, int uColumn, int vColumn)
        {
            var records = new List<Tuple<DateTime, double, double>>();
            DateTime initial = DateTime.MinValue;
            double unit = 1;
            bool inSerie = false;
            foreach (var raw in File.ReadAllLines(file))
            {
                int comment = raw.IndexOf('!');
                string line = (comment < 0 ? raw : raw.Substring(0, comment)).Trim();
                if (line.Length == 0)
                    continue;
                if (line.StartsWith("<BeginTimeSerie>", StringComparison.OrdinalIgnoreCase)) { inSerie = true; continue; }
                if (line.StartsWith("<EndTimeSerie>", StringComparison.OrdinalIgnoreCase)) break;
                if (!inSerie)
                {
                    int colon = line.IndexOf(':');
                    if (colon < 0) continue;
                    string key = line.Substring(0, colon).Trim().ToUpperInvariant(), value = line.Substring(colon + 1).Trim();
                    if (key == "SERIE_INITIAL_DATA")
                    {
                        var p = value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(t => (int)double.Parse(t, Invariant)).ToArray();
                        initial = new DateTime(p[0], p[1], p[2], p[3], p[4], p[5]);
                    }
                    else if (key == "TIME_UNITS")
                        unit = value.ToUpperInvariant() == "DAYS" ? 86400 : value.ToUpperInvariant() == "HOURS" ? 3600 : value.ToUpperInvariant() == "MINUTES" ? 60 : 1;
                    continue;
                }
                var columns = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (columns.Length < Math.Max(uColumn, vColumn))
                    continue;
                records.Add(Tuple.Create(initial.AddSeconds(double.Parse(columns[0], Invariant) * unit),
                    double.Parse(columns[uColumn - 1], Invariant), double.Parse(columns[vColumn - 1], Invariant)));
            }
            return records;
        }
    }
}
