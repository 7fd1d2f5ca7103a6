// Stand-in for SharpMap 0.9 (SharpMap.Geometries Geometry, Point, LineString, LinearRing, Polygon,
// BoundingBox): the old SharpMap geometry classes that some parts still name. BoundingBox converts
// to and from the GeoAPI Envelope, so old code can hand it to the GeoAPI-based map.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GeoAPI.Geometries;

namespace SharpMap.Geometries
{
    public interface IGeometry
    {
        /// <summary>The geometry as Well-Known Text.</summary>
        string AsText();
        BoundingBox GetBoundingBox();
    }

    [Serializable]
    public abstract class Geometry : IGeometry
    {
        public abstract string AsText();
        public abstract BoundingBox GetBoundingBox();
        public override string ToString() { return AsText(); }

        internal static string Xy(IEnumerable<Point> points)
        {
            return "(" + string.Join(", ", points.Select(p => p.XyText())) + ")";
        }
    }

    [Serializable]
    public class Point : Geometry
    {
        public Point() { }
        public Point(double x, double y) { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }

        public double Distance(Point p)
        {
            double dx = X - p.X, dy = Y - p.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        internal string XyText()
        {
            return X.ToString("R", CultureInfo.InvariantCulture) + " " + Y.ToString("R", CultureInfo.InvariantCulture);
        }

        public override string AsText() { return "POINT (" + XyText() + ")"; }
        public override BoundingBox GetBoundingBox() { return new BoundingBox(X, Y, X, Y); }
    }

    [Serializable]
    public class LineString : Geometry
    {
        public LineString() { Vertices = new List<Point>(); }
        public LineString(IEnumerable<Point> vertices) { Vertices = new List<Point>(vertices); }

        public List<Point> Vertices { get; set; }
        public int NumPoints { get { return Vertices.Count; } }

        public override string AsText() { return Vertices.Count == 0 ? "LINESTRING EMPTY" : "LINESTRING " + Xy(Vertices); }

        public override BoundingBox GetBoundingBox()
        {
            if (Vertices.Count == 0) return null;
            return new BoundingBox(Vertices.Min(p => p.X), Vertices.Min(p => p.Y), Vertices.Max(p => p.X), Vertices.Max(p => p.Y));
        }
    }

    [Serializable]
    public class LinearRing : LineString
    {
        public LinearRing() { }
        public LinearRing(IEnumerable<Point> vertices) : base(vertices) { }
    }

    [Serializable]
    public class Polygon : Geometry
    {
        public Polygon() : this(new LinearRing()) { }
        public Polygon(LinearRing exteriorRing) : this(exteriorRing, new List<LinearRing>()) { }
        public Polygon(LinearRing exteriorRing, IList<LinearRing> interiorRings)
        {
            ExteriorRing = exteriorRing;
            InteriorRings = interiorRings;
        }

        public LinearRing ExteriorRing { get; set; }
        public IList<LinearRing> InteriorRings { get; set; }

        public override string AsText()
        {
            if (ExteriorRing == null || ExteriorRing.NumPoints == 0) return "POLYGON EMPTY";
            return "POLYGON (" + string.Join(", ", new[] { ExteriorRing }.Concat(InteriorRings).Select(r => Xy(r.Vertices))) + ")";
        }

        public override BoundingBox GetBoundingBox() { return ExteriorRing == null ? null : ExteriorRing.GetBoundingBox(); }
    }

    /// <summary>The old SharpMap box: minimum (left, bottom) and maximum (right, top) corners.</summary>
    [Serializable]
    public class BoundingBox
    {
        public BoundingBox(double minX, double minY, double maxX, double maxY)
        {
            Left = Math.Min(minX, maxX);
            Right = Math.Max(minX, maxX);
            Bottom = Math.Min(minY, maxY);
            Top = Math.Max(minY, maxY);
        }

        public double Left { get; private set; }
        public double Right { get; private set; }
        public double Top { get; private set; }
        public double Bottom { get; private set; }

        /// <summary>The box around this box and the other (this box when the other is null).</summary>
        public BoundingBox Join(BoundingBox box)
        {
            if (box == null) return new BoundingBox(Left, Bottom, Right, Top);
            return new BoundingBox(Math.Min(Left, box.Left), Math.Min(Bottom, box.Bottom), Math.Max(Right, box.Right), Math.Max(Top, box.Top));
        }

        public bool Contains(BoundingBox box)
        {
            return box != null && box.Left >= Left && box.Right <= Right && box.Bottom >= Bottom && box.Top <= Top;
        }

        public bool Contains(Point p) { return p.X >= Left && p.X <= Right && p.Y >= Bottom && p.Y <= Top; }

        public static implicit operator Envelope(BoundingBox box)
        {
            return box == null ? null : new Envelope(box.Left, box.Right, box.Bottom, box.Top);
        }

        public static implicit operator BoundingBox(Envelope e)
        {
            return e == null || e.IsNull ? null : new BoundingBox(e.MinX, e.MinY, e.MaxX, e.MaxY);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1} {2},{3}", Left, Bottom, Right, Top);
        }
    }
}
