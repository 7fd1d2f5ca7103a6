/*
 * Builds ready-made map layer styles, each method creating a new style object, setting its
 * properties and returning it as the base LayerStyle. The class keeps no state, so every call
 * yields a separate instance. The styles are simple vector styles with outline, fill and line
 * settings, classified styles that map discrete classes to colors, gradient and transparency
 * styles over a min-max value range, and one arrow style.
 */
using System.Collections.Generic;
using CalviNor.GIS.LayerManager.Style;
using System.Drawing;

namespace CalviNor.GIS.LayerManager
{
    public static class StyleFactory
    {
        /// <summary>
        /// Districts get a width-2 outline, twice the width of the county and parish outlines, with
        /// a transparent fill.
        /// </summary>
        public static LayerStyle GetDefaultDistrictStyle()
        {
            // The local is declared as the base LayerStyle, so every property assignment below
            // casts it back to SimpleVectorLayerStyle.
            LayerStyle style = new SimpleVectorLayerStyle();

            ((SimpleVectorLayerStyle)style).EnableOutline = true;
            ((SimpleVectorLayerStyle)style).OutlineWidth = 2;
            ((SimpleVectorLayerStyle)style).OutLineColor = Color.Black;
            ((SimpleVectorLayerStyle)style).FillColor = Color.Transparent;
            ((SimpleVectorLayerStyle)style).Name = "Districts";

            return style;
        }

        public static LayerStyle GetDefaultCountyStyle()
        {
            LayerStyle style = new SimpleVectorLayerStyle();

            ((SimpleVectorLayerStyle)style).EnableOutline = true;
            ((SimpleVectorLayerStyle)style).OutlineWidth = 1;
            ((SimpleVectorLayerStyle)style).OutLineColor = Color.DarkGray;
            ((SimpleVectorLayerStyle)style).FillColor = Color.Transparent;
            ((SimpleVectorLayerStyle)style).Name = "Counties";

            return style;
        }

        public static LayerStyle GetDefaultParishStyle()
        {
            LayerStyle style = new SimpleVectorLayerStyle();

            ((SimpleVectorLayerStyle)style).EnableOutline = true;
            ((SimpleVectorLayerStyle)style).OutlineWidth = 1;
            ((SimpleVectorLayerStyle)style).OutLineColor = Color.Gray;
            ((SimpleVectorLayerStyle)style).FillColor = Color.Transparent;
            ((SimpleVectorLayerStyle)style).Name = "Parishes";
            return style;
        }

        /// <summary>
        /// Unlike the district, county and parish styles, this one turns fill on and sets no Name,
        /// leaving Name at the constructor's value.
        /// </summary>
        public static LayerStyle GetDefaultWaterBodyStyle()
        {
            LayerStyle style = new SimpleVectorLayerStyle();
            ((SimpleVectorLayerStyle)style).EnableOutline = true;
            ((SimpleVectorLayerStyle)style).OutlineWidth = 1;
            ((SimpleVectorLayerStyle)style).OutLineColor = Color.DarkBlue;
            ((SimpleVectorLayerStyle)style).FillColor = Color.LightBlue;
            ((SimpleVectorLayerStyle)style).EnableFill = true;

            return style;
        }

        /// <summary>
        /// The outline width of 4 is twice the line width of 2. The outline and line colors are
        /// both set and differ.
        /// </summary>
        public static LayerStyle GetWaterNetworkStyle()
        {
            LayerStyle style = new SimpleVectorLayerStyle();
            ((SimpleVectorLayerStyle)style).EnableOutline = true;
            ((SimpleVectorLayerStyle)style).OutlineWidth = 4;
            ((SimpleVectorLayerStyle)style).OutLineColor = Color.DarkGray;
            ((SimpleVectorLayerStyle)style).LineColor = Color.LightGray;
            ((SimpleVectorLayerStyle)style).LineWidth = 2;
            return style;
        }

