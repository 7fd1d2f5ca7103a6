// Stand-in for SharpMap.Extensions (SharpMap.Layers GdalRasterLayer, GdalRasterLayerCachingProxy):
// a raster file read through GDAL (libgdal by DllImport). It gives the raster's values (bands,
// geotransform, values at a point) and draws the raster on the map: several bands as RGB, one band
// through its colour table or as grey stretched between its smallest and largest value, no-data
// transparent. ReprojectToMap makes it draw and report its extent in the map's coordinate system
// (each map pixel is taken back to the raster's own system by DotSpatial.Projections).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using SharpMap.Data;
using SharpMap.Extensions;

namespace SharpMap.Layers
{
    public class GdalRasterLayer : Layer, ICanQueryLayer
    {
        readonly object gdalLock = new object();
        IntPtr dataset;
        readonly double[] geoTransform;
        readonly double[] inverse;
        Envelope envelope;
        ProjectionInfo target;

        public GdalRasterLayer(string layerName, string filename)
        {
            LayerName = layerName;
            Filename = filename;
            dataset = Gdal.Open(filename);
            Size = new Size(Gdal.GDALGetRasterXSize(dataset), Gdal.GDALGetRasterYSize(dataset));
            Bands = Gdal.GDALGetRasterCount(dataset);
            geoTransform = Gdal.GeoTransform(dataset);
            var t = geoTransform;
            double det = t[1] * t[5] - t[2] * t[4];
            inverse = new[] { t[5] / det, -t[2] / det, -t[4] / det, t[1] / det };
            Proj4Projection = OriginalProj4Projection = Gdal.Proj4(dataset);
            try { Projection = string.IsNullOrEmpty(Proj4Projection) ? string.Empty : ProjectionInfo.FromProj4String(Proj4Projection).ToEsriString(); }
            catch (Exception) { Projection = string.Empty; }
            IsQueryEnabled = true;
            ResetEnvolope();
        }

        public string Filename { get; private set; }
        /// <summary>The proj4 string of the file's own coordinate system (empty when it has none).</summary>
        public string OriginalProj4Projection { get; set; }
        /// <summary>The raster's coordinate system as ESRI WKT (kept beside Proj4Projection).</summary>
        public string Projection { get; set; }
        /// <summary>Columns and rows of the raster.</summary>
        public Size Size { get; private set; }
        public int Bands { get; private set; }
        /// <summary>GDAL's six coefficients from (column, row) to the raster's own coordinates.</summary>
        public double[] GeoTransform { get { return (double[])geoTransform.Clone(); } }
        public bool IsQueryEnabled { get; set; }

        ProjectionInfo Source
        {
            get { return string.IsNullOrEmpty(Proj4Projection) ? null : ProjectionInfo.FromProj4String(Proj4Projection); }
        }

        /// <summary>The extent: in the raster's own system, or in the map's after ReprojectToMap.</summary>
        public override Envelope Envelope { get { return envelope == null ? null : new Envelope(envelope); } }

        /// <summary>Sets the extent back to the raster's own (from its geotransform).</summary>
        public void ResetEnvolope()
        {
            var e = new Envelope();
            foreach (var c in new[] { new[] { 0.0, 0.0 }, new[] { Size.Width, 0.0 }, new[] { 0.0, Size.Height }, new[] { Size.Width, (double)Size.Height } })
                e.ExpandToInclude(WorldOf(c[0], c[1]));
            envelope = e;
        }

        /// <summary>Draws and reports the raster in the given system (null: in its own system).</summary>
        public void ReprojectToMap(ProjectionInfo map = null)
        {
            target = map;
            ResetEnvolope();
            var source = Source;
            if (target != null && source != null)
                envelope = GeometryTransform.TransformBox(envelope, source, target);
        }

        Coordinate WorldOf(double col, double row)
        {
            var t = geoTransform;
            return new Coordinate(t[0] + col * t[1] + row * t[2], t[3] + col * t[4] + row * t[5]);
        }

        void PixelOf(double x, double y, out double col, out double row)
        {
            double dx = x - geoTransform[0], dy = y - geoTransform[3];
            col = inverse[0] * dx + inverse[1] * dy;
            row = inverse[2] * dx + inverse[3] * dy;
        }

        /// <summary>The no-data value of a band (1-based), NaN when it has none.</summary>
        public double GetNoDataValue(int band)
        {
            lock (gdalLock) return Gdal.NoData(Band(band));
        }

        /// <summary>The values of a window of a band (1-based), row by row.</summary>
        public double[] ReadBand(int band, int xOff, int yOff, int width, int height)
        {
            lock (gdalLock) return Gdal.Read(Band(band), xOff, yOff, width, height, width, height);
        }

