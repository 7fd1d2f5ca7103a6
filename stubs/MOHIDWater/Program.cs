// Stand-in for the MOHID Water program (no hydrodynamics are computed). It reads Nomfich.dat in its working
// folder: the Model file (IN_MODEL: START, END, DT) and the bathymetry (IN_BATIM, the grid). For each module
// data file it writes the results file the next steps read: the HDF5 file its results keyword names
// (OUT_DESF or <prefix>_HDF, e.g. EUL_HDF beside DISPQUAL's EUL_INI/EUL_FIN), or, when Nomfich.dat names none,
// "<data file name>.hdf5" in ROOT_SRT for a data file with properties. The fields are held at their
// DEFAULTVALUE (0 when a property has none; the Hydrodynamic file gives water level, velocity U and V) from
// START to END at the module's OUTPUT_TIME step (DT without one). Each final file keyword (OUT_FIN,
// <prefix>_FIN) gets a final-state file. The Lagrangian results also hold the Oil Arrival Time and Oil Beaching
// Time of its particles (Lagrangian.cs), exported with EXPORT_ARRIVAL_BEACH_TIMES : 1 as the grid data files
// OilArrivalTimes_1.dat and OilBeachingTimes_1.dat in ROOT_SRT. It ends printing "Program Mohid Water
// successfully terminated"; a missing input is printed and the exit code is 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MohidExe.Common;