        public static LayerStyle GetWaterIrrigationZoneStyles()
        {
            // The second constructor argument is false here and in the text overload of
            // GetDefaultClassifiedStyle. It is true wherever numeric ranges are used.
            ClassifiedLayerStyle style = new ClassifiedLayerStyle("Irrigation Zones",false);
            List<ColorRange> crns = new List<ColorRange>();
            // Each text class pairs a sequential index, starting at 1, with a color and the text
            // value it matches.
            crns.Add(new ColorRangeText(1, Color.LightPink,  "Ardila"));
            crns.Add(new ColorRangeText(2, Color.LightSalmon,  "Alqueva"));
            crns.Add(new ColorRangeText(3, Color.LightGreen,   "Pedrógão"));
            style.ColorRange = crns;

            return style;
        }


        public static LayerStyle GetDefaultRainIntensityStyle()
        {

            ClassifiedLayerStyle style = new ClassifiedLayerStyle("Rain Intensity", true);
            List<ColorRange> crns = new List<ColorRange>();
			// An alpha of 255 makes all sixteen rain colors fully opaque.
			int opacity = 255;
            // The ranges are contiguous, since each upper bound is the next one's lower bound, and
            // together they run from 0.05 to 50000. For example, a value of 15 lies between 10.0
            // and 20.0, which is class 9. No range here covers values under 0.05.
            crns.Add(new ColorRangeNumeric(1, Color.FromArgb(opacity, 0, 255, 255), 0.05, 0.1));
            crns.Add(new ColorRangeNumeric(2, Color.FromArgb(opacity, 0, 209, 209), 0.1, 0.5));
            crns.Add(new ColorRangeNumeric(3, Color.FromArgb(opacity, 0, 150, 150), 0.5, 1.0));
            crns.Add(new ColorRangeNumeric(4, Color.FromArgb(opacity, 0, 129, 64), 1.0, 2.0));
            crns.Add(new ColorRangeNumeric(5, Color.FromArgb(opacity, 0, 165, 47), 2.0, 4.0));
            crns.Add(new ColorRangeNumeric(6, Color.FromArgb(opacity, 0, 200, 20), 4.0, 6.0));
            crns.Add(new ColorRangeNumeric(7, Color.FromArgb(opacity, 0, 246, 10), 6.0, 8.0));
            crns.Add(new ColorRangeNumeric(8, Color.FromArgb(opacity, 75, 255, 80), 8.0, 10.0));

            // From 10 up to 50 the classes are 10 wide. They then widen to 20, 30 and 200, and the
            // last one runs from 300 up to 50000.
            crns.Add(new ColorRangeNumeric(9, Color.FromArgb(opacity, 255, 255, 0), 10.0, 20.0));
            crns.Add(new ColorRangeNumeric(10, Color.FromArgb(opacity, 255, 222, 4), 20.0, 30.0));
            crns.Add(new ColorRangeNumeric(11, Color.FromArgb(opacity, 255, 180, 0), 30.0, 40.0));
            crns.Add(new ColorRangeNumeric(12, Color.FromArgb(opacity, 255, 135, 10), 40.0, 50.0));
            crns.Add(new ColorRangeNumeric(13, Color.FromArgb(opacity, 251, 75, 0), 50.0, 70.0));

            crns.Add(new ColorRangeNumeric(14, Color.FromArgb(opacity, 232, 0, 5), 70.0, 100.0));
            crns.Add(new ColorRangeNumeric(15, Color.FromArgb(opacity, 183, 3, 100), 100.0, 300.0));
            crns.Add(new ColorRangeNumeric(16, Color.FromArgb(opacity, 252, 3, 253), 300.0, 50000.0));
            style.ColorRange = crns;

            return style;
        }

