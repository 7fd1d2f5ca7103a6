// Stand-in for netcdf-java (ucar.nc2, ucar.ma2 and the java.util/java.lang types it hands back,
// compiled to .NET by IKVM in the original): the P/Invoke layer over Debian's libnetcdf (package
// libnetcdf19, pulled in by libnetcdf-dev). The soname is the same on x86_64 and arm64.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ucar.nc2
{
    internal static class Native
    {
        private const string Lib = "libnetcdf.so.19";

        internal const int NC_CHAR = 2, NC_STRING = 12;

        [DllImport(Lib)] internal static extern int nc_open(string path, int mode, out int ncid);
        [DllImport(Lib)] internal static extern int nc_close(int ncid);
        [DllImport(Lib)] private static extern IntPtr nc_strerror(int status);
        [DllImport(Lib)] internal static extern int nc_inq_grps(int ncid, out int count, int[] ncids);
        [DllImport(Lib)] internal static extern int nc_inq_grpname(int ncid, byte[] name);
        [DllImport(Lib)] internal static extern int nc_inq_varids(int ncid, out int count, int[] varids);
        [DllImport(Lib)] internal static extern int nc_inq_dimids(int ncid, out int count, int[] dimids, int includeParents);
        [DllImport(Lib)] internal static extern int nc_inq_dim(int ncid, int dimid, byte[] name, out UIntPtr length);
        [DllImport(Lib)] internal static extern int nc_inq_var(int ncid, int varid, byte[] name, out int type, out int ndims,
                                                               int[] dimids, IntPtr natts);
        [DllImport(Lib)] internal static extern int nc_get_var_double(int ncid, int varid, double[] values);
        [DllImport(Lib)] internal static extern int nc_inq_att(int ncid, int varid, string name, out int type, out UIntPtr length);
        [DllImport(Lib)] internal static extern int nc_get_att_double(int ncid, int varid, string name, double[] values);
        [DllImport(Lib)] internal static extern int nc_get_att_text(int ncid, int varid, string name, byte[] text);
        [DllImport(Lib)] internal static extern int nc_get_att_string(int ncid, int varid, string name, IntPtr[] strings);
        [DllImport(Lib)] internal static extern int nc_free_string(UIntPtr length, IntPtr[] strings);

        /// <summary>Throws an IOException (what netcdf-java throws) with the library's message for a non-zero status.</summary>
        internal static void Check(int status, string call)
        {
            if (status != 0)
                throw new IOException(call + ": " + Marshal.PtrToStringAnsi(nc_strerror(status)));
        }

        internal static byte[] NameBuffer() { return new byte[257]; /* NC_MAX_NAME + 1 */ }

        internal static string Text(byte[] bytes)
        {
            int end = Array.IndexOf(bytes, (byte)0);
            return Encoding.UTF8.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }
    }
}
