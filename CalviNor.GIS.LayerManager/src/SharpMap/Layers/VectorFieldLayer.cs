/*
 * Draws a gridded vector field as arrows or wind barbs. Render queries the data source for
 * features in the current view, reprojecting the query box and the features when a coordinate
 * transformation is set. It then works out a row and column stride from the grid's pixel spacing,
 * so that no more arrows are drawn than MaxArrowDensity allows, and passes each kept feature's
 * modulus and rotation to DrawOneArrow. DrawOneArrow rotates the graphics about the point and
 * chooses the symbol from the style's SymbolRotation.
 */
using System;
using System.Linq;

// To support styles
using System.Drawing;
using System.Drawing.Drawing2D;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using SharpMap.Styles;
using SharpMap.Rendering.Thematics;
// Handling the transformations
using DotSpatial.Projections;
using SharpMap.Utilities.Wrappers;
using SharpMap.Data;
using SharpMap.Extensions.CoordinateSystems.Transformations;

namespace SharpMap.Layers
{
    public class VectorFieldLayer : TimeBasedVectorLayer
    {
        public double MaxArrowDensity { get; set; } // Expressed as frequency of arrows per millimeter

        public VectorFieldLayer(string layername)
            : base(layername)
        {
            SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            ClippingEnabled = false;
            // Used only as the divisor for the stride below; at 0.1, a grid with 0.5 points per
            // pixel is thinned to every fifth point.
            MaxArrowDensity = 0.1;


        }
        #region "Public Methods" 


        /// <summary>
        /// Renders the layer
        /// </summary>
        /// <param name="g">Graphics object reference</param>
        /// <param name="map">Map which is rendered</param>
        /// <exception cref="ApplicationException">Thrown if an error occurs while rendering the layer</exception>
        public override void Render(Graphics g, Map map)
        {
            if (map.Center == null)
                throw (new ApplicationException("Cannot render map. View center not specified"));

            g.SmoothingMode = SmoothingMode;
            var envelope = map.Envelope;

            if (CoordinateTransformation != null)
            {
                // The view box is mapped back from target to source coordinates, so the query runs
                // in the data's own system.
                envelope = DotSpatial.Projections.GeometryTransform.TransformBox(envelope, CoordinateTransformation.Target, CoordinateTransformation.Source);
            }

            // New datasource
            if (DataSource == null)
                throw (new ApplicationException("DataSource property not set on layer '" + LayerName + "'"));

            var fds = new FeatureDataSet();
            // Open data source
            DataSource.Open();
            DataSource.ExecuteIntersectionQuery(envelope, fds);
            DataSource.Close();

            // Restore original graphics transformation matrix if it needs
            // to reapply the same label rotation for each feature
            Matrix originalTransform = g.Transform.Clone();

            foreach (FeatureDataTable features in fds.Tables)
            {
                // An empty table ends the whole loop, so any later tables are not drawn either.
                if (features.Count == 0)
                    break;

                // Transform all features to map srid
                if (CoordinateTransformation != null)
                {
                    for (int i = 0; i < features.Count; i++)
                        features[i].Geometry = DotSpatial.Projections.GeometryTransform.TransformGeometry(features[i].Geometry, CoordinateTransformation.Source, 
                            CoordinateTransformation.Target, GeometryFactory.Default);
                }

                // Item 0 holds the grid column and item 1 the row, and the first and last features
                // are taken as the lowest and highest corners, so features must come ordered by
                // grid position.
                int columnMin = Convert.ToInt32(features[0].ItemArray[0]);
                int rowMin = Convert.ToInt32(features[0].ItemArray[1]);
                int columnMax = Convert.ToInt32(features[features.Count - 1].ItemArray[0]);
                int rowMax = Convert.ToInt32(features[features.Count - 1].ItemArray[1]);
                int nCols = columnMax - columnMin + 1;
                int nRows = rowMax - rowMin + 1;
                PointF pointFirst = Utilities.Transform.WorldtoMap(features[0].Geometry.Coordinate, map);
                PointF pointLast = Utilities.Transform.WorldtoMap(features[features.Count - 1].Geometry.Coordinate, map);
                double pointDensityCol = MaxArrowDensity;
                // Example: nRows 50 across a 100-pixel X span gives 0.5; when both ends share an
                // X, the density falls back to MaxArrowDensity, giving a stride of 1.
                if (pointLast.X != pointFirst.X)
                    pointDensityCol = Math.Abs((double)nRows / (pointLast.X - pointFirst.X));
                double pointDensityRow = MaxArrowDensity;
                if (pointLast.Y != pointFirst.Y)
                    pointDensityRow = Math.Abs((double)nCols / (pointLast.Y - pointFirst.Y));
                // Example: 0.5 / 0.1 = 5, so every fifth index is kept; Math.Max keeps the stride
                // at least 1 when the grid is already sparse.
                int pointStepCol = Math.Max(1, Convert.ToInt32(Math.Ceiling(pointDensityCol / MaxArrowDensity)));
                int pointStepRow = Math.Max(1,Convert.ToInt32(Math.Ceiling(pointDensityRow / MaxArrowDensity)));

                for (int iFeature = 0; iFeature < features.Count; iFeature++)
                {
                    int column = Convert.ToInt32(features[iFeature].ItemArray[0]);
                    int row = Convert.ToInt32(features[iFeature].ItemArray[1]);
                    int d1, d2;
                    // Remainders are taken on absolute grid indices, not on offsets from columnMin
                    // and rowMin, so kept arrows sit on multiples of the stride; a feature is
                    // drawn only when both remainders are zero.
                    Math.DivRem(column, pointStepRow, out d1);
                    Math.DivRem(row, pointStepCol, out d2);
                    if (d1 == 0 && d2 == 0) // Do not draw all arrows (too busy plot)
                    {
                        VectorStyle colorTheme;
                        if (Theme != null)
                            colorTheme = Theme.GetStyle(features[iFeature]) as VectorStyle;
                        else
                            colorTheme = Style;
                        // A SymbolScale of zero or less hides the arrows for that style.
                        if (colorTheme.SymbolScale > 0)
                        {
                            // Items 4 and 5 are unboxed as double, so they must hold double
                            // values, and the rotation is in degrees, as RotateAt expects.
                            double modulus = (double)features[iFeature][4];
                            double rotation = (double)features[iFeature][5];
                            PointF spt = Utilities.Transform.WorldtoMap(features[iFeature].Geometry.Coordinate, map);
                            // SymbolRotation is truncated to an int and used as the symbol type,
                            // not as an angle.
                            DrawOneArrow(g, spt, colorTheme.Line, colorTheme.Fill, colorTheme.SymbolScale, modulus, rotation, (int)(colorTheme.SymbolRotation));
                        }
                    }

                }
                // reset graphics matrix to original, ready for next feature
                g.Transform = originalTransform;
            }
        }

