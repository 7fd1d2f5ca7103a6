// Stand-in for Brejc.DemLibrary (not served): a raster digital elevation model, read from SRTM
// .hgt tiles. A tile named like N38W009.hgt covers one degree from its south-west corner; it holds
// big-endian 16-bit heights in metres, rows from north to south, 1201 x 1201 (SRTM3) or 3601 x 3601
// (SRTM1) samples; -32768 marks a void.
using System;
using System.Globalization;
using System.IO;
using Brejc.Geometry;

namespace Brejc.DemLibrary
{
    public interface IRasterDigitalElevationModel
    {
        /// <summary>The area the samples cover, in degrees.</summary>
        Bounds2 Bounds { get; }

        /// <summary>Number of samples along a parallel (columns).</summary>
        int LonLength { get; }

        /// <summary>Number of samples along a meridian (rows).</summary>
        int LatLength { get; }

        /// <summary>The position of sample (column, row); row 0 is the southern edge.</summary>
        GeoPosition GetGeoPosition(int lonIndex, int latIndex);

        /// <summary>The height at sample (column, row), or Double.MinValue for a void.</summary>
        double GetElevationForDataPoint(int lonIndex, int latIndex);
    }

    /// <summary>Heights on a regular latitude/longitude grid whose corner samples lie on the bounds.</summary>
    public class RasterDigitalElevationModel : IRasterDigitalElevationModel
    {
        private readonly double[,] heights;

        /// <summary>heights[row, column], row 0 southernmost; Double.MinValue marks a void.</summary>
        public RasterDigitalElevationModel(Bounds2 bounds, double[,] heights)
        {
            Bounds = bounds;
            this.heights = heights;
        }

        public Bounds2 Bounds { get; private set; }

        public int LonLength
        {
            get { return heights.GetLength(1); }
        }

        public int LatLength
        {
            get { return heights.GetLength(0); }
        }

        public GeoPosition GetGeoPosition(int lonIndex, int latIndex)
        {
            return new GeoPosition(Bounds.MinX + lonIndex * Bounds.DeltaX / Math.Max(1, LonLength - 1),
                                   Bounds.MinY + latIndex * Bounds.DeltaY / Math.Max(1, LatLength - 1));
        }

        public double GetElevationForDataPoint(int lonIndex, int latIndex)
        {
            return heights[latIndex, lonIndex];
        }

        /// <summary>Reads an SRTM .hgt tile; its corner comes from the file name (e.g. S23W044.hgt).</summary>
        public static RasterDigitalElevationModel LoadHgtFile(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName).ToUpperInvariant();
            if (name.Length < 7 || (name[0] != 'N' && name[0] != 'S') || (name[3] != 'E' && name[3] != 'W'))
                throw new ArgumentException("An SRTM tile is named like N38W009.hgt: " + fileName, "fileName");
            int latitude = int.Parse(name.Substring(1, 2), CultureInfo.InvariantCulture) * (name[0] == 'S' ? -1 : 1);
            int longitude = int.Parse(name.Substring(4, 3), CultureInfo.InvariantCulture) * (name[3] == 'W' ? -1 : 1);

            byte[] bytes = File.ReadAllBytes(fileName);
            int size = (int)Math.Round(Math.Sqrt(bytes.Length / 2));
            if (size * size * 2 != bytes.Length)
                throw new InvalidDataException("Not a square grid of 16-bit samples: " + fileName);

            double[,] heights = new double[size, size];
            for (int fileRow = 0; fileRow < size; fileRow++)
            {
                for (int column = 0; column < size; column++)
                {
                    int at = (fileRow * size + column) * 2;
                    short value = (short)((bytes[at] << 8) | bytes[at + 1]);
                    heights[size - 1 - fileRow, column] = value == short.MinValue ? double.MinValue : value;
                }
            }
            return new RasterDigitalElevationModel(new Bounds2(longitude, latitude, longitude + 1, latitude + 1), heights);
        }
    }
}
