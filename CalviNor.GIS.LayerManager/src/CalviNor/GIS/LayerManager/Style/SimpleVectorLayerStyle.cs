/*
 * Describes a single-look vector style and turns it into a SharpMap VectorStyle for drawing, plus
 * a small legend symbol. The constructor picks defaults from the geometry type. The Color
 * properties are saved through their int ARGB twins. GetStyle and DrawLegendSymbol both clamp the
 * opacity and widths they read, so out-of-range values set by a user or loaded from a file still
 * draw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using SharpMap.Styles;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>
    /// One look for every feature of a layer: fill and outline of polygons, colour and width of
    /// lines, points as dots.
    /// </summary>
    [Serializable]
    public class SimpleVectorLayerStyle : LayerStyle
    {
        public enum GeometryTypes
        {
            Point,
            Line,
            Polygon,
            ALL
        }

        public SimpleVectorLayerStyle() : this("Simple Vector Layer Style", GeometryTypes.Polygon) { }

        public SimpleVectorLayerStyle(string name, GeometryTypes geometryType)
        {
            Name = name;
            GeometryType = geometryType;
            // Lines get no fill by default; points, polygons and ALL are filled.
            EnableFill = geometryType != GeometryTypes.Line;
            EnableOutline = true;
            FillColor = Color.LightSteelBlue;
            FillTransparency = 255;
            OutLineColor = Color.Black;
            OutlineWidth = 1;
            LineColor = Color.Black;
            LineWidth = 1;
        }

        public GeometryTypes GeometryType { get; set; }

        public bool EnableFill { get; set; }
        public bool EnableOutline { get; set; }

        [XmlIgnore]
        public Color FillColor { get; set; }
        /// <summary>
        /// XmlSerializer skips the Color above and writes this int instead; reading it back
        /// rebuilds the colour, alpha included. Browsable(false) keeps it out of property grids.
        /// </summary>
        [Browsable(false)]
        public int FillColorArgb { get { return FillColor.ToArgb(); } set { FillColor = Color.FromArgb(value); } }

        /// <summary>Opacity (0-255) of the fill.</summary>
        public int FillTransparency { get; set; }

        [XmlIgnore]
        public Color OutLineColor { get; set; }
        [Browsable(false)]
        public int OutLineColorArgb { get { return OutLineColor.ToArgb(); } set { OutLineColor = Color.FromArgb(value); } }

        public double OutlineWidth { get; set; }

        [XmlIgnore]
        public Color LineColor { get; set; }
        [Browsable(false)]
        public int LineColorArgb { get { return LineColor.ToArgb(); } set { LineColor = Color.FromArgb(value); } }

        public double LineWidth { get; set; }

        /// <summary>A SharpMap vector style drawing as this style says.</summary>
        public VectorStyle GetStyle()
        {
            // Opacity is clamped to 0..255 (300 gives 255, -5 gives 0) before it replaces the fill
            // colour's alpha; with fill off the brush is fully transparent.
            var fill = EnableFill ? Color.FromArgb(Math.Max(0, Math.Min(255, FillTransparency)), FillColor) : Color.Transparent;
            // Pens are at least 0.1 wide. Points use the fill colour when fill is on, else the
            // line colour, and are at least 1 pixel.
            return new VectorStyle
            {
                Fill = new SolidBrush(fill),
                EnableOutline = EnableOutline,
                Outline = new Pen(OutLineColor, (float)Math.Max(0.1, OutlineWidth)),
                Line = new Pen(LineColor, (float)Math.Max(0.1, LineWidth)),
                PointColor = new SolidBrush(EnableFill ? fill : LineColor),
                PointSize = Math.Max(1f, PointSize)
            };
        }

        protected override void DrawLegendSymbol(Graphics g, Rectangle box)
        {
            // Lines show as one horizontal stroke across the middle of the box; every other type,
            // points included, shows as a filled and/or outlined square.
            if (GeometryType == GeometryTypes.Line)
            {
                // Legend pens are at least 1 pixel wide, so very thin styles stay visible.
                using (var pen = new Pen(LineColor, (float)Math.Max(1, LineWidth)))
                    g.DrawLine(pen, box.Left, box.Top + box.Height / 2, box.Right, box.Top + box.Height / 2);
                return;
            }
            if (EnableFill)
                using (var brush = new SolidBrush(Color.FromArgb(Math.Max(0, Math.Min(255, FillTransparency)), FillColor)))
                    g.FillRectangle(brush, box);
            if (EnableOutline)
                using (var pen = new Pen(OutLineColor, (float)Math.Max(1, OutlineWidth)))
                    g.DrawRectangle(pen, box);
        }
    }
}
