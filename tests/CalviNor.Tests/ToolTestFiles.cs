/*
 * Builds small input files on disk for the tool tests: a text drainage network of three nodes and
 * two reaches, and an HDF5 results file with grid, time and temperature groups written through the
 * HDF5DotNet bindings. HdfResults holds HDFReader.HdfLocker for the whole write, the same lock
 * object the reader side exposes, so writing and reading never overlap. Temperature is the formula
 * the file's values come from, so a test can compute the value it expects for any cell and
 * instant.
 */
using CalviNor.Utils;
using HDF5DotNet;

namespace CalviNor.Tests
{
    // Files the tool tests start from.
    internal static class ToolTestFiles
    {
        /// <summary>A drainage network file: three nodes joined by two reaches (1 -> 2 -> 3), terrain 30, 20 and 10.</summary>
        public static string River(string dir, int coordinateType = 1)
        {
            // The file is plain "KEY : value" lines. All node blocks are written first, then all
            // reach blocks, whose node numbers refer to the IDs given to the nodes.
            string dnt = System.IO.Path.Combine(dir, "river.dnt");
            var text = new System.Collections.Generic.List<string> { "COORDINATE_TYPE : " + coordinateType };
            double[][] nodes = { new[] { -9.0, 38.0 }, new[] { -8.9, 38.1 }, new[] { -8.8, 38.15 } };
            for (int n = 0; n < 3; n++)
                text.AddRange(new[] { "<BeginNode>", "ID : " + (n + 1), "COORDINATES : " + nodes[n][0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + nodes[n][1].ToString(System.Globalization.CultureInfo.InvariantCulture), "TERRAIN_LEVEL : " + (30 - 10 * n), "<EndNode>" });
            for (int r = 1; r <= 2; r++)
                text.AddRange(new[] { "<BeginReach>", "ID : " + r, "UPSTREAM_NODE : " + r, "DOWNSTREAM_NODE : " + (r + 1), "<EndReach>" });
            System.IO.File.WriteAllLines(dnt, text);
            return dnt;
        }

        /// <summary>
        /// A MOHID HDF results file (as HDFLayerTests writes it): 2 x 3 cells of 0.5 x 0.25 degrees from (-9, 38),
        /// all water, two hourly instants from 2022-06-01 of temperature = 10 n + i + 0.5 j, and a bathymetry when asked.
        /// </summary>
        public static string HdfResults(string path, bool withBathymetry)
        {
            const int I = 2, J = 3;
            lock (HDFReader.HdfLocker)
            {
                H5.Open();
                H5FileId file = H5F.create(path, H5F.CreateMode.ACC_TRUNC);
                H5GroupId grid = H5G.create(file, "/Grid");
                // The corner arrays have one more entry than the cells along each axis and are
                // indexed [j, i]. For example, lon[3, 0] = -7.5 and lat[0, 2] = 38.5.
                var lon = new double[J + 1, I + 1];
                var lat = new double[J + 1, I + 1];
                for (int j = 0; j <= J; j++)
                    for (int i = 0; i <= I; i++)
                    {
                        lon[j, i] = -9 + 0.5 * j;
                        lat[j, i] = 38 + 0.25 * i;
                    }
                Write(grid, "Longitude", lon);
                Write(grid, "Latitude", lat);
                // The connection datasets reuse the same corner arrays as the longitude and
                // latitude.
                Write(grid, "ConnectionX", lon);
                Write(grid, "ConnectionY", lat);
                if (withBathymetry)
                    Write(grid, "Bathymetry", new double[J, I] { { 10, 20 }, { 30, 40 }, { 50, 60 } });
                // Every cell is flagged 1, so no cell is masked as land. The int type is stated
                // explicitly because the double overload of Write does not fit here.
                Write(grid, "WaterPoints2D", H5T.H5Type.NATIVE_INT, new H5Array<int>(new int[J, I] { { 1, 1 }, { 1, 1 }, { 1, 1 } }), J, I);
                H5G.close(grid);
                H5GroupId time = H5G.create(file, "/Time");
                // Each instant is six doubles: year, month, day, hour, minute and second. The
                // second instant is one hour after the first.
                Write(time, "Time_00001", H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(new double[] { 2022, 6, 1, 0, 0, 0 }), 6);
                Write(time, "Time_00002", H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(new double[] { 2022, 6, 1, 1, 0, 0 }), 6);
                H5G.close(time);
                H5GroupId results = H5G.create(file, "/Results");
                H5GroupId temperature = H5G.create(results, "temperature");
                // Dataset names carry the instant number zero-padded to five digits, for example
                // temperature_00002.
                for (int n = 1; n <= 2; n++)
                {
                    var values = new double[J, I];
                    for (int i = 0; i < I; i++)
                        for (int j = 0; j < J; j++)
                            values[j, i] = Temperature(n, i, j);
                    Write(temperature, "temperature_" + n.ToString("00000"), values);
                }
                H5G.close(temperature);
                H5G.close(results);
                // The groups are closed before the file and the HDF5 library is opened at the
                // start; all of this happens while the lock is held.
                H5F.close(file);
            }
            return path;
        }

        /// <summary>The temperature of cell (i, j) (i south to north, j west to east) at instant n (1 or 2).</summary>
        public static double Temperature(int n, int i, int j)
        {
            return 10 * n + i + 0.5 * j;
        }

        /// <summary>
        /// Takes the dataset's two dimensions from the array itself, rows first.
        /// </summary>
        private static void Write(H5GroupId group, string name, double[,] values)
        {
            Write(group, name, H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(values), values.GetLength(0), values.GetLength(1));
        }

        /// <summary>
        /// The number of dims gives the rank: one for the time vectors and two for the grids. The
        /// same H5T type serves as both the stored type and the memory type of the buffer.
        /// </summary>
        private static void Write<T>(H5GroupId group, string name, H5T.H5Type type, H5Array<T> buffer, params long[] dims)
        {
            H5DataSpaceId space = H5S.create_simple(dims.Length, dims);
            H5DataSetId dataSet = H5D.create(group, name, type, space);
            H5D.write(dataSet, new H5DataTypeId(type), buffer);
            // Each write releases its dataset and its dataspace, so only the group and file
            // handles stay open across calls.
            H5D.close(dataSet);
            H5S.close(space);
        }
    }
}
