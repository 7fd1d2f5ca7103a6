/*
 * Maps numeric values to colours for gradient-styled layers and draws the gradient legend.
 * GetColor turns a value into a fraction of the range through Fraction, then either interpolates
 * along a fixed blend table or, for the TransparentColor blend, scales one colour's opacity.
 * GetThemeStyleForValue wraps that colour in a VectorStyle and caches it per value until
 * ResetStyleDictionary drops the cache. Colours are stored for XML as ARGB ints, because the Color
 * properties are excluded from serialization.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using SharpMap.Data;
using SharpMap.Styles;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>
    /// Colours values along a colour blend between MinValue and MaxValue (linear or logarithmic),
    /// with own colours for values below and above the range.
    /// </summary>
    [Serializable]
    public class GradientLayerStyle : LayerStyle, IValueBasedLayerStyle
    {
        public enum ColorBlends
        {
            RainbowMOHID,
            InverseRainbowMOHID,
            BlueToRed,
            GreenToRed,
            WhiteToBlue,
            GrayScale,
            TransparentColor
        }

        /// <summary>
        /// TransparentColor has no entry here, because GetColor handles it before reading this
        /// table; a new blend needs either a table entry or its own branch.
        /// </summary>
        static readonly Dictionary<ColorBlends, Color[]> blendColors = new Dictionary<ColorBlends, Color[]>
        {
            { ColorBlends.RainbowMOHID, new[] { Color.FromArgb(0, 0, 255), Color.FromArgb(0, 255, 255), Color.FromArgb(0, 255, 0), Color.FromArgb(255, 255, 0), Color.FromArgb(255, 0, 0) } },
            { ColorBlends.InverseRainbowMOHID, new[] { Color.FromArgb(255, 0, 0), Color.FromArgb(255, 255, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255), Color.FromArgb(0, 0, 255) } },
            { ColorBlends.BlueToRed, new[] { Color.Blue, Color.White, Color.Red } },
            { ColorBlends.GreenToRed, new[] { Color.Green, Color.Yellow, Color.Red } },
            { ColorBlends.WhiteToBlue, new[] { Color.White, Color.DarkBlue } },
            { ColorBlends.GrayScale, new[] { Color.White, Color.Black } },
        };

        public GradientLayerStyle() : this("Gradient Layer Style", 0, 1) { }

        public GradientLayerStyle(string name) : this(name, 0, 1) { }

        /// <summary>
        /// Defaults are a range of 0 to 1, a linear scale, RainbowMOHID and full opacity.
        /// Out-of-range colours stay hidden, since ShowAboveMax and ShowBelowMin start false.
        /// </summary>
        public GradientLayerStyle(string name, double minValue, double maxValue)
        {
            Name = name;
            MinValue = minValue;
            MaxValue = maxValue;
            ColorBlendType = ColorBlends.RainbowMOHID;
            AboveMaxColor = Color.DarkRed;
            BelowMinColor = Color.DarkBlue;
            TransparentColor = Color.Blue;
            Transparency = 255;
        }

        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public bool LogaritmicScale { get; set; }
        public ColorBlends ColorBlendType { get; set; }

        /// <summary>Opacity (0-255) of the blend colours.</summary>
        public int Transparency { get; set; }

        public bool ShowAboveMax { get; set; }
        public bool ShowBelowMin { get; set; }

        [XmlIgnore]
        public Color AboveMaxColor { get; set; }
        /// <summary>
        /// XmlSerializer writes this int ARGB form because the Color itself is XmlIgnore'd; setting
        /// it replaces the Color.
        /// </summary>
        [Browsable(false)]
        public int AboveMaxColorArgb { get { return AboveMaxColor.ToArgb(); } set { AboveMaxColor = Color.FromArgb(value); } }
        /// <summary>AboveMaxColor as an HTML colour (a name such as "Red" or #RRGGBB).</summary>
        [XmlIgnore, Browsable(false)]
        public string HTMLAboveMaxColor { get { return ColorTranslator.ToHtml(AboveMaxColor); } set { AboveMaxColor = ColorTranslator.FromHtml(value); } }

        [XmlIgnore]
        public Color BelowMinColor { get; set; }
        [Browsable(false)]
        public int BelowMinColorArgb { get { return BelowMinColor.ToArgb(); } set { BelowMinColor = Color.FromArgb(value); } }

        /// <summary>Colour of the TransparentColor blend, whose opacity grows with the value.</summary>
        [XmlIgnore]
        public Color TransparentColor { get; set; }
        [Browsable(false)]
        public int TransparentColorArgb { get { return TransparentColor.ToArgb(); } set { TransparentColor = Color.FromArgb(value); } }

        /// <summary>The blends offered in the style dialogs, in enum order, with their display names.</summary>
        public static List<KeyValuePair<ColorBlends, string>> GetColorBlends()
        {
            var res = new List<KeyValuePair<ColorBlends, string>>();
            // Lists every enum member, TransparentColor included, with the member name as the
            // display text.
            foreach (ColorBlends b in Enum.GetValues(typeof(ColorBlends)))
                res.Add(new KeyValuePair<ColorBlends, string>(b, b.ToString()));
            return res;
        }

        /// <summary>Where the value lies in the range, 0 to 1 (logarithmic when set).</summary>
        protected double Fraction(double value)
        {
            double min = MinValue, max = MaxValue;
            // The log scale applies only when both bounds are positive, and then a value of 0 or
            // less maps to 0. With min 1, max 100 and value 10, the result is (1 - 0) / (2 - 0) =
            // 0.5.
            if (LogaritmicScale && min > 0 && max > 0)
            {
                if (value <= 0) return 0;
                min = Math.Log10(min);
                max = Math.Log10(max);
                value = Math.Log10(value);
            }
            // Equal bounds avoid a division by zero: values at or above the bound give 1, others
            // give 0.
            if (max == min) return value >= max ? 1 : 0;
            return Math.Max(0, Math.Min(1, (value - min) / (max - min)));
        }

        public virtual Color GetColor(double value)
        {
            if (double.IsNaN(value)) return Color.Transparent;
            // Values outside MinValue..MaxValue get their out-of-range colour only when its Show
            // flag is set; otherwise they are fully transparent.
            if (value < MinValue) return ShowBelowMin ? BelowMinColor : Color.Transparent;
            if (value > MaxValue) return ShowAboveMax ? AboveMaxColor : Color.Transparent;
            double f = Fraction(value);
            // This blend keeps the colour's RGB and sets alpha to f * Transparency, so f = 0.5
            // with Transparency 255 gives alpha 128.
            if (ColorBlendType == ColorBlends.TransparentColor)
                return Color.FromArgb((int)Math.Round(f * Transparency), TransparentColor);
            var colors = blendColors[ColorBlendType];
            // With the five RainbowMOHID colours, f = 0.6 gives pos 2.4, k = 2 and t = 0.4, which
            // is 40% of the way from colour 2 to colour 3. f = 1 gives pos 4, k capped at 3 and t
            // = 1, which is exactly the last colour.
            double pos = f * (colors.Length - 1);
            int k = Math.Min(colors.Length - 2, (int)Math.Floor(pos));
            double t = pos - k;
            Color a = colors[k], b = colors[k + 1];
            return Color.FromArgb(Transparency,
                (int)Math.Round(a.R + (b.R - a.R) * t),
                (int)Math.Round(a.G + (b.G - a.G) * t),
                (int)Math.Round(a.B + (b.B - a.B) * t));
        }

        public RGBAHelper.RGBAStructure GetRGBA(double value)
        {
            return RGBAHelper.GetFromColor(GetColor(value));
        }

        /// <summary>The style of a feature, from the value in its ColumnIndex column.</summary>
        public virtual VectorStyle GetThemeStyle(FeatureDataRow row)
        {
            return GetThemeStyleForValue(row[ColumnIndex]);
        }

        internal VectorStyle GetThemeStyleForValue(object value)
        {
            double v;
            // null, DBNull and text that fails to parse all become NaN, which GetColor makes
            // transparent; NaN is cached like any other key.
            try { v = value == null || value == DBNull.Value ? double.NaN : Convert.ToDouble(value); }
            catch (FormatException) { v = double.NaN; }
            if (styleDictionary == null) styleDictionary = new Dictionary<double, VectorStyle>();
            VectorStyle style;
            // The lock serializes cache lookups and inserts from several threads.
            lock (styleDictionary)
            {
                if (!styleDictionary.TryGetValue(v, out style))
                {
                    var color = GetColor(v);
                    style = new VectorStyle
                    {
                        Fill = new SolidBrush(color),
                        Line = new Pen(color, (float)Math.Max(1, BaseLineWidth)),
                        PointColor = new SolidBrush(color),
                        PointSize = PointSize,
                        EnableOutline = false
                    };
                    // Once 10000 values are cached, new styles are still returned but no longer
                    // stored.
                    if (styleDictionary.Count < 10000) styleDictionary[v] = style;
                }
            }
            return style;
        }

        /// <summary>Drops the cached feature styles, so that they are built again from the colours.</summary>
        public void ResetStyleDictionary()
        {
            // Needed after changing the range, blend or colours; otherwise the cached styles keep
            // the old colours.
            styleDictionary = null;
        }

        protected override void DrawLegendSymbol(Graphics g, Rectangle box)
        {
            for (int y = 0; y < box.Height; y++)
            {
                // Row 0 takes f = 1 (MaxValue) and the bottom row takes f = 0 (MinValue). On a log
                // scale from 1 to 100, the middle row shows 10.
                double f = 1 - (double)y / Math.Max(1, box.Height - 1);
                double value = LogaritmicScale && MinValue > 0 && MaxValue > 0
                    ? Math.Pow(10, Math.Log10(MinValue) + f * (Math.Log10(MaxValue) - Math.Log10(MinValue)))
                    : MinValue + f * (MaxValue - MinValue);
                using (var pen = new Pen(GetColor(value)))
                    g.DrawLine(pen, box.Left, box.Top + y, box.Right, box.Top + y);
            }
            g.DrawRectangle(Pens.Black, box);
        }

        public override Bitmap GetLegend(string legendEntry, int legendHeight)
        {
            var bitmap = base.GetLegend(legendEntry, legendHeight);
            using (var g = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(Color.Black))
            {
                // The max label goes at the top and the min label near the bottom, never placed
                // higher than the max label.
                g.DrawString(MaxValue.ToString("G4"), LegendEntryFont, brush, 26f, 14f);
                g.DrawString(MinValue.ToString("G4"), LegendEntryFont, brush, 26f, Math.Max(14f, legendHeight - 14f));
            }
            return bitmap;
        }
    }
}
