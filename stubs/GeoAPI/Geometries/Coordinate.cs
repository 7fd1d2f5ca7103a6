// Stand-in for GeoAPI (GeoAPI.Geometries.Coordinate / ICoordinate): a plain x/y/z point value as the
// parts use it; geometry work on it is handed to NetTopologySuite 2 by the geometry classes.
using System;
using System.Globalization;

namespace GeoAPI.Geometries
{
    /// <summary>Old GeoAPI coordinate interface.</summary>
    public interface ICoordinate : ICloneable, IComparable
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        double Distance(ICoordinate other);
        bool Equals2D(ICoordinate other);
    }

    /// <summary>GeoAPI coordinate: public fields X, Y, Z (Z is NaN when not given).</summary>
    [Serializable]
    public class Coordinate : ICoordinate, IComparable<Coordinate>, IEquatable<Coordinate>
    {
        public double X;
        public double Y;
        public double Z;

        public Coordinate() : this(0.0, 0.0, double.NaN) { }
        public Coordinate(double x, double y) : this(x, y, double.NaN) { }
        public Coordinate(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Coordinate(Coordinate c) : this(c.X, c.Y, c.Z) { }
        public Coordinate(ICoordinate c) : this(c.X, c.Y, c.Z) { }

        double ICoordinate.X { get { return X; } set { X = value; } }
        double ICoordinate.Y { get { return Y; } set { Y = value; } }
        double ICoordinate.Z { get { return Z; } set { Z = value; } }

        /// <summary>The coordinate itself (GeoAPI's CoordinateValue).</summary>
        public Coordinate CoordinateValue
        {
            get { return this; }
            set { X = value.X; Y = value.Y; Z = value.Z; }
        }

        public double Distance(Coordinate c)
        {
            double dx = X - c.X, dy = Y - c.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public double Distance(ICoordinate c) { return Distance(new Coordinate(c)); }

        public bool Equals2D(Coordinate other) { return X == other.X && Y == other.Y; }
        public bool Equals2D(ICoordinate other) { return X == other.X && Y == other.Y; }
        public bool Equals2D(Coordinate c, double tolerance)
        {
            return Math.Abs(X - c.X) <= tolerance && Math.Abs(Y - c.Y) <= tolerance;
        }

        public bool Equals3D(Coordinate other)
        {
            return X == other.X && Y == other.Y && (Z == other.Z || (double.IsNaN(Z) && double.IsNaN(other.Z)));
        }

        public bool Equals(Coordinate other) { return other != null && Equals2D(other); }
        public override bool Equals(object o) { return o is Coordinate && Equals2D((Coordinate)o); }

        public override int GetHashCode()
        {
            return X.GetHashCode() * 397 ^ Y.GetHashCode();
        }

        public int CompareTo(Coordinate other)
        {
            if (X < other.X) return -1;
            if (X > other.X) return 1;
            if (Y < other.Y) return -1;
            if (Y > other.Y) return 1;
            return 0;
        }

        public int CompareTo(object o) { return CompareTo(o as Coordinate ?? new Coordinate((ICoordinate)o)); }

        public object Clone() { return new Coordinate(X, Y, Z); }
        public Coordinate Copy() { return new Coordinate(X, Y, Z); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
        }

        internal static Coordinate From(ICoordinate c)
        {
            return c == null ? null : (c as Coordinate ?? new Coordinate(c));
        }

        internal static Coordinate[] From(ICoordinate[] cs)
        {
            if (cs == null) return new Coordinate[0];
            var a = cs as Coordinate[];
            if (a != null && a.GetType() == typeof(Coordinate[])) return a;
            var r = new Coordinate[cs.Length];
            for (int i = 0; i < cs.Length; i++) r[i] = From(cs[i]);
            return r;
        }
    }
}

namespace GeoAPI.Geometries.Point
{
    /// <summary>
    /// Holds the namespace GeoAPI.Geometries.Point, which a part names in a using alias it never
    /// uses; a namespace (unlike a type) is not imported by "using GeoAPI.Geometries;", so "Point"
    /// stays NetTopologySuite.Geometries.Point where both namespaces are imported.
    /// </summary>
    internal static class PointNamespace { }
}
