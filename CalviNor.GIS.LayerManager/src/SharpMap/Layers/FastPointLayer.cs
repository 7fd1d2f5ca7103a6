/*
 * Holds a set of XYZ points and draws them, each coloured from its Z value, either through OpenGL
 * or with GDI+ as squares or circles. It also answers box queries with the points and values
 * inside. Display settings live on the style when one is set and fall back to the layer's own
 * fields otherwise. ToMap applies the layer's coordinate transformation alike in rendering,
 * querying and Envelope. ConstructorInfo writes a string that RebuildFromInfo parses to rebuild
 * the layer, either from its XYZ file or from the SRTM tiles.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using OpenTK.Graphics.OpenGL;
using SharpMap.Data;
using SharpMap.MOHID;

namespace SharpMap.Layers
{
    /// <summary>
    /// Points with a value (their Z: XYZ files, HGT samples, particles of a time step), coloured
    /// by a value style or drawn in one colour, as dots, squares or circles.
    /// </summary>
    public class FastPointLayer : OpenGLLayer, IPointLayer, ITimeBasedLayer, ICanQueryLayer, IPresistableLayer
    {
        /// <summary>
        /// Fallback values used while no style is set. The setters below write both here and to the
        /// style, so a value survives the style being removed.
        /// </summary>
        private LayerStyle layerStyle;
        private float pointSize = 3;
        private bool renderAsPixel = true, usePointSmooth, useBlending;

        public FastPointLayer(string layerName)
        {
            LayerName = layerName;
            Enabled = true;
            MaxVisible = double.MaxValue;
            IsQueryEnabled = true;
        }

        public FastPointLayer(string layerName, IPoint[] points, string proj4String) : this(layerName)
        {
            // A null array gives an empty point set rather than a null one.
            XYZPoints = new XYZPoints(points ?? new IPoint[0]);
            Proj4Projection = proj4String;
        }

        public FastPointLayer(string layerName, XYZPoints points) : this(layerName)
        {
            XYZPoints = points;
            // The projection comes from the point set itself.
            Proj4Projection = points.ProjProjectionString;
        }

        public XYZPoints XYZPoints { get; set; }

        public DateTime? Instant { get; set; }

        public LayerStyle LayerStyle
        {
            get { return layerStyle; }
            set { layerStyle = value; }
        }

        /// <summary>Point size in pixels (from the style when there is one).</summary>
        public float PointSize
        {
            get { return layerStyle != null ? layerStyle.PointSize : pointSize; }
            set { pointSize = value; if (layerStyle != null) layerStyle.PointSize = value; }
        }

        public bool RenderAsPixel
        {
            get { return layerStyle != null ? layerStyle.RenderAsPixel : renderAsPixel; }
            set { renderAsPixel = value; if (layerStyle != null) layerStyle.RenderAsPixel = value; }
        }

        /// <summary>
        /// Not kept on the style; only the GDI+ path reads it.
        /// </summary>
        public bool RenderAsCircle { get; set; }

        public bool UsePointSmooth
        {
            get { return layerStyle != null ? layerStyle.UsePointSmooth : usePointSmooth; }
            set { usePointSmooth = value; if (layerStyle != null) layerStyle.UsePointSmooth = value; }
        }

        public bool UseBlending
        {
            get { return layerStyle != null ? layerStyle.UseBlending : useBlending; }
            set { useBlending = value; if (layerStyle != null) layerStyle.UseBlending = value; }
        }

        public bool IsQueryEnabled { get; set; }

        public override Envelope Envelope
        {
            get
            {
                // A null or empty point set gives no extent (null).
                if (XYZPoints == null || XYZPoints.IsEmpty) return null;
                var box = new Envelope(XYZPoints.EnvelopeInternal);
                return CoordinateTransformation == null ? box
                    : GeometryTransform.TransformBox(box, CoordinateTransformation.Source, CoordinateTransformation.Target);
            }
        }

        /// <summary>The colour of a point value: from a value style, else the style's fill, else black.</summary>
        Color ColorOf(double value)
        {
            // A value style decides per point and may return Transparent; a simple style gives
            // every point its fill colour; with no style or any other style, points are black.
            if (layerStyle is IValueBasedLayerStyle) return ((IValueBasedLayerStyle)layerStyle).GetColor(value);
            if (layerStyle is SimpleVectorLayerStyle) return ((SimpleVectorLayerStyle)layerStyle).FillColor;
            return Color.Black;
        }

        Coordinate ToMap(Coordinate c)
        {
            return CoordinateTransformation == null ? c
                : GeometryTransform.TransformCoordinate(c, CoordinateTransformation.Source, CoordinateTransformation.Target);
        }

        protected override void PerformLayerSpecificRenderCommands(Graphics g, Map map)
        {
            if (XYZPoints == null) return;
            // Smoothed points have soft, partly transparent edges, so smoothing turns on alpha
            // blending as well.
            if (UseBlending || UsePointSmooth)
            {
                GL.Enable(EnableCap.Blend);
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            }
            if (UsePointSmooth) GL.Enable(EnableCap.PointSmooth);
            // Sizes below 1 pixel are raised to 1.
            GL.PointSize(Math.Max(1f, PointSize));
            GL.Begin(PrimitiveType.Points);
            foreach (IPoint p in XYZPoints.Geometries)
            {
                // The colour must be set before each vertex, because OpenGL applies the current
                // colour to the next vertex.
                GL.Color4(ColorOf(p.Z));
                var c = ToMap(p.Coordinate);
                GL.Vertex2(c.X, c.Y);
            }
            GL.End();
            // Both caps are switched off afterwards, so the state does not carry over to the next
            // layer drawn.
            GL.Disable(EnableCap.PointSmooth);
            GL.Disable(EnableCap.Blend);
        }

        protected override void RenderWithoutOpenGL(Graphics g, Map map)
        {
            if (XYZPoints == null) return;
            var view = map.Envelope;
            float size = Math.Max(1f, PointSize);
            var oldMode = g.SmoothingMode;
            // Anti-aliasing is used for circles and smoothed points; the old mode is restored
            // after the loop.
            g.SmoothingMode = UsePointSmooth || RenderAsCircle ? SmoothingMode.AntiAlias : SmoothingMode.None;
            foreach (IPoint p in XYZPoints.Geometries)
            {
                var c = ToMap(p.Coordinate);
                // Points outside the view are skipped, and so are fully transparent ones, such as
                // values a value style puts out of range.
                if (!view.Contains(c)) continue;
                var color = ColorOf(p.Z);
                if (color.A == 0) continue;
                var at = map.WorldToImage(c);
                using (var brush = new SolidBrush(color))
                {
                    // Smoothing also draws circles; otherwise each point is a square of side size
                    // centred on its pixel.
                    if (RenderAsCircle || UsePointSmooth)
                        g.FillEllipse(brush, at.X - size / 2, at.Y - size / 2, size, size);
                    else
                        g.FillRectangle(brush, at.X - size / 2, at.Y - size / 2, size, size);
                }
            }
            g.SmoothingMode = oldMode;
        }

        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds)
        {
            // Only the bounding box of the geometry is used, so points inside the box but outside
            // a polygon are returned too.
            ExecuteIntersectionQuery(geometry.EnvelopeInternal, ds);
        }

        /// <summary>The points in the box (map coordinates) with their value.</summary>
        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            // One table with an ID column and a Value column is always added to the set, empty
            // when there are no points or none in the box.
            var table = new FeatureDataTable();
            table.Columns.Add(new DataColumn("ID", typeof(int)));
            table.Columns.Add(new DataColumn("Value", typeof(double)));
            table.BeginLoadData();
            if (XYZPoints != null)
            {
                int id = 0;
                foreach (IPoint p in XYZPoints.Geometries)
                {
                    // The ID is the 1-based position of the point in the whole set, counted before
                    // the box test, so a point keeps its ID across queries.
                    id++;
                    var c = ToMap(p.Coordinate);
                    if (!box.Contains(c)) continue;
                    var row = table.NewRow();
                    // The returned point is in map coordinates and carries the value as Z.
                    row.Geometry = NetTopologySuite.Geometries.GeometryFactory.Default.CreatePoint(new Coordinate(c.X, c.Y, p.Z));
                    row["ID"] = id;
                    row["Value"] = p.Z;
                    table.AddRow(row);
                }
            }
            table.EndLoadData();
            ds.Tables.Add(table);
        }

        /// <summary>
        /// The SRTM tiles and box the points were read from, as MOHIDLayerFactory.HGTLayer reads them
        /// ("directory$west$east$south$north$corrX$corrY"); null when not from .hgt tiles.
        /// </summary>
        public string HGTSource { get; set; }

        /// <summary>
        /// The XYZ file of the points and their proj4 string ("file$proj4", the file empty when not from a file),
        /// then the HGT source if any.
        /// </summary>
        public string ConstructorInfo
        {
            // Gives "file$proj4" or, for SRTM points,
            // "file$proj4$dir$west$east$south$north$corrX$corrY"; a null file name concatenates as
            // empty.
            get { return (XYZPoints == null ? string.Empty : XYZPoints.FileName) + "$" + Proj4Projection + (HGTSource == null ? string.Empty : "$" + HGTSource); }
        }

        public static FastPointLayer RebuildFromInfo(string layerName, string info)
        {
            var tokens = (info ?? string.Empty).Split('$');
            // Nine tokens mean an HGT source: tokens[2] is the directory, and the six after it are
            // west, east, south, north, corrX and corrY, parsed with the invariant culture as
            // HGTLayer wrote them. Example: "$proj$dir$-9$-8$38$39$0$0" gives a box from -9 to -8
            // and 38 to 39 with no correction.
            if (tokens.Length > 8)
            {
                // HGT samples are read again from the tiles, over the same box with the same correction.
                var v = tokens.Skip(3).Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray();
                return (FastPointLayer)MOHIDLayerFactory.HGTLayer(tokens[2], new Envelope(v[0], v[1], v[2], v[3]), v[4], v[5], null, null).Layer;
            }
            // Otherwise the first token is the XYZ file, and a non-empty second token replaces the
            // projection the file gave.
            var points = XYZPoints.CreateFromFile(tokens[0]);
            var layer = new FastPointLayer(layerName, points);
            if (tokens.Length > 1 && !string.IsNullOrEmpty(tokens[1])) layer.Proj4Projection = tokens[1];
            return layer;
        }
    }
}
