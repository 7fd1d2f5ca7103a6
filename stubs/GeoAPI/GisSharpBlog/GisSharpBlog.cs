// Stand-in for GisSharpBlog.NetTopologySuite (NetTopologySuite <= 1.7): the old names that some
// parts still use. They are the NetTopologySuite 1.x classes of this assembly under their old
// namespace, so both kinds of callers share one implementation (handed on to NetTopologySuite 2).
using GeoAPI.Geometries;
using NTS = NetTopologySuite.Geometries;

namespace GisSharpBlog.NetTopologySuite.Geometries
{
    /// <summary>
    /// The old coordinate class. Internal (seen only by CalviNor.Utils, which names it in full) so
    /// that "Coordinate" in files importing both GeoAPI.Geometries and this namespace stays
    /// GeoAPI.Geometries.Coordinate.
    /// </summary>
    internal class Coordinate : GeoAPI.Geometries.Coordinate
    {
        public Coordinate() { }
        public Coordinate(double x, double y) : base(x, y) { }
        public Coordinate(double x, double y, double z) : base(x, y, z) { }
    }

    public class Point : NTS.Point
    {
        public Point(GeoAPI.Geometries.Coordinate coordinate) : base(coordinate) { }
        public Point(ICoordinate coordinate) : base(coordinate) { }
        public Point(double x, double y) : base(x, y) { }
        public Point(double x, double y, double z) : base(x, y, z) { }
    }

    public class LineString : NTS.LineString
    {
        public LineString(GeoAPI.Geometries.Coordinate[] points) : base(points) { }
        public LineString(ICoordinate[] points) : base(points) { }
    }

    public class LinearRing : NTS.LinearRing
    {
        public LinearRing(GeoAPI.Geometries.Coordinate[] points) : base(points) { }
        public LinearRing(ICoordinate[] points) : base(points) { }
    }

    public class Polygon : NTS.Polygon
    {
        public Polygon(ILinearRing shell) : base(shell) { }
        public Polygon(ILinearRing shell, ILinearRing[] holes) : base(shell, holes) { }
    }

    public class GeometryCollection : NTS.GeometryCollection
    {
        public GeometryCollection(IGeometry[] geometries) : base(geometries) { }
    }

    public class MultiPolygon : NTS.MultiPolygon
    {
        public MultiPolygon(IPolygon[] polygons) : base(polygons) { }
    }
}

namespace GisSharpBlog.NetTopologySuite.IO
{
    public class WKTReader : global::NetTopologySuite.IO.WKTReader
    {
        public WKTReader() { }
        public WKTReader(IGeometryFactory factory) : base(factory) { }
    }

    public class WKBReader : global::NetTopologySuite.IO.WKBReader
    {
        public WKBReader() { }
        public WKBReader(IGeometryFactory factory) : base(factory) { }
    }

    public class WKBWriter : global::NetTopologySuite.IO.WKBWriter
    {
        public WKBWriter() { }
    }
}
