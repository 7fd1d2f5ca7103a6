using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using CalviNor.Shared.Domain;
using CalviNor.Utils.HDF;
using CalviNor.Utils.NetCDF;

namespace CalviNor.Shared.Business
{
    public static partial class HDFFileHandler
    {
        /// <summary>Parameters of the Copernicus Marine (MyOcean) variable names; other names are parameters of their own.</summary>
        private static readonly Dictionary<string, string> MyOceanParameters = new Dictionary<string, string>
        {
            { "thetao", "temperature" }, { "so", "salinity" }, { "uo", "velocity U" }, { "vo", "velocity V" },
            { "zos", "water level" }, { "bottomT", "bottom temperature" }, { "mlotst", "mixed layer thickness" }
        };

        /// <summary>
        /// Converts a MeteoGalicia WRF forecast (NetCDF: 2-D lat/lon on the x/y dimensions, or 1-D lat/lon,
        /// hourly "time") into a MOHID grid file with one data set per instant of each variable named in
        /// parameters (NetCDF variable name → parameter).
        /// </summary>
        public static void ConvertMeteoGalizaToHDF5(string netCDFFileName, string hdfFileName, IDictionary<string, Parameter> parameters,
            IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            using (var nc = new NetCDFReader(netCDFFileName))
            {
                int nx = nc.GetVariableVector("x").Count, ny = nc.GetVariableVector("y").Count;
                if (nx == 0 || ny == 0)
                {
                    nx = nc.GetVariableVector(CoordinateName(nc, "lon", "longitude")).Count;
                    ny = nc.GetVariableVector(CoordinateName(nc, "lat", "latitude")).Count;
                }
                ConvertNetCDFGrid(new[] { nc }, parameters.Select(p => new Tuple<NetCDFReader, string, Parameter>(nc, p.Key, p.Value)).ToList(),
                    hdfFileName, nx, ny, progress, token);
            }
        }

        /// <summary>
        /// Converts a MOHID result published as NetCDF (THREDDS) into a MOHID grid file: the grid has
        /// x × y cells (lon/lat either 1-D or x·y values), one data set per instant of each variable named in
        /// parameters (NetCDF variable name → parameter), the surface layer of 3-D variables.
        /// </summary>
        public static void ConvertMohidThreddsToHdf5(string netCDFFileName, string hdfFileName, IDictionary<string, Parameter> parameters,
            int x, int y, IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            using (var nc = new NetCDFReader(netCDFFileName))
                ConvertNetCDFGrid(new[] { nc }, parameters.Select(p => new Tuple<NetCDFReader, string, Parameter>(nc, p.Key, p.Value)).ToList(),
                    hdfFileName, x, y, progress, token);
        }

        /// <summary>
        /// Converts Copernicus Marine (MyOcean) NetCDF files on one regular grid (1-D lon/lat) into one MOHID
        /// grid file; variables maps each variable name to the file holding it. The surface layer of 3-D
        /// variables is taken. errorCode is set (and nothing more written) when a file lacks its variable.
        /// </summary>
        public static void ConvertMyOceanToHDF5(IDictionary<string, string> variables, string hdfFileName,
            IProgress<Tuple<int, string>> progress, CancellationToken token, ref string errorCode)
        {
            var readers = new List<NetCDFReader>();
            try
            {
                var fields = new List<Tuple<NetCDFReader, string, Parameter>>();
                foreach (var variable in variables)
                {
                    var nc = new NetCDFReader(variable.Value);
                    readers.Add(nc);
                    if (!nc.GetVariableNames().Contains(variable.Key))
                    {
                        errorCode = "Variable " + variable.Key + " not found in " + variable.Value;
                        return;
                    }
                    string name;
                    fields.Add(new Tuple<NetCDFReader, string, Parameter>(nc, variable.Key,
                        ParameterManager.Instance.GetByName(MyOceanParameters.TryGetValue(variable.Key, out name) ? name : variable.Key)));
                }
                var first = readers[0];
                int nx = first.GetVariableVector(CoordinateName(first, "longitude", "lon", "nav_lon")).Count;
                int ny = first.GetVariableVector(CoordinateName(first, "latitude", "lat", "nav_lat")).Count;
                ConvertNetCDFGrid(readers, fields, hdfFileName, nx, ny, progress, token);
            }
            catch (Exception e)
            {
                errorCode = e.Message;
                Logger.GetLogger().Error("Error converting MyOcean files", e);
            }
            finally
            {
                foreach (var nc in readers)
                    nc.Dispose();
            }
        }

        /// <summary>The first of the names that is a variable of the file.</summary>
        private static string CoordinateName(NetCDFReader nc, params string[] names)
        {
            foreach (var name in names)
                if (nc.GetVariableVector(name).Count > 0)
                    return name;
            throw new FormatException("No coordinate variable " + string.Join("/", names) + " in " + nc.FileName);
        }

