// Stand-in code shared by the stand-in MOHID programs: reads and writes MOHID HDF5 result files through
// HDF5DotNet (/Grid, /Time/Time_00001 as year month day hour minute second, /Results/<property>/<property>_00001;
// a field of I rows and J columns stored J x I, a 3-D one K x J x I).
using System;
using System.Collections.Generic;
using HDF5DotNet;

namespace MohidExe.Common
{
    public static class MohidHdf
    {
        /// <summary>Writes the grid, the instants and, per property, one I x J field per instant.</summary>
        public static void Write(string path, MohidGrid grid, IList<DateTime> instants, IDictionary<string, Func<int, double[,]>> properties)
        {
            H5.Open();
            var file = H5F.create(path, H5F.CreateMode.ACC_TRUNC);
            try
            {
                var g = H5G.create(file, "/Grid");
                WriteDataSet(g, "ConnectionX", Transpose(grid.CornersX));
                WriteDataSet(g, "ConnectionY", Transpose(grid.CornersY));
                WriteDataSet(g, "Bathymetry", Transpose(grid.Values));
                var water = new double[grid.J, grid.I];
                for (int i = 0; i < grid.I; i++)
                    for (int j = 0; j < grid.J; j++)
                        water[j, i] = grid.Values[i, j] > -90 ? 1 : 0;
                var space = H5S.create_simple(2, new long[] { grid.J, grid.I });
                var ds = H5D.create(g, "WaterPoints2D", H5T.H5Type.NATIVE_INT, space);
                var ints = new int[grid.J, grid.I];
                for (int j = 0; j < grid.J; j++)
                    for (int i = 0; i < grid.I; i++)
                        ints[j, i] = (int)water[j, i];
                H5D.write(ds, new H5DataTypeId(H5T.H5Type.NATIVE_INT), new H5Array<int>(ints));
                H5D.close(ds);
                H5S.close(space);
                H5G.close(g);

                var t = H5G.create(file, "/Time");
                for (int n = 0; n < instants.Count; n++)
                {
                    var d = instants[n];
                    WriteDataSet(t, "Time_" + (n + 1).ToString("00000"), new double[] { d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second });
                }
                H5G.close(t);

                var r = H5G.create(file, "/Results");
                foreach (var property in properties)
                {
                    var p = H5G.create(r, property.Key);
                    for (int n = 0; n < instants.Count; n++)
                        WriteDataSet(p, property.Key + "_" + (n + 1).ToString("00000"), Transpose(property.Value(n)));
                    H5G.close(p);
                }
                H5G.close(r);
            }
            finally
            {
                H5F.close(file);
            }
        }

        /// <summary>The instants of /Time, in order.</summary>
        public static IList<DateTime> ReadInstants(string path)
        {
            var instants = new List<DateTime>();
            H5.Open();
            var file = H5F.open(path, H5F.OpenMode.ACC_RDONLY);
            try
            {
                var g = H5G.open(file, "/Time");
                long count = H5G.getNumObjects(g);
                for (int n = 1; n <= count; n++)
                {
                    var v = ReadDataSet(g, "Time_" + n.ToString("00000"));
                    instants.Add(new DateTime((int)v[0], (int)v[1], (int)v[2], (int)v[3], (int)v[4], 0).AddSeconds(v[5]));
                }
                H5G.close(g);
            }
            finally
            {
                H5F.close(file);
            }
            return instants;
        }

        /// <summary>
        /// The I x J field of the property at instant index (from 1): /Results/&lt;p&gt;/&lt;p&gt;_index, its top layer
        /// when 3-D, or /Grid/&lt;p&gt; for a field that does not change; null when the file has none.
        /// </summary>
        public static double[,] ReadField(string path, string property, int index)
        {
            H5.Open();
            var file = H5F.open(path, H5F.OpenMode.ACC_RDONLY);
            try
            {
                foreach (var name in new[] { "/Results/" + property + "/" + property + "_" + index.ToString("00000"), "/Grid/" + property })
                {
                    H5DataSetId ds;
                    try { ds = H5D.open(file, name); }
                    catch (Exception) { continue; }
                    var space = H5D.getSpace(ds);
                    long[] dims = H5S.getSimpleExtentDims(space);
                    H5S.close(space);
                    double[,] field;
                    if (dims.Length == 3)
                    {
                        var values = new double[dims[0], dims[1], dims[2]];
                        H5D.read(ds, new H5DataTypeId(H5T.H5Type.NATIVE_DOUBLE), new H5Array<double>(values));
                        field = new double[dims[2], dims[1]];
                        for (int j = 0; j < dims[1]; j++)
                            for (int i = 0; i < dims[2]; i++)
                                field[i, j] = values[dims[0] - 1, j, i];
                    }
                    else
                    {
                        var values = new double[dims[0], dims[1]];
                        H5D.read(ds, new H5DataTypeId(H5T.H5Type.NATIVE_DOUBLE), new H5Array<double>(values));
                        field = Transpose(values);
                    }
                    H5D.close(ds);
                    return field;
                }
                return null;
            }
            finally
            {
                H5F.close(file);
            }
        }

        private static double[,] Transpose(double[,] values)
        {
            var t = new double[values.GetLength(1), values.GetLength(0)];
            for (int a = 0; a < values.GetLength(0); a++)
                for (int b = 0; b < values.GetLength(1); b++)
                    t[b, a] = values[a, b];
            return t;
        }

        private static void WriteDataSet(H5GroupId group, string name, double[,] values)
        {
            var space = H5S.create_simple(2, new long[] { values.GetLength(0), values.GetLength(1) });
            var ds = H5D.create(group, name, H5T.H5Type.NATIVE_DOUBLE, space);
            H5D.write(ds, new H5DataTypeId(H5T.H5Type.NATIVE_DOUBLE), new H5Array<double>(values));
            H5D.close(ds);
            H5S.close(space);
        }

        private static void WriteDataSet(H5GroupId group, string name, double[] values)
        {
            var space = H5S.create_simple(1, new long[] { values.Length });
            var ds = H5D.create(group, name, H5T.H5Type.NATIVE_DOUBLE, space);
            H5D.write(ds, new H5DataTypeId(H5T.H5Type.NATIVE_DOUBLE), new H5Array<double>(values));
            H5D.close(ds);
            H5S.close(space);
        }

        private static double[] ReadDataSet(H5GroupId group, string name)
        {
            var ds = H5D.open(group, name);
            var space = H5D.getSpace(ds);
            long[] dims = H5S.getSimpleExtentDims(space);
            H5S.close(space);
            var values = new double[dims[0]];
            H5D.read(ds, new H5DataTypeId(H5T.H5Type.NATIVE_DOUBLE), new H5Array<double>(values));
            H5D.close(ds);
            return values;
        }
    }
}
