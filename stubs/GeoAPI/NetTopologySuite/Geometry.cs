// Stand-in for NetTopologySuite 1.x (NetTopologySuite.Geometries.Geometry): the base of the
// GeoAPI geometry classes. It keeps the coordinates; predicates, overlay, buffer, area, length,
// centroid, distance, validity and WKT/WKB are handed on to NetTopologySuite 2.
extern alias NTS2;
using System;
using System.Collections.Generic;
using GeoAPI.Geometries;
using N = NTS2::NetTopologySuite.Geometries;

namespace NetTopologySuite.Geometries
{
    /// <summary>
    /// A null factory falls back to the default factory here, whereas NetTopologySuite 1.x reads
    /// the SRID straight from the factory it is given and throws on null.
    /// </summary>
    [Serializable]
    public abstract class Geometry : IGeometry
    {
        IGeometryFactory factory;
        int srid;
        [NonSerialized] Envelope envelope;

        protected Geometry(IGeometryFactory factory)
        {
            this.factory = factory ?? GeometryFactory.Default;
            srid = this.factory.SRID;
        }

        public IGeometryFactory Factory { get { return factory; } }
        public IPrecisionModel PrecisionModel { get { return factory.PrecisionModel; } }
        public int SRID { get { return srid; } set { srid = value; } }
        public object UserData { get; set; }

        public abstract string GeometryType { get; }
        public abstract OgcGeometryType OgcGeometryType { get; }
        public abstract Coordinate[] Coordinates { get; }
        public abstract Coordinate Coordinate { get; }
        public abstract int NumPoints { get; }
        public abstract bool IsEmpty { get; }
        protected abstract Envelope ComputeEnvelopeInternal();
        /// <summary>A deep copy of this geometry (coordinates copied).</summary>
        protected abstract Geometry CopyInternal();

        public virtual int NumGeometries { get { return 1; } }
        public virtual IGeometry GetGeometryN(int n) { return this; }

        /// <summary>This geometry as a NetTopologySuite 2 geometry.</summary>
        internal N.Geometry Nts { get { return NetTopologySuite.Nts2.ToNts(this); } }
        IGeometry Wrap(N.Geometry g) { return NetTopologySuite.Nts2.FromNts(g, factory); }
        static N.Geometry Nts2Of(IGeometry g) { return NetTopologySuite.Nts2.ToNts(g); }

        public virtual double Area { get { return 0.0; } }
        public virtual double Length { get { return 0.0; } }
        public bool IsValid { get { return Nts.IsValid; } }
        public bool IsSimple { get { return Nts.IsSimple; } }
        public virtual bool IsRectangle { get { return false; } }
        public IGeometry Boundary { get { return Wrap(Nts.Boundary); } }
        public int Dimension { get { return (int)Nts.Dimension; } }

        public Envelope EnvelopeInternal
        {
            get
            {
                if (envelope == null) envelope = ComputeEnvelopeInternal();
                return envelope;
            }
        }

        public IGeometry Envelope { get { return factory.ToGeometry(EnvelopeInternal); } }

        public IPoint Centroid
        {
            get { return IsEmpty ? factory.CreatePoint((Coordinate)null) : (IPoint)Wrap(Nts.Centroid); }
        }
        public IPoint InteriorPoint
        {
            get { return IsEmpty ? factory.CreatePoint((Coordinate)null) : (IPoint)Wrap(Nts.InteriorPoint); }
        }
        public IPoint PointOnSurface { get { return InteriorPoint; } }

        /// <summary>Drops the cached envelope after the coordinates were changed in place.</summary>
        public void GeometryChanged() { envelope = null; }

        public IGeometry Buffer(double distance) { return Wrap(Nts.Buffer(distance)); }
        public IGeometry Buffer(double distance, int quadrantSegments) { return Wrap(Nts.Buffer(distance, quadrantSegments)); }
        public IGeometry ConvexHull() { return Wrap(Nts.ConvexHull()); }
        public IGeometry Intersection(IGeometry other) { return Wrap(Nts.Intersection(Nts2Of(other))); }
        public IGeometry Union(IGeometry other) { return Wrap(Nts.Union(Nts2Of(other))); }
        public IGeometry Union() { return Wrap(Nts.Union()); }
        public IGeometry Difference(IGeometry other) { return Wrap(Nts.Difference(Nts2Of(other))); }
        public IGeometry SymmetricDifference(IGeometry other) { return Wrap(Nts.SymmetricDifference(Nts2Of(other))); }

