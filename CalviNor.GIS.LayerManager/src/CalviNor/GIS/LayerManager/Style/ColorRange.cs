using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>One class of a classified style: an id and the colour its features get.</summary>
    [Serializable]
    [XmlInclude(typeof(ColorRangeText))]
    [XmlInclude(typeof(ColorRangeNumeric))]
    public class ColorRange
    {
        public ColorRange() { }

        public ColorRange(int id, Color color)
        {
            Id = id;
            Color = color;
        }

        public int Id { get; set; }

        [XmlIgnore]
        public Color Color { get; set; }

        [Browsable(false)]

        public int ColorArgb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }
    }

    /// <summary>A class matched by the feature's text.</summary>
    [Serializable]
    public class ColorRangeText : ColorRange
    {
        public ColorRangeText() { }

        public ColorRangeText(int id, Color color, string text) : base(id, color)
        {
            Text = text;
        }

        public string Text { get; set; }

        public override string ToString() { return Text; }
    }

    /// <summary>A class matched by a value between From and To (both included).</summary>
    [Serializable]
    public class ColorRangeNumeric : ColorRange
    {
        public ColorRangeNumeric() { }

        public ColorRangeNumeric(int id, Color color, double from, double to) : base(id, color)
        {
            From = from;
            To = to;
        }

        public double From { get; set; }
        public double To { get; set; }

        public bool Contains(double value) { return value >= From && value <= To; }

        public override string ToString() { return From + " - " + To; }
    }
}
