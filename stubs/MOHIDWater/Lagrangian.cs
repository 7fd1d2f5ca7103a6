// Stand-in for the MOHID Water program's Lagrangian module (PARTIC_DATA): a plain particle drift, no physics of
// the spill. Each origin's particle starts at its POSITION_COORDINATES and moves every DT_PARTIC with the currents
// (the Hydrodynamic file's velocity U and V) plus WINDCOEF (0.03 without one) times the wind (the Atmosphere file's
// wind velocity X and Y, or its wind modulus and direction, clockwise from North). A property is its DEFAULTVALUE,
// or, when it names an existing FILENAME, the mean of that HDF5 file's field at the instant nearest the step (its
// land and fill values, -99 and beyond, left out). A particle stops when it would enter a land cell of the
// bathymetry (beached) or leave the grid. From these tracks it gives the Oil Arrival Time of each cell (seconds
// from START to the end of the first step a particle spends in it) and the Oil Beaching Time of the water cells
// particles beached from; 0 where none came.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MohidExe.Common;

namespace MOHIDWater
{
    public class Lagrangian
    {
        public double[,] Arrival { get; private set; }
        public double[,] Beaching { get; private set; }

        public static Lagrangian Run(KeywordFile module, MohidGrid grid, DateTime start, DateTime end, KeywordFile hydrodynamic, KeywordFile atmosphere)
        {
            var result = new Lagrangian { Arrival = new double[grid.I, grid.J], Beaching = new double[grid.I, grid.J] };
            var step = module.GetNumbers("DT_PARTIC");
            double dt = step != null && step[0] > 0 ? step[0] : 3600;
            Func<double, double> u = Forcing(hydrodynamic, "velocity U", start), v = Forcing(hydrodynamic, "velocity V", start);
            Func<double, double> wx = Forcing(atmosphere, "wind velocity X", start), wy = Forcing(atmosphere, "wind velocity Y", start);
            var modulus = Property(atmosphere, "wind modulus");
            if (modulus != null && Property(atmosphere, "wind velocity X")?.Get("FILENAME") == null)
            {
                double m = Default(modulus), d = Default(Property(atmosphere, "wind direction")) * Math.PI / 180;
                wx = t => m * Math.Sin(d);
                wy = t => m * Math.Cos(d);
            }
            foreach (var origin in module.Blocks("<BeginOrigin>", "<EndOrigin>"))
            {
                var position = origin.GetNumbers("POSITION_COORDINATES");
                if (position == null || position.Length < 2)
                    continue;
                double x = position[0], y = position[1];
                double windCoef = (origin.GetNumbers("WINDCOEF") ?? new[] { 0.03 })[0];
                int[] cell = Cell(grid, x, y);
                for (double t = 0; t < (end - start).TotalSeconds && cell != null; t += dt)
                {
                    if (result.Arrival[cell[0], cell[1]] == 0)
                        result.Arrival[cell[0], cell[1]] = t + dt;
                    double du = (u(t) + windCoef * wx(t)) * dt, dv = (v(t) + windCoef * wy(t)) * dt;
                    if (grid.CoordTip == 4)
                    {
                        du /= 111320 * Math.Cos(y * Math.PI / 180);
                        dv /= 110540;
                    }
                    int[] next = Cell(grid, x + du, y + dv);
                    if (next != null && grid.Values[next[0], next[1]] <= -90)
                    {
                        if (result.Beaching[cell[0], cell[1]] == 0)
                            result.Beaching[cell[0], cell[1]] = t + dt;
                        break;
                    }
                    x += du;
                    y += dv;
                    cell = next;
                }
            }
            return result;
        }

        /// <summary>The field with only the times up to the given seconds from START.</summary>
        public static double[,] Until(double[,] times, double seconds)
        {
            var field = (double[,])times.Clone();
            for (int i = 0; i < field.GetLength(0); i++)
                for (int j = 0; j < field.GetLength(1); j++)
                    if (field[i, j] > seconds)
                        field[i, j] = 0;
            return field;
        }

        /// <summary>A grid data file of the bathymetry's grid holding the values.</summary>
        public static void WriteGridData(string bathymetry, string path, double[,] values)
        {
            var lines = File.ReadAllLines(bathymetry).TakeWhile(l => !l.Trim().StartsWith("<BeginGridData2D>", StringComparison.OrdinalIgnoreCase)).ToList();
            lines.Add("<BeginGridData2D>");
            for (int i = 0; i < values.GetLength(0); i++)
                for (int j = 0; j < values.GetLength(1); j++)
                    lines.Add(KeywordFile.Format(values[i, j]));
            lines.Add("<EndGridData2D>");
            File.WriteAllLines(path, lines);
        }

        /// <summary>The cell (i, j) of the point, or null outside the grid.</summary>
        private static int[] Cell(MohidGrid grid, double x, double y)
        {
            int i = 0, j = 0;
            while (i < grid.I && grid.CornersY[i + 1, 0] <= y) i++;
            while (j < grid.J && grid.CornersX[0, j + 1] <= x) j++;
            return y < grid.CornersY[0, 0] || x < grid.CornersX[0, 0] || i == grid.I || j == grid.J ? null : new[] { i, j };
        }

        private static KeywordFile Property(KeywordFile module, string name)
        {
            return module?.Blocks("<beginproperty>", "<endproperty>").FirstOrDefault(p => string.Equals(p.Get("NAME"), name, StringComparison.OrdinalIgnoreCase));
        }

        private static double Default(KeywordFile property)
        {
            var value = property?.GetNumbers("DEFAULTVALUE");
            return value != null && value.Length > 0 ? value[0] : 0;
        }

        /// <summary>The property at a time in seconds from START: its file's mean at the nearest instant, else its DEFAULTVALUE.</summary>
        private static Func<double, double> Forcing(KeywordFile module, string name, DateTime start)
        {
            var property = Property(module, name);
            string file = property?.Get("FILENAME")?.Replace('\\', Path.DirectorySeparatorChar);
            if (file == null || !File.Exists(file))
            {
                double value = Default(property);
                return t => value;
            }
            var instants = MohidHdf.ReadInstants(file);
            var means = new Dictionary<int, double>();
            return t =>
            {
                DateTime when = start.AddSeconds(t);
                int n = Enumerable.Range(0, instants.Count).OrderBy(k => Math.Abs((instants[k] - when).TotalSeconds)).First() + 1;
                double mean;
                if (!means.TryGetValue(n, out mean))
                {
                    var values = (MohidHdf.ReadField(file, name, n) ?? new double[0, 0]).Cast<double>().Where(a => Math.Abs(a) < 90).ToList();
                    means[n] = mean = values.Count > 0 ? values.Average() : 0;
                }
                return mean;
            };
        }
    }
}
