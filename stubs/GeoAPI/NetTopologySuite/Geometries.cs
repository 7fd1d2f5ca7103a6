// Stand-in for NetTopologySuite 1.x (NetTopologySuite.Geometries Point, LineString, LinearRing,
// Polygon, GeometryCollection, MultiPoint, MultiLineString, MultiPolygon): the GeoAPI geometry
// classes as the parts build them; they hold their coordinates, and the work on them is handed on
// to NetTopologySuite 2 through Geometry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;

namespace NetTopologySuite.Geometries
{
    [Serializable]
    public class Point : Geometry, IPoint
    {
        Coordinate coordinate;

        public Point(Coordinate coordinate) : this(coordinate, null) { }
        public Point(ICoordinate coordinate) : this(GeoAPI.Geometries.Coordinate.From(coordinate), null) { }
        public Point(double x, double y) : this(new Coordinate(x, y), null) { }
        public Point(double x, double y, double z) : this(new Coordinate(x, y, z), null) { }
        public Point(Coordinate coordinate, IGeometryFactory factory) : base(factory) { this.coordinate = coordinate; }

        public static readonly IPoint Empty = new Point((Coordinate)null);

        public double X
        {
            get { if (coordinate == null) throw new ArgumentOutOfRangeException("X called on empty Point"); return coordinate.X; }
            set { coordinate.X = value; GeometryChanged(); }
        }
        public double Y
        {
            get { if (coordinate == null) throw new ArgumentOutOfRangeException("Y called on empty Point"); return coordinate.Y; }
            set { coordinate.Y = value; GeometryChanged(); }
        }
        public double Z
        {
            get { if (coordinate == null) throw new ArgumentOutOfRangeException("Z called on empty Point"); return coordinate.Z; }
            set { coordinate.Z = value; GeometryChanged(); }
        }

        public override string GeometryType { get { return "Point"; } }
        public override OgcGeometryType OgcGeometryType { get { return OgcGeometryType.Point; } }
        public override Coordinate[] Coordinates { get { return coordinate == null ? new Coordinate[0] : new[] { coordinate }; } }
        public override Coordinate Coordinate { get { return coordinate; } }
        public override int NumPoints { get { return coordinate == null ? 0 : 1; } }
        public override bool IsEmpty { get { return coordinate == null; } }
        protected override Envelope ComputeEnvelopeInternal() { return coordinate == null ? new Envelope() : new Envelope(coordinate); }
        protected override Geometry CopyInternal() { return new Point(coordinate == null ? null : coordinate.Copy(), Factory); }
    }

    [Serializable]
    public class LineString : Geometry, ILineString
    {
        protected Coordinate[] points;

        public LineString(Coordinate[] points) : this(points, null) { }
        public LineString(ICoordinate[] points) : this(GeoAPI.Geometries.Coordinate.From(points), null) { }
        public LineString(Coordinate[] points, IGeometryFactory factory) : base(factory)
        {
            this.points = points ?? new Coordinate[0];
            if (this.points.Length == 1)
                throw new ArgumentException("Invalid number of points in LineString (found 1 - must be 0 or >= 2)");
        }

        public static readonly ILineString Empty = new LineString(new Coordinate[0]);

        public override string GeometryType { get { return "LineString"; } }
        public override OgcGeometryType OgcGeometryType { get { return OgcGeometryType.LineString; } }
        public override Coordinate[] Coordinates { get { return points; } }
        public override Coordinate Coordinate { get { return points.Length == 0 ? null : points[0]; } }
        public override int NumPoints { get { return points.Length; } }
        public override bool IsEmpty { get { return points.Length == 0; } }
        public override double Length { get { return Nts.Length; } }
        protected override Envelope ComputeEnvelopeInternal() { return EnvelopeOf(points); }
        protected override Geometry CopyInternal() { return new LineString(CopyOf(points), Factory); }

        public int Count { get { return points.Length; } }
        public Coordinate this[int n]
        {
            get { return points[n]; }
            set { points[n] = value; GeometryChanged(); }
        }
        public Coordinate GetCoordinateN(int n) { return points[n]; }
        public IPoint GetPointN(int n) { return Factory.CreatePoint(points[n]); }
        public IPoint StartPoint { get { return IsEmpty ? null : GetPointN(0); } }
        public IPoint EndPoint { get { return IsEmpty ? null : GetPointN(points.Length - 1); } }
        public bool IsClosed { get { return !IsEmpty && points[0].Equals2D(points[points.Length - 1]); } }
        public bool IsRing { get { return IsClosed && IsSimple; } }
        public ILineString Reverse()
        {
            var r = CopyOf(points);
            Array.Reverse(r);
            return this is ILinearRing ? (ILineString)Factory.CreateLinearRing(r) : Factory.CreateLineString(r);
        }
    }

