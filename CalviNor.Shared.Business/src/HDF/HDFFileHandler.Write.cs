using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Utils.HDF;
using HDF5DotNet;

namespace CalviNor.Shared.Business
{
    public static partial class HDFFileHandler
    {
        #region Writing

        /// <summary>
        /// Starts a grid-based file on the grid of gridData: /Grid with its corners, its mapping as water
        /// points and the bathymetry's values (zeros without one). Fields are added with
        /// AddGridDataToGridBaseHDFFile; CloseWriter ends the file.
        /// </summary>
        public static HDFWriter StartGridBasedHDFFile(string fileName, GridData gridData, GridData bathymetry = null)
        {
            var writer = new HDFWriter(fileName);
            writer.WriteGrid(gridData.Grid, gridData.Mapping, bathymetry == null ? null : bathymetry.Values);
            return writer;
        }

        /// <summary>Starts a file whose /Grid is a copy of the /Grid of the HDF5 file sourceFileName (every data set and subgroup as stored).</summary>
        public static HDFWriter StartHDFFileWriter(string sourceFileName, string fileName)
        {
            var writer = new HDFWriter(fileName);
            using (var reader = new HDFReader(sourceFileName))
                CopyGroup(reader, writer, "/Grid");
            return writer;
        }

        private static void CopyGroup(HDFReader reader, HDFWriter writer, string group)
        {
            foreach (var name in ChildNames(reader, group))
            {
                var path = group + "/" + name;
                if (reader.CheckIfGroupExists(path))
                {
                    CopyGroup(reader, writer, path);
                    continue;
                }
                lock (HDFReader.HdfLocker)
                {
                    H5GroupId groupId = H5G.open(reader.FileId, group);
                    H5DataSetId dataSet = H5D.open(groupId, name);
                    H5DataTypeId type = H5D.getType(dataSet);
                    H5DataSpaceId space = H5D.getSpace(dataSet);
                    long[] dims = H5S.getSimpleExtentDims(space);
                    long size = dims.Aggregate(1L, (a, b) => a * b);
                    if (H5T.getClass(type) == H5T.H5TClass.INTEGER)
                    {
                        var buffer = new H5Array<int>(new int[size]);
                        H5D.read(dataSet, new H5DataTypeId(H5T.H5Type.NATIVE_INT), buffer);
                        writer.WriteRaw(group, name, H5T.H5Type.NATIVE_INT, buffer, dims);
                    }
                    else
                    {
                        var buffer = new H5Array<double>(new double[size]);
                        H5D.read(dataSet, new H5DataTypeId(H5T.H5Type.NATIVE_DOUBLE), buffer);
                        writer.WriteRaw(group, name, H5T.H5Type.NATIVE_DOUBLE, buffer, dims);
                    }
                    H5S.close(space);
                    H5T.close(type);
                    H5D.close(dataSet);
                    H5G.close(groupId);
                }
            }
        }

        /// <summary>
        /// Adds the field as instant number index (from 1): /Time/Time_&lt;index&gt; from gridData.Instant and
        /// /Results/&lt;parameter&gt;/&lt;parameter&gt;_&lt;index&gt;.
        /// </summary>
        public static void AddGridDataToGridBaseHDFFile(HDFWriter writer, GridData gridData, Parameter parameter, int index)
        {
            if (gridData.Instant.HasValue)
                writer.WriteInstant(index, gridData.Instant.Value);
            writer.WriteDataSet2D("/Results/" + parameter.Name, parameter.Name + "_" + index.ToString("00000"), gridData.Values);
        }

        /// <summary>As AddGridDataToGridBaseHDFFile for a field of layers (stored K × J × I).</summary>
        public static void AddGridData3DToGridBaseHDFFile(HDFWriter writer, GridData3D gridData, Parameter parameter, int index)
        {
            if (gridData.Instant.HasValue)
                writer.WriteInstant(index, gridData.Instant.Value);
            writer.WriteDataSet3D("/Results/" + parameter.Name, parameter.Name + "_" + index.ToString("00000"), gridData.Values);
        }

        public static void CloseWriter(HDFWriter writer)
        {
            writer.Close();
        }

        /// <summary>
        /// Writes a grid-based file of one parameter: the grid and mapping of the first field, then every
        /// field in list order as instants 1, 2 … (each at its Instant).
        /// </summary>
        public static void WriteGridBasedHDFFile(string fileName, Parameter parameter, IList<GridData> gridDatas, IProgress<Tuple<int, string>> progress = null)
        {
            using (var writer = StartGridBasedHDFFile(fileName, gridDatas[0]))
            {
                for (int n = 0; n < gridDatas.Count; n++)
                {
                    AddGridDataToGridBaseHDFFile(writer, gridDatas[n], parameter, n + 1);
                    if (progress != null)
                        progress.Report(new Tuple<int, string>((n + 1) * 100 / gridDatas.Count, parameter.Name));
                }
            }
        }

        #endregion

        #region Working on files

