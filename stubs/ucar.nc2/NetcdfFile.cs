// Stand-in for netcdf-java's ucar.nc2 (NetcdfFile, Variable, Attribute, Dimension) as the code
// calls it: read-only access to a NetCDF file (classic or NetCDF-4) through libnetcdf.
using System;
using System.Collections.Generic;
using ucar.ma2;

namespace ucar.nc2
{
    public class NetcdfFile
    {
        private readonly int ncid;

        private NetcdfFile(int ncid) { this.ncid = ncid; }

        public static NetcdfFile open(string location)
        {
            int ncid;
            Native.Check(Native.nc_open(location, 0 /* NC_NOWRITE */, out ncid), "nc_open " + location);
            return new NetcdfFile(ncid);
        }

        /// <summary>All variables of the file, group by group from the root, in file order.</summary>
        public java.util.List getVariables()
        {
            var variables = new List<object>();
            foreach (var group in Groups(ncid, ""))
            {
                int count;
                Native.Check(Native.nc_inq_varids(group.Key, out count, null), "nc_inq_varids");
                int[] ids = new int[count];
                Native.Check(Native.nc_inq_varids(group.Key, out count, ids), "nc_inq_varids");
                foreach (int id in ids)
                    variables.Add(new Variable(group.Key, id, group.Value));
            }
            return new java.util.ListOf(variables);
        }

        /// <summary>The shared dimensions of every group.</summary>
        public java.util.List getDimensions()
        {
            var dimensions = new List<object>();
            foreach (var group in Groups(ncid, ""))
            {
                int count;
                Native.Check(Native.nc_inq_dimids(group.Key, out count, null, 0), "nc_inq_dimids");
                int[] ids = new int[count];
                Native.Check(Native.nc_inq_dimids(group.Key, out count, ids, 0), "nc_inq_dimids");
                foreach (int id in ids)
                {
                    byte[] name = Native.NameBuffer();
                    UIntPtr length;
                    Native.Check(Native.nc_inq_dim(group.Key, id, name, out length), "nc_inq_dim");
                    dimensions.Add(new Dimension(Native.Text(name)));
                }
            }
            return new java.util.ListOf(dimensions);
        }

        public void close()
        {
            Native.Check(Native.nc_close(ncid), "nc_close");
        }

        // The group and its subgroups, each with the path prefix of its variables' full names.
        private static IEnumerable<KeyValuePair<int, string>> Groups(int group, string prefix)
        {
            yield return new KeyValuePair<int, string>(group, prefix);
            int count;
            Native.Check(Native.nc_inq_grps(group, out count, null), "nc_inq_grps");
            int[] ids = new int[count];
            Native.Check(Native.nc_inq_grps(group, out count, ids), "nc_inq_grps");
            foreach (int id in ids)
            {
                byte[] name = Native.NameBuffer();
                Native.Check(Native.nc_inq_grpname(id, name), "nc_inq_grpname");
                foreach (var sub in Groups(id, prefix + Native.Text(name) + "/"))
                    yield return sub;
            }
        }
    }

    public class Variable
    {
        private readonly int ncid, varid;
        private readonly string fullName;

        internal Variable(int ncid, int varid, string groupPath)
        {
            this.ncid = ncid;
            this.varid = varid;
            byte[] name = Native.NameBuffer();
            int type, ndims;
            Native.Check(Native.nc_inq_var(ncid, varid, name, out type, out ndims, null, IntPtr.Zero), "nc_inq_var");
            fullName = groupPath + Native.Text(name);
        }

        public string getFullName() { return fullName; }

        /// <summary>Reads all the variable's values; numeric types are converted to double by libnetcdf.</summary>
        public ucar.ma2.Array read()
        {
            int type, ndims;
            Native.Check(Native.nc_inq_var(ncid, varid, null, out type, out ndims, null, IntPtr.Zero), "nc_inq_var");
            int[] dimids = new int[ndims];
            Native.Check(Native.nc_inq_var(ncid, varid, null, out type, out ndims, dimids, IntPtr.Zero), "nc_inq_var");
            int[] shape = new int[ndims];
            long count = 1;
            for (int i = 0; i < ndims; i++)
            {
                UIntPtr length;
                Native.Check(Native.nc_inq_dim(ncid, dimids[i], null, out length), "nc_inq_dim");
                shape[i] = (int)length;
                count *= shape[i];
            }
            // Char and string variables come back with their shape but no values, unlike
            // netcdf-java, whose read returns their characters or strings.
            if (type == Native.NC_CHAR || type == Native.NC_STRING)
                return new ucar.ma2.Array(shape, null);
            double[] values = new double[count];
            Native.Check(Native.nc_get_var_double(ncid, varid, values), "nc_get_var " + fullName);
            return new ucar.ma2.Array(shape, values);
        }

        /// <summary>The attribute of this variable with exactly this name, or null.</summary>
        public Attribute findAttribute(string name)
        {
            int type;
            UIntPtr length;
            if (Native.nc_inq_att(ncid, varid, name, out type, out length) != 0)
                return null;
            int n = (int)length;
            if (type == Native.NC_CHAR)
            {
                byte[] text = new byte[n];
                Native.Check(Native.nc_get_att_text(ncid, varid, name, text), "nc_get_att_text " + name);
                return new Attribute(DataType.STRING, null, Native.Text(text));
            }
            if (type == Native.NC_STRING)
            {
                IntPtr[] strings = new IntPtr[n];
                Native.Check(Native.nc_get_att_string(ncid, varid, name, strings), "nc_get_att_string " + name);
                string value = n > 0 ? System.Runtime.InteropServices.Marshal.PtrToStringAnsi(strings[0]) : "";
                Native.nc_free_string(length, strings);
                return new Attribute(DataType.STRING, null, value);
            }
            double[] values = new double[n];
            Native.Check(Native.nc_get_att_double(ncid, varid, name, values), "nc_get_att_double " + name);
            return new Attribute(DataType.Of(type), values, null);
        }
    }

    public class Attribute
    {
        private readonly DataType type;
        private readonly double[] values;
        private readonly string text;

        internal Attribute(DataType type, double[] values, string text)
        {
            this.type = type;
            this.values = values;
            this.text = text;
        }

        public DataType getDataType() { return type; }

        /// <summary>The first value of a numeric attribute; null for a string attribute.</summary>
        public java.lang.Number getNumericValue()
        {
            // The value is always wrapped from a double, unlike netcdf-java, where the Number has
            // the attribute's own type, such as a Short or a Float.
            return values != null && values.Length > 0 ? new java.lang.Number(values[0]) : null;
        }

        /// <summary>The value of a string attribute; null for a numeric one.</summary>
        public string getStringValue() { return text; }
    }

    public class Dimension
    {
        private readonly string name;

        internal Dimension(string name) { this.name = name; }

        public string getName() { return name; }
    }
}
