/*
 * Maps a value to one colour whose alpha grows from 0 at MinValue to 255 at MaxValue, linearly or
 * on a log10 scale, and draws a matching fade for the legend. GetRGBA wraps GetColor for callers
 * that need the RGBA parts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>
    /// One colour whose opacity follows the value: transparent at MinValue, opaque at MaxValue;
    /// values outside the range are not drawn.
    /// </summary>
    [Serializable]
    public class TransparencyLayerStyle : LayerStyle, IValueBasedLayerStyle
    {
        public TransparencyLayerStyle() : this("Transparency Layer Style", 0, 1) { }

        public TransparencyLayerStyle(string name, double minValue, double maxValue)
        {
            Name = name;
            MinValue = minValue;
            MaxValue = maxValue;
            TransparentColor = Color.DarkBlue;
        }

        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public bool LogaritmicScale { get; set; }

        [XmlIgnore]
        public Color TransparentColor { get; set; }
        [Browsable(false)]
        public int TransparentColorArgb { get { return TransparentColor.ToArgb(); } set { TransparentColor = Color.FromArgb(value); } }

        public Color GetColor(double value)
        {
            // NaN and values outside MinValue..MaxValue come back fully transparent, so callers
            // can skip them.
            if (double.IsNaN(value) || value < MinValue || value > MaxValue) return Color.Transparent;
            double min = MinValue, max = MaxValue, v = value;
            // The log scale is used only when min, max and value are all positive; otherwise the
            // linear scale applies. Example: min 1, max 100, value 10 gives logs 0, 2 and 1, so f
            // = 0.5 and alpha 128.
            if (LogaritmicScale && min > 0 && max > 0 && v > 0)
            {
                min = Math.Log10(min);
                max = Math.Log10(max);
                v = Math.Log10(v);
            }
            // Equal bounds give full opacity instead of a division by zero.
            double f = max == min ? 1 : (v - min) / (max - min);
            return Color.FromArgb((int)Math.Round(Math.Max(0, Math.Min(1, f)) * 255), TransparentColor);
        }

        public RGBAHelper.RGBAStructure GetRGBA(double value)
        {
            return RGBAHelper.GetFromColor(GetColor(value));
        }

        protected override void DrawLegendSymbol(Graphics g, Rectangle box)
        {
            // Alpha falls row by row from 255 at the top to near 0 at the bottom: with height 20,
            // row 10 gets 255 - 2550/20 = 128.
            for (int y = 0; y < box.Height; y++)
                using (var pen = new Pen(Color.FromArgb(255 - 255 * y / Math.Max(1, box.Height), TransparentColor)))
                    g.DrawLine(pen, box.Left, box.Top + y, box.Right, box.Top + y);
            g.DrawRectangle(Pens.Black, box);
        }
    }
}
