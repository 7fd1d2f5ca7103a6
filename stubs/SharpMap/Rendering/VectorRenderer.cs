// Stand-in for SharpMap (SharpMap.Rendering.VectorRenderer): draws GeoAPI geometries with GDI+ on
// a map's graphics, turning world coordinates into image pixels through the map.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using GeoAPI.Geometries;
using SharpMap.Styles;

namespace SharpMap.Rendering
{
    public static class VectorRenderer
    {
        // GDI+ fails on coordinates far outside the image; points are kept within this many pixels.
        const float Limit = 1e6f;

        internal static PointF[] ToImage(Coordinate[] coordinates, Map map)
        {
            var points = new PointF[coordinates.Length];
            for (int i = 0; i < points.Length; i++)
            {
                var p = map.WorldToImage(coordinates[i]);
                points[i] = new PointF(Math.Max(-Limit, Math.Min(Limit, p.X)), Math.Max(-Limit, Math.Min(Limit, p.Y)));
            }
            return points;
        }

        /// <summary>Clips a closed ring to the image grown by a margin (Sutherland-Hodgman).</summary>
        static PointF[] ClipRing(PointF[] ring, Map map)
        {
            const float m = 10f;
            float x0 = -m, y0 = -m, x1 = map.Size.Width + m, y1 = map.Size.Height + m;
            var pts = new List<PointF>(ring);
            pts = ClipEdge(pts, p => p.X >= x0, (a, b) => Cross(a, b, x0, true));
            pts = ClipEdge(pts, p => p.X <= x1, (a, b) => Cross(a, b, x1, true));
            pts = ClipEdge(pts, p => p.Y >= y0, (a, b) => Cross(a, b, y0, false));
            pts = ClipEdge(pts, p => p.Y <= y1, (a, b) => Cross(a, b, y1, false));
            return pts.ToArray();
        }

        static List<PointF> ClipEdge(List<PointF> pts, Func<PointF, bool> inside, Func<PointF, PointF, PointF> cross)
        {
            var r = new List<PointF>();
            for (int i = 0; i < pts.Count; i++)
            {
                PointF a = pts[i], b = pts[(i + 1) % pts.Count];
                bool ia = inside(a), ib = inside(b);
                if (ia) r.Add(a);
                if (ia != ib) r.Add(cross(a, b));
            }
            return r;
        }

        static PointF Cross(PointF a, PointF b, float v, bool vertical)
        {
            if (vertical)
            {
                float t = (v - a.X) / (b.X - a.X);
                return new PointF(v, a.Y + t * (b.Y - a.Y));
            }
            float s = (v - a.Y) / (b.Y - a.Y);
            return new PointF(a.X + s * (b.X - a.X), v);
        }

        /// <summary>Fills the polygon (holes left open) with the brush and outlines it with the pen; either may be null.</summary>
        public static void DrawPolygon(Graphics g, IPolygon pol, Brush brush, Pen pen, bool clip, Map map)
        {
            if (pol == null || pol.IsEmpty) return;
            using (var path = new GraphicsPath(FillMode.Alternate))
            {
                AddRing(path, pol.ExteriorRing, clip, map);
                foreach (var hole in pol.InteriorRings) AddRing(path, hole, clip, map);
                if (path.PointCount == 0) return;
                if (brush != null) g.FillPath(brush, path);
                if (pen != null) g.DrawPath(pen, path);
            }
        }

        static void AddRing(GraphicsPath path, ILineString ring, bool clip, Map map)
        {
            if (ring == null || ring.NumPoints < 3) return;
            var points = ToImage(ring.Coordinates, map);
            if (clip) points = ClipRing(points, map);
            if (points.Length < 3) return;
            path.StartFigure();
            path.AddPolygon(points);
        }

        static void DrawLineString(Graphics g, ILineString line, Pen pen, Map map)
        {
            if (line == null || pen == null || line.NumPoints < 2) return;
            g.DrawLines(pen, ToImage(line.Coordinates, map));
        }

        /// <summary>Draws the symbol centred on the point (scaled, offset in pixels, rotated in degrees).</summary>
        static void DrawPoint(Graphics g, IPoint point, Image symbol, float symbolscale, PointF offset, float rotation, Map map)
        {
            if (point == null || point.IsEmpty || symbol == null) return;
            var p = map.WorldToImage(point.Coordinate);
            float w = symbol.Width * symbolscale, h = symbol.Height * symbolscale;
            var state = g.Save();
            g.TranslateTransform(p.X + offset.X, p.Y + offset.Y);
            if (rotation != 0) g.RotateTransform(rotation);
            g.DrawImage(symbol, -w / 2, -h / 2, w, h);
            g.Restore(state);
        }

        /// <summary>Draws a dot of the given size (pixels) centred on the point.</summary>
        static void DrawPoint(Graphics g, IPoint point, Brush brush, float size, PointF offset, Map map)
        {
            if (point == null || point.IsEmpty || brush == null) return;
            var p = map.WorldToImage(point.Coordinate);
            g.FillEllipse(brush, p.X + offset.X - size / 2, p.Y + offset.Y - size / 2, size, size);
        }

        /// <summary>Draws any geometry with a vector style (collections member by member).</summary>
        internal static void DrawGeometry(Graphics g, IGeometry geometry, VectorStyle style, bool clip, Map map)
        {
            if (geometry == null || geometry.IsEmpty || style == null) return;
            if (geometry is IPolygon)
                DrawPolygon(g, (IPolygon)geometry, style.Fill, style.EnableOutline ? style.Outline : null, clip, map);
            else if (geometry is ILineString)
            {
                if (style.EnableOutline) DrawLineString(g, (ILineString)geometry, style.Outline, map);
                DrawLineString(g, (ILineString)geometry, style.Line, map);
            }
            else if (geometry is IPoint)
            {
                if (style.Symbol != null)
                    DrawPoint(g, (IPoint)geometry, style.Symbol, style.SymbolScale, style.SymbolOffset, style.SymbolRotation, map);
                else
                    DrawPoint(g, (IPoint)geometry, style.PointColor, style.PointSize, style.SymbolOffset, map);
            }
            else if (geometry is IGeometryCollection)
            {
                foreach (var part in ((IGeometryCollection)geometry).Geometries) DrawGeometry(g, part, style, clip, map);
            }
        }
    }
}
