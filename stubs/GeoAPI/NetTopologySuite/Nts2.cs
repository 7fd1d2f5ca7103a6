// Stand-in for NetTopologySuite 1.x: the bridge to the served NetTopologySuite 2, which does the
// geometry work. Geometries of this assembly are turned into NetTopologySuite 2 geometries for an
// operation, and its results are turned back.
extern alias NTS2;
using System;
using System.Collections.Generic;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using N = NTS2::NetTopologySuite.Geometries;

namespace NetTopologySuite
{
    internal static class Nts2
    {
        internal static N.PrecisionModel Pm(IPrecisionModel pm)
        {
            if (pm == null) return new N.PrecisionModel();
            switch (pm.PrecisionModelType)
            {
                case PrecisionModels.FloatingSingle: return new N.PrecisionModel(N.PrecisionModels.FloatingSingle);
                case PrecisionModels.Fixed: return new N.PrecisionModel(pm.Scale);
                default: return new N.PrecisionModel(N.PrecisionModels.Floating);
            }
        }

        internal static N.GeometryFactory Factory(IGeometryFactory f)
        {
            var gf = f as GeometryFactory;
            if (gf != null) return gf.Nts;
            return f == null ? new N.GeometryFactory() : new N.GeometryFactory(Pm(f.PrecisionModel), f.SRID);
        }

        internal static N.Coordinate C(Coordinate c)
        {
            return new N.CoordinateZ(c.X, c.Y, c.Z);
        }

        internal static N.Coordinate[] Cs(Coordinate[] cs)
        {
            var r = new N.Coordinate[cs.Length];
            for (int i = 0; i < cs.Length; i++) r[i] = C(cs[i]);
            return r;
        }

        internal static Coordinate C(N.Coordinate c)
        {
            return c == null ? null : new Coordinate(c.X, c.Y, c.Z);
        }

        internal static Coordinate[] Cs(N.Coordinate[] cs)
        {
            var r = new Coordinate[cs.Length];
            for (int i = 0; i < cs.Length; i++) r[i] = C(cs[i]);
            return r;
        }

        internal static bool IsCCW(Coordinate[] ring)
        {
            return NTS2::NetTopologySuite.Algorithm.Orientation.IsCCW(Cs(ring));
        }

        internal static N.Envelope Env(Envelope e)
        {
            return e == null || e.IsNull ? new N.Envelope() : new N.Envelope(e.MinX, e.MaxX, e.MinY, e.MaxY);
        }

        internal static Envelope Env(N.Envelope e)
        {
            return e == null || e.IsNull ? new Envelope() : new Envelope(e.MinX, e.MaxX, e.MinY, e.MaxY);
        }

        /// <summary>The NetTopologySuite 2 twin of a geometry (built from its coordinates).</summary>
        internal static N.Geometry ToNts(IGeometry g)
        {
            return g == null ? null : ToNts(g, Factory(g.Factory));
        }

        static N.LinearRing Ring(ILineString r, N.GeometryFactory f)
        {
            return f.CreateLinearRing(Cs(r.Coordinates));
        }

        internal static N.Geometry ToNts(IGeometry g, N.GeometryFactory f)
        {
            if (g is IPoint)
                return g.IsEmpty ? f.CreatePoint() : f.CreatePoint(C(g.Coordinate));
            if (g is ILinearRing)
                return f.CreateLinearRing(Cs(g.Coordinates));
            if (g is ILineString)
                return f.CreateLineString(Cs(g.Coordinates));
            if (g is IPolygon)
            {
                var p = (IPolygon)g;
                if (p.IsEmpty || p.ExteriorRing == null) return f.CreatePolygon();
                var holes = new N.LinearRing[p.NumInteriorRings];
                for (int i = 0; i < holes.Length; i++) holes[i] = Ring(p.GetInteriorRingN(i), f);
                return f.CreatePolygon(Ring(p.ExteriorRing, f), holes);
            }
            var gc = g as IGeometryCollection;
            if (gc != null)
            {
                var parts = gc.Geometries ?? new IGeometry[0];
                if (g is IMultiPolygon)
                {
                    var a = new N.Polygon[parts.Length];
                    for (int i = 0; i < a.Length; i++) a[i] = (N.Polygon)ToNts(parts[i], f);
                    return f.CreateMultiPolygon(a);
                }
                if (g is IMultiLineString)
                {
                    var a = new N.LineString[parts.Length];
                    for (int i = 0; i < a.Length; i++) a[i] = (N.LineString)ToNts(parts[i], f);
                    return f.CreateMultiLineString(a);
                }
                if (g is IMultiPoint)
                {
                    var a = new N.Point[parts.Length];
                    for (int i = 0; i < a.Length; i++) a[i] = (N.Point)ToNts(parts[i], f);
                    return f.CreateMultiPoint(a);
                }
                var all = new N.Geometry[parts.Length];
                for (int i = 0; i < all.Length; i++) all[i] = ToNts(parts[i], f);
                return f.CreateGeometryCollection(all);
            }
            throw new NotSupportedException("Geometry type not supported: " + g.GetType().FullName);
        }

        /// <summary>A geometry of this assembly made from a NetTopologySuite 2 geometry.</summary>
        internal static IGeometry FromNts(N.Geometry g, IGeometryFactory factory)
        {
            if (g == null) return null;
            var f = factory as GeometryFactory ?? GeometryFactory.Default;
            if (g is N.Point)
                return g.IsEmpty ? f.CreatePoint((Coordinate)null) : f.CreatePoint(C(g.Coordinate));
            if (g is N.LinearRing)
                return f.CreateLinearRing(Cs(g.Coordinates));
            if (g is N.LineString)
                return f.CreateLineString(Cs(g.Coordinates));
            if (g is N.Polygon)
            {
                var p = (N.Polygon)g;
                if (p.IsEmpty) return f.CreatePolygon(null, null);
                var holes = new ILinearRing[p.NumInteriorRings];
                for (int i = 0; i < holes.Length; i++) holes[i] = f.CreateLinearRing(Cs(p.GetInteriorRingN(i).Coordinates));
                return f.CreatePolygon(f.CreateLinearRing(Cs(p.ExteriorRing.Coordinates)), holes);
            }
            var n = g.NumGeometries;
            if (g is N.MultiPolygon)
            {
                var a = new IPolygon[n];
                for (int i = 0; i < n; i++) a[i] = (IPolygon)FromNts(g.GetGeometryN(i), f);
                return f.CreateMultiPolygon(a);
            }
            if (g is N.MultiLineString)
            {
                var a = new ILineString[n];
                for (int i = 0; i < n; i++) a[i] = (ILineString)FromNts(g.GetGeometryN(i), f);
                return f.CreateMultiLineString(a);
            }
            if (g is N.MultiPoint)
            {
                var a = new IPoint[n];
                for (int i = 0; i < n; i++) a[i] = (IPoint)FromNts(g.GetGeometryN(i), f);
                return f.CreateMultiPoint(a);
            }
            var all = new IGeometry[n];
            for (int i = 0; i < n; i++) all[i] = FromNts(g.GetGeometryN(i), f);
            return f.CreateGeometryCollection(all);
        }
    }
}
