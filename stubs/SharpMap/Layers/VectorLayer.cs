// Stand-in for SharpMap (SharpMap.Layers.VectorLayer, LabelLayer): a layer drawing its provider's
// geometries with a VectorStyle (or per feature with a theme), and a layer drawing a text column of
// its provider's features as labels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using GeoAPI.Geometries;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Rendering;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    public class VectorLayer : Layer, ICanQueryLayer
    {
        public VectorLayer(string layername) : this(layername, null) { }

        public VectorLayer(string layername, IProvider dataSource)
        {
            LayerName = layername;
            DataSource = dataSource;
            Style = new VectorStyle();
            SmoothingMode = SmoothingMode.AntiAlias;
            ClippingEnabled = false;
            IsQueryEnabled = true;
        }

        public IProvider DataSource { get; set; }
        public VectorStyle Style { get; set; }
        /// <summary>When set, gives the style of each feature (Style is then not used).</summary>
        public ITheme Theme { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        /// <summary>Clip polygons to the image before drawing.</summary>
        public bool ClippingEnabled { get; set; }
        public bool IsQueryEnabled { get; set; }

        /// <summary>The provider's extents in map coordinates.</summary>
        public override Envelope Envelope
        {
            get
            {
                if (DataSource == null) return null;
                bool wasOpen = DataSource.IsOpen;
                if (!wasOpen) DataSource.Open();
                var box = DataSource.GetExtents();
                if (!wasOpen) DataSource.Close();
                return ToTarget(box);
            }
        }

        public override void Render(Graphics g, Map map)
        {
            if (DataSource == null)
                throw new ApplicationException("DataSource property not set on layer '" + LayerName + "'");
            if (Style != null && Theme == null && (!Style.Enabled || Style.MinVisible > map.Zoom || Style.MaxVisible < map.Zoom))
                return;
            var oldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode;
            var box = ToSource(map.Envelope);
            DataSource.Open();
            try
            {
                if (Theme != null)
                {
                    var ds = new FeatureDataSet();
                    DataSource.ExecuteIntersectionQuery(box, ds);
                    foreach (FeatureDataTable table in ds.Tables)
                        foreach (FeatureDataRow row in table)
                        {
                            var style = Theme.GetStyle(row) as VectorStyle;
                            if (style == null || !style.Enabled || style.MinVisible > map.Zoom || style.MaxVisible < map.Zoom) continue;
                            VectorRenderer.DrawGeometry(g, ToTarget(row.Geometry), style, ClippingEnabled, map);
                        }
                }
                else
                {
                    var geometries = DataSource.GetGeometriesInView(box);
                    // Polygons, then lines, then points, so that points stay on top.
                    foreach (var pass in new Func<IGeometry, bool>[] { IsAreal, IsLinear, IsPuntal })
                        foreach (var geometry in geometries)
                            if (geometry != null && pass(geometry))
                                VectorRenderer.DrawGeometry(g, ToTarget(geometry), Style, ClippingEnabled, map);
                }
            }
            finally
            {
                DataSource.Close();
                g.SmoothingMode = oldMode;
            }
        }

        static bool IsAreal(IGeometry g) { return g is IPolygon || g is IMultiPolygon; }
        static bool IsLinear(IGeometry g) { return g is ILineString || g is IMultiLineString; }
        static bool IsPuntal(IGeometry g) { return !IsAreal(g) && !IsLinear(g); }

        /// <summary>Adds the features in the box (map coordinates) to ds, their geometries in map coordinates.</summary>
        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            int before = ds.Tables.Count;
            DataSource.Open();
            try { DataSource.ExecuteIntersectionQuery(ToSource(box), ds); }
            finally { DataSource.Close(); }
            ToTarget(ds, before);
        }

        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds)
        {
            var ct = CoordinateTransformation;
            if (ct != null)
                geometry = DotSpatial.Projections.GeometryTransform.TransformGeometry(geometry, ct.Target, ct.Source, ct.SourceFactory);
            int before = ds.Tables.Count;
            DataSource.Open();
            try { DataSource.ExecuteIntersectionQuery(geometry, ds); }
            finally { DataSource.Close(); }
            ToTarget(ds, before);
        }

        void ToTarget(FeatureDataSet ds, int firstTable)
        {
            if (CoordinateTransformation == null) return;
            for (int t = firstTable; t < ds.Tables.Count; t++)
                foreach (FeatureDataRow row in ds.Tables[t])
                    row.Geometry = ToTarget(row.Geometry);
        }

        protected override void ReleaseManagedResources()
        {
            if (DataSource != null) DataSource.Dispose();
        }
    }

    public class LabelLayer : Layer
    {
        public LabelLayer(string layername)
        {
            LayerName = layername;
            Style = new LabelStyle();
            SmoothingMode = SmoothingMode.AntiAlias;
            TextRenderingHint = TextRenderingHint.AntiAlias;
        }

        public IProvider DataSource { get; set; }
        public LabelStyle Style { get; set; }
        /// <summary>Name of the column whose values are the label texts.</summary>
        public string LabelColumn { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }

        public override Envelope Envelope
        {
            get
            {
                if (DataSource == null) return null;
                bool wasOpen = DataSource.IsOpen;
                if (!wasOpen) DataSource.Open();
                var box = DataSource.GetExtents();
                if (!wasOpen) DataSource.Close();
                return ToTarget(box);
            }
        }

        public override void Render(Graphics g, Map map)
        {
            if (DataSource == null)
                throw new ApplicationException("DataSource property not set on layer '" + LayerName + "'");
            if (Style == null || !Style.Enabled || Style.MinVisible > map.Zoom || Style.MaxVisible < map.Zoom) return;
            var ds = new FeatureDataSet();
            DataSource.Open();
            try { DataSource.ExecuteIntersectionQuery(ToSource(map.Envelope), ds); }
            finally { DataSource.Close(); }

            var oldMode = g.SmoothingMode;
            var oldHint = g.TextRenderingHint;
            g.SmoothingMode = SmoothingMode;
            g.TextRenderingHint = TextRenderingHint;
            foreach (FeatureDataTable table in ds.Tables)
            {
                if (string.IsNullOrEmpty(LabelColumn) || !table.Columns.Contains(LabelColumn)) continue;
                foreach (FeatureDataRow row in table)
                {
                    var value = row[LabelColumn];
                    var geometry = ToTarget(row.Geometry);
                    if (value == null || value == DBNull.Value || geometry == null || geometry.IsEmpty) continue;
                    var text = Convert.ToString(value);
                    if (text.Length == 0) continue;
                    DrawLabel(g, map.WorldToImage(AnchorOf(geometry)), text, Style);
                }
            }
            g.SmoothingMode = oldMode;
            g.TextRenderingHint = oldHint;
        }

        /// <summary>Where a geometry's label goes: the point, the middle of a line, a point inside a polygon.</summary>
        static Coordinate AnchorOf(IGeometry geometry)
        {
            if (geometry is IPoint) return geometry.Coordinate;
            if (geometry is ILineString)
            {
                var cs = geometry.Coordinates;
                return cs[cs.Length / 2];
            }
            if (geometry is IGeometryCollection && geometry.NumGeometries > 0)
            {
                IGeometry largest = null;
                foreach (var part in ((IGeometryCollection)geometry).Geometries)
                    if (largest == null || part.Area > largest.Area || (part.Area == largest.Area && part.Length > largest.Length)) largest = part;
                return AnchorOf(largest);
            }
            return geometry.InteriorPoint.Coordinate;
        }

        static void DrawLabel(Graphics g, PointF at, string text, LabelStyle style)
        {
            var size = g.MeasureString(text, style.Font);
            float x = style.HorizontalAlignment == LabelStyle.HorizontalAlignmentEnum.Left ? 0
                : style.HorizontalAlignment == LabelStyle.HorizontalAlignmentEnum.Right ? -size.Width : -size.Width / 2;
            float y = style.VerticalAlignment == LabelStyle.VerticalAlignmentEnum.Top ? 0
                : style.VerticalAlignment == LabelStyle.VerticalAlignmentEnum.Bottom ? -size.Height : -size.Height / 2;
            var state = g.Save();
            g.TranslateTransform(at.X + style.Offset.X, at.Y + style.Offset.Y);
            if (style.Rotation != 0) g.RotateTransform(style.Rotation);
            if (style.BackColor != null) g.FillRectangle(style.BackColor, x, y, size.Width, size.Height);
            if (style.Halo != null)
            {
                using (var path = new GraphicsPath())
                {
                    path.AddString(text, style.Font.FontFamily, (int)style.Font.Style, g.DpiY * style.Font.SizeInPoints / 72f,
                        new PointF(x, y), StringFormat.GenericDefault);
                    g.DrawPath(style.Halo, path);
                }
            }
            using (var brush = new SolidBrush(style.ForeColor)) g.DrawString(text, style.Font, brush, x, y);
            g.Restore(state);
        }
    }
}