        IntPtr Band(int band)
        {
            if (dataset == IntPtr.Zero) throw new ObjectDisposedException(LayerName);
            if (band < 1 || band > Bands) throw new ArgumentOutOfRangeException("band");
            return Gdal.GDALGetRasterBand(dataset, band);
        }

        /// <summary>
        /// The value of every band at a point given in the layer's current coordinates (the map's
        /// after ReprojectToMap); null outside the raster.
        /// </summary>
        public double[] GetPixelValues(Coordinate point)
        {
            var xy = new[] { point.X, point.Y };
            var source = Source;
            if (target != null && source != null) Reproject.ReprojectPoints(xy, null, target, source, 0, 1);
            double col, row;
            PixelOf(xy[0], xy[1], out col, out row);
            if (double.IsNaN(col) || double.IsNaN(row) || col < 0 || row < 0 || col >= Size.Width || row >= Size.Height) return null;
            var values = new double[Bands];
            for (int b = 1; b <= Bands; b++) values[b - 1] = ReadBand(b, (int)col, (int)row, 1, 1)[0];
            return values;
        }

        /// <summary>Adds a table with one row: the band values at the centre of the box (none outside the raster).</summary>
        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            var table = new FeatureDataTable(LayerName);
            for (int b = 1; b <= Bands; b++) table.Columns.Add("Value" + b, typeof(double));
            var centre = box.Centre;
            var values = centre == null ? null : GetPixelValues(centre);
            if (values != null)
            {
                var row = table.NewRow();
                for (int b = 0; b < values.Length; b++) row[b] = values[b];
                row.Geometry = NetTopologySuite.Geometries.GeometryFactory.Default.CreatePoint(centre);
                table.AddRow(row);
            }
            ds.Tables.Add(table);
        }

        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds)
        {
            ExecuteIntersectionQuery(geometry.EnvelopeInternal, ds);
        }

        public override void Render(Graphics g, Map map)
        {
            using (var image = RenderImage(map))
                if (image != null) g.DrawImage(image, 0, 0, map.Size.Width, map.Size.Height);
        }

        /// <summary>The raster as seen in the map's view, as an image of the map's size (null when out of view).</summary>
        internal Bitmap RenderImage(Map map)
        {
            int width = map.Size.Width, height = map.Size.Height;
            if (width <= 0 || height <= 0 || dataset == IntPtr.Zero) return null;
            var view = map.Envelope;
            if (envelope == null || !view.Intersects(envelope)) return null;
            var source = Source;
            bool reproject = target != null && source != null;

            // The window of the file that the view covers, read at most at the map's resolution.
            var sourceView = reproject ? GeometryTransform.TransformBox(view, target, source) : view;
            double minCol = double.MaxValue, minRow = double.MaxValue, maxCol = double.MinValue, maxRow = double.MinValue;
            foreach (var c in new[] { new[] { sourceView.MinX, sourceView.MinY }, new[] { sourceView.MaxX, sourceView.MinY },
                                      new[] { sourceView.MinX, sourceView.MaxY }, new[] { sourceView.MaxX, sourceView.MaxY } })
            {
                double col, row;
                PixelOf(c[0], c[1], out col, out row);
                minCol = Math.Min(minCol, col); maxCol = Math.Max(maxCol, col);
                minRow = Math.Min(minRow, row); maxRow = Math.Max(maxRow, row);
            }
            int x0 = Math.Max(0, (int)Math.Floor(minCol)), y0 = Math.Max(0, (int)Math.Floor(minRow));
            int x1 = Math.Min(Size.Width, (int)Math.Ceiling(maxCol)), y1 = Math.Min(Size.Height, (int)Math.Ceiling(maxRow));
            if (x1 <= x0 || y1 <= y0) return null;
            int winW = x1 - x0, winH = y1 - y0;
            int bufW = Math.Max(1, Math.Min(winW, width)), bufH = Math.Max(1, Math.Min(winH, height));

            int bands = Math.Min(Bands, 3);
            var data = new double[bands][];
            var noData = new double[bands];
            int[] palette = null;
            lock (gdalLock)
            {
                for (int b = 0; b < bands; b++)
                {
                    var band = Gdal.GDALGetRasterBand(dataset, b + 1);
                    data[b] = Gdal.Read(band, x0, y0, winW, winH, bufW, bufH);
                    noData[b] = Gdal.NoData(band);
                }
                if (bands == 1) palette = Gdal.ColorTable(Gdal.GDALGetRasterBand(dataset, 1));
            }

            // Grey or colour scale: each band stretched between its smallest and largest value.
            var min = new double[bands];
            var scale = new double[bands];
            for (int b = 0; b < bands; b++)
            {
                double lo = double.MaxValue, hi = double.MinValue;
                foreach (var v in data[b])
                    if (!IsNoData(v, noData[b])) { if (v < lo) lo = v; if (v > hi) hi = v; }
                bool bytes = bands == 3 && lo >= 0 && hi <= 255;
                min[b] = bytes ? 0 : lo;
                scale[b] = bytes ? 1 : hi > lo ? 255.0 / (hi - lo) : 0;
            }

            var pixels = new int[width * height];
            var xy = new double[width * 2];
            for (int py = 0; py < height; py++)
            {
                for (int px = 0; px < width; px++)
                {
                    var w = map.ImageToWorld(new PointF(px + 0.5f, py + 0.5f));
                    xy[2 * px] = w.X;
                    xy[2 * px + 1] = w.Y;
                }
                if (reproject) Reproject.ReprojectPoints(xy, null, target, source, 0, width);
                for (int px = 0; px < width; px++)
                {
                    double col, row;
                    PixelOf(xy[2 * px], xy[2 * px + 1], out col, out row);
                    if (double.IsNaN(col) || double.IsNaN(row) || col < x0 || row < y0 || col >= x1 || row >= y1) continue;
                    int bx = Math.Min(bufW - 1, (int)((col - x0) * bufW / winW));
                    int by = Math.Min(bufH - 1, (int)((row - y0) * bufH / winH));
                    int i = by * bufW + bx;
                    if (IsNoData(data[0][i], noData[0])) continue;
                    int argb;
                    if (palette != null)
                    {
                        int k = (int)data[0][i];
                        if (k < 0 || k >= palette.Length) continue;
                        argb = palette[k];
                    }
                    else if (bands == 3)
                        argb = unchecked((int)0xFF000000) | Level(data[0][i], min[0], scale[0]) << 16
                            | Level(data[1][i], min[1], scale[1]) << 8 | Level(data[2][i], min[2], scale[2]);
                    else
                    {
                        int v = Level(data[0][i], min[0], scale[0]);
                        argb = unchecked((int)0xFF000000) | v << 16 | v << 8 | v;
                    }
                    pixels[py * width + px] = argb;
                }
            }

            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var bits = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(pixels, y * width, IntPtr.Add(bits.Scan0, y * bits.Stride), width);
            bmp.UnlockBits(bits);
            return bmp;
        }

        static bool IsNoData(double v, double noData)
        {
            return double.IsNaN(v) || (!double.IsNaN(noData) && v == noData);
        }

        static int Level(double v, double min, double scale)
        {
            return (int)Math.Max(0, Math.Min(255, (v - min) * scale));
        }

        protected override void ReleaseManagedResources()
        {
            lock (gdalLock)
            {
                if (dataset != IntPtr.Zero) Gdal.GDALClose(dataset);
                dataset = IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// A GDAL raster layer that keeps its last drawn image and draws it again while the view
    /// (extent and size) stays the same.
    /// </summary>
    public class GdalRasterLayerCachingProxy : Layer, ICanQueryLayer
    {
        Bitmap cache;
        Envelope cachedView, cachedEnvelope;
        Size cachedSize;

        public GdalRasterLayerCachingProxy(GdalRasterLayer innerLayer)
        {
            InnerLayer = innerLayer;
            LayerName = innerLayer.LayerName;
            Proj4Projection = innerLayer.Proj4Projection;
            SRID = innerLayer.SRID;
        }

        public GdalRasterLayer InnerLayer { get; private set; }

        public override Envelope Envelope { get { return InnerLayer.Envelope; } }

        public bool IsQueryEnabled
        {
            get { return InnerLayer.IsQueryEnabled; }
            set { InnerLayer.IsQueryEnabled = value; }
        }

        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds) { InnerLayer.ExecuteIntersectionQuery(box, ds); }
        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds) { InnerLayer.ExecuteIntersectionQuery(geometry, ds); }

        public override void Render(Graphics g, Map map)
        {
            var view = map.Envelope;
            if (cache == null || cachedSize != map.Size || !view.Equals(cachedView) || !Equals(InnerLayer.Envelope, cachedEnvelope))
            {
                if (cache != null) cache.Dispose();
                cache = InnerLayer.RenderImage(map);
                cachedView = view;
                cachedSize = map.Size;
                cachedEnvelope = InnerLayer.Envelope;
            }
            if (cache != null) g.DrawImage(cache, 0, 0, map.Size.Width, map.Size.Height);
        }

        protected override void ReleaseManagedResources()
        {
            if (cache != null) cache.Dispose();
            cache = null;
            InnerLayer.Dispose();
        }
    }
}
