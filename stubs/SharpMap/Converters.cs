// Stand-in for SharpMap (SharpMap.Converters.WellKnownText.GeometryToWKT,
// SharpMap.Converters.WellKnownBinary.GeometryToWKB): old SharpMap geometries to Well-Known Text,
// GeoAPI geometries to Well-Known Binary (by the GeoAPI stand-in, NetTopologySuite 2 underneath).
using NetTopologySuite.IO;

namespace SharpMap.Converters.WellKnownText
{
    public static class GeometryToWKT
    {
        public static string Write(SharpMap.Geometries.IGeometry geometry) { return geometry.AsText(); }
    }
}

namespace SharpMap.Converters.WellKnownBinary
{
    public static class GeometryToWKB
    {
        /// <summary>Little-endian WKB.</summary>
        public static byte[] Write(GeoAPI.Geometries.IGeometry geometry) { return new WKBWriter().Write(geometry); }
    }
}
