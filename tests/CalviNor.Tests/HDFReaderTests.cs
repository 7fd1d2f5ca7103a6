/*
 * Builds a small HDF5 file in the temp folder for each test, reads it back through HDFReader and
 * checks the shapes, values, masks, existence checks and mapping elements the reader reports. The
 * constructor writes the /Grid, /Time and /Results groups through the low-level HDF5 calls under
 * HDFReader.HdfLocker. The generic Write helper turns a one-, two- or three-dimensional array into
 * a dataset, and Dispose deletes the file. Every test opens its own reader on that file and
 * releases it by disposing it.
 */
using System;
using System.IO;
using CalviNor.Utils;
using HDF5DotNet;
using Xunit;

namespace CalviNor.Tests
{
    // 034 HDFReader over a small MOHID-like HDF5 file written here through the HDF5 calls.
    // libnetcdf calls into the same libhdf5, which is not thread-safe: one collection, run in turn.
    [Collection("HDF5")]
    public class HDFReaderTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own file name and no
        /// two tests write to the same file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "calvinor-hdf-" + Guid.NewGuid().ToString("N") + ".hdf5");

        public HDFReaderTests()
        {
            // Held around all the writing so these calls do not overlap HDF5 calls that HDFReader
            // makes under the same lock.
            lock (HDFReader.HdfLocker)
            {
                H5FileId file = H5F.create(path, H5F.CreateMode.ACC_TRUNC);
                H5GroupId grid = H5G.create(file, "/Grid");
                // 3 rows by 4 columns, element (i, j) = 10 * i + j + 0.5.
                var bathymetry = new double[3, 4];
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 4; j++)
                        bathymetry[i, j] = 10 * i + j + 0.5;
                Write(grid, "Bathymetry", H5T.H5Type.NATIVE_DOUBLE, bathymetry, 3, 4);
                // Holds 1, 0, 2 and -1, so the boolean read is checked on values other than 0 and
                // 1.
                Write(grid, "OpenPoints", H5T.H5Type.NATIVE_INT, new int[3, 4] { { 1, 0, 2, 1 }, { -1, 1, 1, 0 }, { 0, 0, 1, 1 } }, 3, 4);
                // Three dimensions with a first dimension of 2: the mapping test expects 2 layers
                // from it.
                Write(grid, "WaterPoints3D", H5T.H5Type.NATIVE_INT, new int[2, 3, 4], 2, 3, 4);
                Write(grid, "Latitude", H5T.H5Type.NATIVE_DOUBLE, new double[4], 4);
                H5G.close(grid);
                H5GroupId time = H5G.create(file, "/Time");
                Write(time, "Time_00001", H5T.H5Type.NATIVE_DOUBLE, new double[] { 2020, 1, 2, 3, 4, 5 }, 6);
                H5G.close(time);
                // Created empty, only so the group existence check has a group without datasets to
                // find.
                H5G.close(H5G.create(file, "/Results"));
                H5F.close(file);
            }
        }

        /// <summary>
        /// Wraps values in an H5Array of the matching rank and writes it with the same type in
        /// memory and in the file. The dataspace is built from dims alone, so dims must match the
        /// array's shape; an array of rank above three fails the final cast.
        /// </summary>
        private static void Write<T>(H5GroupId group, string name, H5T.H5Type type, Array values, params long[] dims)
        {
            H5DataSpaceId space = H5S.create_simple(dims.Length, dims);
            H5DataSetId dataSet = H5D.create(group, name, type, space);
            H5Array<T> buffer = values is T[] a1 ? new H5Array<T>(a1) : values is T[,] a2 ? new H5Array<T>(a2) : new H5Array<T>((T[,,])values);
            H5D.write(dataSet, new H5DataTypeId(type), buffer);
            H5D.close(dataSet);
            H5S.close(space);
        }

        /// <summary>
        /// These overloads fix T from the array's element type, so callers pass typed arrays
        /// without naming T.
        /// </summary>
        private static void Write(H5GroupId group, string name, H5T.H5Type type, double[,] values, params long[] dims) { Write<double>(group, name, type, values, dims); }
        private static void Write(H5GroupId group, string name, H5T.H5Type type, double[] values, params long[] dims) { Write<double>(group, name, type, values, dims); }
        private static void Write(H5GroupId group, string name, H5T.H5Type type, int[,] values, params long[] dims) { Write<int>(group, name, type, values, dims); }
        private static void Write(H5GroupId group, string name, H5T.H5Type type, int[,,] values, params long[] dims) { Write<int>(group, name, type, values, dims); }

        public void Dispose() { File.Delete(path); }

        [Fact]
        public void TwoDimensionalDataComesBackTransposedWithReversedDimensions()
        {
            using (var reader = new HDFReader(path))
            {
                Assert.Equal(2, reader.GetDataSetRank("/Grid/Bathymetry"));
                // Stored as 3 by 4 and reported as 4 by 3: the reader lists the dimensions in
                // reverse.
                Assert.Equal(new[] { 4, 3 }, reader.GetDimensions("/Grid/Bathymetry"));
                double[,] values = reader.ReadDataSet2D_D("/Grid/Bathymetry");
                Assert.Equal(4, values.GetLength(0));
                Assert.Equal(3, values.GetLength(1));
                Assert.Equal(0.5, values[0, 0]);
                // values[3, 1] is stored element (1, 3): 10 * 1 + 3 + 0.5 = 13.5; values[3, 2] is
                // stored (2, 3) = 23.5.
                Assert.Equal(13.5, values[3, 1]);
                Assert.Equal(23.5, values[3, 2]);
            }
        }

        [Fact]
        public void OneDimensionalDoublesAndIntegerMasksAreRead()
        {
            using (var reader = new HDFReader(path))
            {
                Assert.Equal(new double[] { 2020, 1, 2, 3, 4, 5 }, reader.ReadDataSet1D_D("/Time/Time_00001"));
                bool[,] open = reader.ReadDataSet2D_B("/Grid/OpenPoints");
                // Only a stored 1 is true; 2, -1 and 0 are false. The mask is transposed too.
                Assert.True(open[0, 0]);
                // open[2, 0] is stored (0, 2), which holds 2; open[0, 1] is stored (1, 0), which
                // holds -1.
                Assert.False(open[2, 0]);
                Assert.False(open[0, 1]);
                Assert.True(open[1, 1]);
                Assert.True(open[3, 2]);
                // OpenPoints has two dimensions, so the one-dimensional read refuses it.
                Assert.Throws<ApplicationException>(() => reader.ReadDataSet1D_D("/Grid/OpenPoints"));
            }
        }

        [Fact]
        public void ExistenceChecksAndMappingElements()
        {
            using (var reader = new HDFReader(path))
            {
                Assert.True(reader.CheckIfDataSetExists("/Grid/Bathymetry"));
                Assert.False(reader.CheckIfDataSetExists("/Grid/Nothing"));
                Assert.False(reader.CheckIfDataSetExists("/Nothing/Bathymetry"));
                Assert.True(reader.CheckIfGroupExists("/Results"));
                Assert.False(reader.CheckIfGroupExists("/Nothing"));

                bool is3D;
                int layers;
                var elements = reader.GetMappingElements(out is3D, out layers);
                // Bathymetry and Latitude also sit in /Grid but are not among the mapping elements
                // returned.
                Assert.Equal(new[] { "OpenPoints", "WaterPoints3D" }, elements);
                Assert.True(is3D);
                Assert.Equal(2, layers);
            }
        }

        [Fact]
        public void AMissingFileIsReportedBeforeAnyHdfCall()
        {
            // The path with the suffix is never created, so the constructor has to fail on the
            // missing file.
            Assert.Throws<FileNotFoundException>(() => new HDFReader(path + ".missing"));
        }
    }
}
