// Stand-in for the DotSpatial projection bridge of SharpMap (DotSpatial.Projections
// ICoordinateTransformation, CoordinateTransformation, GeometryTransform): transforms GeoAPI
// coordinates, boxes and geometries from one ProjectionInfo to another through Reproject
// (ProjNET 2 does the maths).
using System;
using System.Linq;
using GeoAPI.Geometries;

namespace DotSpatial.Projections
{
    public interface ICoordinateTransformation
    {
        ProjectionInfo Source { get; set; }
        ProjectionInfo Target { get; set; }
        /// <summary>Factory for geometries in the source system.</summary>
        IGeometryFactory SourceFactory { get; set; }
        /// <summary>Factory for geometries in the target system.</summary>
        IGeometryFactory TargetFactory { get; set; }
    }

    public class CoordinateTransformation : ICoordinateTransformation
    {
        IGeometryFactory sourceFactory, targetFactory;

        public ProjectionInfo Source { get; set; }
        public ProjectionInfo Target { get; set; }
        public IGeometryFactory SourceFactory
        {
            get { return sourceFactory ?? NetTopologySuite.Geometries.GeometryFactory.Default; }
            set { sourceFactory = value; }
        }
        public IGeometryFactory TargetFactory
        {
            get { return targetFactory ?? NetTopologySuite.Geometries.GeometryFactory.Default; }
            set { targetFactory = value; }
        }
    }

    public static class GeometryTransform
    {
        static Coordinate[] Transform(Coordinate[] coordinates, ProjectionInfo from, ProjectionInfo to)
        {
            var xy = new double[coordinates.Length * 2];
            for (int i = 0; i < coordinates.Length; i++)
            {
                xy[2 * i] = coordinates[i].X;
                xy[2 * i + 1] = coordinates[i].Y;
            }
            Reproject.ReprojectPoints(xy, null, from, to, 0, coordinates.Length);
            var r = new Coordinate[coordinates.Length];
            for (int i = 0; i < r.Length; i++) r[i] = new Coordinate(xy[2 * i], xy[2 * i + 1], coordinates[i].Z);
            return r;
        }

        public static Coordinate TransformCoordinate(Coordinate c, ProjectionInfo from, ProjectionInfo to)
        {
            return Transform(new[] { c }, from, to)[0];
        }

        /// <summary>The box around the transformed corners and edge midpoints of the box.</summary>
        public static Envelope TransformBox(Envelope box, ProjectionInfo from, ProjectionInfo to)
        {
            if (box == null || box.IsNull) return box;
            double mx = (box.MinX + box.MaxX) / 2, my = (box.MinY + box.MaxY) / 2;
            var corners = Transform(new[]
            {
                new Coordinate(box.MinX, box.MinY), new Coordinate(box.MinX, box.MaxY),
                new Coordinate(box.MaxX, box.MinY), new Coordinate(box.MaxX, box.MaxY),
                new Coordinate(mx, box.MinY), new Coordinate(mx, box.MaxY),
                new Coordinate(box.MinX, my), new Coordinate(box.MaxX, my)
            }, from, to);
            var result = new Envelope();
            foreach (var c in corners)
                if (!double.IsNaN(c.X) && !double.IsInfinity(c.X) && !double.IsNaN(c.Y) && !double.IsInfinity(c.Y))
                    result.ExpandToInclude(c);
            return result;
        }

        public static IPoint TransformPoint(IPoint p, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            if (p.IsEmpty) return toFactory.CreatePoint((Coordinate)null);
            var point = toFactory.CreatePoint(TransformCoordinate(p.Coordinate, from, to));
            point.UserData = p.UserData;
            return point;
        }

        public static ILineString TransformLineString(ILineString l, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            var line = toFactory.CreateLineString(Transform(l.Coordinates, from, to));
            line.UserData = l.UserData;
            return line;
        }

        public static ILinearRing TransformLinearRing(ILinearRing r, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            var ring = toFactory.CreateLinearRing(Transform(r.Coordinates, from, to));
            ring.UserData = r.UserData;
            return ring;
        }

        public static IPolygon TransformPolygon(IPolygon p, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            var shell = TransformLinearRing((ILinearRing)p.ExteriorRing, from, to, toFactory);
            var holes = p.InteriorRings.Select(h => TransformLinearRing((ILinearRing)h, from, to, toFactory)).ToArray();
            var polygon = toFactory.CreatePolygon(shell, holes);
            polygon.UserData = p.UserData;
            return polygon;
        }

        public static IMultiPoint TransformMultiPoint(IMultiPoint points, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            var r = toFactory.CreateMultiPoint(points.Geometries.Select(g => TransformPoint((IPoint)g, from, to, toFactory)).ToArray());
            r.UserData = points.UserData;
            return r;
        }

        public static IMultiLineString TransformMultiLineString(IMultiLineString lines, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            var r = toFactory.CreateMultiLineString(lines.Geometries.Select(g => TransformLineString((ILineString)g, from, to, toFactory)).ToArray());
            r.UserData = lines.UserData;
            return r;
        }

        public static IMultiPolygon TransformMultiPolygon(IMultiPolygon polys, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            var r = toFactory.CreateMultiPolygon(polys.Geometries.Select(g => TransformPolygon((IPolygon)g, from, to, toFactory)).ToArray());
            r.UserData = polys.UserData;
            return r;
        }

        /// <summary>Each member transformed; the result is a plain geometry collection (as SharpMap's).</summary>
        public static IGeometryCollection TransformGeometryCollection(IGeometryCollection geoms, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            var r = toFactory.CreateGeometryCollection(geoms.Geometries.Select(g => TransformGeometry(g, from, to, toFactory)).ToArray());
            r.UserData = geoms.UserData;
            return r;
        }

        public static IGeometry TransformGeometry(IGeometry g, ProjectionInfo from, ProjectionInfo to, IGeometryFactory toFactory)
        {
            if (g == null) return null;
            if (g is IPoint) return TransformPoint((IPoint)g, from, to, toFactory);
            if (g is ILinearRing) return TransformLinearRing((ILinearRing)g, from, to, toFactory);
            if (g is ILineString) return TransformLineString((ILineString)g, from, to, toFactory);
            if (g is IPolygon) return TransformPolygon((IPolygon)g, from, to, toFactory);
            if (g is IMultiPoint) return TransformMultiPoint((IMultiPoint)g, from, to, toFactory);
            if (g is IMultiLineString) return TransformMultiLineString((IMultiLineString)g, from, to, toFactory);
            if (g is IMultiPolygon) return TransformMultiPolygon((IMultiPolygon)g, from, to, toFactory);
            if (g is IGeometryCollection) return TransformGeometryCollection((IGeometryCollection)g, from, to, toFactory);
            throw new ArgumentException("Could not transform geometry type '" + g.GetType() + "'");
        }
    }
}
