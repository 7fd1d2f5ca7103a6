// Stand-in for GeoAPI (GeoAPI.Geometries interfaces): the geometry interfaces of GeoAPI 1.7 that the
// parts program against. They are implemented by the NetTopologySuite 1.x API classes of this
// assembly, which hand the geometry work on to NetTopologySuite 2.
using System;
using System.Collections.Generic;

namespace GeoAPI.Geometries
{
    public enum PrecisionModels { Floating = 0, FloatingSingle = 1, Fixed = 2 }

    public enum OgcGeometryType
    {
        Geometry = 0, Point = 1, LineString = 2, Polygon = 3, MultiPoint = 4,
        MultiLineString = 5, MultiPolygon = 6, GeometryCollection = 7
    }

    public interface IPrecisionModel
    {
        PrecisionModels PrecisionModelType { get; }
        bool IsFloating { get; }
        double Scale { get; }
        double MakePrecise(double val);
        void MakePrecise(Coordinate coord);
    }

    public interface IGeometryFactory
    {
        IPrecisionModel PrecisionModel { get; }
        int SRID { get; }
        IGeometry BuildGeometry(ICollection<IGeometry> geomList);
        IGeometry CreateGeometry(IGeometry g);
        IPoint CreatePoint(Coordinate coordinate);
        ILineString CreateLineString(Coordinate[] coordinates);
        ILinearRing CreateLinearRing(Coordinate[] coordinates);
        IPolygon CreatePolygon(ILinearRing shell, ILinearRing[] holes);
        IPolygon CreatePolygon(Coordinate[] coordinates);
        IPolygon CreatePolygon(ILinearRing shell);
        IMultiPoint CreateMultiPoint(IPoint[] points);
        IMultiPoint CreateMultiPoint(Coordinate[] coordinates);
        IMultiLineString CreateMultiLineString(ILineString[] lineStrings);
        IMultiPolygon CreateMultiPolygon(IPolygon[] polygons);
        IGeometryCollection CreateGeometryCollection(IGeometry[] geometries);
        IGeometry ToGeometry(Envelope envelopeInternal);
    }

    public interface IGeometry : ICloneable, IComparable, IComparable<IGeometry>, IEquatable<IGeometry>
    {
        IGeometryFactory Factory { get; }
        IPrecisionModel PrecisionModel { get; }
        int SRID { get; set; }
        string GeometryType { get; }
        OgcGeometryType OgcGeometryType { get; }
        double Area { get; }
        double Length { get; }
        int NumGeometries { get; }
        IGeometry GetGeometryN(int n);
        Coordinate[] Coordinates { get; }
        Coordinate Coordinate { get; }
        int NumPoints { get; }
        bool IsEmpty { get; }
        bool IsValid { get; }
        bool IsSimple { get; }
        bool IsRectangle { get; }
        IGeometry Boundary { get; }
        IGeometry Envelope { get; }
        Envelope EnvelopeInternal { get; }
        IPoint Centroid { get; }
        IPoint InteriorPoint { get; }
        IPoint PointOnSurface { get; }
        object UserData { get; set; }

        IGeometry Buffer(double distance);
        IGeometry Buffer(double distance, int quadrantSegments);
        IGeometry ConvexHull();
        IGeometry Intersection(IGeometry other);
        IGeometry Union(IGeometry other);
        IGeometry Union();
        IGeometry Difference(IGeometry other);
        IGeometry SymmetricDifference(IGeometry other);
        bool Contains(IGeometry g);
        bool Covers(IGeometry g);
        bool CoveredBy(IGeometry g);
        bool Crosses(IGeometry g);
        bool Disjoint(IGeometry g);
        bool Intersects(IGeometry g);
        bool Overlaps(IGeometry g);
        bool Touches(IGeometry g);
        bool Within(IGeometry g);
        bool EqualsExact(IGeometry other);
        bool EqualsExact(IGeometry other, double tolerance);
        bool EqualsTopologically(IGeometry other);
        bool IsWithinDistance(IGeometry geom, double distance);
        double Distance(IGeometry g);
        bool Relate(IGeometry g, string intersectionPattern);
        string AsText();
        byte[] AsBinary();
        string ToText();
        byte[] ToBinary();
        void Normalize();
        void GeometryChanged();
    }

    public interface IPuntal : IGeometry { }
    public interface ILineal : IGeometry { }
    public interface IPolygonal : IGeometry { }

    public interface IPoint : IPuntal
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
    }

    public interface ICurve : IGeometry
    {
        IPoint StartPoint { get; }
        IPoint EndPoint { get; }
        bool IsClosed { get; }
        bool IsRing { get; }
    }

    public interface ILineString : ICurve, ILineal
    {
        IPoint GetPointN(int n);
        Coordinate GetCoordinateN(int n);
        int Count { get; }
        Coordinate this[int n] { get; set; }
        ILineString Reverse();
    }

    public interface ILinearRing : ILineString
    {
        bool IsCCW { get; }
    }

    public interface IPolygon : IPolygonal
    {
        ILinearRing Shell { get; }
        ILinearRing[] Holes { get; }
        ILineString ExteriorRing { get; }
        ILineString[] InteriorRings { get; }
        int NumInteriorRings { get; }
        ILineString GetInteriorRingN(int n);
    }

    public interface IGeometryCollection : IGeometry, IEnumerable<IGeometry>
    {
        IGeometry[] Geometries { get; }
        int Count { get; }
        IGeometry this[int i] { get; }
        bool IsHomogeneous { get; }
    }

    public interface IMultiPoint : IGeometryCollection, IPuntal { }
    public interface IMultiCurve : IGeometryCollection { bool IsClosed { get; } }
    public interface IMultiLineString : IMultiCurve, ILineal { }
    public interface IMultiSurface : IGeometryCollection { }
    public interface IMultiPolygon : IMultiSurface, IPolygonal { }
}
