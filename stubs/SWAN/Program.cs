// Stand-in for the SWAN wave model program (no waves are computed). It reads the command file INPUT in its
// working folder: the computational grid (CGRID REG/CURV: (mxc + 1) x (myc + 1) points), the files READ
// commands name (they must exist; "\" is read as "/"), the run (COMPUTE NONSTAT start step unit end,
// COMPUTE STAT date, or a plain COMPUTE) and the output requests. Each TABLE gets its file: for the
// 'COMPGRID' set, per output time one row per grid point (x index fastest) with a column per quantity (two
// for FOR); for a POINTS set, a time series table with SWAN's heading (HEAD) and one row per output time
// ("yyyyMMdd.HHmmss" then the quantities). Values are 0 (calm sea). HOTFILE gets a file. It writes PRINT;
// on an error it writes the message to Errfile and PRINT and exits with code 1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SWAN
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var print = new List<string> { "SWAN stand-in" };
            try
            {
                var lines = File.ReadAllLines("INPUT").Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("$")).ToList();
                int points = 1;
                DateTime start = new DateTime(2000, 1, 1), end = start;
                double step = 0;
                foreach (var line in lines)
                {
                    var t = Tokens(line);
                    if (t[0].StartsWith("CGRID"))
                        points = t[1].StartsWith("CURV") ? (Int(t[2]) + 1) * (Int(t[3]) + 1) : (Int(t[7]) + 1) * (Int(t[8]) + 1);
                    else if (t[0].StartsWith("READ"))
                    {
                        foreach (var name in Quoted(line))
                            if (!File.Exists(name.Replace('\\', '/')))
                                throw new FileNotFoundException("file in " + t[0] + " " + t[1] + " not found: " + name);
                    }
                    else if (t[0].StartsWith("COMPUTE") && t.Length > 2)
                    {
                        start = Date(t[2]);
                        end = t[1].StartsWith("NON") ? Date(t[5]) : start;
                        step = t[1].StartsWith("NON") ? Seconds(t[3], t[4]) : 0;
                    }
                }
                print.Add("Run from " + start.ToString("yyyyMMdd.HHmmss") + " to " + end.ToString("yyyyMMdd.HHmmss") + ", " + points + " grid points");

                foreach (var line in lines)
                {
                    var t = Tokens(line);
                    var quoted = Quoted(line);
                    if (t[0].StartsWith("TABLE") && quoted.Count >= 2)
                    {
                        string file = quoted[1].Replace('\\', '/');
                        int output = Array.FindIndex(t, x => x.StartsWith("OUT"));
                        var quantities = t.Skip(4).Take((output < 0 ? t.Length : output) - 4).ToList();
                        var times = new List<DateTime>();
                        double delta = output >= 0 && t.Length > output + 3 ? Seconds(t[output + 2], t[output + 3]) : step;
                        var first = output >= 0 && t.Length > output + 1 ? Date(t[output + 1]) : start;
                        for (var time = first; time <= end; time = time.AddSeconds(delta))
                        {
                            times.Add(time);
                            if (delta <= 0) break;
                        }
                        int columns = quantities.Sum(q => q.StartsWith("FOR") ? 2 : 1);
                        string zeros = string.Join(" ", Enumerable.Repeat("0.0", columns));
                        using (var writer = new StreamWriter(file))
                        {
                            if (quoted[0] == "COMPGRID")
                            {
                                foreach (var time in times)
                                    for (int p = 0; p < points; p++)
                                        writer.WriteLine(zeros);
                            }
                            else
                            {
                                writer.WriteLine("%");
                                writer.WriteLine("%");
                                writer.WriteLine("% Run:1  Table:" + quoted[0] + "  SWAN stand-in");
                                writer.WriteLine("%");
                                writer.WriteLine("%       Time      " + string.Join("  ", quantities));
                                writer.WriteLine("% [yyyymmdd.hhmmss]  " + string.Join("  ", quantities.Select(q => "[-]")));
                                writer.WriteLine("%");
                                foreach (var time in times)
                                    writer.WriteLine("    " + time.ToString("yyyyMMdd.HHmmss") + "  " + zeros);
                            }
                        }
                        print.Add("Table written: " + file);
                    }
                    else if (t[0].StartsWith("HOTF") && quoted.Count > 0)
                        File.WriteAllText(quoted[0].Replace('\\', '/'), "SWAN stand-in hotfile at " + end.ToString("yyyyMMdd.HHmmss") + Environment.NewLine);
                }
                print.Add("SWAN stand-in run ended");
                File.WriteAllLines("PRINT", print);
                Console.WriteLine("SWAN stand-in run ended");
                return 0;
            }
            catch (Exception ex)
            {
                print.Add("** Error: " + ex.Message);
                File.WriteAllLines("PRINT", print);
                File.WriteAllText("Errfile", ex.Message + Environment.NewLine);
                Console.WriteLine("** Error: " + ex.Message);
                return 1;
            }
        }

        private static string[] Tokens(string line)
        {
            return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static IList<string> Quoted(string line)
        {
            return Regex.Matches(line, "'([^']*)'").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        private static int Int(string text)
        {
            return (int)double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static DateTime Date(string text)
        {
            return DateTime.ParseExact(text, "yyyyMMdd.HHmmss", CultureInfo.InvariantCulture);
        }

        private static double Seconds(string value, string unit)
        {
            double v = double.Parse(value, CultureInfo.InvariantCulture);
            unit = unit.ToUpperInvariant();
            return unit.StartsWith("MI") ? v * 60 : unit.StartsWith("HR") ? v * 3600 : unit.StartsWith("DA") ? v * 86400 : v;
        }
    }
}
