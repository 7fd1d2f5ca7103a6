using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Utils.HDF;
using Coordinate = GeoAPI.Geometries.Coordinate;

namespace CalviNor.Shared.Business
{
    public static partial class HDFFileHandler
    {
        #region Lagrangian to eulerian

        /// <summary>
        /// Bins the particles of a lagrangian file on a new (refined) grid and writes the result as a 3-D grid-based
        /// file. The layers zMin..zMax (from 1) of the ambient grid file, each split in verticalFactor equal layers,
        /// make the new layers (its /Grid/VerticalZ at the instant, in the ambient cell under each new cell's
        /// centre); without an ambient file the depths from the surface to the deepest particle are split in as
        /// many equal layers. dataSetPaths maps each particle data set to the ambient data set of the same parameter
        /// and instant (or null). A new cell takes the average ("Average", the only method) of the values of its
        /// particles, or the ambient value (0 without one) when it has none; outputMaxTracer adds their maximum as
        /// "&lt;parameter&gt; maximum". Returns an empty string, or the error that stopped it.
        /// </summary>
        public static string InterpolateLagrangianToNewGrid(string particleFileName, string gridFileName, string outputFileName,
            IDictionary<string, string> dataSetPaths, Grid newGrid, int verticalFactor, int zMin, int zMax, bool useLatLon,
            string method, bool outputMaxTracer, IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            if (method != "Average")
                return "Unknown interpolation method '" + method + "'.";
            if (dataSetPaths == null || dataSetPaths.Count == 0)
                return "No particle property was chosen.";
            if (newGrid == null)
                return "No grid to interpolate to.";
            if (zMax < zMin)
                return "The last layer is above the first one.";
            try
            {
                verticalFactor = Math.Max(1, verticalFactor);
                int ni = newGrid.IUB, nj = newGrid.JUB, nk = (zMax - zMin + 1) * verticalFactor;
                using (var particles = LoadParticleBasedHDFFile(particleFileName, "/Results", useLatLon, false))
                using (var ambient = string.IsNullOrEmpty(gridFileName) ? null : LoadGridBasedHDFFile(gridFileName, "/Results", useLatLon))
                using (var writer = new HDFWriter(outputFileName))
                {
                    var particleReader = particles.GetReader(particleFileName);
                    var ambientReader = ambient == null ? null : ambient.GetReader(gridFileName);
                    var under = new GridPoint[ni, nj];
                    bool[,,] ambientWater = null;
                    if (ambient != null)
                    {
                        ambientWater = ambientReader.ReadDataSet3D_B("/Grid/WaterPoints3D");
                        if (zMin < 1 || zMax > ambientWater.GetLength(2))
                            return "The layers " + zMin + " to " + zMax + " are not in the ambient file (1 to " + ambientWater.GetLength(2) + ").";
                        for (int i = 0; i < ni; i++)
                            for (int j = 0; j < nj; j++)
                                under[i, j] = ambient.Grid.GetGridPoint(newGrid.GetCenter(i, j));
                    }
                    var water = new int[ni, nj, nk];
                    for (int i = 0; i < ni; i++)
                        for (int j = 0; j < nj; j++)
                            for (int l = 0; l < nk; l++)
                                water[i, j, l] = ambient == null || (under[i, j] != null && ambientWater[under[i, j].I, under[i, j].J, zMin - 1 + l / verticalFactor]) ? 1 : 0;
                    var mapping = new bool[ni, nj];
                    for (int i = 0; i < ni; i++)
                        for (int j = 0; j < nj; j++)
                            mapping[i, j] = Enumerable.Range(0, nk).Any(l => water[i, j, l] == 1);
                    writer.WriteGrid(newGrid, mapping, null);
                    writer.WriteDataSet3D("/Grid", "WaterPoints3D", water);

                    var dataSets = dataSetPaths.Keys.Select(path => particles.HDFDataSets.FirstOrDefault(d => d.FullDataSetPath == path)).ToList();
                    if (dataSets.Contains(null))
                        return "The particle file has no data set " + dataSetPaths.Keys.First(path => particles.HDFDataSets.All(d => d.FullDataSetPath != path)) + ".";
                    var instants = dataSets.GroupBy(d => d.DataSetInstant).OrderBy(g => g.Key).ToList();
                    for (int n = 0; n < instants.Count; n++)
                    {
                        token.ThrowIfCancellationRequested();
                        string index = (n + 1).ToString("00000");
                        writer.WriteInstant(n + 1, instants[n].Key);
                        double[,,] faces = null;
                        foreach (var dataSet in instants[n])
                        {
                            var positions = particles.GetParticles(dataSet.FullDataSetPath, dataSet.Parameter.Name, useLatLon);
                            var depths = ParticleDepths(particleReader, dataSet, positions.Count);
                            if (faces == null)
                            {
                                faces = LayerFaces(ambientReader, n + 1, under, ni, nj, zMin, zMax, verticalFactor, depths);
                                writer.WriteDataSet3D("/Grid/VerticalZ", "Vertical_" + index, faces);
                            }
                            var sum = new double[ni, nj, nk];
                            var count = new int[ni, nj, nk];
                            var maximum = new double[ni, nj, nk];
                            for (int p = 0; p < positions.Count; p++)
                            {
                                var cell = newGrid.GetGridPoint(new Coordinate(positions[p].X, positions[p].Y));
                                if (cell == null)
                                    continue;
                                int l = Layer(faces, cell.I, cell.J, nk, depths[p]);
                                if (water[cell.I, cell.J, l] == 0)
                                    continue;
                                maximum[cell.I, cell.J, l] = count[cell.I, cell.J, l] == 0 ? positions[p].Z : Math.Max(maximum[cell.I, cell.J, l], positions[p].Z);
                                sum[cell.I, cell.J, l] += positions[p].Z;
                                count[cell.I, cell.J, l]++;
                            }
                            string ambientPath = dataSetPaths[dataSet.FullDataSetPath];
                            var background = ambientPath == null || ambient == null ? null : ambientReader.ReadDataSet3D_D(ambientPath);
                            var values = new double[ni, nj, nk];
                            for (int i = 0; i < ni; i++)
                                for (int j = 0; j < nj; j++)
                                    for (int l = 0; l < nk; l++)
                                        values[i, j, l] = count[i, j, l] > 0 ? sum[i, j, l] / count[i, j, l]
                                            : background != null && under[i, j] != null ? background[under[i, j].I, under[i, j].J, zMin - 1 + l / verticalFactor] : 0;
                            string name = dataSet.Parameter.Name;
                            writer.WriteDataSet3D("/Results/" + name, name + "_" + index, values);
                            if (outputMaxTracer)
                                writer.WriteDataSet3D("/Results/" + name + " maximum", name + " maximum_" + index, maximum);
                        }
                        if (progress != null)
                            progress.Report(new Tuple<int, string>((n + 1) * 100 / instants.Count, "Interpolating instant " + (n + 1) + " of " + instants.Count));
                    }
                }
                return string.Empty;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>The particles' depths (the Z position data set beside the property's, 0 for every particle without one).</summary>
        private static double[] ParticleDepths(HDFReader reader, HDFDataSet dataSet, int count)
        {
            string path = dataSet.FullDataSetPath.Replace(dataSet.Parameter.Name, "Z Pos").Replace("Z Pos_", "Z Position_");
            var depths = reader.CheckIfDataSetExists(path) ? reader.ReadDataSet1D_D(path) : new double[count];
            return depths.Length >= count ? depths : new double[count];
        }

        /// <summary>
        /// The depths of the new layers' faces [i, j, face] (face 0 the deepest): the ambient file's layers zMin..zMax
        /// at the instant, each split in verticalFactor; without one, the surface to the deepest particle in equal layers.
        /// </summary>
        private static double[,,] LayerFaces(HDFReader ambientReader, int instant, GridPoint[,] under, int ni, int nj, int zMin, int zMax, int verticalFactor, double[] depths)
        {
            int nk = (zMax - zMin + 1) * verticalFactor;
            var faces = new double[ni, nj, nk + 1];
            var z = ambientReader == null ? null : ambientReader.ReadDataSet3D_D(VerticalZPath(ambientReader, instant));
            double deepest = Math.Max(1, depths.Length == 0 ? 0 : depths.Max());
            for (int i = 0; i < ni; i++)
                for (int j = 0; j < nj; j++)
                    for (int f = 0; f <= nk; f++)
                    {
                        if (z == null || under[i, j] == null)
                        {
                            faces[i, j, f] = deepest * (nk - f) / nk;
                            continue;
                        }
                        int k = zMin - 1 + f / verticalFactor, s = f % verticalFactor;
                        double bottom = z[under[i, j].I, under[i, j].J, Math.Min(k, zMax)];
                        double top = z[under[i, j].I, under[i, j].J, Math.Min(k + 1, zMax)];
                        faces[i, j, f] = bottom - (bottom - top) * s / verticalFactor;
                    }
            return faces;
        }

        /// <summary>The layer (from 0, the deepest) holding the depth; depths beyond the faces go to the nearest layer.</summary>
        private static int Layer(double[,,] faces, int i, int j, int nk, double depth)
        {
            for (int l = 0; l < nk; l++)
                if (depth >= faces[i, j, l + 1])
                    return l;
            return nk - 1;
        }

        #endregion
    }
}
