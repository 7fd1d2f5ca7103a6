// Stand-in for GeoAPI (GeoAPI.Geometries.Envelope / IEnvelope): the axis-aligned box of GeoAPI 1.7,
// with the members the parts and SharpMap call (MinX/MaxX/MinY/MaxY, ExpandToInclude, Intersects,
// Contains, Centre ...). A "null" envelope (no extent) has MinX > MaxX, as in GeoAPI.
using System;
using System.Globalization;

namespace GeoAPI.Geometries
{
    /// <summary>Old GeoAPI envelope interface.</summary>
    public interface IEnvelope : ICloneable
    {
        double MinX { get; }
        double MaxX { get; }
        double MinY { get; }
        double MaxY { get; }
        double Width { get; }
        double Height { get; }
        bool IsNull { get; }
        ICoordinate Centre { get; }
        bool Intersects(IEnvelope other);
        bool Contains(IEnvelope other);
        void ExpandToInclude(IEnvelope other);
    }

    [Serializable]
    public class Envelope : IEnvelope, IEquatable<Envelope>
    {
        double minx, maxx, miny, maxy;

        public Envelope() { SetToNull(); }
        /// <summary>Box from two x values and two y values (in any order).</summary>
        public Envelope(double x1, double x2, double y1, double y2) { Init(x1, x2, y1, y2); }
        public Envelope(Coordinate p1, Coordinate p2) { Init(p1.X, p2.X, p1.Y, p2.Y); }
        public Envelope(Coordinate p) { Init(p.X, p.X, p.Y, p.Y); }
        public Envelope(Envelope env) { Init(env); }
        public Envelope(IEnvelope env) { if (env == null || env.IsNull) SetToNull(); else Init(env.MinX, env.MaxX, env.MinY, env.MaxY); }

        public void Init() { SetToNull(); }
        public void Init(double x1, double x2, double y1, double y2)
        {
            minx = Math.Min(x1, x2); maxx = Math.Max(x1, x2);
            miny = Math.Min(y1, y2); maxy = Math.Max(y1, y2);
        }
        public void Init(Coordinate p1, Coordinate p2) { Init(p1.X, p2.X, p1.Y, p2.Y); }
        public void Init(Coordinate p) { Init(p.X, p.X, p.Y, p.Y); }
        public void Init(Envelope env) { minx = env.minx; maxx = env.maxx; miny = env.miny; maxy = env.maxy; }

        public void SetToNull() { minx = 0; maxx = -1; miny = 0; maxy = -1; }
        public bool IsNull { get { return maxx < minx; } }

        public double MinX { get { return minx; } }
        public double MaxX { get { return maxx; } }
        public double MinY { get { return miny; } }
        public double MaxY { get { return maxy; } }
        public double Width { get { return IsNull ? 0 : maxx - minx; } }
        public double Height { get { return IsNull ? 0 : maxy - miny; } }
        public double Area { get { return Width * Height; } }
        public double MinExtent { get { return IsNull ? 0 : Math.Min(Width, Height); } }
        public double MaxExtent { get { return IsNull ? 0 : Math.Max(Width, Height); } }

        public Coordinate Centre
        {
            get { return IsNull ? null : new Coordinate((minx + maxx) / 2.0, (miny + maxy) / 2.0); }
        }
        ICoordinate IEnvelope.Centre { get { return Centre; } }

        public void ExpandToInclude(Coordinate p) { ExpandToInclude(p.X, p.Y); }
        public void ExpandToInclude(double x, double y)
        {
            if (IsNull) { minx = maxx = x; miny = maxy = y; return; }
            if (x < minx) minx = x; if (x > maxx) maxx = x;
            if (y < miny) miny = y; if (y > maxy) maxy = y;
        }
        public void ExpandToInclude(Envelope other)
        {
            // A null other envelope is ignored here; the library's Envelope.ExpandToInclude reads
            // other.IsNull straight away and so throws a NullReferenceException on null.
            if (other == null || other.IsNull) return;
            if (IsNull) { Init(other); return; }
            if (other.minx < minx) minx = other.minx; if (other.maxx > maxx) maxx = other.maxx;
            if (other.miny < miny) miny = other.miny; if (other.maxy > maxy) maxy = other.maxy;
        }
        void IEnvelope.ExpandToInclude(IEnvelope other) { ExpandToInclude(new Envelope(other)); }

