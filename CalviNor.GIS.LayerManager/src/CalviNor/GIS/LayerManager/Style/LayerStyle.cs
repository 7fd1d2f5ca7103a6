using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using SharpMap.Styles;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>
    /// Base of the product's layer styles: the name shown in style lists and the drawing options
    /// that the grid, network and point layers read. Styles are saved with XmlSerializer inside the
    /// map state and the style library, so the class and property names are the file format.
    /// Colours are saved through their ARGB twin properties.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SimpleVectorLayerStyle))]
    [XmlInclude(typeof(GradientLayerStyle))]
    [XmlInclude(typeof(TransparencyLayerStyle))]
    [XmlInclude(typeof(ClassifiedLayerStyle))]
    [XmlInclude(typeof(ArrowLayerStyle))]
    [XmlInclude(typeof(LabelLayerStyle))]
    public class LayerStyle
    {
        public enum WidthRenderOptions
        {
            ConstantSize,
            StrahlerOrder,
            Value,
            SurfaceWidth,
            BottomWidth,
            Height
        }

        /// <summary>Theme styles already built, by value; rebuilt when the style changes.</summary>
        [NonSerialized]
        protected Dictionary<double, VectorStyle> styleDictionary;

        [NonSerialized]
        private Font legendEntryFont;
        [NonSerialized]
        private StringFormat legendEntryFormat;

        public LayerStyle()
        {
            Name = "Layer Style";
            CacheOnGpu = true;
            NonComputePointsColor = Color.LightGray;
            BaseLineWidth = 1;
            WidthRenderOption = WidthRenderOptions.ConstantSize;
            PointSize = 3;
        }

        public string Name { get; set; }

        /// <summary>Keep the GPU buffers of OpenGL layers between frames.</summary>
        public bool CacheOnGpu { get; set; }

        /// <summary>Index of the feature column the style reads (shapefiles).</summary>
        public int ColumnIndex { get; set; }

        /// <summary>Blend the colours of neighbouring cells at the cell corners.</summary>
        public bool InterpolateColor { get; set; }

        /// <summary>Draw the cells outside the mapping in NonComputePointsColor.</summary>
        public bool DrawNonComputePoints { get; set; }

        [XmlIgnore]
        public Color NonComputePointsColor { get; set; }

        [Browsable(false)]

        public int NonComputePointsColorArgb
        {
            get { return NonComputePointsColor.ToArgb(); }
            set { NonComputePointsColor = Color.FromArgb(value); }
        }

        /// <summary>Line width in pixels (networks: the width of order 1 or of value 1).</summary>
        public double BaseLineWidth { get; set; }

        public WidthRenderOptions WidthRenderOption { get; set; }

        public bool RenderInactiveReaches { get; set; }

        public float PointSize { get; set; }
        public bool UsePointSmooth { get; set; }
        public bool UseBlending { get; set; }
        public bool RenderAsPixel { get; set; }

        [XmlIgnore, Browsable(false)]
        public Font LegendEntryFont
        {
            get { return legendEntryFont ?? (legendEntryFont = new Font(FontFamily.GenericSansSerif, 7f)); }
            set { legendEntryFont = value; }
        }

        [XmlIgnore, Browsable(false)]
        public StringFormat LegendEntryFormat
        {
            get { return legendEntryFormat ?? (legendEntryFormat = new StringFormat()); }
            set { legendEntryFormat = value; }
        }

        /// <summary>
        /// A legend picture: a colour swatch (or a bar for value styles) with the entry text.
        /// </summary>
        public virtual Bitmap GetLegend(string legendEntry, int legendHeight)
        {
            var bitmap = new Bitmap(150, Math.Max(1, legendHeight));
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                DrawLegendSymbol(g, new Rectangle(2, 2, 20, Math.Max(1, legendHeight - 4)));
                using (var brush = new SolidBrush(Color.Black))
                    g.DrawString(legendEntry ?? Name ?? string.Empty, LegendEntryFont, brush, new PointF(26f, 2f), LegendEntryFormat);
            }
            return bitmap;
        }

        /// <summary>The swatch drawn in the legend; a grey box for the base style.</summary>
        protected virtual void DrawLegendSymbol(Graphics g, Rectangle box)
        {
            g.FillRectangle(Brushes.LightGray, box);
            g.DrawRectangle(Pens.Black, box);
        }

        /// <summary>
        /// A deep copy, made through the same XML the style is saved in; a style the serializer
        /// cannot write (the old network styles) is copied member by member.
        /// </summary>
        public virtual LayerStyle Clone()
        {
            try
            {
                var serializer = new XmlSerializer(typeof(LayerStyle));
                using (var stream = new MemoryStream())
                {
                    serializer.Serialize(stream, this);
                    stream.Position = 0;
                    return (LayerStyle)serializer.Deserialize(stream);
                }
            }
            catch (InvalidOperationException)
            {
                var copy = (LayerStyle)MemberwiseClone();
                copy.styleDictionary = null;
                return copy;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