    [Serializable]
    public class LinearRing : LineString, ILinearRing
    {
        public LinearRing(Coordinate[] points) : this(points, null) { }
        public LinearRing(ICoordinate[] points) : this(GeoAPI.Geometries.Coordinate.From(points), null) { }
        public LinearRing(Coordinate[] points, IGeometryFactory factory) : base(points, factory)
        {
            if (!IsEmpty && !IsClosed)
                throw new ArgumentException("Points of LinearRing do not form a closed linestring");
            if (!IsEmpty && points.Length < 4)
                throw new ArgumentException("Invalid number of points in LinearRing (found " + points.Length + " - must be 0 or >= 4)");
        }

        /// <summary>
        /// LinearRing does not override IsClosed here. An empty ring therefore reports IsClosed as
        /// false, and so IsRing as false too. The library's LinearRing counts an empty ring as
        /// closed.
        /// </summary>
        public override string GeometryType { get { return "LinearRing"; } }
        public bool IsCCW { get { return NetTopologySuite.Nts2.IsCCW(points); } }
        protected override Geometry CopyInternal() { return new LinearRing(CopyOf(points), Factory); }
    }

    [Serializable]
    public class Polygon : Geometry, IPolygon
    {
        ILinearRing shell;
        ILinearRing[] holes;

        public Polygon(ILinearRing shell) : this(shell, null, null) { }
        public Polygon(ILinearRing shell, ILinearRing[] holes) : this(shell, holes, null) { }
        public Polygon(ILinearRing shell, ILinearRing[] holes, IGeometryFactory factory) : base(factory)
        {
            this.shell = shell ?? new LinearRing(new Coordinate[0], Factory);
            // The library's Polygon throws ArgumentException when holes has a null element, or
            // when the shell is empty but a hole is not. This stub checks neither. A null hole
            // surfaces later as a NullReferenceException in Coordinates, NumPoints or copying. An
            // empty shell with non-empty holes reports IsEmpty true and Area 0, while Coordinates
            // still lists the hole points.
            this.holes = holes ?? new ILinearRing[0];
        }

        public static readonly IPolygon Empty = new Polygon(null);

        public ILinearRing Shell { get { return shell; } }
        public ILinearRing[] Holes { get { return holes; } }
        public ILineString ExteriorRing { get { return shell; } }
        public ILineString[] InteriorRings { get { return holes; } }
        public int NumInteriorRings { get { return holes.Length; } }
        public ILineString GetInteriorRingN(int n) { return holes[n]; }

        public override string GeometryType { get { return "Polygon"; } }
        public override OgcGeometryType OgcGeometryType { get { return OgcGeometryType.Polygon; } }
        public override Coordinate[] Coordinates
        {
            get
            {
                if (holes.Length == 0) return shell.Coordinates;
                var all = new List<Coordinate>(shell.Coordinates);
                foreach (var h in holes) all.AddRange(h.Coordinates);
                return all.ToArray();
            }
        }
        public override Coordinate Coordinate { get { return shell.Coordinate; } }
        public override int NumPoints
        {
            get { int n = shell.NumPoints; foreach (var h in holes) n += h.NumPoints; return n; }
        }
        public override bool IsEmpty { get { return shell.IsEmpty; } }
        public override double Area { get { return IsEmpty ? 0.0 : Nts.Area; } }
        public override double Length { get { return IsEmpty ? 0.0 : Nts.Length; } }
        public override bool IsRectangle { get { return !IsEmpty && Nts.IsRectangle; } }
        protected override Envelope ComputeEnvelopeInternal() { return EnvelopeOf(shell.Coordinates); }
        protected override Geometry CopyInternal()
        {
            var h = new ILinearRing[holes.Length];
            for (int i = 0; i < h.Length; i++) h[i] = (ILinearRing)((Geometry)holes[i]).Copy();
            return new Polygon((ILinearRing)((Geometry)shell).Copy(), h, Factory);
        }
    }

    [Serializable]
    public class GeometryCollection : Geometry, IGeometryCollection
    {
        protected IGeometry[] geometries;

        public GeometryCollection(IGeometry[] geometries) : this(geometries, null) { }
        public GeometryCollection(IGeometry[] geometries, IGeometryFactory factory) : base(factory)
        {
            // The library's GeometryCollection throws ArgumentException when the array has a null
            // element. This stub keeps such an array as given, so the null only surfaces later, as
            // a NullReferenceException from Coordinates, NumPoints, IsEmpty, Area, Length, the
            // envelope or copying.
            this.geometries = geometries ?? new IGeometry[0];
        }

