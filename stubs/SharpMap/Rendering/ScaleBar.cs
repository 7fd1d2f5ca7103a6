// Stand-in for SharpMap (SharpMap.Rendering.Decoration.ScaleBar ScaleBar, Unit, ScaleBarStyle,
// ScaleBarLabelText): a scale bar decoration. From the map's pixel size and map unit it picks a
// round bar length in the bar unit, draws NumTicks alternating segments with their distances and,
// when asked, the representative fraction (1:n at 96 dpi).
using System;
using System.Drawing;
using System.Globalization;

namespace SharpMap.Rendering.Decoration.ScaleBar
{
    /// <summary>Units of the map and of the bar (the int values are what MapUnit/BarUnit hold).</summary>
    public enum Unit
    {
        Custom = 0,
        Meter = 1,
        Foot_US = 2,
        Yard_Sears = 3,
        Yard_Indian = 4,
        Mile_US = 5,
        Kilometer = 6,
        Degree = 7
    }

    public enum ScaleBarStyle
    {
        /// <summary>One row of alternating segments.</summary>
        Standard = 0,
        /// <summary>Two rows of alternating segments, shifted by one.</summary>
        Meridian = 1
    }

    public enum ScaleBarLabelText
    {
        /// <summary>Shows the representative fraction (1:n) over the bar.</summary>
        RepresentativeFractionValue = 0,
        /// <summary>Shows the segment distances only.</summary>
        NoText = 1
    }

    public class ScaleBar : MapDecoration
    {
        const double Dpi = 96.0;
        // Height of the bar, number of segments and longest bar, in pixels.
        const int BarWidth = 5, NumTicks = 4, MaxBarLength = 160;
        static readonly Font Font = new Font(FontFamily.GenericSansSerif, 11f, GraphicsUnit.Pixel);

        public ScaleBar()
        {
            MapUnit = (int)Unit.Meter;
            BarUnit = (int)Unit.Kilometer;
            BarStyle = ScaleBarStyle.Standard;
            ScaleText = ScaleBarLabelText.RepresentativeFractionValue;
            BarColor1 = Color.Black;
            BarColor2 = Color.White;
            Anchor = MapDecorationAnchor.LeftBottom;
        }

        /// <summary>Unit of the map coordinates (a Unit value).</summary>
        public int MapUnit { get; set; }
        /// <summary>Unit the bar is labelled in (a Unit value).</summary>
        public int BarUnit { get; set; }
        public ScaleBarStyle BarStyle { get; set; }
        public ScaleBarLabelText ScaleText { get; set; }
        public Color BarColor1 { get; set; }
        public Color BarColor2 { get; set; }

        static double Meters(int unit, Map map)
        {
            switch ((Unit)unit)
            {
                case Unit.Foot_US: return 1200.0 / 3937.0;
                case Unit.Yard_Sears: return 0.91439841;
                case Unit.Yard_Indian: return 0.91439523;
                case Unit.Mile_US: return 1609.347219;
                case Unit.Kilometer: return 1000.0;
                case Unit.Degree: return 111319.490793 * Math.Cos(Math.Max(-89.0, Math.Min(89.0, map.Center.Y)) * Math.PI / 180);
                default: return 1.0;
            }
        }

        static string Abbreviation(int unit)
        {
            switch ((Unit)unit)
            {
                case Unit.Meter: return "m";
                case Unit.Foot_US: return "ft";
                case Unit.Yard_Sears: case Unit.Yard_Indian: return "yd";
                case Unit.Mile_US: return "mi";
                case Unit.Kilometer: return "km";
                case Unit.Degree: return "°";
                default: return "";
            }
        }

        /// <summary>Map scale denominator (how many real lengths one screen length stands for).</summary>
        double GetMapScale(Map map)
        {
            return map.PixelSize * Meters(MapUnit, map) * Dpi / 0.0254;
        }

        // Bar length in bar units (a round number) and in pixels.
        void Bar(Map map, out double length, out float pixels)
        {
            double metersPerPixel = map.PixelSize * Meters(MapUnit, map);
            double barUnit = Meters(BarUnit, map);
            double max = MaxBarLength * metersPerPixel / barUnit;
            length = 0;
            if (max > 0 && !double.IsInfinity(max) && !double.IsNaN(max))
            {
                double p = Math.Pow(10, Math.Floor(Math.Log10(max)));
                length = max >= 5 * p ? 5 * p : max >= 2 * p ? 2 * p : p;
            }
            pixels = metersPerPixel > 0 ? (float)(length * barUnit / metersPerPixel) : 0;
        }

        static string Number(double v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

        protected override Size InternalSize(Graphics g, Map map)
        {
            double length; float pixels;
            Bar(map, out length, out pixels);
            var last = g.MeasureString(Number(length) + " " + Abbreviation(BarUnit), Font);
            int textHeight = (int)Math.Ceiling(last.Height);
            int width = (int)Math.Ceiling(pixels + last.Width);
            if (ScaleText == ScaleBarLabelText.RepresentativeFractionValue)
                width = Math.Max(width, (int)Math.Ceiling(g.MeasureString(FractionText(map), Font).Width));
            int height = BarWidth * (BarStyle == ScaleBarStyle.Meridian ? 2 : 1) + textHeight
                + (ScaleText == ScaleBarLabelText.RepresentativeFractionValue ? textHeight : 0);
            return new Size(width, height);
        }

        string FractionText(Map map) { return "1:" + Math.Round(GetMapScale(map)).ToString("#,0", CultureInfo.InvariantCulture); }

        protected override void OnRender(Graphics g, Map map, Rectangle content)
        {
            double length; float pixels;
            Bar(map, out length, out pixels);
            int ticks = NumTicks;
            float y = content.Y;
            using (var text = new SolidBrush(Color.Black))
            {
                if (ScaleText == ScaleBarLabelText.RepresentativeFractionValue)
                {
                    g.DrawString(FractionText(map), Font, text, content.X, y);
                    y += g.MeasureString("1", Font).Height;
                }
                float x0 = content.X + g.MeasureString("0", Font).Width / 2;
                float segment = pixels / ticks;
                int rows = BarStyle == ScaleBarStyle.Meridian ? 2 : 1;
                using (var b1 = new SolidBrush(BarColor1))
                using (var b2 = new SolidBrush(BarColor2))
                using (var outline = new Pen(Color.Black))
                {
                    for (int row = 0; row < rows; row++)
                        for (int i = 0; i < ticks; i++)
                        {
                            var r = new RectangleF(x0 + i * segment, y + row * BarWidth, segment, BarWidth);
                            g.FillRectangle((i + row) % 2 == 0 ? b1 : b2, r);
                            g.DrawRectangle(outline, r.X, r.Y, r.Width, r.Height);
                        }
                }
                y += rows * BarWidth;
                for (int i = 0; i <= ticks; i++)
                {
                    var label = Number(length * i / ticks) + (i == ticks ? " " + Abbreviation(BarUnit) : "");
                    var s = g.MeasureString(label, Font);
                    float x = x0 + i * segment - (i == ticks ? g.MeasureString(Number(length), Font).Width / 2 : s.Width / 2);
                    g.DrawString(label, Font, text, x, y);
                }
            }
        }
    }
}
