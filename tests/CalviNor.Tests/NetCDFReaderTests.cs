/*
 * Builds a small NetCDF file through direct calls into libnetcdf, then checks what NetCDFReader
 * reports about it: dimension and variable names, values in row-major order, which attribute types
 * it returns, and the failure on a file that is not NetCDF. The constructor writes the file before
 * every test and Dispose deletes it afterwards, so each test reads a fresh copy. libnetcdf needs
 * its define-mode calls (dimensions, variables, attributes) before nc_enddef and its data writes
 * after it. Every call's status goes through Ok, so a library error fails the test at the call
 * that caused it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using CalviNor.Utils.NetCDF;
using Xunit;

namespace CalviNor.Tests
{
    // 035 NetCDFReader over a small NetCDF file written here through libnetcdf.
    // libnetcdf calls into the same libhdf5, which is not thread-safe: one collection, run in turn.
    [Collection("HDF5")]
    public class NetCDFReaderTests : IDisposable
    {
        /// <summary>
        /// Each DllImport below binds to this shared library by its file name.
        /// </summary>
        private const string Lib = "libnetcdf.so.19";
        [DllImport(Lib)] private static extern int nc_create(string path, int mode, out int ncid);
        [DllImport(Lib)] private static extern int nc_def_dim(int ncid, string name, UIntPtr length, out int dimid);
        [DllImport(Lib)] private static extern int nc_def_var(int ncid, string name, int type, int ndims, int[] dimids, out int varid);
        [DllImport(Lib)] private static extern int nc_put_att_text(int ncid, int varid, string name, UIntPtr length, string text);
        [DllImport(Lib)] private static extern int nc_put_att_double(int ncid, int varid, string name, int type, UIntPtr length, double[] values);
        [DllImport(Lib)] private static extern int nc_enddef(int ncid);
        [DllImport(Lib)] private static extern int nc_put_var_double(int ncid, int varid, double[] values);
        [DllImport(Lib)] private static extern int nc_close(int ncid);

        /// <summary>
        /// NetCDF's nc_type codes. The attribute writers use them to pick the type an attribute is
        /// stored as on disk.
        /// </summary>
        private const int NC_SHORT = 3, NC_INT = 4, NC_FLOAT = 5, NC_DOUBLE = 6;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own randomly named
        /// file in the temp folder.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "calvinor-nc-" + Guid.NewGuid().ToString("N") + ".nc");

        public NetCDFReaderTests()
        {
            int nc, lat, lon, vlat, vlon, temp;
            // Mode 0 asks libnetcdf for its default create mode.
            Ok(nc_create(path, 0, out nc));
            Ok(nc_def_dim(nc, "lat", (UIntPtr)2, out lat));
            Ok(nc_def_dim(nc, "lon", (UIntPtr)3, out lon));
            Ok(nc_def_var(nc, "lat", NC_DOUBLE, 1, new[] { lat }, out vlat));
            Ok(nc_def_var(nc, "lon", NC_DOUBLE, 1, new[] { lon }, out vlon));
            // The two dimension ids are given in the order lat, lon, so the 6 values written later
            // fill the 2×3 grid row by row.
            Ok(nc_def_var(nc, "temperature", NC_FLOAT, 2, new[] { lat, lon }, out temp));
            Ok(nc_put_att_text(nc, temp, "units", (UIntPtr)4, "degC"));
            // Each of these attributes gets a different on-disk type (float, short, int) from the
            // same double input. This lets the reader test tell apart the types it returns from
            // the types it drops.
            Ok(nc_put_att_double(nc, temp, "scale_factor", NC_FLOAT, (UIntPtr)1, new[] { 0.5 }));
            Ok(nc_put_att_double(nc, temp, "valid_min", NC_SHORT, (UIntPtr)1, new[] { -5.0 }));
            Ok(nc_put_att_double(nc, temp, "flag", NC_INT, (UIntPtr)1, new[] { 7.0 }));
            // Leaves define mode. The nc_put_var_* calls below are only allowed after this.
            Ok(nc_enddef(nc));
            Ok(nc_put_var_double(nc, vlat, new[] { 41.0, 42.0 }));
            Ok(nc_put_var_double(nc, vlon, new[] { -9.0, -8.5, -8.0 }));
            // libnetcdf converts these doubles to the variable's float type. Every value here is a
            // multiple of 0.5, so it survives the conversion exactly and can be compared with ==.
            Ok(nc_put_var_double(nc, temp, new[] { 11.5, 12, 12.5, 13, 13.5, 14 }));
            Ok(nc_close(nc));
        }

        /// <summary>
        /// Zero is libnetcdf's success status. Any other value fails the assertion, and with it the
        /// constructor and the test.
        /// </summary>
        private static void Ok(int status) { Assert.Equal(0, status); }

        public void Dispose() { File.Delete(path); }

        [Fact]
        public void VariablesNamedLikeDimensionsAreLeftOutOfTheVariableNames()
        {
            using (var reader = new NetCDFReader(path))
            {
                // "lat" and "lon" are also variables, but only "temperature" is listed, because
                // the reader leaves out variables that share a dimension's name.
                Assert.Equal(new[] { "lat", "lon" }, reader.GetDimensionNames());
                Assert.Equal(new[] { "temperature" }, reader.GetVariableNames());
            }
        }

        [Fact]
        public void ValuesComeBackInRowMajorOrder()
        {
            using (var reader = new NetCDFReader(path))
            {
                // The first three values are the lat = 41 row across all three longitudes, the
                // next three the lat = 42 row.
                Assert.Equal(new[] { 11.5, 12, 12.5, 13, 13.5, 14 }, reader.GetVariableVector("temperature"));
                Assert.Equal(new[] { -9.0, -8.5, -8.0 }, reader.GetVariableVector("lon"));
                // An unknown variable gives an empty vector, not an exception.
                Assert.Empty(reader.GetVariableVector("salinity"));

                // The iterator then yields the variable's values one at a time, in file order.
                reader.SelectArrayIterator("lat");
                Assert.Equal(41.0, reader.GetNextValue());
                Assert.Equal(42.0, reader.GetNextValue());
            }
        }

        [Fact]
        public void OnlyFloatDoubleShortAndStringAttributesAreGiven()
        {
            using (var reader = new NetCDFReader(path))
            {
                Assert.Equal("degC", reader.GetAttribute("temperature", "units"));
                // The float attribute comes back as the double 0.5, and the short attribute as
                // -5.0.
                Assert.Equal(0.5, reader.GetAttribute("temperature", "scale_factor"));
                Assert.Equal(-5.0, reader.GetAttribute("temperature", "valid_min"));
                // The int attribute is present in the file but still reads as null. A missing
                // attribute and a missing variable also give null.
                Assert.Null(reader.GetAttribute("temperature", "flag"));
                Assert.Null(reader.GetAttribute("temperature", "long_name"));
                Assert.Null(reader.GetAttribute("salinity", "units"));
            }
        }

        [Fact]
        public void AFileThatIsNotNetCDFCannotBeOpened()
        {
            // Overwrites the fixture's file. Dispose still deletes it afterwards.
            File.WriteAllText(path, "not a NetCDF file");
            // The reader's failure is a plain Exception that wraps the library's error as its
            // inner exception.
            var e = Assert.Throws<Exception>(() => new NetCDFReader(path));
            Assert.NotNull(e.InnerException);
        }
    }
}
