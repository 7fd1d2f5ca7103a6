/*
 * Turns the raster pixels of a layer group into an XYZ point file. Each GDAL layer, unwrapped from
 * its caching proxy when needed, is read one row of band 1 at a time. The kept pixels become
 * georeferenced points, gathered in memory until a single Save writes them all. Progress is
 * reported once per raster layer, and errors come back as message text instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using SharpMap.Layers;

namespace CalviNor.Shared.Business
{
    public static partial class GlobalDataSetHandler
    {
        /// <summary>
        /// Writes to xyzFileName the pixel centres (in each raster's own coordinates) and first-band values
        /// of the raster layers of the group, leaving out no-data pixels, values below minimumValue and,
        /// when area is given, pixels outside it. Returns an empty text, or what went wrong.
        /// </summary>
        public static string ExtractDataFromRasterGroup(LayerGroup rasterGroup, string xyzFileName, double minimumValue, Envelope area,
            IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            try
            {
                var points = new List<IPoint>();
                int done = 0;
                foreach (var layer in rasterGroup.Layers)
                {
                    // A caching proxy is unwrapped to its inner GDAL layer. A layer that is
                    // neither kind is skipped and is not counted in the progress.
                    var raster = layer is GdalRasterLayerCachingProxy proxy ? proxy.InnerLayer : layer as GdalRasterLayer;
                    if (raster == null)
                        continue;
                    var gt = raster.GeoTransform;
                    double noData = raster.GetNoDataValue(1);
                    int width = raster.Size.Width, height = raster.Size.Height;
                    for (int row = 0; row < height; row++)
                    {
                        // Checked once per row. On cancellation the method returns "Cancelled" and
                        // writes no file.
                        if (token.IsCancellationRequested)
                            return "Cancelled";
                        var values = raster.ReadBand(1, 0, row, width, 1);
                        for (int col = 0; col < width; col++)
                        {
                            double value = values[col];
                            if (value == noData || double.IsNaN(value) || value < minimumValue)
                                continue;
                            // Applies the affine geotransform at the pixel centre. With gt =
                            // {1000, 10, 0, 5000, 0, -10}, col 2 and row 3 give x = 1000 + 2.5*10
                            // = 1025 and y = 5000 + 3.5*-10 = 4965.
                            double x = gt[0] + (col + 0.5) * gt[1] + (row + 0.5) * gt[2];
                            double y = gt[3] + (col + 0.5) * gt[4] + (row + 0.5) * gt[5];
                            if (area == null || area.Contains(x, y))
                                points.Add(new Point(x, y, value));
                        }
                    }
                    done++;
                    if (progress != null)
                        progress.Report(new Tuple<int, string>(done * 100 / rasterGroup.Layers.Count, raster.LayerName));
                }
                Save(points, xyzFileName);
                return string.Empty;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
