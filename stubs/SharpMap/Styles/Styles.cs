// Stand-in for SharpMap (SharpMap.Styles IStyle, Style, VectorStyle, LabelStyle): how a layer
// draws its features (pens, brushes, point symbol) and its labels (font, colours, halo, alignment).
using System;
using System.Drawing;

namespace SharpMap.Styles
{
    public interface IStyle
    {
        /// <summary>Smallest map zoom (world width shown) at which the style is drawn.</summary>
        double MinVisible { get; set; }
        /// <summary>Largest map zoom at which the style is drawn.</summary>
        double MaxVisible { get; set; }
        bool Enabled { get; set; }
    }

    [Serializable]
    public class Style : IStyle
    {
        public Style()
        {
            MinVisible = 0;
            MaxVisible = double.MaxValue;
            Enabled = true;
        }

        public double MinVisible { get; set; }
        public double MaxVisible { get; set; }
        public bool Enabled { get; set; }
    }

    /// <summary>Polygons: Fill and (when EnableOutline) Outline; lines: Line over Outline; points: Symbol or a PointColor dot.</summary>
    [Serializable]
    public class VectorStyle : Style
    {
        public VectorStyle()
        {
            Outline = new Pen(Color.Black, 1);
            Line = new Pen(Color.Black, 1);
            Fill = new SolidBrush(Color.FromArgb(192, Color.Black));
            EnableOutline = false;
            SymbolScale = 1f;
            PointColor = new SolidBrush(Color.Red);
            PointSize = 10f;
        }

        public Pen Line { get; set; }
        public Pen Outline { get; set; }
        public bool EnableOutline { get; set; }
        public Brush Fill { get; set; }
        /// <summary>Image drawn centred on each point (null: a PointColor dot of PointSize pixels).</summary>
        public Image Symbol { get; set; }
        public float SymbolScale { get; set; }
        /// <summary>Offset of the symbol from the point, in pixels.</summary>
        public PointF SymbolOffset { get; set; }
        /// <summary>Rotation of the symbol in degrees, clockwise.</summary>
        public float SymbolRotation { get; set; }
        public Brush PointColor { get; set; }
        public float PointSize { get; set; }
    }

    [Serializable]
    public class LabelStyle : Style
    {
        public enum HorizontalAlignmentEnum { Left = 0, Center = 1, Right = 2 }
        public enum VerticalAlignmentEnum { Bottom = 0, Middle = 1, Top = 2 }

        public LabelStyle()
        {
            Font = new Font(FontFamily.GenericSerif, 12f);
            ForeColor = Color.Black;
            BackColor = null;
            Halo = null;
            Offset = new PointF(0, 0);
            HorizontalAlignment = HorizontalAlignmentEnum.Center;
            VerticalAlignment = VerticalAlignmentEnum.Middle;
        }

        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        /// <summary>Brush of a box drawn behind the text (null: none).</summary>
        public Brush BackColor { get; set; }
        /// <summary>Pen of an outline drawn around the letters (null: none).</summary>
        public Pen Halo { get; set; }
        /// <summary>Offset of the label from its anchor, in pixels.</summary>
        public PointF Offset { get; set; }
        public HorizontalAlignmentEnum HorizontalAlignment { get; set; }
        public VerticalAlignmentEnum VerticalAlignment { get; set; }
        /// <summary>Rotation of the text in degrees, clockwise.</summary>
        public float Rotation { get; set; }
    }
}
