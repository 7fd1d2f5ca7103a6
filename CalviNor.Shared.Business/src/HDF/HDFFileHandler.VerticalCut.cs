using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Utils.HDF;
using GeoAPI.Geometries;
using Coordinate = GeoAPI.Geometries.Coordinate;

namespace CalviNor.Shared.Business
{
    public static partial class HDFFileHandler
    {
        #region Vertical cuts

        /// <summary>A grid cell a cut line crosses: where the line enters and leaves it (metres from the line's start) and the line's direction in it.</summary>
        private class SectionCell
        {
            public int I, J;
            public double Start, End, DirX, DirY;
        }

        /// <summary>
        /// The depths (positive downwards, from /Grid/VerticalZ of the first instant) of the shallowest top face
        /// and of the deepest bottom face of the water cells (/Grid/WaterPoints3D) in the columns the line
        /// crosses; both 0 when the line crosses no water column.
        /// </summary>
        public static void GetLineTopAndBottomValues(string fileName, bool useLatLon, IGeometry line, double densifyFactor, out double minZ, out double maxZ)
        {
            minZ = double.MaxValue;
            maxZ = double.MinValue;
            using (var hdf = LoadGridBasedHDFFile(fileName, "/Results", useLatLon))
            {
                var reader = hdf.GetReader(fileName);
                var z = reader.ReadDataSet3D_D(VerticalZPath(reader, 1));
                var water = reader.ReadDataSet3D_B("/Grid/WaterPoints3D");
                foreach (var cell in SectionCells(hdf.Grid, line, densifyFactor))
                    for (int k = 0; k < water.GetLength(2); k++)
                        if (water[cell.I, cell.J, k])
                        {
                            minZ = Math.Min(minZ, z[cell.I, cell.J, k + 1]);
                            maxZ = Math.Max(maxZ, z[cell.I, cell.J, k]);
                        }
            }
            if (minZ > maxZ)
                minZ = maxZ = 0;
        }

