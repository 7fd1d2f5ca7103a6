using System;
using System.Collections.Generic;
using CalviNor.Shared.Domain;

namespace CalviNor.Shared.Business
{
    /// <summary>
    /// Builds grid data: constant matrices on the grid of another grid data, copies, and values of one
    /// grid data interpolated onto the grid of another.
    /// </summary>
    public static partial class GridDataFactory
    {
        /// <summary>
        /// How values go from a source grid onto a target grid (the order is the order callers list them in):
        /// IWD = inverse of the squared distance weighting of the source cells near the target cell's centre,
        /// MIN = the value of the source cell at the minimum distance (nearest),
        /// AVERAGE = the mean of the source cells whose centre lies in the target cell (nearest when none does).
        /// </summary>
        public enum GridInterpolationMethods
        {
            IWD,
            MIN,
            AVERAGE
        }

        /// <summary>
        /// A grid data on the grid of gridData with its mapping: every mapped cell holds value, every
        /// unmapped cell fillValue, which is also the fill value of the result.
        /// </summary>
        public static GridData CreateBaseMatrix(GridData gridData, double fillValue, double value)
        {
            var result = new GridData(gridData.Grid) { FillValue = fillValue };
            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                for (int j = 0; j < gridData.Grid.JUB; j++)
                {
                    result.Mapping[i, j] = gridData.Mapping[i, j];
                    result.Values[i, j] = gridData.Mapping[i, j] ? value : fillValue;
                }
            }
            return result;
        }

        /// <summary>A copy of the grid data (same grid object; own values and mapping; no file name).</summary>
        public static GridData CopyGridData(GridData gridData)
        {
            var copy = new GridData(gridData.Grid)
            {
                FillValue = gridData.FillValue,
                Instant = gridData.Instant,
                Values = (double[,])gridData.Values.Clone(),
                Mapping = (bool[,])gridData.Mapping.Clone()
            };
            return copy;
        }

        /// <summary>
        /// A grid data on the grid and mapping of target whose mapped cells hold the inverse-distance
        /// weighted (power 2) mean of the mapped source cells whose centres lie within searchRadius (in
        /// the grids' coordinate units) of the cell's centre; a cell with no source cell that near
        /// holds noDataValue, a cell on a source centre that centre's value. Both grids must use the
        /// same coordinates.
        /// </summary>
        public static GridData CreateFromGridDataByInterpolationIWD(GridData target, GridData source, double searchRadius, double noDataValue)
        {
            return InterpolateIWD(target, new CellIndex(source, searchRadius), searchRadius, noDataValue);
        }

        /// <summary>
        /// As CreateFromGridDataByInterpolationIWD, from a set of XYZ points (Z is the value) in the
        /// grid's coordinates (076 DlgConstructGridDataFromGridAndXYZ).
        /// </summary>
        public static GridData CreateFromPointsByInterpolationIWD(GridData target, IEnumerable<GeoAPI.Geometries.Coordinate> points, double searchRadius, double noDataValue)
        {
            return InterpolateIWD(target, new CellIndex(points, searchRadius), searchRadius, noDataValue);
        }

        static GridData InterpolateIWD(GridData target, CellIndex index, double searchRadius, double noDataValue)
        {
            var result = CopyGridData(target);
            for (int i = 0; i < target.Grid.IUB; i++)
            {
                for (int j = 0; j < target.Grid.JUB; j++)
                {
                    if (!target.Mapping[i, j])
                        continue;
                    double x = target.Grid.CenterX[i, j], y = target.Grid.CenterY[i, j];
                    double weights = 0, sum = 0;
                    bool exact = false;
                    foreach (var cell in index.Near(x, y))
                    {
                        double d2 = (cell.X - x) * (cell.X - x) + (cell.Y - y) * (cell.Y - y);
                        if (d2 > searchRadius * searchRadius)
                            continue;
                        if (d2 == 0)
                        {
                            sum = cell.Value;
                            weights = 1;
                            exact = true;
                            break;
                        }
                        weights += 1 / d2;
                        sum += cell.Value / d2;
                    }
                    result.Values[i, j] = exact || weights > 0 ? sum / weights : noDataValue;
                }
            }
            result.ResetDerivateProperties();
            return result;
        }

