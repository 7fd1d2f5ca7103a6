/*
 * Holds the display settings for a network layer and turns them into SharpMap vector styles and a
 * legend image. GetThemeStyle is called per feature row: line features get a pen sized from the
 * row's fourth column, and point features get a cross-section symbol chosen from the "Section
 * Origin" column, or none when ShowNodes is off. Colour is kept as a System.Drawing.Color but
 * persisted as a string through HTMLColor. GetLegend draws a fixed branching figure in the same
 * colour, with the legend text beside it.
 */
using SharpMap.Data;
using SharpMap.Geometries;
using SharpMap.Styles;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Xml.Serialization;
using SharpMap;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>
    /// Simple fixed net layer style
    /// </summary>
    public class SimpleNetworkLayerStyle : LayerStyle
    {
        private bool showNodes;
        private bool renderInactiveReaches;
        private NetworkLayerStyle.WidthRenderOptions widthRenderOption;
        private Color eColor;
        private double baseLineWidth;

        public bool ShowNodes
        {
            get{return this.showNodes;}
            set{this.showNodes = value;}
        }
        /// <summary>
        /// Determines if those reachproperties whose .Active value is false should be
        /// rendered or not.
        /// </summary>
        public bool RenderInactiveReaches
        {
            get{return this.renderInactiveReaches;}
            set{this.renderInactiveReaches = value;}
        }

        public NetworkLayerStyle.WidthRenderOptions WidthRenderOption
        {
            get { return this.widthRenderOption; }
            set { this.widthRenderOption = value; }
        }        

        /// <summary>
        /// Color of the network
        /// </summary>
        [XmlIgnore]
        public Color Color
        {
            get { return eColor; }
            set { eColor = value; }
        }

        /// <summary>
        /// Converts through ColorTranslator on every get and set, so this string and Color always
        /// describe the same colour; because Color is marked XmlIgnore, XML serialization carries
        /// the colour through this property.
        /// </summary>
        public string HTMLColor
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(this.Color);
            }
            set
            {
                Color = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// Base width of line in pixel
        /// </summary>
        public double BaseLineWidth
        {
            get { return baseLineWidth; }
            set { baseLineWidth = value; }
        }

        /// <summary>
        /// Initializes a new instance of the SimpleNetworkLayerStyle class
        /// </summary>
        public SimpleNetworkLayerStyle()
        {
            Color = Color.DarkBlue;
            this.ShowNodes = false;
            this.BaseLineWidth = 20d;
            this.RenderInactiveReaches = false;
            this.WidthRenderOption = NetworkLayerStyle.WidthRenderOptions.StrahlerOrder;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so every default is in place before Name is
        /// set.
        /// </summary>
        public SimpleNetworkLayerStyle(string name)
            : this()
        {
            this.Name = name;
            this.ShowNodes = false;
        }

        public SharpMap.Styles.VectorStyle GetThemeStyle(FeatureDataRow row)
        {
            VectorStyle res = new VectorStyle();
            // These are SharpMap geometry types; a row with any other geometry gets a default
            // VectorStyle.
            if (row.Geometry is LineString)
            {
                // The unboxing cast needs column 3 to hold a boxed int exactly, or it throws
                // InvalidCastException. The width is used as is, so a value of 4 gives a pen 4
                // units wide whatever BaseLineWidth holds.
                int width = (int)(row[3]);
                res.Line = new Pen(this.Color, Convert.ToSingle(width));
            }
            else if (row.Geometry is SharpMap.Geometries.Point)
            {
                if (ShowNodes)
                {
                    // Only origin codes 0 to 3 pick a symbol; any other code leaves the style's
                    // default symbol in place.
                    switch ((int)(row["Section Origin"]))
                    {
                        case 0:
                            res.Symbol = Resource1.CrossSection2;
                            break;
                        case 1:
                            res.Symbol = Resource1.CrossSection1;
                            break;
                        case 2:
                            res.Symbol = Resource1.CrossSection3;
                            break;
                        case 3:
                            res.Symbol = Resource1.CrossSection4;
                            break;
                    }
                }
                else
                { res.SymbolScale = 0;}
    }      
    return res;
        }

        public void ResetStyleDictionary()
        {
            styleDictionary = null;
        }

        public override Bitmap GetLegend(string legendEntry, int legendHeight)
        {
            // The width is fixed at 150 pixels and every x position is a fixed pixel (50 to 100,
            // centred at 75), while each y is a fraction of legendHeight, so the figure stretches
            // only vertically.
            Bitmap bitmap = new Bitmap(150, legendHeight);
            bitmap.SetResolution(300F, 300F);
            Graphics resgraph = Graphics.FromImage((Image)bitmap);
            resgraph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            resgraph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            resgraph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            System.Drawing.StringFormat tformat = new System.Drawing.StringFormat();
            tformat.Alignment = StringAlignment.Center;
            resgraph.Clear(System.Drawing.Color.White);
            System.Drawing.Pen pen = new System.Drawing.Pen(this.Color, 1.0f);
            System.Drawing.Pen penNetwork = new System.Drawing.Pen(Color, 2.0f);
            System.Drawing.Pen penNetworkBold = new System.Drawing.Pen(Color, 3.0f);
            // For legendHeight 110 the trunk runs from y 10 to y 100: the 3-wide part from 40 down
            // to 100, the 2-wide part from 40 up to 10.
            resgraph.DrawLine(penNetworkBold, new PointF(75, (0.3636363636363640f) * legendHeight), new PointF(75, 0.9090909090909090f * legendHeight));
            resgraph.DrawLine(penNetwork, new PointF(75, 0.3636363636363640f * legendHeight), new PointF(75, 0.09090909090909090f * legendHeight));
            // The six 1-wide lines form three V shapes meeting the trunk at 0.59, 0.86 and 0.36 of
            // the height.
            resgraph.DrawLine(pen, new PointF(55, 0.3636363636363640f * legendHeight), new PointF(75, 0.5909090909090910f * legendHeight));
            resgraph.DrawLine(pen, new PointF(95, 0.3636363636363640f * legendHeight), new PointF(75, 0.5909090909090910f * legendHeight));
            resgraph.DrawLine(pen, new PointF(50, 0.6363636363636360f * legendHeight), new PointF(75, 0.8636363636363640f * legendHeight));
            resgraph.DrawLine(pen, new PointF(100, 0.6363636363636360f * legendHeight), new PointF(75, 0.8636363636363640f * legendHeight));
            resgraph.DrawLine(pen, new PointF(65, 0.2727272727272730f * legendHeight), new PointF(75, 0.3636363636363640f * legendHeight));
            resgraph.DrawLine(pen, new PointF(85, 0.2727272727272730f * legendHeight), new PointF(75, 0.3636363636363640f * legendHeight));
            penNetwork.Dispose();
            pen.Dispose();
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            // Moving the origin to x 35 and half the height, then rotating 270 degrees, makes the
            // text run bottom to top around that point; legendHeight / 2 is integer division, so
            // 111 gives 55.
            resgraph.TranslateTransform((float)35, (float)(legendHeight / 2));
            resgraph.RotateTransform(270);
            resgraph.DrawString(legendEntry, LegendEntryFont,
                (Brush)brush, new PointF(0f, 0f), LegendEntryFormat);
            resgraph.Dispose();
            return bitmap;

        }
    }
}
