using System;
using System.IO;
using System.Linq;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using HDF5DotNet;
using Xunit;

namespace CalviNor.Tests
{
    // A MOHID grid result file written here through the HDF5 calls, loaded by HDFFileHandler (071) into
    // the shared domain's GridBasedHDFFile (072), whose fields are then read.
    [Collection("HDF5")]
    public class HDFFileHandlerTests : IDisposable
    {
        /// <summary>
        /// The file name is unique to each test instance, and Dispose deletes the file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "calvinor-grid-" + Guid.NewGuid().ToString("N") + ".hdf5");

        // 2 rows (I) by 3 columns (J) of 0.5 x 0.25 degree cells from (-9, 38); MOHID stores a field
        // of I rows and J columns as J x I, corners as (J + 1) x (I + 1).
        private const int I = 2, J = 3;

        /// <summary>
        /// Every row, column and instant gives a distinct value: 10 per instant, 1 per row and 0.5
        /// per column.
        /// </summary>
        private static double Temperature(int instant, int i, int j)
        {
            return 10 * instant + i + 0.5 * j;
        }

        public HDFFileHandlerTests()
        {
            // The writes hold the same lock as the reader code, so no other HDF5 call runs at the
            // same time.
            lock (HDFReader.HdfLocker)
            {
                H5.Open();
                H5FileId file = H5F.create(path, H5F.CreateMode.ACC_TRUNC);
                H5GroupId grid = H5G.create(file, "/Grid");
                var lon = new double[J + 1, I + 1];
                var lat = new double[J + 1, I + 1];
                // Corner X varies with j only and corner Y with i only, so corner (j = 2, i = 0)
                // has X -8.0 and corner (j = 0, i = 2) has Y 38.5.
                for (int j = 0; j <= J; j++)
                    for (int i = 0; i <= I; i++)
                    {
                        lon[j, i] = -9 + 0.5 * j;
                        lat[j, i] = 38 + 0.25 * i;
                    }
                Write(grid, "Longitude", lon);
                Write(grid, "Latitude", lat);
                // The same corner arrays serve as both the geographic and the connection
                // coordinates.
                Write(grid, "ConnectionX", lon);
                Write(grid, "ConnectionY", lat);
                // The cell of row 1, column 2 is land.
                var water = new int[J, I] { { 1, 1 }, { 1, 1 }, { 1, 0 } };
                WriteInt(grid, "WaterPoints2D", water);
                H5G.close(grid);

                H5GroupId time = H5G.create(file, "/Time");
                // Each instant is six numbers, read back as year, month, day, hour, minute and
                // second; the second instant falls 1 hour 30 minutes after the first.
                Write(time, "Time_00001", new double[] { 2022, 6, 1, 0, 0, 0 });
                Write(time, "Time_00002", new double[] { 2022, 6, 1, 1, 30, 0 });
                H5G.close(time);

                H5GroupId results = H5G.create(file, "/Results");
                H5GroupId temperature = H5G.create(results, "temperature");
                for (int n = 1; n <= 2; n++)
                {
                    var values = new double[J, I];
                    for (int i = 0; i < I; i++)
                        for (int j = 0; j < J; j++)
                            values[j, i] = Temperature(n, i, j);
                    // The data set names carry a five-digit instant number, matching the Time_
                    // names, which is what ties each field to its instant.
                    Write(temperature, "temperature_" + n.ToString("00000"), values);
                }
                H5G.close(temperature);
                H5G.close(results);
                H5F.close(file);
            }
        }

        private static void Write(H5GroupId group, string name, double[,] values)
        {
            // The array's two lengths become the data set's dimensions, in the same order.
            Write(group, name, H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(values), values.GetLength(0), values.GetLength(1));
        }

        private static void Write(H5GroupId group, string name, double[] values)
        {
            Write(group, name, H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(values), values.Length);
        }

        private static void WriteInt(H5GroupId group, string name, int[,] values)
        {
            Write(group, name, H5T.H5Type.NATIVE_INT, new H5Array<int>(values), values.GetLength(0), values.GetLength(1));
        }

        private static void Write<T>(H5GroupId group, string name, H5T.H5Type type, H5Array<T> buffer, params long[] dims)
        {
            // The rank is the number of dimensions passed in.
            H5DataSpaceId space = H5S.create_simple(dims.Length, dims);
            H5DataSetId dataSet = H5D.create(group, name, type, space);
            // The data set and its space are closed here; the groups and the file are closed by
            // the caller.
            H5D.write(dataSet, new H5DataTypeId(type), buffer);
            H5D.close(dataSet);
            H5S.close(space);
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void AGridFileIsLoadedWithItsGridInstantsParametersAndFields()
        {
            // Grid and Time also sit at the root, but only Results is expected back.
            Assert.Equal(new[] { "Results" }, HDFFileHandler.GetRootGroups(path));

            using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(path, "/Results", true))
            {
                Assert.Equal(I, hdf.Grid.IUB);
                Assert.Equal(J, hdf.Grid.JUB);
                Assert.True(hdf.Grid.GeographicCoordinates);
                // Row 0, column 2 gives X = -9 + 0.5 * 2 = -8.0.
                Assert.Equal(-8.0, hdf.Grid.ConnectionX[0, 2], 9);
                // Row 2, column 0 gives Y = 38 + 0.25 * 2 = 38.5.
                Assert.Equal(38.5, hdf.Grid.ConnectionY[2, 0], 9);
                Assert.Equal(new[] { "WaterPoints2D" }, hdf.MappingElements);
                Assert.False(hdf.Is3D);

                Assert.Equal(new[] { new DateTime(2022, 6, 1, 0, 0, 0), new DateTime(2022, 6, 1, 1, 30, 0) }, hdf.Instants);
                var parameter = Assert.Single(hdf.ParameterInFile);
                Assert.Equal("temperature", parameter.Name);
                var dataSets = hdf.GetDataSetByParameter(parameter).OrderBy(d => d.DataSetIndex).ToList();
                // Each full path sits under the root group that was asked for; the list is ordered
                // by DataSetIndex.
                Assert.Equal(new[] { "/Results/temperature/temperature_00001", "/Results/temperature/temperature_00002" }, dataSets.Select(d => d.FullDataSetPath));
                Assert.Equal(new DateTime(2022, 6, 1, 1, 30, 0), dataSets[1].DataSetInstant);
                Assert.Equal(2, dataSets[1].Rank);

                // The field is read together with its mapping element, which marks the land cells.
                var field = hdf.GetGridData(dataSets[1].FullDataSetPath, hdf.MappingElements[0]);
                Assert.Equal(I, field.Values.GetLength(0));
                Assert.Equal(J, field.Values.GetLength(1));
                for (int i = 0; i < I; i++)
                    for (int j = 0; j < J; j++)
                        Assert.Equal(Temperature(2, i, j), field.Values[i, j], 9);
                Assert.False(field.Mapping[1, 2]);
                Assert.True(field.Mapping[0, 2]);
                // The land cell is not a value of the field.
                Assert.Equal(Temperature(2, 1, 1), field.Maximum, 9);
                // At the second instant the water values are 20, 20.5 and 21 on row 0, and 21 and
                // 21.5 on row 1. The land value 22 is skipped, so the maximum is 21.5 and the
                // minimum 20.
                Assert.Equal(Temperature(2, 0, 0), field.Mininum, 9);
            }
        }
    }
}