        /// <summary>
        /// The shaft runs from pp.X - scale to pp.X + scale, with the head tip at the right end
        /// (Lowerpoint) and its two base corners above and below pp. With scale 10 and type 0, the
        /// head base spans pp.Y - 2 to pp.Y + 2; any other type makes it 3 either side.
        /// </summary>
        private void DrawOneArrow(Graphics g, PointF pp, Pen Pen, Brush brush, float scale, double Modulus, double Rotation, int arrowType)
        {
            PointF Upperpoint, Lowerpoint, Rightpoint, MiddleRight;
            Upperpoint = Lowerpoint = Rightpoint = MiddleRight = pp;
            float poslength = scale;

            Upperpoint.X = pp.X - poslength;
            Lowerpoint.X = pp.X + poslength;
            float x = arrowType == 0 ? 0.2f : 0.3f;
            Rightpoint.X = pp.X + 0 * poslength;
            Rightpoint.Y = pp.Y - x * poslength;
            MiddleRight.X = pp.X + 0 * poslength;
            MiddleRight.Y = pp.Y + x * poslength;

            Matrix mx = new Matrix();
            // The rotation is about pp itself, so the symbol turns in place.
            mx.RotateAt((float)Rotation, pp, MatrixOrder.Append);

            // This replaces any earlier transform instead of adding to it; Render puts the
            // original transform back after each table.
            g.Transform = mx;

            // Types 0 and 1 draw an open arrow, and type 0 also fills the head unless the brush is
            // null or Transparent; any other value draws a barb.
            if (arrowType == 0 || arrowType == 1)
            {
                g.DrawLine(Pen, Upperpoint, Lowerpoint);
                g.DrawLine(Pen, Rightpoint, Lowerpoint);
                g.DrawLine(Pen, MiddleRight, Lowerpoint);
                if (arrowType == 0)
                {
                    if (brush != null && brush != System.Drawing.Brushes.Transparent)
                    {
                        System.Drawing.PointF[] destPixels = new PointF[3];
                        destPixels[0] = Lowerpoint;
                        destPixels[1] = Rightpoint;
                        destPixels[2] = MiddleRight;

                        g.FillPolygon(brush, destPixels);
                    }
                }
            }
            else
            {
                g.DrawLine(Pen, Upperpoint, Lowerpoint);

                int m;
                // The scaled modulus is split into tens and remainder: 15 gives 15 * 3.6 / 1.9 =
                // 28.42, truncated to 28, so n = 2 and m = 8; 12 gives 22, so n = 2 and m = 2.
                int n = Math.DivRem((int)(Modulus * 3.6 / 1.9), 10, out m);
                for (int i = 0; i < n; i++)
                {
                    // Full ticks are 4-pixel diagonals spaced 3 pixels apart, starting at the tail
                    // end of the shaft.
                    g.DrawLine(Pen, new PointF(Upperpoint.X + (i ) * 3, Upperpoint.Y),
                                                new PointF(Upperpoint.X + (i ) * 3 - 4, Upperpoint.Y - 4));
                }
                // A remainder above 5 adds one half-length tick after the full ones, so 28 draws
                // two ticks and a half tick, and 22 draws two ticks only.
                if (m > 5)
                    g.DrawLine(Pen, new PointF(Upperpoint.X + n * 3, Upperpoint.Y),
                                                    new PointF(-2 + Upperpoint.X + n * 3, Upperpoint.Y - 2));
            }

        }



        #endregion



    }
}