        public bool Intersects(IGeometry g)
        {
            if (!EnvelopeInternal.Intersects(g.EnvelopeInternal)) return false;
            return Nts.Intersects(Nts2Of(g));
        }
        public bool Disjoint(IGeometry g) { return !Intersects(g); }
        public bool Contains(IGeometry g)
        {
            if (!EnvelopeInternal.Covers(g.EnvelopeInternal)) return false;
            return Nts.Contains(Nts2Of(g));
        }
        public bool Within(IGeometry g) { return g.Contains(this); }
        public bool Covers(IGeometry g)
        {
            if (!EnvelopeInternal.Covers(g.EnvelopeInternal)) return false;
            return Nts.Covers(Nts2Of(g));
        }
        public bool CoveredBy(IGeometry g) { return g.Covers(this); }
        public bool Crosses(IGeometry g) { return Nts.Crosses(Nts2Of(g)); }
        public bool Overlaps(IGeometry g) { return Nts.Overlaps(Nts2Of(g)); }
        public bool Touches(IGeometry g) { return Nts.Touches(Nts2Of(g)); }
        public bool Relate(IGeometry g, string intersectionPattern) { return Nts.Relate(Nts2Of(g), intersectionPattern); }
        public bool EqualsTopologically(IGeometry other) { return Nts.EqualsTopologically(Nts2Of(other)); }
        public bool EqualsExact(IGeometry other) { return EqualsExact(other, 0.0); }
        public bool EqualsExact(IGeometry other, double tolerance)
        {
            return other != null && Nts.EqualsExact(Nts2Of(other), tolerance);
        }
        public double Distance(IGeometry g) { return Nts.Distance(Nts2Of(g)); }
        public bool IsWithinDistance(IGeometry geom, double distance) { return Nts.IsWithinDistance(Nts2Of(geom), distance); }

        public string AsText() { return new NetTopologySuite.IO.WKTWriter().Write(this); }
        public string ToText() { return AsText(); }
        public byte[] AsBinary() { return new NetTopologySuite.IO.WKBWriter().Write(this); }
        public byte[] ToBinary() { return AsBinary(); }
        public override string ToString() { return AsText(); }

        /// <summary>
        /// The normalized coordinates are copied back by position only when their count matches
        /// this geometry's; otherwise the coordinates are left unchanged. NetTopologySuite 1.x
        /// always normalizes the geometry in place.
        /// </summary>
        public void Normalize()
        {
            var n = Nts;
            n.Normalize();
            var c = NetTopologySuite.Nts2.Cs(n.Coordinates);
            var mine = Coordinates;
            if (mine.Length == c.Length)
                for (int i = 0; i < c.Length; i++) { mine[i].X = c[i].X; mine[i].Y = c[i].Y; mine[i].Z = c[i].Z; }
            GeometryChanged();
        }

        public virtual object Clone() { return Copy(); }
        public IGeometry Copy()
        {
            var g = CopyInternal();
            g.srid = srid;
            g.UserData = UserData;
            return g;
        }

        public int CompareTo(object o) { return CompareTo(o as IGeometry); }
        public int CompareTo(IGeometry other) { return Nts.CompareTo(Nts2Of(other)); }

        public bool Equals(IGeometry other) { return EqualsExact(other); }
        public override bool Equals(object o) { return o is IGeometry && EqualsExact((IGeometry)o); }
        public override int GetHashCode() { return EnvelopeInternal.GetHashCode(); }

        internal static Envelope EnvelopeOf(Coordinate[] cs)
        {
            var e = new Envelope();
            if (cs != null) foreach (var c in cs) if (c != null) e.ExpandToInclude(c.X, c.Y);
            return e;
        }

        internal static Coordinate[] CopyOf(Coordinate[] cs)
        {
            var r = new Coordinate[cs.Length];
            for (int i = 0; i < cs.Length; i++) r[i] = cs[i].Copy();
            return r;
        }
    }
}
