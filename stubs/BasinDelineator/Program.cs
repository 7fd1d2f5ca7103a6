// Stand-in for MOHID's basin delineator, which 076's Delineate Watershed runs in the temporary folder. It reads
// Basin.dat there (TOPOGRAPHIC_FILE, a MOHID grid data file; TRESHOLD_AREA in km2; DELINEATE_BASIN with OUTLET_I and
// OUTLET_J from 1; the output flags and their files) and writes what it asks for: the D8 drainage direction of each
// cell (to its steepest lower neighbour: 1 N (i + 1), 2 NE, 3 E (j + 1), 4 SE, 5 S, 6 SW, 7 W, 8 NW; 9 none), the
// slope to it, the area each cell drains (km2, its own included), the reaches between the cells draining at least
// TRESHOLD_AREA (a MOHID drainage network, nodes numbered from 1, without its COORDINATE_TYPE line) and the outline
// of the cells draining to the outlet (a MOHID polygon file). Cells holding the file's FILL_VALUE are left out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MohidExe.Common;

namespace BasinDelineator
{
    public static class Program
    {
        static readonly int[] DI = { 0, 1, 1, 0, -1, -1, -1, 0, 1 }, DJ = { 0, 0, 1, 1, 1, 0, -1, -1, -1 };

        public static int Main(string[] args)
        {
            try
            {
                var basin = KeywordFile.Load("Basin.dat");
                string topography = basin.Get("TOPOGRAPHIC_FILE");
                var grid = MohidGrid.Load(topography);
                var fill = KeywordFile.Load(topography).GetNumbers("FILL_VALUE");
                int I = grid.I, J = grid.J;
                bool geographic = grid.CoordTip == 1 || grid.CoordTip == 4;
                Func<int, int, bool> inside = (i, j) => i >= 0 && i < I && j >= 0 && j < J && (fill == null || grid.Values[i, j] != fill[0]);
                Func<int, int, double> cx = (i, j) => (grid.CornersX[i, j] + grid.CornersX[i, j + 1] + grid.CornersX[i + 1, j] + grid.CornersX[i + 1, j + 1]) / 4;
                Func<int, int, double> cy = (i, j) => (grid.CornersY[i, j] + grid.CornersY[i, j + 1] + grid.CornersY[i + 1, j] + grid.CornersY[i + 1, j + 1]) / 4;
                Func<double, double, double, double, double> distance = (x0, y0, x1, y1) => geographic ? Haversine(x0, y0, x1, y1) : Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0));

                var direction = new int[I, J];
                var slope = new double[I, J];
                var area = new double[I, J];
                for (int i = 0; i < I; i++)
                    for (int j = 0; j < J; j++)
                    {
                        direction[i, j] = 9;
                        if (!inside(i, j))
                            continue;
                        for (int d = 1; d <= 8; d++)
                        {
                            int ii = i + DI[d], jj = j + DJ[d];
                            if (!inside(ii, jj))
                                continue;
                            double s = (grid.Values[i, j] - grid.Values[ii, jj]) / distance(cx(i, j), cy(i, j), cx(ii, jj), cy(ii, jj));
                            if (s > slope[i, j])
                            {
                                slope[i, j] = s;
                                direction[i, j] = d;
                            }
                        }
                        double width = distance(grid.CornersX[i, j], grid.CornersY[i, j], grid.CornersX[i, j + 1], grid.CornersY[i, j + 1]);
                        double height = distance(grid.CornersX[i, j], grid.CornersY[i, j], grid.CornersX[i + 1, j], grid.CornersY[i + 1, j]);
                        area[i, j] = width * height / 1e6;
                    }
                // Each cell hands its area down, from the highest cell to the lowest.
                foreach (var c in Cells(I, J).Where(c => inside(c.Item1, c.Item2)).OrderByDescending(c => grid.Values[c.Item1, c.Item2]).ToList())
                {
                    int d = direction[c.Item1, c.Item2];
                    if (d != 9)
                        area[c.Item1 + DI[d], c.Item2 + DJ[d]] += area[c.Item1, c.Item2];
                }

