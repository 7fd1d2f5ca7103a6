using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>
    /// Arrows of vector fields: colour, head type, size range in pixels for the value range, and
    /// how densely arrows are drawn.
    /// </summary>
    [Serializable]
    public class ArrowLayerStyle : LayerStyle
    {
        public enum ArrowTypes
        {
            FilledHead,
            NonFilledHead,
            WindBarb
        }

        public ArrowLayerStyle() : this("Arrow Layer Style", 0, 1) { }

        public ArrowLayerStyle(double minValue, double maxValue) : this("Arrow Layer Style", minValue, maxValue) { }

        public ArrowLayerStyle(string name, double minValue, double maxValue)
        {
            Name = name;
            MinArrowValue = minValue;
            MaxArrowValue = maxValue;
            MinArrowSize = 2;
            MaxArrowSize = 15;
            MaxArrowDensity = 0.1;
            ArrowColor = Color.Black;
            ArrowType = ArrowTypes.FilledHead;
            ShowAboveMaxValue = true;
            ShowBelowMinValue = true;
        }

        [XmlIgnore]
        public Color ArrowColor { get; set; }
        [Browsable(false)]
        public int ArrowColorArgb { get { return ArrowColor.ToArgb(); } set { ArrowColor = Color.FromArgb(value); } }

        public ArrowTypes ArrowType { get; set; }

        /// <summary>Arrow length in pixels at MinArrowValue and MaxArrowValue.</summary>
        public double MinArrowSize { get; set; }
        public double MaxArrowSize { get; set; }
        public double MinArrowValue { get; set; }
        public double MaxArrowValue { get; set; }

        /// <summary>Arrows per pixel along each axis at most.</summary>
        public double MaxArrowDensity { get; set; }

        /// <summary>Draw values above the range at the largest size (else not at all).</summary>
        public bool ShowAboveMaxValue { get; set; }
        /// <summary>Draw values below the range at the smallest size (else not at all).</summary>
        public bool ShowBelowMinValue { get; set; }

        protected override void DrawLegendSymbol(Graphics g, Rectangle box)
        {
            using (var pen = new Pen(ArrowColor, 2) { EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor })
                g.DrawLine(pen, box.Left, box.Top + box.Height / 2, box.Right, box.Top + box.Height / 2);
        }
    }
}
