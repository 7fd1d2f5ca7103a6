using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;

namespace CalviNor.Shared.Business
{
    public static partial class GridDataHandler
    {
        /// <summary>
        /// The part of gridData on clippedGrid, a grid cut out of gridData's grid (its corners are the
        /// corners of a block of gridData's cells): values and mapping of that block.
        /// </summary>
        public static GridData ClipGridData(GridData gridData, Grid clippedGrid)
        {
            int i0, j0;
            FindBlock(gridData.Grid, clippedGrid, out i0, out j0);
            var clipped = new GridData(clippedGrid) { FillValue = gridData.FillValue, Instant = gridData.Instant };
            for (int i = 0; i < clippedGrid.IUB; i++)
                for (int j = 0; j < clippedGrid.JUB; j++)
                {
                    clipped.Values[i, j] = gridData.Values[i0 + i, j0 + j];
                    clipped.Mapping[i, j] = gridData.Mapping[i0 + i, j0 + j];
                }
            return clipped;
        }

        /// <summary>The part of the vector field on clippedGrid, a grid cut out of the field's grid (as ClipGridData).</summary>
        public static GridVectorField ClipGridVector(GridVectorField vectorField, Grid clippedGrid)
        {
            int i0, j0;
            FindBlock(vectorField.Grid, clippedGrid, out i0, out j0);
            var clipped = new GridVectorField(clippedGrid) { Instant = vectorField.Instant, SRID = vectorField.SRID };
            for (int i = 0; i < clippedGrid.IUB; i++)
                for (int j = 0; j < clippedGrid.JUB; j++)
                {
                    clipped.X[i, j] = vectorField.X[i0 + i, j0 + j];
                    clipped.Y[i, j] = vectorField.Y[i0 + i, j0 + j];
                    clipped.Mapping[i, j] = vectorField.Mapping[i0 + i, j0 + j];
                }
            return clipped;
        }

        /// <summary>The cell (i0, j0) of grid whose lower corner is nearest to the first corner of the block.</summary>
        private static void FindBlock(Grid grid, Grid block, out int i0, out int j0)
        {
            double x = block.ConnectionX[0, 0], y = block.ConnectionY[0, 0];
            double best = double.MaxValue;
            i0 = j0 = 0;
            for (int i = 0; i <= grid.IUB - block.IUB; i++)
                for (int j = 0; j <= grid.JUB - block.JUB; j++)
                {
                    double dx = grid.ConnectionX[i, j] - x, dy = grid.ConnectionY[i, j] - y;
                    double d = dx * dx + dy * dy;
                    if (d < best)
                    {
                        best = d;
                        i0 = i;
                        j0 = j;
                    }
                }
        }

        /// <summary>
        /// gridData's values on the grid newGrid (same coordinates), every cell mapped, by method:
        /// 1 = nearest source cell, 2 = inverse distance weighting, 3 = average of the source cells whose
        /// centre lies in the cell, 4 = minimum of them (each falls back to the nearest source cell when
        /// no centre lies in the cell); cells far from any source cell hold gridData's fill value.
        /// </summary>
        public static GridData ReinterpolateToNewGrid(GridData gridData, Grid newGrid, int method)
        {
            var target = new GridData(newGrid) { FillValue = gridData.FillValue };
            switch (method)
            {
                case 1:
                    return GridDataFactory.CreateFromGridData(target, gridData, GridDataFactory.GridInterpolationMethods.MIN, gridData.FillValue);
                case 2:
                    return GridDataFactory.CreateFromGridData(target, gridData, GridDataFactory.GridInterpolationMethods.IWD, gridData.FillValue);
                case 3:
                    return GridDataFactory.CreateFromGridData(target, gridData, GridDataFactory.GridInterpolationMethods.AVERAGE, gridData.FillValue);
                case 4:
                    var nearest = GridDataFactory.CreateFromGridData(target, gridData, GridDataFactory.GridInterpolationMethods.MIN, gridData.FillValue);
                    var index = new GridDataFactory.CellIndex(gridData, GridDataFactory.MaxCellSize(gridData.Grid));
                    for (int i = 0; i < newGrid.IUB; i++)
                        for (int j = 0; j < newGrid.JUB; j++)
                        {
                            var cell = newGrid.GetPolygon(i, j);
                            double x = newGrid.CenterX[i, j], y = newGrid.CenterY[i, j];
                            var inside = index.Near(x, y, Math.Max(cell.EnvelopeInternal.Width, cell.EnvelopeInternal.Height))
                                .Where(c => cell.Contains(new NetTopologySuite.Geometries.Point(c.X, c.Y))).Select(c => c.Value).ToList();
                            if (inside.Count > 0)
                                nearest.Values[i, j] = inside.Min();
                        }
                    nearest.ResetDerivateProperties();
                    return nearest;
                default:
                    throw new ArgumentOutOfRangeException("method", method, "Interpolation methods are 1 to 4");
            }
        }

