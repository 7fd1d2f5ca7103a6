using System;
using System.Collections.Generic;
using CalviNor.Shared.Domain;
using HDF5DotNet;

namespace CalviNor.Utils.HDF
{
    /// <summary>
    /// Writes a MOHID HDF5 result file: the /Grid group (corners, coordinates, bathymetry, water
    /// points), the /Time instants (year, month, day, hour, minute, second) and the data sets of
    /// /Results/&lt;parameter&gt;/&lt;parameter&gt;_00001 …, with MOHID's layout (a 2-D field of I rows
    /// and J columns is stored as J × I, a 3-D one as K × J × I), so that HDFReader gives back the
    /// arrays as written. Calls go to HDF5DotNet under HDFReader's lock.
    /// </summary>
    public class HDFWriter : IDisposable
    {
        private H5FileId file;
        private readonly HashSet<string> groups = new HashSet<string>();
        private readonly HashSet<int> instants = new HashSet<int>();

        public string FileName { get; private set; }

        /// <summary>Creates (or truncates) the file.</summary>
        public HDFWriter(string fileName)
        {
            FileName = fileName;
            lock (HDFReader.HdfLocker)
            {
                if (!HDFReader.hdf5Initialized)
                {
                    H5.Open();
                    HDFReader.hdf5Initialized = true;
                }
                file = H5F.create(fileName, H5F.CreateMode.ACC_TRUNC);
            }
        }

        /// <summary>
        /// Writes /Grid for the grid: ConnectionX/ConnectionY (the corners), Longitude/Latitude (the same
        /// corners) for a geographic grid, Bathymetry (zeros when none is given) and WaterPoints2D (1 where
        /// mapping is true).
        /// </summary>
        public void WriteGrid(Grid grid, bool[,] mapping, double[,] bathymetry)
        {
            WriteDataSet2D("/Grid", "ConnectionX", grid.ConnectionX);
            WriteDataSet2D("/Grid", "ConnectionY", grid.ConnectionY);
            if (grid.GeographicCoordinates)
            {
                WriteDataSet2D("/Grid", "Longitude", grid.ConnectionX);
                WriteDataSet2D("/Grid", "Latitude", grid.ConnectionY);
            }
            WriteDataSet2D("/Grid", "Bathymetry", bathymetry ?? new double[grid.IUB, grid.JUB]);
            var water = new int[grid.IUB, grid.JUB];
            for (int i = 0; i < grid.IUB; i++)
                for (int j = 0; j < grid.JUB; j++)
                    water[i, j] = mapping == null || mapping[i, j] ? 1 : 0;
            WriteDataSet2D("/Grid", "WaterPoints2D", water);
        }

        /// <summary>Writes /Time/Time_&lt;index&gt; (index from 1) once; later calls for the same index do nothing.</summary>
        public void WriteInstant(int index, DateTime instant)
        {
            if (!instants.Add(index))
                return;
            var time = new double[] { instant.Year, instant.Month, instant.Day, instant.Hour, instant.Minute,
                instant.Second + instant.Millisecond / 1000.0 };
            Write("/Time", "Time_" + index.ToString("00000"), H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(time), time.Length);
        }

        /// <summary>Writes the field values[i, j] as the data set group/name (stored J × I).</summary>
        public void WriteDataSet2D(string group, string name, double[,] values)
        {
            int ni = values.GetLength(0), nj = values.GetLength(1);
            var stored = new double[nj, ni];
            for (int i = 0; i < ni; i++)
                for (int j = 0; j < nj; j++)
                    stored[j, i] = values[i, j];
            Write(group, name, H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(stored), nj, ni);
        }

        /// <summary>Writes the integer field values[i, j] as the data set group/name (stored J × I).</summary>
        public void WriteDataSet2D(string group, string name, int[,] values)
        {
            int ni = values.GetLength(0), nj = values.GetLength(1);
            var stored = new int[nj, ni];
            for (int i = 0; i < ni; i++)
                for (int j = 0; j < nj; j++)
                    stored[j, i] = values[i, j];
            Write(group, name, H5T.H5Type.NATIVE_INT, new H5Array<int>(stored), nj, ni);
        }

        /// <summary>Writes the field values[i, j, k] as the data set group/name (stored K × J × I).</summary>
        public void WriteDataSet3D(string group, string name, double[,,] values)
        {
            int ni = values.GetLength(0), nj = values.GetLength(1), nk = values.GetLength(2);
            var stored = new double[nk, nj, ni];
            for (int i = 0; i < ni; i++)
                for (int j = 0; j < nj; j++)
                    for (int k = 0; k < nk; k++)
                        stored[k, j, i] = values[i, j, k];
            Write(group, name, H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(stored), nk, nj, ni);
        }

        /// <summary>Writes the integer field values[i, j, k] as the data set group/name (stored K × J × I).</summary>
        public void WriteDataSet3D(string group, string name, int[,,] values)
        {
            int ni = values.GetLength(0), nj = values.GetLength(1), nk = values.GetLength(2);
            var stored = new int[nk, nj, ni];
            for (int i = 0; i < ni; i++)
                for (int j = 0; j < nj; j++)
                    for (int k = 0; k < nk; k++)
                        stored[k, j, i] = values[i, j, k];
            Write(group, name, H5T.H5Type.NATIVE_INT, new H5Array<int>(stored), nk, nj, ni);
        }

        /// <summary>Writes a data set as stored (dims in file order), e.g. one copied from another file.</summary>
        public void WriteRaw<T>(string group, string name, H5T.H5Type type, H5Array<T> buffer, params long[] dims)
        {
            Write(group, name, type, buffer, dims);
        }

        private void Write<T>(string group, string name, H5T.H5Type type, H5Array<T> buffer, params long[] dims)
        {
            lock (HDFReader.HdfLocker)
            {
                var groupId = OpenGroup(group);
                H5DataSpaceId space = H5S.create_simple(dims.Length, dims);
                H5DataSetId dataSet = H5D.create(groupId, name, type, space);
                H5D.write(dataSet, new H5DataTypeId(type), buffer);
                H5D.close(dataSet);
                H5S.close(space);
                H5G.close(groupId);
            }
        }

        /// <summary>Opens the group, creating it and its parents first when they do not exist yet.</summary>
        private H5GroupId OpenGroup(string group)
        {
            string path = "";
            foreach (var part in group.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                path += "/" + part;
                if (groups.Add(path))
                    H5G.close(H5G.create(file, path));
            }
            return H5G.open(file, path);
        }

        public void Flush() { }

        /// <summary>Closes the file; the writer can no longer be used.</summary>
        public void Close()
        {
            lock (HDFReader.HdfLocker)
            {
                if (file != null)
                {
                    H5F.close(file);
                    file = null;
                }
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
