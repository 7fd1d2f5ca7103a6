// Stand-in for the GDAL binding of SharpMap.Extensions: the few GDAL C API calls the raster layer
// needs, called by DllImport on the system's libgdal (Debian: libgdal-dev gives libgdal.so).
using System;
using System.Runtime.InteropServices;

namespace SharpMap.Extensions
{
    internal static class Gdal
    {
        const string Lib = "gdal";
        const int GA_ReadOnly = 0;
        const int GF_Read = 0;
        const int GDT_Float64 = 7;

        static bool registered;
        static readonly object registerLock = new object();

        [DllImport(Lib)] static extern void GDALAllRegister();
        [DllImport(Lib, CharSet = CharSet.Ansi)] static extern IntPtr GDALOpen(string filename, int access);
        [DllImport(Lib)] internal static extern void GDALClose(IntPtr dataset);
        [DllImport(Lib)] internal static extern int GDALGetRasterXSize(IntPtr dataset);
        [DllImport(Lib)] internal static extern int GDALGetRasterYSize(IntPtr dataset);
        [DllImport(Lib)] internal static extern int GDALGetRasterCount(IntPtr dataset);
        [DllImport(Lib)] static extern int GDALGetGeoTransform(IntPtr dataset, [Out] double[] transform);
        [DllImport(Lib)] static extern IntPtr GDALGetProjectionRef(IntPtr dataset);
        [DllImport(Lib)] internal static extern IntPtr GDALGetRasterBand(IntPtr dataset, int band);
        [DllImport(Lib)] static extern double GDALGetRasterNoDataValue(IntPtr band, out int hasValue);
        [DllImport(Lib)] static extern int GDALRasterIO(IntPtr band, int rwFlag, int xOff, int yOff, int xSize, int ySize,
            [Out] double[] buffer, int bufXSize, int bufYSize, int bufType, int pixelSpace, int lineSpace);
        [DllImport(Lib)] static extern IntPtr GDALGetRasterColorTable(IntPtr band);
        [DllImport(Lib)] static extern int GDALGetColorEntryCount(IntPtr table);
        [DllImport(Lib)] static extern IntPtr GDALGetColorEntry(IntPtr table, int index);
        [DllImport(Lib, CharSet = CharSet.Ansi)] static extern IntPtr OSRNewSpatialReference(string wkt);
        [DllImport(Lib)] static extern void OSRDestroySpatialReference(IntPtr srs);
        [DllImport(Lib)] static extern int OSRExportToProj4(IntPtr srs, out IntPtr proj4);
        [DllImport(Lib)] static extern void VSIFree(IntPtr p);

        /// <summary>Opens a raster read-only; throws when GDAL cannot.</summary>
        internal static IntPtr Open(string filename)
        {
            lock (registerLock)
            {
                if (!registered) { GDALAllRegister(); registered = true; }
            }
            var ds = GDALOpen(filename, GA_ReadOnly);
            if (ds == IntPtr.Zero) throw new ApplicationException("GDAL could not open the raster '" + filename + "'");
            return ds;
        }

        /// <summary>The six coefficients from pixel/line to world (identity when the file has none).</summary>
        internal static double[] GeoTransform(IntPtr dataset)
        {
            var t = new double[6];
            if (GDALGetGeoTransform(dataset, t) != 0) t = new double[] { 0, 1, 0, 0, 0, 1 };
            return t;
        }

        /// <summary>The raster's coordinate system as a proj4 string (empty when it has none).</summary>
        internal static string Proj4(IntPtr dataset)
        {
            var wkt = Marshal.PtrToStringAnsi(GDALGetProjectionRef(dataset));
            if (string.IsNullOrEmpty(wkt)) return string.Empty;
            var srs = OSRNewSpatialReference(wkt);
            if (srs == IntPtr.Zero) return string.Empty;
            try
            {
                IntPtr p;
                if (OSRExportToProj4(srs, out p) != 0 || p == IntPtr.Zero) return string.Empty;
                var proj4 = Marshal.PtrToStringAnsi(p);
                VSIFree(p);
                return (proj4 ?? string.Empty).Trim();
            }
            finally { OSRDestroySpatialReference(srs); }
        }

        /// <summary>NaN when the band has no no-data value.</summary>
        internal static double NoData(IntPtr band)
        {
            int has;
            double v = GDALGetRasterNoDataValue(band, out has);
            return has != 0 ? v : double.NaN;
        }

        /// <summary>Reads a window of the band resampled to bufWidth x bufHeight values (row by row).</summary>
        internal static double[] Read(IntPtr band, int xOff, int yOff, int width, int height, int bufWidth, int bufHeight)
        {
            var buffer = new double[bufWidth * bufHeight];
            if (GDALRasterIO(band, GF_Read, xOff, yOff, width, height, buffer, bufWidth, bufHeight, GDT_Float64, 0, 0) != 0)
                throw new ApplicationException("GDAL could not read the raster band");
            return buffer;
        }

        /// <summary>The band's colour table as ARGB values (null when it has none).</summary>
        internal static int[] ColorTable(IntPtr band)
        {
            var table = GDALGetRasterColorTable(band);
            if (table == IntPtr.Zero) return null;
            var colors = new int[GDALGetColorEntryCount(table)];
            for (int i = 0; i < colors.Length; i++)
            {
                var e = GDALGetColorEntry(table, i);
                short r = Marshal.ReadInt16(e, 0), g = Marshal.ReadInt16(e, 2), b = Marshal.ReadInt16(e, 4), a = Marshal.ReadInt16(e, 6);
                colors[i] = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255);
            }
            return colors;
        }
    }
}