        /// <summary>Whether cell (i, j) is one to change: every cell when polygons is null, else those whose centre lies in one of them.</summary>
        private static bool InPolygons(GridData gridData, IList<IPolygon> polygons, int i, int j)
        {
            if (polygons == null)
                return true;
            var centre = gridData.Grid.CenterPoint(i, j);
            return polygons.Any(p => p.Contains(centre));
        }

        /// <summary>
        /// Smooths the mapped cells (those inside polygons when given) and saves the result as
        /// outputFileName: each value becomes (1 - filterFactor) · value + filterFactor · mean of the mapped
        /// cells in the square of radius cells around it.
        /// </summary>
        public static void SmoothGridData(GridData gridData, string outputFileName, int radius, double filterFactor, IList<IPolygon> polygons)
        {
            var result = GridDataFactory.CopyGridData(gridData);
            for (int i = 0; i < gridData.Grid.IUB; i++)
                for (int j = 0; j < gridData.Grid.JUB; j++)
                {
                    if (!gridData.Mapping[i, j] || !InPolygons(gridData, polygons, i, j))
                        continue;
                    double sum = 0;
                    int count = 0;
                    for (int ii = Math.Max(0, i - radius); ii <= Math.Min(gridData.Grid.IUB - 1, i + radius); ii++)
                        for (int jj = Math.Max(0, j - radius); jj <= Math.Min(gridData.Grid.JUB - 1, j + radius); jj++)
                            if (gridData.Mapping[ii, jj])
                            {
                                sum += gridData.Values[ii, jj];
                                count++;
                            }
                    result.Values[i, j] = (1 - filterFactor) * gridData.Values[i, j] + filterFactor * sum / count;
                }
            result.SaveAs(outputFileName);
        }