        /// <summary>
        /// Writes the vertical section of a 3-D grid-based file along the line as a 2-D grid-based file: one column
        /// per cell the line crosses (as wide as the line's path in it, in metres, from the line's start), one row
        /// per layer (config.StartK..EndK, every layer when not set), the rows' faces at the depths of
        /// /Grid/VerticalZ times config.InversionFactor and config.VerticalDistortion (a face shared by two columns
        /// at their mean), WaterPoints2D from /Grid/WaterPoints3D. For every instant of the colour parameter (or of
        /// the arrows' X component) it writes the colour parameter's values and, for the arrows, the velocity along
        /// the line under the X component's name and the vertical one (times the distortion) under the Y
        /// component's name, so that grid and vector layers of those parameters show the section.
        /// </summary>
        public static void CreateVerticalFile(string fileName, VerticalCutConfiguration config, string colorFileName, string colorParameter,
            string arrowsFileName, string arrowsParameter, IGeometry line, IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            bool color = !string.IsNullOrEmpty(colorFileName), arrows = !string.IsNullOrEmpty(arrowsFileName);
            if (!color && !arrows)
                throw new ArgumentException("The vertical cut needs a colour or an arrows file.");
            string xName = null, yName = null, zName = null;
            if (arrows)
            {
                ParameterManager.Instance.TranslateXYNames(arrowsParameter, out xName, out yName);
                if (string.IsNullOrEmpty(xName))
                    throw new ArgumentException("'" + arrowsParameter + "' is no vector parameter.");
                zName = xName.Contains("/") ? xName.Replace("/X/", "/Z/") : xName.Substring(0, xName.Length - 1) + (xName.EndsWith("U") ? "W" : "Z");
            }

            using (var source = LoadGridBasedHDFFile(color ? colorFileName : arrowsFileName, "/Results", config.Geographic))
            using (var vectors = arrows ? LoadGridBasedHDFFile(arrowsFileName, "/Results", config.Geographic) : null)
            {
                var cells = SectionCells(source.Grid, line, config.DensifyFactor);
                if (cells.Count == 0)
                    throw new InvalidOperationException("The cut line crosses no cell of the grid.");
                var reader = source.GetReader(source.Path);
                var water = reader.ReadDataSet3D_B("/Grid/WaterPoints3D");
                int kub = water.GetLength(2);
                int k0 = config.StartK > 0 ? Math.Min(config.StartK, kub) - 1 : 0;
                int k1 = config.EndK > 0 ? Math.Min(config.EndK, kub) - 1 : kub - 1;
                int nk = k1 - k0 + 1, nc = cells.Count;

                var colorSets = color ? Sorted(source, colorParameter) : null;
                var xSets = arrows ? Sorted(vectors, xName) : null;
                var ySets = arrows ? Sorted(vectors, yName) : null;
                var zSets = arrows ? Sorted(vectors, zName) : null;
                var instants = (color ? colorSets : xSets).Select(d => d.DataSetInstant).ToList();

                // The section's faces (from the first instant's layer depths) and water points.
                var z = reader.ReadDataSet3D_D(VerticalZPath(reader, 1));
                double distortion = config.VerticalDistortion > 0 ? config.VerticalDistortion : 1, factor = config.InversionFactor * distortion;
                var connectionX = new double[nk + 1, nc + 1];
                var connectionY = new double[nk + 1, nc + 1];
                var mask = new bool[nk, nc];
                for (int c = 0; c <= nc; c++)
                {
                    double x = c == 0 ? cells[0].Start : c == nc ? cells[nc - 1].End : (cells[c - 1].End + cells[c].Start) / 2;
                    for (int r = 0; r <= nk; r++)
                    {
                        var faces = new List<double>();
                        foreach (int n in new[] { c - 1, c })
                            if (n >= 0 && n < nc && Math.Abs(z[cells[n].I, cells[n].J, k0 + r]) < 1e10)
                                faces.Add(z[cells[n].I, cells[n].J, k0 + r]);
                        connectionX[r, c] = x;
                        connectionY[r, c] = (faces.Count > 0 ? faces.Average() : 0) * factor;
                    }
                }
                for (int r = 0; r < nk; r++)
                    for (int c = 0; c < nc; c++)
                        mask[r, c] = water[cells[c].I, cells[c].J, k0 + r];
                var grid = new Grid { ConnectionX = connectionX, ConnectionY = connectionY, GridType = Grid.GridTypes.Generic };
                grid.OriginX = connectionX[0, 0];
                grid.OriginY = connectionY[0, 0];
                grid.Coord_tip = 5;

                using (var writer = new HDFWriter(fileName))
                {
                    writer.WriteGrid(grid, mask, null);
                    for (int n = 0; n < instants.Count; n++)
                    {
                        token.ThrowIfCancellationRequested();
                        string index = (n + 1).ToString("00000");
                        writer.WriteInstant(n + 1, instants[n]);
                        if (color)
                        {
                            var values = reader.ReadDataSet3D_D(colorSets[n].FullDataSetPath);
                            writer.WriteDataSet2D("/Results/" + colorParameter, colorParameter + "_" + index, Section(cells, k0, nk, (cell, k) => values[cell.I, cell.J, k]));
                        }
                        if (arrows)
                        {
                            var vectorReader = vectors.GetReader(vectors.Path);
                            var u = AtInstant(vectorReader, xSets, instants[n]);
                            var v = AtInstant(vectorReader, ySets, instants[n]);
                            var w = AtInstant(vectorReader, zSets, instants[n]);
                            // Upward velocity goes up the section whether it shows depths (inverted) or elevations.
                            writer.WriteDataSet2D("/Results/" + xName, xName + "_" + index, Section(cells, k0, nk,
                                (cell, k) => u == null || v == null ? 0 : u[cell.I, cell.J, k] * cell.DirX + v[cell.I, cell.J, k] * cell.DirY));
                            writer.WriteDataSet2D("/Results/" + yName, yName + "_" + index, Section(cells, k0, nk,
                                (cell, k) => w == null ? 0 : w[cell.I, cell.J, k] * distortion));
                        }
                        if (progress != null)
                            progress.Report(new Tuple<int, string>((n + 1) * 100 / instants.Count, "Vertical cut: instant " + (n + 1) + " of " + instants.Count));
                    }
                }
            }
        }

