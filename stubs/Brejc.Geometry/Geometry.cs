// Stand-in for Brejc.Geometry (not served): the bounds and geographic position types the SharpMap
// elevation provider (007 HGTProvider) reads.
namespace Brejc.Geometry
{
    /// <summary>An axis-aligned rectangle (X = longitude, Y = latitude for elevation models).</summary>
    public class Bounds2
    {
        public Bounds2(double minX, double minY, double maxX, double maxY)
        {
            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
        }

        public double MinX { get; private set; }
        public double MinY { get; private set; }
        public double MaxX { get; private set; }
        public double MaxY { get; private set; }

        public double DeltaX
        {
            get { return MaxX - MinX; }
        }

        public double DeltaY
        {
            get { return MaxY - MinY; }
        }

        public bool IsInside(double x, double y)
        {
            return x >= MinX && x <= MaxX && y >= MinY && y <= MaxY;
        }
    }

    /// <summary>A position in degrees.</summary>
    public struct GeoPosition
    {
        public GeoPosition(double longitude, double latitude) : this()
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        public double Longitude { get; private set; }
        public double Latitude { get; private set; }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", Longitude, Latitude);
        }
    }
}

namespace Brejc.Geometry.GeoJSON
{
    /// <summary>GeoJSON geometry type names (the namespace 007's VectorFieldProvider imports).</summary>
    public static class GeoJsonGeometryTypes
    {
        public const string Point = "Point";
        public const string LineString = "LineString";
        public const string Polygon = "Polygon";
    }
}