        /// <summary>
        /// The instants of the NetCDF "time" variable, from its units ("seconds|minutes|hours|days since
        /// yyyy-MM-dd[ HH:mm:ss]").
        /// </summary>
        private static IList<DateTime> ReadNetCDFTimes(NetCDFReader nc)
        {
            var times = nc.GetVariableVector("time");
            var units = nc.GetAttribute("time", "units") as string ?? "seconds since 1970-01-01 00:00:00";
            var match = Regex.Match(units.Trim(), @"^(\w+)\s+since\s+(.+)$");
            if (!match.Success)
                throw new FormatException("Unknown time units: " + units);
            var origin = DateTime.Parse(match.Groups[2].Value.Replace("UTC", "").Replace("T", " ").TrimEnd('Z', ' '), CultureInfo.InvariantCulture);
            double seconds;
            switch (match.Groups[1].Value.ToLower())
            {
                case "days": seconds = 86400; break;
                case "hours": seconds = 3600; break;
                case "minutes": seconds = 60; break;
                default: seconds = 1; break;
            }
            return times.Select(t => origin.AddSeconds(Math.Round(t * seconds, 3))).ToList();
        }

        /// <summary>
        /// Writes a MOHID grid file from NetCDF variables on one grid of nx × ny cells: the grid from the
        /// first file's lon/lat (1-D, or nx·ny values in row order), rows ordered south to north; for every
        /// variable (its file, name, parameter) and instant of its file's time, the surface layer (the first
        /// of a 3-D variable), with scale_factor/add_offset applied and _FillValue / missing_value / NaN as
        /// unmapped cells. The water points are the cells the first variable maps at its first instant.
        /// </summary>
        private static void ConvertNetCDFGrid(IList<NetCDFReader> files, IList<Tuple<NetCDFReader, string, Parameter>> fields, string hdfFileName,
            int nx, int ny, IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            var nc0 = files[0];
            var lon = nc0.GetVariableVector(CoordinateName(nc0, "lon", "longitude", "nav_lon"));
            var lat = nc0.GetVariableVector(CoordinateName(nc0, "lat", "latitude", "nav_lat"));
            bool twoD = lon.Count == nx * ny && lat.Count == nx * ny;
            Func<int, int, double> lonAt = (row, col) => twoD ? lon[row * nx + col] : lon[col];
            Func<int, int, double> latAt = (row, col) => twoD ? lat[row * nx + col] : lat[row];
            bool flip = latAt(0, 0) > latAt(ny - 1, 0);
            var centerX = new double[ny, nx];
            var centerY = new double[ny, nx];
            for (int i = 0; i < ny; i++)
                for (int j = 0; j < nx; j++)
                {
                    int row = flip ? ny - 1 - i : i;
                    centerX[i, j] = lonAt(row, j);
                    centerY[i, j] = latAt(row, j);
                }
            var grid = Grid.BuildVariableGrid(centerX, centerY);

            HDFWriter writer = null;
            try
            {
                int done = 0;
                foreach (var field in fields)
                {
                    var nc = field.Item1;
                    var times = ReadNetCDFTimes(nc);
                    var values = nc.GetVariableVector(field.Item2);
                    double? fill = AsDouble(nc.GetAttribute(field.Item2, "_FillValue")) ?? AsDouble(nc.GetAttribute(field.Item2, "missing_value"));
                    double scale = AsDouble(nc.GetAttribute(field.Item2, "scale_factor")) ?? 1;
                    double offset = AsDouble(nc.GetAttribute(field.Item2, "add_offset")) ?? 0;
                    int cells = nx * ny;
                    int layers = Math.Max(1, values.Count / Math.Max(1, times.Count * cells));
                    for (int n = 0; n < times.Count; n++)
                    {
                        if (token.IsCancellationRequested)
                            return;
                        var gridData = new GridData(grid) { Instant = times[n], FillValue = -99 };
                        int start = n * layers * cells;
                        for (int i = 0; i < ny; i++)
                            for (int j = 0; j < nx; j++)
                            {
                                int row = flip ? ny - 1 - i : i;
                                double raw = values[start + row * nx + j];
                                bool valid = !double.IsNaN(raw) && (!fill.HasValue || raw != fill.Value);
                                gridData.Mapping[i, j] = valid;
                                gridData.Values[i, j] = valid ? raw * scale + offset : gridData.FillValue;
                            }
                        if (writer == null)
                            writer = StartGridBasedHDFFile(hdfFileName, gridData);
                        AddGridDataToGridBaseHDFFile(writer, gridData, field.Item3, n + 1);
                    }
                    done++;
                    if (progress != null)
                        progress.Report(new Tuple<int, string>(done * 100 / fields.Count, field.Item3.Name));
                }
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        private static double? AsDouble(object value)
        {
            return value is double d ? d : (double?)null;
        }
    }
}