        /// <summary>The data sets of the parameter in time order.</summary>
        private static IList<HDFDataSet> Sorted(GridBasedHDFFile hdf, string parameter)
        {
            return hdf.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter)).OrderBy(d => d.DataSetInstant).ToList();
        }

        /// <summary>The 3-D field of the data set at the instant, or null when there is none.</summary>
        private static double[,,] AtInstant(HDFReader reader, IList<HDFDataSet> dataSets, DateTime instant)
        {
            var dataSet = dataSets.FirstOrDefault(d => d.DataSetInstant == instant);
            return dataSet == null ? null : reader.ReadDataSet3D_D(dataSet.FullDataSetPath);
        }

        /// <summary>The section of a 3-D field: [row of layer k0 + r, column of cell c].</summary>
        private static double[,] Section(IList<SectionCell> cells, int k0, int nk, Func<SectionCell, int, double> value)
        {
            var section = new double[nk, cells.Count];
            for (int r = 0; r < nk; r++)
                for (int c = 0; c < cells.Count; c++)
                    section[r, c] = value(cells[c], k0 + r);
            return section;
        }

        /// <summary>The layer depths of the instant number (from 1), or of the first instant when the file has none for it.</summary>
        private static string VerticalZPath(HDFReader reader, int instant)
        {
            string path = "/Grid/VerticalZ/Vertical_" + instant.ToString("00000");
            if (reader.CheckIfDataSetExists(path))
                return path;
            var names = ChildNames(reader, "/Grid/VerticalZ");
            if (names.Count == 0)
                throw new InvalidOperationException("The file has no layer depths (/Grid/VerticalZ).");
            return "/Grid/VerticalZ/" + names[0];
        }

        /// <summary>
        /// The cells the line crosses, in its order: the line is walked in steps of the grid's cell size divided by
        /// densifyFactor, each step's midpoint placed in its cell; consecutive steps in one cell make one crossing.
        /// Distances are metres (on a geographic grid from the degrees at the step's latitude).
        /// </summary>
        private static IList<SectionCell> SectionCells(Grid grid, IGeometry line, double densifyFactor)
        {
            var cells = new List<SectionCell>();
            bool geographic = grid.GeographicCoordinates;
            double cellSize = Math.Min((grid.ConnectionX[0, grid.JUB] - grid.ConnectionX[0, 0]) / grid.JUB,
                                       (grid.ConnectionY[grid.IUB, 0] - grid.ConnectionY[0, 0]) / grid.IUB);
            double step = Math.Abs(cellSize) / Math.Max(1, densifyFactor);
            var coordinates = line.Coordinates;
            double along = 0;
            SectionCell last = null;
            for (int s = 0; s + 1 < coordinates.Length; s++)
            {
                Coordinate a = coordinates[s], b = coordinates[s + 1];
                double scaleX = geographic ? 111320 * Math.Cos((a.Y + b.Y) / 2 * Math.PI / 180) : 1, scaleY = geographic ? 110540 : 1;
                double dx = (b.X - a.X) * scaleX, dy = (b.Y - a.Y) * scaleY, metres = Math.Sqrt(dx * dx + dy * dy);
                if (metres == 0)
                    continue;
                // Whole steps, though a file's float32 corners make a segment of 4 steps 4.00006 of them.
                int steps = Math.Max(1, (int)Math.Ceiling(Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y)) / step * (1 - 1e-4)));
                for (int n = 0; n < steps; n++)
                {
                    double t = (n + 0.5) / steps;
                    var point = grid.GetGridPoint(new Coordinate(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y)));
                    if (point == null)
                    {
                        last = null;
                        continue;
                    }
                    double start = along + metres * n / steps, end = along + metres * (n + 1) / steps;
                    if (last != null && last.I == point.I && last.J == point.J)
                        last.End = end;
                    else
                        cells.Add(last = new SectionCell { I = point.I, J = point.J, Start = start, End = end, DirX = dx / metres, DirY = dy / metres });
                }
                along += metres;
            }
            return cells;
        }

        #endregion
    }
}