        /// <summary>
        /// A grid data on the grid and mapping of target with the values of source by the method
        /// (see GridInterpolationMethods); mapped cells that get no value hold fillValue.
        /// </summary>
        public static GridData CreateFromGridData(GridData target, GridData source, GridInterpolationMethods method, double fillValue)
        {
            if (method == GridInterpolationMethods.IWD)
                return CreateFromGridDataByInterpolationIWD(target, source, MaxCellSize(source.Grid) * 1.5, fillValue);

            var result = CopyGridData(target);
            result.FillValue = fillValue;
            var index = new CellIndex(source, MaxCellSize(source.Grid));
            double reach = MaxCellSize(source.Grid) * 1.5;
            for (int i = 0; i < target.Grid.IUB; i++)
            {
                for (int j = 0; j < target.Grid.JUB; j++)
                {
                    if (!target.Mapping[i, j])
                    {
                        result.Values[i, j] = fillValue;
                        continue;
                    }
                    double x = target.Grid.CenterX[i, j], y = target.Grid.CenterY[i, j];
                    double best = double.MaxValue, nearest = fillValue, sum = 0;
                    int count = 0;
                    var cellPolygon = method == GridInterpolationMethods.AVERAGE ? target.Grid.GetPolygon(i, j) : null;
                    foreach (var cell in index.Near(x, y, reach))
                    {
                        double d2 = (cell.X - x) * (cell.X - x) + (cell.Y - y) * (cell.Y - y);
                        if (d2 < best && d2 <= reach * reach)
                        {
                            best = d2;
                            nearest = cell.Value;
                        }
                        if (cellPolygon != null && cellPolygon.EnvelopeInternal.Contains(cell.X, cell.Y)
                            && cellPolygon.Contains(new NetTopologySuite.Geometries.Point(cell.X, cell.Y)))
                        {
                            sum += cell.Value;
                            count++;
                        }
                    }
                    result.Values[i, j] = count > 0 ? sum / count : nearest;
                }
            }
            result.ResetDerivateProperties();
            return result;
        }

        /// <summary>The largest side of the grid's cells (from its corner coordinates).</summary>
        internal static double MaxCellSize(Grid grid)
        {
            double max = 0;
            for (int i = 0; i < grid.IUB; i++)
                for (int j = 0; j < grid.JUB; j++)
                {
                    max = Math.Max(max, Math.Abs(grid.ConnectionX[i, j + 1] - grid.ConnectionX[i, j]) + Math.Abs(grid.ConnectionY[i, j + 1] - grid.ConnectionY[i, j]));
                    max = Math.Max(max, Math.Abs(grid.ConnectionX[i + 1, j] - grid.ConnectionX[i, j]) + Math.Abs(grid.ConnectionY[i + 1, j] - grid.ConnectionY[i, j]));
                }
            return max;
        }

        /// <summary>The centres and values of a grid data's mapped cells, in square buckets for near-point searches.</summary>
        internal class CellIndex
        {
            internal struct Cell
            {
                public double X, Y, Value;
            }

            readonly Dictionary<long, List<Cell>> buckets = new Dictionary<long, List<Cell>>();
            readonly double size;

            public CellIndex(GridData gridData, double bucketSize)
            {
                size = bucketSize > 0 ? bucketSize : 1;
                for (int i = 0; i < gridData.Grid.IUB; i++)
                    for (int j = 0; j < gridData.Grid.JUB; j++)
                    {
                        if (!gridData.Mapping[i, j])
                            continue;
                        Add(new Cell { X = gridData.Grid.CenterX[i, j], Y = gridData.Grid.CenterY[i, j], Value = gridData.Values[i, j] });
                    }
            }

            public CellIndex(IEnumerable<GeoAPI.Geometries.Coordinate> points, double bucketSize)
            {
                size = bucketSize > 0 ? bucketSize : 1;
                foreach (var point in points)
                    Add(new Cell { X = point.X, Y = point.Y, Value = point.Z });
            }

            void Add(Cell cell)
            {
                long key = Key((long)Math.Floor(cell.X / size), (long)Math.Floor(cell.Y / size));
                if (!buckets.TryGetValue(key, out var list))
                    buckets[key] = list = new List<Cell>();
                list.Add(cell);
            }

            static long Key(long bx, long by)
            {
                return (bx << 32) ^ (by & 0xffffffffL);
            }

            /// <summary>The cells in the buckets within one bucket size of (x, y) (a superset of those within that distance).</summary>
            public IEnumerable<Cell> Near(double x, double y)
            {
                return Near(x, y, size);
            }

            /// <summary>The cells in the buckets within reach of (x, y) (a superset of those within reach).</summary>
            public IEnumerable<Cell> Near(double x, double y, double reach)
            {
                long bx = (long)Math.Floor(x / size), by = (long)Math.Floor(y / size);
                long n = (long)Math.Ceiling(reach / size);
                for (long dx = -n; dx <= n; dx++)
                    for (long dy = -n; dy <= n; dy++)
                        if (buckets.TryGetValue(Key(bx + dx, by + dy), out var list))
                            foreach (var cell in list)
                                yield return cell;
            }
        }
    }
}
