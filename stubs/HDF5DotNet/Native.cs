// Stand-in for HDF5DotNet (the .NET wrapper of the HDF5 C library): the P/Invoke layer over
// Debian's libhdf5 (package libhdf5-103-1, pulled in by libhdf5-dev). The soname is the same on
// x86_64 and arm64, so Mono finds it in the multiarch library folder without a dllmap.
using System;
using System.Runtime.InteropServices;

namespace HDF5DotNet
{
    internal static class Native
    {
        internal const string Lib = "libhdf5_serial.so.103";

        [DllImport(Lib)] internal static extern int H5open();
        [DllImport(Lib)] internal static extern int H5close();
        [DllImport(Lib)] internal static extern int H5Eset_auto2(long estack, IntPtr func, IntPtr clientData);

        [DllImport(Lib)] internal static extern long H5Fopen(string name, uint flags, long fapl);
        [DllImport(Lib)] internal static extern long H5Fcreate(string name, uint flags, long fcpl, long fapl);
        [DllImport(Lib)] internal static extern int H5Fclose(long file);

        [DllImport(Lib)] internal static extern long H5Gopen2(long loc, string name, long gapl);
        [DllImport(Lib)] internal static extern long H5Gcreate2(long loc, string name, long lcpl, long gcpl, long gapl);
        [DllImport(Lib)] internal static extern int H5Gget_info(long group, out GroupInfo info);
        [DllImport(Lib)] internal static extern int H5Gclose(long group);

        [DllImport(Lib)] internal static extern long H5Lget_name_by_idx(long loc, string groupName, int indexType, int order,
                                                                       ulong n, byte[] name, UIntPtr size, long lapl);

        [DllImport(Lib)] internal static extern int H5Oget_info2(long loc, byte[] info, uint fields);
        [DllImport(Lib)] internal static extern int H5Oget_info_by_name2(long loc, string name, byte[] info, uint fields, long lapl);

        [DllImport(Lib)] internal static extern long H5Dopen2(long loc, string name, long dapl);
        [DllImport(Lib)] internal static extern long H5Dcreate2(long loc, string name, long type, long space, long lcpl, long dcpl, long dapl);
        [DllImport(Lib)] internal static extern long H5Dget_type(long dataset);
        [DllImport(Lib)] internal static extern long H5Dget_space(long dataset);
        [DllImport(Lib)] internal static extern int H5Dread(long dataset, long memType, long memSpace, long fileSpace, long xfer, IntPtr buf);
        [DllImport(Lib)] internal static extern int H5Dwrite(long dataset, long memType, long memSpace, long fileSpace, long xfer, IntPtr buf);
        [DllImport(Lib)] internal static extern int H5Dclose(long dataset);

        [DllImport(Lib)] internal static extern long H5Acreate2(long loc, string name, long type, long space, long acpl, long aapl);
        [DllImport(Lib)] internal static extern long H5Aopen(long obj, string name, long aapl);
        [DllImport(Lib)] internal static extern int H5Aread(long attr, long memType, IntPtr buf);
        [DllImport(Lib)] internal static extern int H5Awrite(long attr, long memType, IntPtr buf);
        [DllImport(Lib)] internal static extern long H5Aget_type(long attr);
        [DllImport(Lib)] internal static extern long H5Aget_space(long attr);
        [DllImport(Lib)] internal static extern int H5Aclose(long attr);

        [DllImport(Lib)] internal static extern long H5Screate_simple(int rank, ulong[] dims, ulong[] maxDims);
        [DllImport(Lib)] internal static extern int H5Sget_simple_extent_ndims(long space);
        [DllImport(Lib)] internal static extern int H5Sget_simple_extent_dims(long space, ulong[] dims, ulong[] maxDims);
        [DllImport(Lib)] internal static extern int H5Sclose(long space);

        [DllImport(Lib)] internal static extern long H5Pcreate(long cls);

        [DllImport(Lib)] internal static extern int H5Tget_class(long type);
        [DllImport(Lib)] internal static extern long H5Tcopy(long type);
        [DllImport(Lib)] internal static extern int H5Tset_size(long type, UIntPtr size);
        [DllImport(Lib)] internal static extern int H5Tclose(long type);

        [StructLayout(LayoutKind.Sequential)]
        internal struct GroupInfo
        {
            public int StorageType;
            public ulong NLinks;
            public long MaxCreationOrder;
            public byte Mounted;
        }

        // Predefined type and property list class ids are global variables of the library
        // (H5T_NATIVE_DOUBLE_g …), valid once H5open has run; they are read through dlsym.
        [DllImport("libdl.so.2")] private static extern IntPtr dlopen(string file, int mode);
        [DllImport("libdl.so.2")] private static extern IntPtr dlsym(IntPtr handle, string name);

        private static IntPtr handle;

        internal static long Global(string symbol)
        {
            lock (typeof(Native))
            {
                Check(H5open(), "H5open");
                if (handle == IntPtr.Zero)
                    handle = dlopen(Lib, 2 /* RTLD_NOW */);
                IntPtr address = handle == IntPtr.Zero ? IntPtr.Zero : dlsym(handle, symbol);
                if (address == IntPtr.Zero)
                    throw new HDFException(symbol + " not found in " + Lib);
                // The predefined ids are hid_t values, a 64-bit integer in this library, which is
                // why they are read as Int64 and why every id parameter above is a long.
                return Marshal.ReadInt64(address);
            }
        }

        internal static long Check(long id, string call)
        {
            // HDF5 reports failure with a negative id or status, so only the sign is tested and
            // zero passes.
            if (id < 0)
                throw new HDFException(call + " failed");
            return id;
        }

        internal static int Check(int status, string call)
        {
            if (status < 0)
                throw new HDFException(call + " failed");
            return status;
        }
    }

    /// <summary>Thrown when an HDF5 call returns an error.</summary>
    public class HDFException : Exception
    {
        public HDFException(string message) : base(message) { }
    }
}