        public static LayerStyle GetDefaultFecalColiformStyle()
        {
            // The constructor already receives the 0.1 and 1000 bounds, and MinValue and MaxValue
            // below assign the same numbers again.
            GradientLayerStyle style = new GradientLayerStyle("Fecal Coliform Logarithmic Style",0.1,1000);

            style.ColorBlendType = GradientLayerStyle.ColorBlends.RainbowMOHID;
            // A logarithmic scale needs a positive minimum, and 0.1 to 1000 spans four powers of
            // ten. Values outside that span use the dark blue or dark red set below, because both
            // Show flags are on.
            style.LogaritmicScale = true;
            style.MinValue = 0.1;
            style.MaxValue = 1000;
            style.AboveMaxColor = Color.DarkRed;
            style.ShowAboveMax = true;
            style.BelowMinColor = Color.DarkBlue;
            style.ShowBelowMin = true;

            return style;
        }

        public static LayerStyle GetDefaultInundationStyle()
        {
            // Blue is both the transparent color and the above-max color. The blend type is left
            // at the constructor default.
            GradientLayerStyle style = new GradientLayerStyle("Inundation Style", 0, 1);

            style.TransparentColor = Color.Blue;
            style.AboveMaxColor = Color.Blue;
            style.ShowAboveMax = true;

            return style;
        }

        public static LayerStyle GetDefaultSoilMoistureStyle()
        {
            GradientLayerStyle style = new GradientLayerStyle("Soil Moisture Style", 0, 1);

            // The inverse rainbow blend is used over the range from 0 to 1.
            style.ColorBlendType = GradientLayerStyle.ColorBlends.InverseRainbowMOHID;
            return style;
        }

        public static LayerStyle GetDefaultVelocityModulusStyle()
        {
            // The velocity range runs from 0 to 3 with the same rainbow blend as the velocity and
            // fecal coliform styles.
            GradientLayerStyle style = new GradientLayerStyle("Velocity Modulus Style", 0, 3);

            style.ColorBlendType = GradientLayerStyle.ColorBlends.RainbowMOHID;

            return style;
        }

        public static LayerStyle GetDefaultVectorFieldStyle()
        {
            IList<FeatureColumn> featureColumns = new List<FeatureColumn>();
            featureColumns.Add(new FeatureColumn("Modulus", 0, 5));

            // Arrow sizes go from 0 to 10 for values from 0 to 2, while the constructor receives a
            // range from 0 to 5.
            LayerStyle style = new ArrowLayerStyle(0, 5);

            ((ArrowLayerStyle)style).ArrowColor = Color.Black;
            ((ArrowLayerStyle)style).MaxArrowSize = 10;
            ((ArrowLayerStyle)style).MaxArrowValue = 2;
            ((ArrowLayerStyle)style).MinArrowSize = 0;
            ((ArrowLayerStyle)style).MinArrowValue = 0;

            return style;
        }

        public static LayerStyle GetDefaultBottomStyle()
        {
            // The outline is disabled even though its width and color are set, so only the dark
            // gray fill is turned on.
            LayerStyle style = new SimpleVectorLayerStyle();

            ((SimpleVectorLayerStyle)style).EnableOutline = false;
            ((SimpleVectorLayerStyle)style).OutlineWidth = 1;
            ((SimpleVectorLayerStyle)style).OutLineColor = Color.DarkGray;
            ((SimpleVectorLayerStyle)style).EnableFill = true;
            ((SimpleVectorLayerStyle)style).FillColor = Color.DarkGray;
            ((SimpleVectorLayerStyle)style).Name = "Bottom";

            return style;
        }

        public static LayerStyle GetDefaultLineStyle()
        {
            // Only the name and geometry type are given, and all other properties keep the
            // constructor defaults. The same holds for the point and polygon styles below.
            return new SimpleVectorLayerStyle("Line Style", SimpleVectorLayerStyle.GeometryTypes.Line);
        }

        public static LayerStyle GetDefaultSymbolStyle()
        {
            return new SimpleVectorLayerStyle("Point Style", SimpleVectorLayerStyle.GeometryTypes.Point);
        }

