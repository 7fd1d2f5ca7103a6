// Stand-in for HDF5DotNet (the .NET wrapper of the HDF5 C library): the H5, H5F, H5G, H5L, H5O,
// H5D, H5A, H5S, H5T and H5P calls the code makes, plus the create/write set an HDF5 writer
// needs. Each one is the HDF5 C call of the same name (Native.cs); a negative return throws
// HDFException, as the wrapper does.
using System;
using System.Text;

namespace HDF5DotNet
{
    public static class H5
    {
        /// <summary>Initialises the library. Its own error printing is switched off: failures come back as HDFException.</summary>
        public static int Open()
        {
            int status = Native.Check(Native.H5open(), "H5open");
            Native.H5Eset_auto2(0 /* H5E_DEFAULT */, IntPtr.Zero, IntPtr.Zero);
            return status;
        }

        public static int Close() { return Native.Check(Native.H5close(), "H5close"); }
    }

    public static class H5F
    {
        public enum OpenMode : uint { ACC_RDONLY = 0, ACC_RDWR = 1 }

        public enum CreateMode : uint { ACC_TRUNC = 2, ACC_EXCL = 4 }

        // A Windows separator (\) in a file name is read as this system's one, as MONO_IOMAP=all does for the
        // program's own file calls (which the HDF5 library does not go through).
        public static H5FileId open(string filename, OpenMode mode)
        {
            filename = filename.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            return new H5FileId(Native.Check(Native.H5Fopen(filename, (uint)mode, 0), "H5Fopen " + filename));
        }

        public static H5FileId create(string filename, CreateMode mode)
        {
            filename = filename.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            return new H5FileId(Native.Check(Native.H5Fcreate(filename, (uint)mode, 0, 0), "H5Fcreate " + filename));
        }

        public static int close(H5FileId fileId) { return Native.Check(Native.H5Fclose(fileId.Id), "H5Fclose"); }
    }

    public static class H5G
    {
        public static H5GroupId open(H5LocId loc, string name)
        {
            return new H5GroupId(Native.Check(Native.H5Gopen2(loc.Id, name, 0), "H5Gopen " + name));
        }

        public static H5GroupId open(H5LocId loc, string name, H5PropertyListId groupAccess)
        {
            return new H5GroupId(Native.Check(Native.H5Gopen2(loc.Id, name, groupAccess.Id), "H5Gopen " + name));
        }

        public static H5GroupId create(H5LocId loc, string name)
        {
            return new H5GroupId(Native.Check(Native.H5Gcreate2(loc.Id, name, 0, 0, 0), "H5Gcreate " + name));
        }

        /// <summary>Number of links in the group (datasets, groups and named types alike).</summary>
        public static long getNumObjects(H5GroupId group)
        {
            Native.GroupInfo info;
            Native.Check(Native.H5Gget_info(group.Id, out info), "H5Gget_info");
            return (long)info.NLinks;
        }

        public static int close(H5GroupId group) { return Native.Check(Native.H5Gclose(group.Id), "H5Gclose"); }
    }

    public static class H5L
    {
        /// <summary>Name of the link at position in group groupName (relative to loc), in the given index order.</summary>
        public static string getNameByIndex(H5LocId loc, string groupName, H5IndexType indexType, H5IterationOrder order, ulong position)
        {
            long length = Native.Check(Native.H5Lget_name_by_idx(loc.Id, groupName, (int)indexType, (int)order, position, null, UIntPtr.Zero, 0),
                                       "H5Lget_name_by_idx " + groupName);
            byte[] name = new byte[length + 1];
            Native.Check(Native.H5Lget_name_by_idx(loc.Id, groupName, (int)indexType, (int)order, position, name, (UIntPtr)name.Length, 0),
                         "H5Lget_name_by_idx " + groupName);
            return Encoding.UTF8.GetString(name, 0, (int)length);
        }
    }

    public static class H5O
    {
        /// <summary>Information about the object the identifier itself refers to.</summary>
        public static H5ObjectInfo getInfo(H5ObjectWithAttributes objectId)
        {
            // H5O_info_t: fileno (8 bytes), addr (8), type (int) at offset 16; 256 bytes hold the whole struct.
            byte[] info = new byte[256];
            Native.Check(Native.H5Oget_info2(objectId.Id, info, 1 /* H5O_INFO_BASIC */), "H5Oget_info");
            return new H5ObjectInfo((H5ObjectType)BitConverter.ToInt32(info, 16));
        }

        /// <summary>Information about the object that name (relative to loc) refers to.</summary>
        public static H5ObjectInfo getInfoByName(H5LocId loc, string name)
        {
            byte[] info = new byte[256];
            Native.Check(Native.H5Oget_info_by_name2(loc.Id, name, info, 1 /* H5O_INFO_BASIC */, 0), "H5Oget_info_by_name " + name);
            return new H5ObjectInfo((H5ObjectType)BitConverter.ToInt32(info, 16));
        }
    }

    public static class H5D
    {
        public static H5DataSetId open(H5FileOrGroupId loc, string name)
        {
            return new H5DataSetId(Native.Check(Native.H5Dopen2(loc.Id, name, 0), "H5Dopen " + name));
        }

        public static H5DataSetId create(H5FileOrGroupId loc, string name, H5DataTypeId type, H5DataSpaceId space)
        {
            return new H5DataSetId(Native.Check(Native.H5Dcreate2(loc.Id, name, type.Id, space.Id, 0, 0, 0), "H5Dcreate " + name));
        }

        public static H5DataSetId create(H5FileOrGroupId loc, string name, H5T.H5Type type, H5DataSpaceId space)
        {
            return create(loc, name, new H5DataTypeId(type), space);
        }