                if (Flag(basin, "DRAINAGE_DIRECTION"))
                    WriteGridData(topography, basin.Get("DRAINAGE_DIRECTION_FILE"), I, J, (i, j) => direction[i, j]);
                if (Flag(basin, "CELL_SLOPE"))
                    WriteGridData(topography, basin.Get("CELL_SLOPE_FILE"), I, J, (i, j) => slope[i, j]);
                if (Flag(basin, "DRAINED_AREA"))
                    WriteGridData(topography, basin.Get("DRAINED_AREA_FILE"), I, J, (i, j) => area[i, j]);
                if (Flag(basin, "WRITE_REACHES"))
                {
                    double threshold = basin.GetNumbers("TRESHOLD_AREA")?[0] ?? 0;
                    var nodes = Cells(I, J).Where(c => inside(c.Item1, c.Item2) && area[c.Item1, c.Item2] >= threshold).ToList();
                    var id = nodes.Select((c, n) => new { c, n }).ToDictionary(x => x.c, x => x.n + 1);
                    var text = new List<string>();
                    foreach (var c in nodes)
                        text.AddRange(new[] { "<BeginNode>", "ID : " + id[c], "COORDINATES : " + KeywordFile.Format(cx(c.Item1, c.Item2)) + " " + KeywordFile.Format(cy(c.Item1, c.Item2)),
                            "GRID_I : " + (c.Item1 + 1), "GRID_J : " + (c.Item2 + 1), "TERRAIN_LEVEL : " + KeywordFile.Format(grid.Values[c.Item1, c.Item2]),
                            "DRAINED_AREA : " + KeywordFile.Format(area[c.Item1, c.Item2]), "<EndNode>" });
                    int reach = 0;
                    foreach (var c in nodes)
                    {
                        int d = direction[c.Item1, c.Item2];
                        var down = d == 9 ? c : Tuple.Create(c.Item1 + DI[d], c.Item2 + DJ[d]);
                        if (d != 9 && id.ContainsKey(down))
                            text.AddRange(new[] { "<BeginReach>", "ID : " + (++reach), "UPSTREAM_NODE : " + id[c], "DOWNSTREAM_NODE : " + id[down], "<EndReach>" });
                    }
                    File.WriteAllLines(basin.Get("REACHES_FILE"), text);
                    Console.WriteLine(nodes.Count + " nodes, " + reach + " reaches");
                }
                if (Flag(basin, "DELINEATE_BASIN") && Flag(basin, "WRITE_DELINEATION"))
                {
                    var outlet = Tuple.Create((int)basin.GetNumbers("OUTLET_I")[0] - 1, (int)basin.GetNumbers("OUTLET_J")[0] - 1);
                    var inBasin = new bool[I, J];
                    foreach (var c in Cells(I, J).Where(c => inside(c.Item1, c.Item2)))
                    {
                        var at = c;
                        for (int steps = 0; steps <= I * J && direction[at.Item1, at.Item2] != 9 && !at.Equals(outlet); steps++)
                            at = Tuple.Create(at.Item1 + DI[direction[at.Item1, at.Item2]], at.Item2 + DJ[direction[at.Item1, at.Item2]]);
                        inBasin[c.Item1, c.Item2] = at.Equals(outlet);
                    }
                    var ring = Outline(inBasin, I, J);
                    var text = new List<string> { "<beginpolygon>" };
                    text.AddRange(ring.Select(p => KeywordFile.Format(grid.CornersX[p.Item1, p.Item2]) + " " + KeywordFile.Format(grid.CornersY[p.Item1, p.Item2])));
                    text.Add("<endpolygon>");
                    File.WriteAllLines(basin.Get("DELINEATION_FILE"), text);
                    Console.WriteLine("basin of " + Cells(I, J).Count(c => inBasin[c.Item1, c.Item2]) + " cells");
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + e.Message);
                return 1;
            }
        }

        static IEnumerable<Tuple<int, int>> Cells(int I, int J)
        {
            for (int i = 0; i < I; i++)
                for (int j = 0; j < J; j++)
                    yield return Tuple.Create(i, j);
        }

        static bool Flag(KeywordFile file, string key)
        {
            string value = file.Get(key);
            return value != null && (value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The topography file with the values given in place of its grid data block.</summary>
        static void WriteGridData(string topography, string file, int I, int J, Func<int, int, double> value)
        {
            var lines = File.ReadAllLines(topography).TakeWhile(l => !l.Trim().Equals("<BeginGridData2D>", StringComparison.OrdinalIgnoreCase)).ToList();
            lines.Add("<BeginGridData2D>");
            for (int i = 0; i < I; i++)
                for (int j = 0; j < J; j++)
                    lines.Add(KeywordFile.Format(value(i, j)));
            lines.Add("<EndGridData2D>");
            File.WriteAllLines(file, lines);
        }

        /// <summary>The corners (i, j) round the longest boundary of the cells marked, counter-clockwise and closed.</summary>
        static List<Tuple<int, int>> Outline(bool[,] marked, int I, int J)
        {
            Func<int, int, bool> at = (i, j) => i >= 0 && i < I && j >= 0 && j < J && marked[i, j];
            var next = new Dictionary<Tuple<int, int>, List<Tuple<int, int>>>();
            Action<int, int, int, int> edge = (i0, j0, i1, j1) =>
            {
                var from = Tuple.Create(i0, j0);
                if (!next.ContainsKey(from)) next[from] = new List<Tuple<int, int>>();
                next[from].Add(Tuple.Create(i1, j1));
            };
            foreach (var c in Cells(I, J).Where(c => marked[c.Item1, c.Item2]))
            {
                int i = c.Item1, j = c.Item2;
                if (!at(i - 1, j)) edge(i, j, i, j + 1);
                if (!at(i, j + 1)) edge(i, j + 1, i + 1, j + 1);
                if (!at(i + 1, j)) edge(i + 1, j + 1, i + 1, j);
                if (!at(i, j - 1)) edge(i + 1, j, i, j);
            }
            var best = new List<Tuple<int, int>>();
            while (next.Count > 0)
            {
                var start = next.Keys.First();
                var ring = new List<Tuple<int, int>> { start };
                for (var p = start; next.ContainsKey(p);)
                {
                    var q = next[p][0];
                    next[p].RemoveAt(0);
                    if (next[p].Count == 0) next.Remove(p);
                    ring.Add(q);
                    p = q;
                    if (p.Equals(start)) break;
                }
                if (ring.Count > best.Count) best = ring;
            }
            return best;
        }

        static double Haversine(double lon0, double lat0, double lon1, double lat1)
        {
            double r = Math.PI / 180, dLat = (lat1 - lat0) * r, dLon = (lon1 - lon0) * r;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat0 * r) * Math.Cos(lat1 * r) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
