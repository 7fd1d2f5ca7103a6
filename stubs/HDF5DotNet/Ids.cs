// Stand-in for HDF5DotNet (the .NET wrapper of the HDF5 C library): the identifier types the
// code passes around, each holding a native hid_t (64-bit in HDF5 1.10), and H5Array<T>, the
// buffer that H5D/H5A read into and write from.
using System;
using System.Runtime.InteropServices;

namespace HDF5DotNet
{
    public abstract class H5Id
    {
        protected H5Id(long id) { Id = id; }

        public long Id { get; }
    }

    public class H5ObjectWithAttributes : H5Id
    {
        public H5ObjectWithAttributes(long id) : base(id) { }
    }

    public class H5LocId : H5ObjectWithAttributes
    {
        public H5LocId(long id) : base(id) { }
    }

    public class H5FileOrGroupId : H5LocId
    {
        public H5FileOrGroupId(long id) : base(id) { }
    }

    public class H5FileId : H5FileOrGroupId
    {
        public H5FileId(long id) : base(id) { }
    }

    public class H5GroupId : H5FileOrGroupId
    {
        public H5GroupId(long id) : base(id) { }
    }

    public class H5DataSetId : H5ObjectWithAttributes
    {
        public H5DataSetId(long id) : base(id) { }
    }

    public class H5DataTypeId : H5ObjectWithAttributes
    {
        public H5DataTypeId(long id) : base(id) { }

        /// <summary>A predefined type (NATIVE_DOUBLE …), read from the library's globals.</summary>
        public H5DataTypeId(H5T.H5Type type) : base(Native.Global(H5T.GlobalName(type))) { }
    }

    public class H5DataSpaceId : H5Id
    {
        public H5DataSpaceId(long id) : base(id) { }
    }

    public class H5AttributeId : H5Id
    {
        public H5AttributeId(long id) : base(id) { }
    }

    public class H5PropertyListId : H5Id
    {
        public H5PropertyListId(long id) : base(id) { }

        /// <summary>DEFAULT is H5P_DEFAULT; any other template is a new property list of that class.</summary>
        public H5PropertyListId(H5P.Template template)
            : base(template == H5P.Template.DEFAULT ? 0
                   : Native.Check(Native.H5Pcreate(Native.Global(H5P.GlobalName(template))), "H5Pcreate " + template)) { }
    }

    public enum H5IndexType { UNKNOWN = -1, NAME = 0, CRT_ORDER = 1 }

    public enum H5IterationOrder { UNKNOWN = -1, INCREASING = 0, DECREASING = 1, NATIVE = 2 }

    public enum H5ObjectType { UNKNOWN = -1, GROUP = 0, DATASET = 1, NAMED_DATATYPE = 2 }

    /// <summary>What H5O.getInfo reports about an object.</summary>
    public class H5ObjectInfo
    {
        internal H5ObjectInfo(H5ObjectType type) { objectType = type; }

        public readonly H5ObjectType objectType;
    }

    /// <summary>
    /// A managed array (1, 2 or 3 dimensions) that HDF5 reads into or writes from. .NET arrays are
    /// row-major like HDF5, so the array is pinned and handed to the library as it is.
    /// </summary>
    public class H5Array<T>
    {
        private readonly Array data;

        public H5Array(T[] data) { this.data = data; }
        public H5Array(T[,] data) { this.data = data; }
        public H5Array(T[,,] data) { this.data = data; }

        internal int Pinned(Func<IntPtr, int> call)
        {
            GCHandle pin = GCHandle.Alloc(data, GCHandleType.Pinned);
            try { return call(pin.AddrOfPinnedObject()); }
            finally { pin.Free(); }
        }
    }
}