        public void ExpandBy(double distance) { ExpandBy(distance, distance); }
        public void ExpandBy(double dx, double dy)
        {
            if (IsNull) return;
            minx -= dx; maxx += dx; miny -= dy; maxy += dy;
            if (minx > maxx || miny > maxy) SetToNull();
        }

        public void Translate(double dx, double dy)
        {
            if (IsNull) return;
            Init(minx + dx, maxx + dx, miny + dy, maxy + dy);
        }

        public bool Intersects(Envelope other)
        {
            // A null other gives false here, where the library's Intersects reads other.IsNull and
            // throws a NullReferenceException. Intersection goes through this check first, so in
            // this stub a null argument to Intersection gives a new null envelope instead of an
            // exception.
            if (IsNull || other == null || other.IsNull) return false;
            return !(other.minx > maxx || other.maxx < minx || other.miny > maxy || other.maxy < miny);
        }
        bool IEnvelope.Intersects(IEnvelope other) { return Intersects(new Envelope(other)); }
        public bool Intersects(Coordinate p) { return Intersects(p.X, p.Y); }
        public bool Intersects(double x, double y)
        {
            return !IsNull && x >= minx && x <= maxx && y >= miny && y <= maxy;
        }

        public bool Contains(Envelope other) { return Covers(other); }
        bool IEnvelope.Contains(IEnvelope other) { return Covers(new Envelope(other)); }
        public bool Contains(Coordinate p) { return Covers(p.X, p.Y); }
        public bool Contains(double x, double y) { return Covers(x, y); }
        public bool Covers(double x, double y) { return Intersects(x, y); }
        public bool Covers(Coordinate p) { return Intersects(p.X, p.Y); }
        public bool Covers(Envelope other)
        {
            // As in Intersects, a null other gives false here (and so from Contains), where the
            // library's Covers throws a NullReferenceException on reading other.IsNull.
            if (IsNull || other == null || other.IsNull) return false;
            return other.minx >= minx && other.maxx <= maxx && other.miny >= miny && other.maxy <= maxy;
        }

        public Envelope Intersection(Envelope env)
        {
            if (!Intersects(env)) return new Envelope();
            return new Envelope(Math.Max(minx, env.minx), Math.Min(maxx, env.maxx),
                                Math.Max(miny, env.miny), Math.Min(maxy, env.maxy));
        }

        public double Distance(Envelope env)
        {
            if (Intersects(env)) return 0;
            double dx = 0.0, dy = 0.0;
            if (maxx < env.minx) dx = env.minx - maxx; else if (minx > env.maxx) dx = minx - env.maxx;
            if (maxy < env.miny) dy = env.miny - maxy; else if (miny > env.maxy) dy = miny - env.maxy;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public Envelope Copy() { return new Envelope(this); }
        public Envelope Clone() { return new Envelope(this); }
        object ICloneable.Clone() { return new Envelope(this); }

        public bool Equals(Envelope other)
        {
            if (other == null) return false;
            if (IsNull) return other.IsNull;
            return minx == other.minx && maxx == other.maxx && miny == other.miny && maxy == other.maxy;
        }
        public override bool Equals(object o) { return Equals(o as Envelope); }
        public override int GetHashCode()
        {
            return ((minx.GetHashCode() * 397 ^ maxx.GetHashCode()) * 397 ^ miny.GetHashCode()) * 397 ^ maxy.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Env[{0} : {1}, {2} : {3}]", minx, maxx, miny, maxy);
        }
    }
}