        /// <summary>
        /// The field of the parameter at the file's instant nearest to instant (read with the first
        /// mapping element, geographic corners), or null when the file has no data set of the parameter.
        /// </summary>
        public static GridData GetGridDataFromHDFFile(string fileName, Parameter parameter, DateTime instant)
        {
            using (var hdf = LoadGridBasedHDFFile(fileName, "/Results", true))
            {
                var dataSet = hdf.GetDataSetByParameter(parameter).OrderBy(d => Math.Abs((d.DataSetInstant - instant).Ticks)).FirstOrDefault();
                if (dataSet == null)
                    return null;
                var gridData = hdf.GetGridData(dataSet.FullDataSetPath, hdf.MappingElements.FirstOrDefault(), dataSet.Rank == 3 ? hdf.NumberOfLayers : 0);
                gridData.Instant = dataSet.DataSetInstant;
                return gridData;
            }
        }

        /// <summary>Whether the file holds the parameter (by name) from start or earlier to end or later.</summary>
        public static bool ValidateHdfStartDateEndDateParameter(string fileName, DateTime start, DateTime end, string parameterName)
        {
            try
            {
                using (var hdf = LoadGridBasedHDFFile(fileName, "/Results", true))
                {
                    var instants = hdf.GetDataSetByParameter(new Parameter(parameterName)).Select(d => d.DataSetInstant).ToList();
                    return instants.Count > 0 && instants.Min() <= start && instants.Max() >= end;
                }
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error("Invalid HDF file " + fileName, e);
                return false;
            }
        }

        /// <summary>
        /// Merges grid-based files on one grid (e.g. consecutive runs) into outputFileName: the grid of the
        /// first file, then every instant of the files in time order; where files share an instant, the
        /// later file's fields are kept.
        /// </summary>
        public static void MergeHDFFiles(IList<string> fileNames, string outputFileName, bool useLatLon)
        {
            var files = fileNames.Select(f => LoadGridBasedHDFFile(f, "/Results", useLatLon)).ToList();
            try
            {
                var byInstant = new SortedDictionary<DateTime, GridBasedHDFFile>();
                foreach (var file in files)
                    foreach (var instant in file.Instants)
                        byInstant[instant] = file;
                using (var writer = StartHDFFileWriter(fileNames[0], outputFileName))
                {
                    int index = 1;
                    foreach (var pair in byInstant)
                    {
                        foreach (var dataSet in pair.Value.HDFDataSets.Where(d => d.DataSetInstant == pair.Key))
                        {
                            var reader = pair.Value.GetReader(pair.Value.Path);
                            writer.WriteInstant(index, pair.Key);
                            var name = dataSet.Parameter.Name + "_" + index.ToString("00000");
                            if (dataSet.Rank == 3)
                                writer.WriteDataSet3D(dataSet.DataSetGroup, name, reader.ReadDataSet3D_D(dataSet.FullDataSetPath));
                            else
                                writer.WriteDataSet2D(dataSet.DataSetGroup, name, reader.ReadDataSet2D_D(dataSet.FullDataSetPath));
                        }
                        index++;
                    }
                }
            }
            finally
            {
                foreach (var file in files)
                    file.Dispose();
            }
        }

        /// <summary>As InterpolateHDFFileToNewGrid onto the grid data of the file targetGridDataFile (.dat).</summary>
        public static void InterpolateHDFFileToNewGrid(string sourceFileName, string targetGridDataFile, string outputFileName,
            GridDataFactory.GridInterpolationMethods method, IProgress<Tuple<int, string>> progress, CancellationToken token,
            IList<Parameter> parameters = null, bool useLatLon = true)
        {
            InterpolateHDFFileToNewGrid(sourceFileName, new GridData(targetGridDataFile), outputFileName, method, progress, token, parameters, useLatLon);
        }

        /// <summary>
        /// Writes outputFileName on the grid and mapping of target (its values as bathymetry) with every 2-D
        /// field of the source file's /Results (only the given parameters when not null) carried onto it by
        /// the method (GridDataFactory.CreateFromGridData; cells out of reach hold target's fill value),
        /// instant by instant. Stops between fields when token is cancelled.
        /// </summary>
        public static void InterpolateHDFFileToNewGrid(string sourceFileName, GridData target, string outputFileName,
            GridDataFactory.GridInterpolationMethods method, IProgress<Tuple<int, string>> progress, CancellationToken token,
            IList<Parameter> parameters = null, bool useLatLon = true)
        {
            using (var source = LoadGridBasedHDFFile(sourceFileName, "/Results", useLatLon))
            using (var writer = StartGridBasedHDFFile(outputFileName, target, target))
            {
                var instants = source.Instants;
                var dataSets = source.HDFDataSets.Where(d => d.Rank == 2
                    && (parameters == null || parameters.Any(p => p.Name.ToLower() == d.Parameter.Name.ToLower()))).ToList();
                int done = 0;
                foreach (var dataSet in dataSets)
                {
                    if (token.IsCancellationRequested)
                        break;
                    var field = source.GetGridData(dataSet.FullDataSetPath, source.MappingElements.FirstOrDefault());
                    var result = GridDataFactory.CreateFromGridData(target, field, method, target.FillValue);
                    result.Instant = dataSet.DataSetInstant;
                    AddGridDataToGridBaseHDFFile(writer, result, dataSet.Parameter, instants.IndexOf(dataSet.DataSetInstant) + 1);
                    done++;
                    if (progress != null)
                        progress.Report(new Tuple<int, string>(done * 100 / dataSets.Count, dataSet.FullDataSetPath));
                }
            }
        }

        #endregion
    }
}
