using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CalviNor.Shared.Domain;
using CalviNor.Utils.NetCDF;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;

namespace CalviNor.Shared.Business
{
    /// <summary>
    /// Extracts XYZ point files (MOHID .xyz) from global data sets: the ETOPO1 relief grid (GMT NetCDF),
    /// SRTM (HGT) points and raster layers, within an area.
    /// </summary>
    public static partial class GlobalDataSetHandler
    {
        /// <summary>
        /// Writes the points of an ETOPO1 grid (GMT NetCDF: x/lon and y/lat vectors, z values in row
        /// order) that lie in the area to xyzFileName; invertSign writes depths (−z) instead of heights.
        /// Stops, writing nothing, when token is cancelled.
        /// </summary>
        public static void ExtractDataFromETOPO_v1(string etopoFileName, string xyzFileName, Envelope area, bool invertSign,
            IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            using (var nc = new NetCDFReader(etopoFileName))
            {
                var x = FirstVariable(nc, "x", "lon", "longitude");
                var y = FirstVariable(nc, "y", "lat", "latitude");
                var z = FirstVariable(nc, "z", "elevation", "Band1");
                var points = new List<IPoint>();
                for (int row = 0; row < y.Count; row++)
                {
                    if (token.IsCancellationRequested)
                        return;
                    if (y[row] < area.MinY || y[row] > area.MaxY)
                        continue;
                    for (int col = 0; col < x.Count; col++)
                    {
                        if (x[col] < area.MinX || x[col] > area.MaxX)
                            continue;
                        double value = z[row * x.Count + col];
                        points.Add(new Point(x[col], y[row], invertSign ? -value : value));
                    }
                    if (progress != null && row % 100 == 0)
                        progress.Report(new Tuple<int, string>(row * 100 / y.Count, "Reading ETOPO"));
                }
                Save(points, xyzFileName);
            }
        }

        /// <summary>
        /// Writes the SRTM points that lie in the area to xyzFileName; invertSign writes depths (−z).
        /// Stops, writing nothing, when token is cancelled.
        /// </summary>
        public static void ExtractDataFromHGT(XYZPoints hgtPoints, string xyzFileName, Envelope area, bool invertSign,
            IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            var points = new List<IPoint>();
            var all = hgtPoints.Geometries;
            for (int n = 0; n < all.Length; n++)
            {
                if (token.IsCancellationRequested)
                    return;
                var p = (IPoint)all[n];
                if (area.Contains(p.X, p.Y))
                    points.Add(new Point(p.X, p.Y, invertSign ? -p.Z : p.Z));
                if (progress != null && n % 10000 == 0)
                    progress.Report(new Tuple<int, string>(n * 100 / all.Length, "Selecting points"));
            }
            Save(points, xyzFileName);
        }

        private static IList<double> FirstVariable(NetCDFReader nc, params string[] names)
        {
            foreach (var name in names)
            {
                var values = nc.GetVariableVector(name);
                if (values.Count > 0)
                    return values;
            }
            throw new FormatException("No variable " + string.Join("/", names) + " in " + nc.FileName);
        }

        private static void Save(IList<IPoint> points, string xyzFileName)
        {
            new XYZPoints(points.ToArray()).SaveAs(xyzFileName);
        }
    }
}