        public static H5DataTypeId getType(H5DataSetId dataset)
        {
            return new H5DataTypeId(Native.Check(Native.H5Dget_type(dataset.Id), "H5Dget_type"));
        }

        public static H5DataSpaceId getSpace(H5DataSetId dataset)
        {
            return new H5DataSpaceId(Native.Check(Native.H5Dget_space(dataset.Id), "H5Dget_space"));
        }

        /// <summary>Reads the whole dataset into data, converting to memType.</summary>
        public static void read<T>(H5DataSetId dataset, H5DataTypeId memType, H5Array<T> data)
        {
            Native.Check(data.Pinned(p => Native.H5Dread(dataset.Id, memType.Id, 0, 0, 0, p)), "H5Dread");
        }

        /// <summary>Writes the whole dataset from data, stored as memType.</summary>
        public static void write<T>(H5DataSetId dataset, H5DataTypeId memType, H5Array<T> data)
        {
            Native.Check(data.Pinned(p => Native.H5Dwrite(dataset.Id, memType.Id, 0, 0, 0, p)), "H5Dwrite");
        }

        public static int close(H5DataSetId dataset) { return Native.Check(Native.H5Dclose(dataset.Id), "H5Dclose"); }
    }

    public static class H5A
    {
        public static H5AttributeId create(H5ObjectWithAttributes obj, string name, H5DataTypeId type, H5DataSpaceId space)
        {
            return new H5AttributeId(Native.Check(Native.H5Acreate2(obj.Id, name, type.Id, space.Id, 0, 0), "H5Acreate " + name));
        }

        public static H5AttributeId open(H5ObjectWithAttributes obj, string name)
        {
            return new H5AttributeId(Native.Check(Native.H5Aopen(obj.Id, name, 0), "H5Aopen " + name));
        }

        public static void read<T>(H5AttributeId attribute, H5DataTypeId memType, H5Array<T> data)
        {
            Native.Check(data.Pinned(p => Native.H5Aread(attribute.Id, memType.Id, p)), "H5Aread");
        }

        public static void write<T>(H5AttributeId attribute, H5DataTypeId memType, H5Array<T> data)
        {
            Native.Check(data.Pinned(p => Native.H5Awrite(attribute.Id, memType.Id, p)), "H5Awrite");
        }

        public static H5DataTypeId getType(H5AttributeId attribute)
        {
            return new H5DataTypeId(Native.Check(Native.H5Aget_type(attribute.Id), "H5Aget_type"));
        }

        public static H5DataSpaceId getSpace(H5AttributeId attribute)
        {
            return new H5DataSpaceId(Native.Check(Native.H5Aget_space(attribute.Id), "H5Aget_space"));
        }

        public static int close(H5AttributeId attribute) { return Native.Check(Native.H5Aclose(attribute.Id), "H5Aclose"); }
    }

    public static class H5S
    {
        public static H5DataSpaceId create_simple(int rank, long[] dims)
        {
            ulong[] size = new ulong[rank];
            for (int i = 0; i < rank; i++) size[i] = (ulong)dims[i];
            return new H5DataSpaceId(Native.Check(Native.H5Screate_simple(rank, size, null), "H5Screate_simple"));
        }

        public static int getSimpleExtentNDims(H5DataSpaceId space)
        {
            return Native.Check(Native.H5Sget_simple_extent_ndims(space.Id), "H5Sget_simple_extent_ndims");
        }

        /// <summary>The current size of each dimension, slowest-varying first.</summary>
        public static long[] getSimpleExtentDims(H5DataSpaceId space)
        {
            ulong[] size = new ulong[getSimpleExtentNDims(space)];
            Native.Check(Native.H5Sget_simple_extent_dims(space.Id, size, null), "H5Sget_simple_extent_dims");
            return Array.ConvertAll(size, d => (long)d);
        }

        public static int close(H5DataSpaceId space) { return Native.Check(Native.H5Sclose(space.Id), "H5Sclose"); }
    }

    public static class H5T
    {
        public enum H5TClass
        {
            ERROR = -1, INTEGER = 0, FLOAT = 1, TIME = 2, STRING = 3, BITFIELD = 4, OPAQUE = 5,
            COMPOUND = 6, REFERENCE = 7, ENUM = 8, VLEN = 9, ARRAY = 10
        }

        public enum H5Type { NATIVE_INT, NATIVE_LLONG, NATIVE_FLOAT, NATIVE_DOUBLE, C_S1 }

        internal static string GlobalName(H5Type type) { return "H5T_" + type + "_g"; }

        public static H5TClass getClass(H5DataTypeId type)
        {
            return (H5TClass)Native.Check(Native.H5Tget_class(type.Id), "H5Tget_class");
        }

        public static H5DataTypeId copy(H5T.H5Type type)
        {
            return new H5DataTypeId(Native.Check(Native.H5Tcopy(new H5DataTypeId(type).Id), "H5Tcopy"));
        }

        /// <summary>Sets the size in bytes, e.g. the length of a fixed-length string type.</summary>
        public static int setSize(H5DataTypeId type, int size)
        {
            return Native.Check(Native.H5Tset_size(type.Id, (UIntPtr)size), "H5Tset_size");
        }

        public static int close(H5DataTypeId type) { return Native.Check(Native.H5Tclose(type.Id), "H5Tclose"); }
    }

    public static class H5P
    {
        public enum Template { DEFAULT, FILE_ACCESS }

        internal static string GlobalName(Template template) { return "H5P_CLS_" + template + "_ID_g"; }
    }
}