        /// <summary>
        /// Removes noise from a terrain while keeping its edges (feature-preserving denoising, after Sun et
        /// al.) and saves the result as outputFileName. The cell normals (from the slopes between neighbours)
        /// are filtered iterations times: each becomes the normalised sum of its neighbours' normals n_j whose
        /// agreement n_i·n_j exceeds threshold, weighted by (n_i·n_j - threshold)²; then the heights are moved
        /// iterations times towards the surface those normals describe. Only mapped cells (inside polygons
        /// when given) change; threshold is in (0, 1], lower smooths more.
        /// </summary>
        public static void DenoiseGridData(GridData gridData, string outputFileName, int iterations, double threshold, IList<IPolygon> polygons)
        {
            var grid = gridData.Grid;
            int ni = grid.IUB, nj = grid.JUB;
            var z = (double[,])gridData.Values.Clone();
            var normals = new double[ni, nj, 3];
            // Cell normals from central differences (in cell index units scaled by the cell sizes).
            for (int i = 0; i < ni; i++)
                for (int j = 0; j < nj; j++)
                {
                    if (!gridData.Mapping[i, j]) continue;
                    double dzdx = Slope(gridData, z, i, j, 0, 1), dzdy = Slope(gridData, z, i, j, 1, 0);
                    double length = Math.Sqrt(dzdx * dzdx + dzdy * dzdy + 1);
                    normals[i, j, 0] = -dzdx / length;
                    normals[i, j, 1] = -dzdy / length;
                    normals[i, j, 2] = 1 / length;
                }
            for (int it = 0; it < iterations; it++)
            {
                var filtered = (double[,,])normals.Clone();
                for (int i = 0; i < ni; i++)
                    for (int j = 0; j < nj; j++)
                    {
                        if (!gridData.Mapping[i, j]) continue;
                        double sx = 0, sy = 0, sz = 0;
                        for (int ii = Math.Max(0, i - 1); ii <= Math.Min(ni - 1, i + 1); ii++)
                            for (int jj = Math.Max(0, j - 1); jj <= Math.Min(nj - 1, j + 1); jj++)
                            {
                                if (!gridData.Mapping[ii, jj]) continue;
                                double dot = normals[i, j, 0] * normals[ii, jj, 0] + normals[i, j, 1] * normals[ii, jj, 1] + normals[i, j, 2] * normals[ii, jj, 2];
                                if (dot <= threshold) continue;
                                double w = (dot - threshold) * (dot - threshold);
                                sx += w * normals[ii, jj, 0];
                                sy += w * normals[ii, jj, 1];
                                sz += w * normals[ii, jj, 2];
                            }
                        double length = Math.Sqrt(sx * sx + sy * sy + sz * sz);
                        if (length > 0)
                        {
                            filtered[i, j, 0] = sx / length;
                            filtered[i, j, 1] = sy / length;
                            filtered[i, j, 2] = sz / length;
                        }
                    }
                normals = filtered;
            }
            // Height update: each cell moves to the mean of the heights its neighbours predict along the
            // filtered normal plane through them.
            for (int it = 0; it < iterations; it++)
            {
                var next = (double[,])z.Clone();
                for (int i = 0; i < ni; i++)
                    for (int j = 0; j < nj; j++)
                    {
                        if (!gridData.Mapping[i, j] || !InPolygons(gridData, polygons, i, j)) continue;
                        double sum = 0;
                        int count = 0;
                        for (int ii = Math.Max(0, i - 1); ii <= Math.Min(ni - 1, i + 1); ii++)
                            for (int jj = Math.Max(0, j - 1); jj <= Math.Min(nj - 1, j + 1); jj++)
                            {
                                if ((ii == i && jj == j) || !gridData.Mapping[ii, jj]) continue;
                                double dx = grid.CenterX[i, j] - grid.CenterX[ii, jj], dy = grid.CenterY[i, j] - grid.CenterY[ii, jj];
                                double nx = normals[i, j, 0], ny = normals[i, j, 1], nz = normals[i, j, 2];
                                sum += z[ii, jj] - (nx * dx + ny * dy) / nz;
                                count++;
                            }
                        if (count > 0)
                            next[i, j] = sum / count;
                    }
                z = next;
            }
            var result = GridDataFactory.CopyGridData(gridData);
            result.Values = z;
            result.ResetDerivateProperties();
            result.SaveAs(outputFileName);
        }

        /// <summary>Slope of z along j (di = 0, dj = 1) or i (di = 1, dj = 0) at cell (i, j) by differences of the neighbouring mapped cells.</summary>
        private static double Slope(GridData gridData, double[,] z, int i, int j, int di, int dj)
        {
            var grid = gridData.Grid;
            int i1 = Math.Max(0, i - di), j1 = Math.Max(0, j - dj);
            int i2 = Math.Min(grid.IUB - 1, i + di), j2 = Math.Min(grid.JUB - 1, j + dj);
            if (!gridData.Mapping[i1, j1]) { i1 = i; j1 = j; }
            if (!gridData.Mapping[i2, j2]) { i2 = i; j2 = j; }
            double dx = grid.CenterX[i2, j2] - grid.CenterX[i1, j1], dy = grid.CenterY[i2, j2] - grid.CenterY[i1, j1];
            double distance = Math.Sqrt(dx * dx + dy * dy);
            return distance > 0 ? (z[i2, j2] - z[i1, j1]) / distance : 0;
        }
    }
}
