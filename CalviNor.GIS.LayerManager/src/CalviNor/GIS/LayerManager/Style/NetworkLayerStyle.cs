/*
 * Chooses a SharpMap VectorStyle for each feature of a river-network layer, building on the
 * gradient style. Line features take their color from the base gradient and their pen width from a
 * stream order column. When ShowNodes is on, point features are drawn as cross-section symbols
 * chosen by their "Section Origin" value; when it is off, they are hidden. The constructors set
 * the display defaults, and the range constructor passes its name, min and max to the base
 * gradient.
 */
using System;
using System.Drawing;

using SharpMap.Styles;

namespace CalviNor.GIS.LayerManager.Style
{
    public class NetworkLayerStyle : GradientLayerStyle
    {
        public enum WidthRenderOptions
        {
            ConstantSize,
            StrahlerOrder,
            SurfaceWidth
        }

        private bool _showNodes;
        private WidthRenderOptions _widthRenderOption;
        private double _baseLineWidth;
        private bool _renderInactiveReaches;

        public bool ShowNodes
        {
            get { return _showNodes; }
            set
            {
                _showNodes = value;
            }
        }

        public WidthRenderOptions WidthRenderOption
        {
            get { return _widthRenderOption; }
            set { _widthRenderOption = value; }
        }

        public double BaseLineWidth
        {
            get { return _baseLineWidth; }
            set { _baseLineWidth = value; }
        }

        public bool RenderInactiveReaches
        {
            get { return _renderInactiveReaches; }
            set { _renderInactiveReaches = value; }
        }

        public NetworkLayerStyle()
            : base()
        {
            // Defaults are a base width of 20, inactive reaches off and Strahler-order widths;
            // ShowNodes keeps the bool default of false.
            BaseLineWidth = 20;
            RenderInactiveReaches = false;
            this.WidthRenderOption = WidthRenderOptions.StrahlerOrder;
        }

        /// <summary>
        /// This chains to the parameterless constructor, so those defaults are already set before
        /// these lines assign them again.
        /// </summary>
        public NetworkLayerStyle(string name)
            : this()
        {
            this.Name = name;
            ShowNodes = false;
            BaseLineWidth = 20;
            this.WidthRenderOption = WidthRenderOptions.StrahlerOrder;
        }

        public NetworkLayerStyle(string name, double min, double max)
            : base(name, min, max)
        {
            ShowNodes = false;
            BaseLineWidth = 20;
            this.WidthRenderOption = WidthRenderOptions.StrahlerOrder;
        }

        public override VectorStyle GetThemeStyle(SharpMap.Data.FeatureDataRow row)
        {
            var vStyle = new VectorStyle();

            // Create style for a line
            if (row.Geometry is SharpMap.Geometries.LineString)
            {
                // Column 3 is unboxed straight to int, so a value stored as any other type throws
                // InvalidCastException.
                int StreamOrder = (int)row[3];
                double val = Convert.ToDouble(row[4]);

                // The stream order becomes the pen width, so order 3 gives a pen 3 wide whatever
                // BaseLineWidth holds.
                vStyle.Line = new Pen(this.GetColor(val), Convert.ToSingle(StreamOrder));
            }
            else if (row.Geometry is SharpMap.Geometries.Point)
            {
                if (this.ShowNodes)
                {
                    // Only values 0 to 3 set a symbol; any other value keeps the VectorStyle
                    // default symbol.
                    switch ((int)row["Section Origin"])
                    {
                        case 0: vStyle.Symbol = Resource1.CrossSection2;
                            break;
                        case 1: vStyle.Symbol = Resource1.CrossSection1;
                            break;
                        case 2: vStyle.Symbol = Resource1.CrossSection3;
                            break;
                        case 3: vStyle.Symbol = Resource1.CrossSection4;
                            break;
                    }

                }
                else
                {
                    // A symbol scale of zero gives points no visible size, so nodes vanish while
                    // lines still render.
                    vStyle.SymbolScale = 0;
                }
            }

            // Geometries that are neither lines nor points get an unmodified default VectorStyle.
            return vStyle;
        }
    }
}
