using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>
    /// Colours features by class: numeric classes (value ranges) or text classes (exact texts).
    /// </summary>
    [Serializable]
    public class ClassifiedLayerStyle : LayerStyle, IValueBasedLayerStyle
    {
        public ClassifiedLayerStyle() : this("Classified Layer Style", true) { }

        public ClassifiedLayerStyle(string name, bool isNumeric)
        {
            Name = name;
            IsNumeric = isNumeric;
            ColorRange = new List<ColorRange>();
        }

        public bool IsNumeric { get; set; }

        public List<ColorRange> ColorRange { get; set; }

        /// <summary>The numeric classes, in list order.</summary>
        [XmlIgnore]
        public IList<ColorRangeNumeric> ColorRangeNumeric
        {
            get { return ColorRange.OfType<ColorRangeNumeric>().ToList(); }
        }

        /// <summary>The text classes, in list order.</summary>
        [XmlIgnore]
        public IList<ColorRangeText> ColorRangeText
        {
            get { return ColorRange.OfType<ColorRangeText>().ToList(); }
        }

        /// <summary>Replaces the classes with n equal ranges from min to max, coloured along the blend.</summary>
        public void GenerateNumericClasses(GradientLayerStyle.ColorBlends blend, int n, double min, double max)
        {
            IsNumeric = true;
            ColorRange = new List<ColorRange>();
            var gradient = new GradientLayerStyle(Name, 0, Math.Max(1, n - 1)) { ColorBlendType = blend };
            double step = (max - min) / Math.Max(1, n);
            for (int i = 0; i < n; i++)
                ColorRange.Add(new ColorRangeNumeric(i + 1, gradient.GetColor(i), min + i * step, i == n - 1 ? max : min + (i + 1) * step));
        }

        /// <summary>Replaces the classes with one text class per value, coloured along the blend.</summary>
        public void GenerateTextClasses(GradientLayerStyle.ColorBlends blend, List<string> values)
        {
            IsNumeric = false;
            ColorRange = new List<ColorRange>();
            var gradient = new GradientLayerStyle(Name, 0, Math.Max(1, values.Count - 1)) { ColorBlendType = blend };
            for (int i = 0; i < values.Count; i++)
                ColorRange.Add(new ColorRangeText(i + 1, gradient.GetColor(i), values[i]));
        }

        /// <summary>The colour of the first numeric class holding the value (transparent: none).</summary>
        public Color GetColor(double value)
        {
            var range = ColorRangeNumeric.FirstOrDefault(r => r.Contains(value));
            return range == null ? Color.Transparent : range.Color;
        }

        /// <summary>The colour of the class of a feature value (a number or a text).</summary>
        internal Color GetColor(object value)
        {
            if (value == null || value == DBNull.Value) return Color.Transparent;
            if (IsNumeric)
            {
                try { return GetColor(Convert.ToDouble(value)); }
                catch (FormatException) { return Color.Transparent; }
            }
            var text = Convert.ToString(value);
            var range = ColorRangeText.FirstOrDefault(r => r.Text == text);
            return range == null ? Color.Transparent : range.Color;
        }

        public RGBAHelper.RGBAStructure GetRGBA(double value)
        {
            return RGBAHelper.GetFromColor(GetColor(value));
        }

        public override Bitmap GetLegend(string legendEntry, int legendHeight)
        {
            int rowHeight = 14;
            var bitmap = new Bitmap(150, Math.Max(legendHeight, rowHeight * (ColorRange.Count + 1) + 4));
            using (var g = Graphics.FromImage(bitmap))
            using (var text = new SolidBrush(Color.Black))
            {
                g.Clear(Color.White);
                g.DrawString(legendEntry ?? Name ?? string.Empty, LegendEntryFont, text, 2f, 2f);
                for (int i = 0; i < ColorRange.Count; i++)
                {
                    var box = new Rectangle(4, 4 + rowHeight * (i + 1), 16, rowHeight - 3);
                    using (var brush = new SolidBrush(ColorRange[i].Color)) g.FillRectangle(brush, box);
                    g.DrawRectangle(Pens.Black, box);
                    g.DrawString(ColorRange[i].ToString(), LegendEntryFont, text, 24f, box.Top);
                }
            }
            return bitmap;
        }
    }
}