        public static readonly IGeometryCollection Empty = new GeometryCollection(null);

        /// <summary>The member geometries (the collection's own array).</summary>
        public IGeometry[] Geometries { get { return geometries; } }
        public int Count { get { return geometries.Length; } }
        public IGeometry this[int i] { get { return geometries[i]; } }
        public override int NumGeometries { get { return geometries.Length; } }
        public override IGeometry GetGeometryN(int n) { return geometries[n]; }
        public bool IsHomogeneous
        {
            get { return geometries.Length == 0 || geometries.All(g => g.GetType() == geometries[0].GetType()); }
        }

        public override string GeometryType { get { return "GeometryCollection"; } }
        public override OgcGeometryType OgcGeometryType { get { return OgcGeometryType.GeometryCollection; } }
        public override Coordinate[] Coordinates
        {
            get
            {
                var all = new List<Coordinate>();
                foreach (var g in geometries) all.AddRange(g.Coordinates);
                return all.ToArray();
            }
        }
        public override Coordinate Coordinate { get { return IsEmpty ? null : geometries[0].Coordinate; } }
        public override int NumPoints { get { return geometries.Sum(g => g.NumPoints); } }
        public override bool IsEmpty { get { return geometries.All(g => g.IsEmpty); } }
        public override double Area { get { return geometries.Sum(g => g.Area); } }
        public override double Length { get { return geometries.Sum(g => g.Length); } }
        protected override Envelope ComputeEnvelopeInternal()
        {
            var e = new Envelope();
            foreach (var g in geometries) e.ExpandToInclude(g.EnvelopeInternal);
            return e;
        }
        protected IGeometry[] CopyMembers()
        {
            var r = new IGeometry[geometries.Length];
            for (int i = 0; i < r.Length; i++) r[i] = ((Geometry)geometries[i]).Copy();
            return r;
        }
        protected override Geometry CopyInternal() { return new GeometryCollection(CopyMembers(), Factory); }

        public IEnumerator<IGeometry> GetEnumerator() { return ((IEnumerable<IGeometry>)geometries).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return geometries.GetEnumerator(); }
    }

    [Serializable]
    public class MultiPoint : GeometryCollection, IMultiPoint
    {
        public MultiPoint(IPoint[] points) : this(points, null) { }
        public MultiPoint(IPoint[] points, IGeometryFactory factory) : base(points, factory) { }

        public new static readonly IMultiPoint Empty = new MultiPoint(new IPoint[0]);

        public override string GeometryType { get { return "MultiPoint"; } }
        public override OgcGeometryType OgcGeometryType { get { return OgcGeometryType.MultiPoint; } }
        protected override Geometry CopyInternal() { return new MultiPoint(CopyMembers().Cast<IPoint>().ToArray(), Factory); }
    }

    [Serializable]
    public class MultiLineString : GeometryCollection, IMultiLineString
    {
        public MultiLineString(ILineString[] lineStrings) : this(lineStrings, null) { }
        public MultiLineString(ILineString[] lineStrings, IGeometryFactory factory) : base(lineStrings, factory) { }

        public new static readonly IMultiLineString Empty = new MultiLineString(new ILineString[0]);

        public bool IsClosed { get { return !IsEmpty && geometries.All(g => ((ILineString)g).IsClosed); } }
        public override string GeometryType { get { return "MultiLineString"; } }
        public override OgcGeometryType OgcGeometryType { get { return OgcGeometryType.MultiLineString; } }
        protected override Geometry CopyInternal() { return new MultiLineString(CopyMembers().Cast<ILineString>().ToArray(), Factory); }
    }

    [Serializable]
    public class MultiPolygon : GeometryCollection, IMultiPolygon
    {
        public MultiPolygon(IPolygon[] polygons) : this(polygons, null) { }
        public MultiPolygon(IPolygon[] polygons, IGeometryFactory factory) : base(polygons, factory) { }

        public new static readonly IMultiPolygon Empty = new MultiPolygon(new IPolygon[0]);

        public override string GeometryType { get { return "MultiPolygon"; } }
        public override OgcGeometryType OgcGeometryType { get { return OgcGeometryType.MultiPolygon; } }
        protected override Geometry CopyInternal() { return new MultiPolygon(CopyMembers().Cast<IPolygon>().ToArray(), Factory); }
    }
}