        public static LayerStyle GetDefaultPolygonStyle()
        {
            return new SimpleVectorLayerStyle("Polygon Style", SimpleVectorLayerStyle.GeometryTypes.Polygon);
        }

        public static LayerStyle GetDefaultDelineationStyle()
        {
            // This style reuses the name "Polygon Style" from GetDefaultPolygonStyle. It differs
            // by a width-3 black outline and a gray fill with FillTransparency 75.
            return new SimpleVectorLayerStyle("Polygon Style", SimpleVectorLayerStyle.GeometryTypes.Polygon)
            {
                EnableFill = true,
                EnableOutline = true,
                OutLineColor = Color.Black,
                OutlineWidth = 3,
                FillColor = Color.Gray,
                FillTransparency = 75
            };
        }

        public static LayerStyle GetDefaultGradientStyle()
        {
            // Delegates to the range overload with min 0 and max 1, which produces the name
            // "Gradient Style [0.00 - 1.00]" under an English-style culture.
            return GetDefaultGradientStyle(0, 1);
        }

        public static LayerStyle GetDefaultGradientStyle(double min, double max)
        {
            // The name embeds both bounds formatted with two decimals by the current culture. For
            // example, min 0 and max 12.5 give "Gradient Style [0.00 - 12.50]" with a period
            // separator.
            GradientLayerStyle style = new GradientLayerStyle("Gradient Style [" + min.ToString("N2") + " - " + max.ToString("N2") + "]", min, max);
            style.ColorBlendType = GradientLayerStyle.ColorBlends.RainbowMOHID;
            style.LogaritmicScale = false;

            style.ShowAboveMax = true;
            style.ShowBelowMin = true;
            style.AboveMaxColor = Color.DarkRed;
            style.BelowMinColor = Color.DarkBlue;

            // With the Strahler order width option, line widths follow that option from a base
            // width of 20.
            style.BaseLineWidth = 20;
            style.WidthRenderOption = LayerStyle.WidthRenderOptions.StrahlerOrder;

            style.PointSize = 3;

            style.UsePointSmooth = false;

            return style;
        }

        public static LayerStyle GetDefaultTransparencyStyle(double min, double max)
        {
            // The name follows the same N2 pattern as the gradient style, prefixed "Transparent
            // Style".
            TransparencyLayerStyle style = new TransparencyLayerStyle("Transparent Style [" + min.ToString("N2") + " - " + max.ToString("N2") + "]", min, max);
            style.TransparentColor = Color.DarkBlue;
            style.LogaritmicScale = false;

            return style;
        }

        public static LayerStyle GetDefaultClassifiedStyle(double min, double max)
        {
            ClassifiedLayerStyle style = new ClassifiedLayerStyle("Classified Style", true);
            // Ten numeric classes are generated between min and max from the rainbow blend. That
            // is why the constructor flag is true.
            style.GenerateNumericClasses(GradientLayerStyle.ColorBlends.RainbowMOHID, 10, min, max);
            return style;
        }

        public static LayerStyle GetDefaultClassifiedStyle(List<string> list)
        {
            ClassifiedLayerStyle style = new ClassifiedLayerStyle("Classified Style", false);
            // Text classes are generated from the given strings with the same rainbow blend, and
            // the flag is false to match.
            style.GenerateTextClasses(GradientLayerStyle.ColorBlends.RainbowMOHID, list);
            return style;
        }

        public static LayerStyle GetDefaultNetworkStyle()
        {
            // The outline is disabled here even though OutlineWidth is 30. The line width of 20
            // works with the Strahler order width option, as in the gradient style.
            return new SimpleVectorLayerStyle()
            {
                LineWidth = 20,
                LineColor = Color.DarkBlue,
                EnableFill = false,
                EnableOutline = false,
                OutLineColor = Color.Black,
                OutlineWidth = 30,
                WidthRenderOption = LayerStyle.WidthRenderOptions.StrahlerOrder
            };
        }
    }
}