namespace MOHIDWater
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                string nomfichPath = Directory.GetFiles(".").FirstOrDefault(f => string.Equals(Path.GetFileName(f), "nomfich.dat", StringComparison.OrdinalIgnoreCase));
                if (nomfichPath == null)
                    throw new FileNotFoundException("nomfich.dat not found");
                var nomfich = KeywordFile.Load(nomfichPath);
                var model = KeywordFile.Load(Required(nomfich, "IN_MODEL"));
                DateTime start = model.GetDate("START").Value, end = model.GetDate("END").Value;
                var dt = model.GetNumbers("DT");
                var grid = MohidGrid.Load(Required(nomfich, "IN_BATIM"));
                string root = nomfich.Get("ROOT_SRT") ?? ".";
                Console.WriteLine("MOHID Water stand-in: " + start.ToString("yyyy-MM-dd HH:mm:ss") + " to " + end.ToString("yyyy-MM-dd HH:mm:ss"));

                var pairs = nomfich.Pairs();
                var dataFiles = pairs.Where(p => p.Key != "IN_MODEL" && p.Key != "IN_BATIM" && p.Key != "ROOT_SRT"
                    && p.Value.EndsWith(".dat", StringComparison.OrdinalIgnoreCase) && File.Exists(p.Value)).ToList();
                foreach (var data in dataFiles)
                {
                    var module = KeywordFile.Load(data.Value);
                    string hdf = ResultsFile(pairs, data.Key, "_HDF", "OUT_DESF");
                    var fields = Fields(data.Key, module);
                    var spill = data.Key == "PARTIC_DATA" ? Lagrangian.Run(module, grid, start, end, Module(pairs, "IN_DAD3D"), Module(pairs, "SURF_DAT")) : null;
                    if (hdf == null && (fields.Count > 0 || spill != null) && !pairs.Any(p => p.Key.EndsWith("_HDF") || p.Key == "OUT_DESF"))
                        hdf = Path.Combine(root, Path.GetFileNameWithoutExtension(data.Value) + ".hdf5");
                    if (hdf != null)
                    {
                        var step = module.GetNumbers("OUTPUT_TIME");
                        double seconds = step != null && step.Length > 1 && step[1] > 0 ? step[1] : (dt != null ? dt[0] : 3600);
                        var instants = new List<DateTime>();
                        for (var t = start; t <= end; t = t.AddSeconds(seconds))
                            instants.Add(t);
                        var values = fields.ToDictionary(f => f.Key, f => (Func<int, double[,]>)(n => Constant(grid, f.Value)));
                        if (spill != null)
                        {
                            values["Oil Arrival Time"] = n => Lagrangian.Until(spill.Arrival, (instants[n] - start).TotalSeconds);
                            values["Oil Beaching Time"] = n => Lagrangian.Until(spill.Beaching, (instants[n] - start).TotalSeconds);
                        }
                        MohidHdf.Write(hdf, grid, instants, values);
                        Console.WriteLine("Results written: " + hdf);
                    }
                    if (spill != null && module.Get("EXPORT_ARRIVAL_BEACH_TIMES") == "1")
                    {
                        Lagrangian.WriteGridData(nomfich.Get("IN_BATIM"), Path.Combine(root, "OilArrivalTimes_1.dat"), spill.Arrival);
                        Lagrangian.WriteGridData(nomfich.Get("IN_BATIM"), Path.Combine(root, "OilBeachingTimes_1.dat"), spill.Beaching);
                    }
                    string fin = ResultsFile(pairs, data.Key, "_FIN", "OUT_FIN");
                    if (fin != null)
                        File.WriteAllText(fin, "MOHID Water stand-in final state at " + end.ToString("yyyy MM dd HH mm ss") + Environment.NewLine);
                }
                Console.WriteLine("Program Mohid Water successfully terminated");
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Program Mohid Water error: " + ex.Message);
                return 1;
            }
        }

        /// <summary>The data file of a module, or null when Nomfich.dat names none.</summary>
        private static KeywordFile Module(IList<KeyValuePair<string, string>> pairs, string key)
        {
            var pair = pairs.FirstOrDefault(p => p.Key == key);
            return pair.Value != null && File.Exists(pair.Value) ? KeywordFile.Load(pair.Value) : null;
        }

        private static string Required(KeywordFile nomfich, string key)
        {
            string value = nomfich.Get(key);
            if (string.IsNullOrEmpty(value) || !File.Exists(value))
                throw new FileNotFoundException(key + " not found in nomfich.dat or its file missing: " + value);
            return value;
        }

        /// <summary>The results (or final) file of a module: the keyword with the data keyword's prefix, or the Hydrodynamic one.</summary>
        private static string ResultsFile(IList<KeyValuePair<string, string>> pairs, string dataKey, string suffix, string hydrodynamicKey)
        {
            string key = dataKey == "IN_DAD3D" ? hydrodynamicKey : null;
            if (key == null)
            {
                string prefix = dataKey.StartsWith("IN_") ? dataKey.Substring(3) : dataKey.Contains("_") ? dataKey.Substring(0, dataKey.IndexOf('_')) : dataKey;
                if (dataKey == "DISPQUAL") prefix = "EUL";
                key = prefix + suffix;
            }
            var pair = pairs.FirstOrDefault(p => p.Key == key);
            return string.IsNullOrEmpty(pair.Value) ? null : pair.Value;
        }

        /// <summary>The properties of a module data file with their default values.</summary>
        private static IDictionary<string, double> Fields(string dataKey, KeywordFile module)
        {
            var fields = new Dictionary<string, double>();
            if (dataKey == "IN_DAD3D")
                foreach (var name in new[] { "water level", "velocity U", "velocity V" })
                    fields[name] = 0;
            foreach (var property in module.Blocks("<beginproperty>", "<endproperty>"))
            {
                string name = property.Get("NAME");
                var value = property.GetNumbers("DEFAULTVALUE");
                if (!string.IsNullOrEmpty(name))
                    fields[name] = value != null && value.Length > 0 ? value[0] : 0;
            }
            return fields;
        }

        private static double[,] Constant(MohidGrid grid, double value)
        {
            var field = new double[grid.I, grid.J];
            for (int i = 0; i < grid.I; i++)
                for (int j = 0; j < grid.J; j++)
                    field[i, j] = value;
            return field;
        }
    }
}
