/*
 * Draws a gridded vector field on a map as arrows or barbs, either through OpenGL display lists or
 * through GDI+, and returns per-cell values for a query box. Each render takes the map view, maps
 * it into the grid's own coordinates when a coordinate transformation is set, and asks the grid
 * for the covering index range. It then recomputes the shared stepI/stepJ stride when
 * UseDynamicStep is on. It draws one rotated symbol per mapped cell at that stride, sized from the
 * cell's modulus. Both render paths need LayerStyle to be an ArrowLayerStyle and throw otherwise.
 */
namespace SharpMap.Layers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;

    using GeoAPI.Geometries;

    using NetTopologySuite.Geometries;
    using OpenTK.Graphics.OpenGL;

    using CalviNor.GIS.LayerManager;
    using CalviNor.GIS.LayerManager.Style;
    using CalviNor.Shared.Domain;

    using SharpMap;
    using SharpMap.Data;
    using SharpMap.Utilities;
    using System.Data;

    /// <summary>
    /// The interface members are plain stored properties (Instant, LayerStyle, IsQueryEnabled) plus
    /// the two query methods; of these, only the query reads Instant.
    /// </summary>
    public class FastGridVectorFieldLayer : OpenGLLayer, ITimeBasedLayer, IStyledLayer, ICanQueryLayer 
    {
        #region fields

        /// <summary>
        /// Source of the grid geometry, the per-cell Mapping flags, modulus, rotation and X/Y
        /// values; nothing here checks it for null, so it must be assigned before Envelope, either
        /// render path or a query is used.
        /// </summary>
        private GridVectorField gridField;
       
        /// <summary>
        /// Must hold an ArrowLayerStyle for either render path; any other type, or null, makes
        /// rendering throw InvalidOperationException.
        /// </summary>
        private LayerStyle layerStyle = null;
        private int stepI = 1;
        private int stepJ = 1;

        private bool useDynamicStep;
        private DateTime? instant;

        /// <summary>
        /// Only stored and returned through IsQueryEnabled; no method in this class reads it before
        /// answering a query.
        /// </summary>
        private bool queryEnabled;

        #endregion
        #region properties

        public GridVectorField GridVectorField
        {
            get { return gridField; }
            set { gridField = value; }
        }

        public LayerStyle LayerStyle
        {
            get
            {
                return layerStyle;
            }
            set
            {
                layerStyle = value;
            }
        }

        public bool UseDynamicStep
        {
            get
            {
                return useDynamicStep;
            }
            set
            {
                useDynamicStep = value;
            }
        }

        public DateTime? Instant
        {
            get
            {
                return instant;
            }
            set
            {
                instant = value;
            }
        }

        #endregion

        #region constructors
        /// <summary>
        /// MaxVisible at double.MaxValue keeps the layer drawn at any zoom, and dynamic stepping is
        /// on by default; GridVectorField and LayerStyle are left unset and still need assigning.
        /// </summary>
        public FastGridVectorFieldLayer(string layerName)
        {
            this.Enabled = true;

            this.MaxVisible = double.MaxValue;

            this.LayerName = layerName;
            this.UseDynamicStep = true;
            
        }

        /// <summary>
        /// Chains to the name-only constructor first, so its defaults apply before the field is
        /// stored.
        /// </summary>
        public FastGridVectorFieldLayer(string layerName, GridVectorField vectorField)
            : this(layerName)
        {
           
            this.GridVectorField = vectorField;
        }
        #endregion

        #region overriding inherited methods

        /// <summary>
        /// Reported in the map's coordinates: with a transformation, the grid envelope is projected
        /// from Source to Target. calculateDynamicStep reads this property, so the stride follows
        /// the whole grid's extent, not the current view.
        /// </summary>
        public override Envelope Envelope
        {
            get
            {
                if (CoordinateTransformation != null)
                    return DotSpatial.Projections.GeometryTransform.TransformBox(GridVectorField.Grid.Envelope, this.CoordinateTransformation.Source, this.CoordinateTransformation.Target);
                else
                    return GridVectorField.Grid.Envelope;
            }
        }

        /// <summary>
        /// OpenGL path: finds the visible cell range, sets colour, line width, smoothing and alpha
        /// blending, and compiles the symbols for the chosen style into display lists. It then
        /// draws one symbol per cell with its own translate, rotate and scale, deletes the lists,
        /// and turns off blending and smoothing.
        /// </summary>
        protected override void PerformLayerSpecificRenderCommands(System.Drawing.Graphics g, Map map)
        {
            
            ArrowLayerStyle style = this.LayerStyle as ArrowLayerStyle;
            if (null == style)
                throw new System.InvalidOperationException("Invalid Layer Style");

            // Index bounds of the sub-grid covering the view; the drawing loops below treat the
            // upper bounds as exclusive.
            int subSetILB, subSetIUB, subSetJLB, subSetJUB;

            // The view is mapped Target to Source, the opposite direction from Envelope, because
            // the grid indexes cells in its own coordinates; each cell centre is later mapped back
            // Source to Target for drawing.
            if(CoordinateTransformation != null)
              this.GridVectorField.Grid.GetSubGridIndex(DotSpatial.Projections.GeometryTransform.TransformBox(map.Envelope, this.CoordinateTransformation.Target, this.CoordinateTransformation.Source), out subSetILB, out subSetIUB, out subSetJLB, out subSetJUB);
            else
              this.GridVectorField.Grid.GetSubGridIndex(map.Envelope, out subSetILB, out subSetIUB, out subSetJLB, out subSetJUB);

            GL.Color4(style.ArrowColor);
            GL.LineWidth(1.5f);


            GL.Enable(EnableCap.LineSmooth);
            GL.Enable(EnableCap.PolygonSmooth);
            GL.Enable(EnableCap.Blend);
            GL.Hint(HintTarget.LineSmoothHint, HintMode.Nicest);
            GL.Hint(HintTarget.PolygonSmoothHint, HintMode.Nicest);
            // Blending with SrcAlpha/OneMinusSrcAlpha lets the alpha of ArrowColor make the
            // symbols translucent and lets the smoothed edges fade into what is already drawn.
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

        

            // Must run before the loops, since they read stepI and stepJ.
            if (UseDynamicStep)
            {
                calculateDynamicStep(map, style);
            }


            // Both arrow styles share one display list; any other ArrowType falls to the barb
            // branch.
            if (style.ArrowType == ArrowLayerStyle.ArrowTypes.FilledHead
                || style.ArrowType == ArrowLayerStyle.ArrowTypes.NonFilledHead)
            {

                // Build display list
                int displayListIndex = GL.GenLists(1);
                // The arrow is built once in a unit frame, with the body from -0.5 to 0.5 on x and
                // the tip at +0.5, so the per-cell scale sets its full length and rotation turns
                // it about its centre.
                GL.NewList(displayListIndex, ListMode.Compile);
                if (style.ArrowType == ArrowLayerStyle.ArrowTypes.FilledHead)
                {
                    //Draw Line
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex2(-0.5, 0.0);
                    GL.Vertex2(0.5, 0.0);
                    GL.End();

                    //Draw Head 1
                    GL.Begin(BeginMode.Triangles);
                    GL.Vertex2(0.15, -0.125);
                    GL.Vertex2(0.5, 0.0);
                    GL.Vertex2(0.15, 0.125);
                    GL.End();
    
                    //Draw Head 2
                    GL.Begin(BeginMode.Lines);
                    // The two head edges are drawn again as lines over the filled triangle, so
                    // they also get the line width and line smoothing.
                    GL.Vertex2(0.15, 0.125);
                    GL.Vertex2(0.5, 0.0);
                    GL.Vertex2(0.15,-0.125);
                    GL.Vertex2(0.5, 0.0);
                    GL.End();
                 
                }
                else if (style.ArrowType == ArrowLayerStyle.ArrowTypes.NonFilledHead)
                {
                    //Draw Body
                    GL.Begin(BeginMode.Lines);
                    // Open head: the body and both head strokes go in one Lines batch, where each
                    // vertex pair forms one segment.
                    GL.Vertex2(-0.5, 0.0);
                    GL.Vertex2(0.5, 0.0);
                    //Draw the Head
                    GL.Vertex2(0.15, 0.125);
                    GL.Vertex2(0.5, 0.0);
                    GL.Vertex2(0.15, -0.125);
                    GL.Vertex2(0.5, 0.0);
                    GL.End();
                }
                GL.EndList();

                // Stepping by stepI/stepJ from the lower bounds draws every stepI-th row and every
                // stepJ-th column; with steps 3 and 2 from 0, cells (0,0), (0,2), (3,0), (3,2) and
                // so on are drawn.
                for (int i = subSetILB; i < subSetIUB; i += stepI)
                    for (int j = subSetJLB; j < subSetJUB; j += stepJ)
                    {
                        Coordinate modelPoint = null;
                        if(CoordinateTransformation == null)
                            modelPoint = GridVectorField.Grid.GetCenter(i, j);
                        else
                            modelPoint = DotSpatial.Projections.GeometryTransform.TransformCoordinate(GridVectorField.Grid.GetCenter(i, j), this.CoordinateTransformation.Source, this.CoordinateTransformation.Target);

                        // The index range comes from a bounding box and can include cells whose
                        // centre lies outside the view; the Contains test drops those, and
                        // unmapped cells are skipped.
                        if (GridVectorField.Mapping[i, j] && map.Envelope.Contains(modelPoint))
                        {
                            // getArrowPixelSize gives a size in pixels; multiplying by
                            // map.PixelSize (world units per pixel) turns it into world units for
                            // GL.Scale. A size of 0, returned for an out-of-range value whose show
                            // flag is off, collapses the arrow to a point.
                            double scale = getArrowPixelSize(GridVectorField.GetModulus(i, j), style) * map.PixelSize;
                            // Push and Pop keep each cell's translate, rotate and scale from
                            // piling onto the next cell.
                            GL.PushMatrix();
                            GL.Translate(modelPoint.X, modelPoint.Y, 0);
                            // The angle is negated because GL.Rotate turns counter-clockwise for
                            // positive angles. The GDI+ path passes the angle unchanged to
                            // RotateAt, where the downward y axis turns it clockwise on screen, so
                            // both paths point the same way.
                            GL.Rotate(-GridVectorField.GetRotation(i, j), 0.0, 0.0, 1.0);
                            GL.Scale(scale, scale, 1);
                            GL.CallList(displayListIndex);
                            GL.PopMatrix();
                        }
                    }

                // Destroy display list

                GL.DeleteLists(displayListIndex, 1);
            }
            else
            {
                // Build display list
                int displayListIndex = GL.GenLists(16);
                // Maps a speed key in knots to the display list drawn for it; keys run from 0 to
                // 65 in steps of 5, then 100 and 105, and the loop below picks the key nearest
                // each cell's speed.
                Dictionary<int, int> dd = new Dictionary<int, int>();

                //Generate 16 display lists

                dd.Add(0, displayListIndex);
                GL.NewList(displayListIndex, ListMode.Compile);
            

                // Key 0 holds only the circle from DrawCircle, centred on the origin with radius
                // 0.2, and no body.
                DrawCircle(0.0, 0.0, 0.2, 100);


                GL.EndList();

                // Barb stroke offsets in the unit frame: a full stroke runs from (x, 0) to (x -
                // f2, f3), and a half stroke from (x, 0) to (x - f, f1), half a full stroke in
                // both directions. Strokes start at the tail, x = -0.5, and each next one sits 0.1
                // toward the head.
                double f = 0.05, f1 = 0.2, f2 = 0.1, f3 = 0.4;

                dd.Add(5, displayListIndex + 1);
                GL.NewList(displayListIndex + 1, ListMode.Compile);
                // Each barb list starts with the same body line from arrowBody, then adds its own
                // strokes.
                arrowBody();
                GL.Begin(BeginMode.Lines);
                // Key 5: a single half stroke, placed at x = -0.4 rather than at the tail.
                GL.Vertex2(-f3, 0.0);
                GL.Vertex2(-f3 - f, f1);
                GL.End();
                GL.EndList();

                dd.Add(10, displayListIndex + 2);
                GL.NewList(displayListIndex + 2, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.5, 0.0);
                // Key 10: a single full stroke at the tail.
                GL.Vertex2(-0.5 - f2, f3);
                GL.End();
                GL.EndList();

                dd.Add(15, displayListIndex + 3);
                GL.NewList(displayListIndex + 3, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Lines);
                // Key 15: a full stroke at the tail plus a half stroke at -0.4.
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.5 - f2, f3);
                GL.Vertex2(-0.4, 0.0);
                GL.Vertex2(-0.4 - f, f1);
                GL.End();
                GL.EndList();

                dd.Add(20, displayListIndex + 4);
                GL.NewList(displayListIndex + 4, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.5 - f2, f3);
                GL.Vertex2(-0.4, 0.0);
                GL.Vertex2(-0.4 - f2, f3);
                GL.End();
                GL.EndList();

                dd.Add(25, displayListIndex + 5);
                GL.NewList(displayListIndex + 5, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.5 - f2, f3);
                GL.Vertex2(-0.4, 0.0);
                GL.Vertex2(-0.4 - f2, f3);
                // Each further 5 knots extends the pattern: key 25 has full strokes at -0.5 and
                // -0.4 plus a half stroke at -0.3, key 30 makes that stroke full, and so on up to
                // key 45.
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.3 - f, f1);
                GL.End();
                GL.EndList();

                dd.Add(30, displayListIndex + 6);
                GL.NewList(displayListIndex + 6, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.5 - f2, f3);
                GL.Vertex2(-0.4, 0.0);
                GL.Vertex2(-0.4 - f2, f3);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.3 - f2, f3);
                GL.End();
                GL.EndList();

                dd.Add(35, displayListIndex + 7);
                GL.NewList(displayListIndex + 7, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.5 - f2, f3);
                GL.Vertex2(-0.4, 0.0);
                GL.Vertex2(-0.4 - f2, f3);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.3 - f2, f3);
                GL.Vertex2(-0.2, 0.0);
                GL.Vertex2(-0.2 - f, f1);
                GL.End();
                GL.EndList();

                dd.Add(40, displayListIndex + 8);
                GL.NewList(displayListIndex + 8, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.5 - f2, f3);
                GL.Vertex2(-0.4, 0.0);
                GL.Vertex2(-0.4 - f2, f3);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.3 - f2, f3);
                GL.Vertex2(-0.2, 0.0);
                GL.Vertex2(-0.2 - f2, f3);
                GL.End();
                GL.EndList();

                dd.Add(45, displayListIndex + 9);
                GL.NewList(displayListIndex + 9, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.5 - f2, f3);
                GL.Vertex2(-0.4, 0.0);
                GL.Vertex2(-0.4 - f2, f3);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.3 - f2, f3);
                GL.Vertex2(-0.2, 0.0);
                GL.Vertex2(-0.2 - f2, f3);
                GL.Vertex2(-0.1, 0.0);
                GL.Vertex2(-0.1 - f, f1);
                GL.End();
                GL.EndList();

                dd.Add(50, displayListIndex + 10);
                GL.NewList(displayListIndex + 10, ListMode.Compile);
                arrowBody();
                // Key 50 replaces the strokes with a filled triangle spanning x from -0.5 to -0.3,
                // with its apex at height f3.
                GL.Begin(BeginMode.Triangles);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.4, f3);
                GL.End();
                GL.EndList();

                dd.Add(55, displayListIndex + 11);
                GL.NewList(displayListIndex + 11, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Triangles);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.4, f3);
                GL.End();
                // Keys 55 to 65 keep that triangle and add half and full strokes from x = -0.2,
                // following the same 5-knot pattern.
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.2, 0.0);
                GL.Vertex2(-0.2 - f, f1);
                GL.End();
                GL.EndList();

                dd.Add(60, displayListIndex + 12);
                GL.NewList(displayListIndex + 12, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Triangles);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.4, f3);
                GL.End();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.2, 0.0);
                GL.Vertex2(-0.2 - f2, f3);
                GL.End();
                GL.EndList();

                dd.Add(65, displayListIndex + 13);
                GL.NewList(displayListIndex + 13, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Triangles);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.4, f3);
                GL.End();
                GL.Begin(BeginMode.Lines);
                GL.Vertex2(-0.2, 0.0);
                GL.Vertex2(-0.2 - f2, f3);
                GL.Vertex2(-0.1, 0.0);
                GL.Vertex2(-0.1 - f, f1);
                GL.End();
                GL.EndList();

                dd.Add(100, displayListIndex + 14);
                GL.NewList(displayListIndex + 14, ListMode.Compile);
                arrowBody();
                // Key 100: two adjacent triangles, the second spanning x from -0.3 to -0.1.
                GL.Begin(BeginMode.Triangles);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.4, f3);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.1, 0.0);
                GL.Vertex2(-0.2, f3);
                GL.End();
                GL.EndList();

                dd.Add(105, displayListIndex + 15);
                GL.NewList(displayListIndex + 15, ListMode.Compile);
                arrowBody();
                GL.Begin(BeginMode.Triangles);
                GL.Vertex2(-0.5, 0.0);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.4, f3);
                GL.Vertex2(-0.3, 0.0);
                GL.Vertex2(-0.1, 0.0);
                GL.Vertex2(-0.2, f3);
                GL.End();
                GL.Begin(BeginMode.Lines);
                // Key 105 adds a half stroke at x = 0, the midpoint of the body.
                GL.Vertex2(0.0, 0.0);
                GL.Vertex2(0.0 - f, f1);
                GL.End();
                GL.EndList();

                // Draw the figure 

                for (int i = subSetILB; i < subSetIUB; i += stepI)
                    for (int j = subSetJLB; j < subSetJUB; j += stepJ)
                    {

                        Coordinate modelPoint = null;
                        if (CoordinateTransformation == null)
                            modelPoint = GridVectorField.Grid.GetCenter(i, j);
                        else
                            modelPoint = DotSpatial.Projections.GeometryTransform.TransformCoordinate(GridVectorField.Grid.GetCenter(i, j), this.CoordinateTransformation.Source, this.CoordinateTransformation.Target);

                        // As in the arrow branch, cells with Mapping false are skipped, so a barb
                        // is drawn only for mapped cells whose centre is in view.
                        if (GridVectorField.Mapping[i, j] && map.Envelope.Contains(modelPoint))
                        {
                            // Every barb gets the same size, MaxArrowSize pixels turned into world
                            // units; speed shows only through which list is chosen.
                            double scale = (style.MaxArrowSize) * map.PixelSize;
                            GL.PushMatrix();
                            GL.Translate(modelPoint.X, modelPoint.Y, 0);
                            GL.Rotate(-GridVectorField.GetRotation(i, j), 0.0, 0.0, 1.0);
                            GL.Scale(scale, scale, 1);
                            // The factor converts metres per second to knots, so the modulus is
                            // taken as metres per second here.
                            double velocityInKnots = GridVectorField.GetModulus(i, j) * 1.94384449;

                            // Picks the entry at the smallest distance from the speed; OrderBy is
                            // stable, so on a tie the entry the dictionary enumerates first wins.
                            // Example: 12.4 knots is 2.4 from 10 and 2.6 from 15, giving key 10;
                            // 80 knots is 15 from 65 and 20 from 100, giving 65; any speed above
                            // 105 gets 105.
                            var closest = dd.OrderBy(x => Math.Abs(velocityInKnots - x.Key)).First();

                            GL.CallList(closest.Value);
                            GL.PopMatrix();
                        }

                    }

                // Destroy display list 
                GL.DeleteLists(displayListIndex, 16);
            }

            // Turns off the states enabled above, so later drawing starts without blending or
            // smoothing; the colour and line width stay as set.
            GL.Disable(EnableCap.Blend);
            GL.Disable(EnableCap.LineSmooth);
            GL.Disable(EnableCap.PolygonSmooth);
        }

        /// <summary>
        /// GDI+ path: uses the same visible range and stride logic as the OpenGL path, but draws in
        /// pixels through DrawOneArrow. Every mapped cell in the sub-grid range is drawn, including
        /// any whose centre falls just outside the view, where GDI+ clips the drawing.
        /// </summary>
        protected override void RenderWithoutOpenGL(System.Drawing.Graphics g, Map map)
        {
            ArrowLayerStyle style = this.LayerStyle as ArrowLayerStyle;
            if (null == style)
                throw new System.InvalidOperationException("Invalid Layer Style");
            
            int subSetILB, subSetIUB, subSetJLB, subSetJUB;
            if (CoordinateTransformation != null)
                this.GridVectorField.Grid.GetSubGridIndex(DotSpatial.Projections.GeometryTransform.TransformBox(map.Envelope, this.CoordinateTransformation.Target, this.CoordinateTransformation.Source), out subSetILB, out subSetIUB, out subSetJLB, out subSetJUB);
            else
                this.GridVectorField.Grid.GetSubGridIndex(map.Envelope, out subSetILB, out subSetIUB, out subSetJLB, out subSetJUB);

            g.CompositingQuality = CompositingQuality.HighQuality;
            
            Pen borderPen = new Pen(style.ArrowColor, 1);
            Brush b = new SolidBrush(style.ArrowColor);

            if (UseDynamicStep)
            {
                calculateDynamicStep(map, style);
            }

            // DrawOneArrow replaces g.Transform for each arrow, so the incoming transform is saved
            // here and put back after the loop.
            Matrix transformReset = g.Transform.Clone();

            for (int i = subSetILB; i < subSetIUB; i += stepI)
            {
                for (int j = subSetJLB; j < subSetJUB; j += stepJ)
                {

                        if (GridVectorField.Mapping[i, j])
                        {
                            PointF point;
                         
                            if (CoordinateTransformation != null)
                            {
                                // The cell centre goes from Source to Target and then through
                                // WorldtoMap into pixel coordinates, the space DrawOneArrow works
                                // in.
                                point = Transform.WorldtoMap(DotSpatial.Projections.GeometryTransform.TransformCoordinate(GridVectorField.Grid.GetCenter(i, j), this.CoordinateTransformation.Source, this.CoordinateTransformation.Target), map);
                            }
                            else
                            {
                                point = Transform.WorldtoMap(GridVectorField.Grid.GetCenter(i, j), map);
                            }
                            double Modulus = GridVectorField.GetModulus(i, j);
                            double Rotation = GridVectorField.GetRotation(i, j);
                            // Size stays in pixels here, unlike the OpenGL path, which multiplies
                            // it by map.PixelSize.
                            double Size = getArrowPixelSize(GridVectorField.GetModulus(i, j), style);
                            // DrawOneArrow treats FilledHead as a filled head, NonFilledHead as an
                            // open head and anything else as a barb.
                            DrawOneArrow(g, point, borderPen, b, Convert.ToSingle(Size), Modulus, Rotation, style.ArrowType);
                        }
                }
            }

            g.Transform = transformReset;
            
            borderPen.Dispose();
            b.Dispose();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Draws one symbol centred on pp: p1 and p2 sit scale pixels to the left and right, so the
        /// body is 2 × scale long, and p3/p4 sit above and below pp. The points are built
        /// unrotated; rotation comes from replacing g.Transform with a rotation about pp.
        /// </summary>
        private void DrawOneArrow(Graphics g, PointF pp, Pen Pen, Brush brush, float scale, double Modulus, double Rotation, ArrowLayerStyle.ArrowTypes arrowType)
        {
            PointF p1 = pp;
            PointF p2 = pp;
            PointF p3 = pp;
            PointF p4 = pp;

            // Set up transform

            float fScale = scale;
            p1.X = pp.X - fScale;
            p2.X = pp.X + fScale;

            // Head half-width as a share of scale: 0.2 for a filled head and 0.3 otherwise; with
            // scale 10, p3 and p4 sit 2 px (filled) or 3 px above and below pp.
            float fArrowScale = arrowType == ArrowLayerStyle.ArrowTypes.FilledHead ? 0.2f : 0.3f;

            // p3 and p4 sit at pp.X, so the head lines run from the middle of the body to the tip
            // and the head covers the front half.
            p3.X = pp.X + 0 * fScale;
            p3.Y = pp.Y - fArrowScale * fScale;
            p4.X = pp.X + 0 * fScale;
            p4.Y = pp.Y + fArrowScale * fScale;


            // Set up rotation
            Matrix myMatrix = new Matrix();
            // RotateAt turns about pp itself, so the arrow keeps its position and only its
            // direction changes.
            myMatrix.RotateAt((float)Rotation, pp, MatrixOrder.Append);
            
            g.Transform = myMatrix;
            if (arrowType == ArrowLayerStyle.ArrowTypes.FilledHead || arrowType == ArrowLayerStyle.ArrowTypes.NonFilledHead)
            {
                g.DrawLine(Pen, p1, p2);
                g.DrawLine(Pen, p3, p2);
                g.DrawLine(Pen, p4, p2);
                if (arrowType == ArrowLayerStyle.ArrowTypes.FilledHead)
                {

                    // Brushes.Transparent is compared by reference, so only that shared instance
                    // skips the fill.
                    if (brush != null && brush != Brushes.Transparent)
                    {
                        PointF[] stockFlow = new PointF[3];
                        stockFlow[0] = p2;
                        stockFlow[1] = p3;
                        stockFlow[2] = p4;
                        g.FillPolygon(brush, stockFlow);
                    }
                }
            }
            else
            {
                // Barb strokes use fixed pixel offsets that are not multiplied by scale, so they
                // keep one size whatever the body length.
                g.DrawLine(Pen, p1, p2);//Body

                int knots;

                // Splits a scaled speed into whole tens, one full stroke each, and the remainder;
                // for example, Modulus 10 gives 36 / 1.9 ≈ 18.9, truncated to 18, which is one
                // full stroke with remainder 8.
                int loopIterations = Math.DivRem( (int)((Modulus*3.6)/1.9), 10, out knots );

                for (int i = 0; i < loopIterations; i++)
                {
                    // Strokes start at the tail p1 and step 3 px toward the head, each running 4
                    // px back and up, since negative y is up on screen.
                    g.DrawLine(Pen, new PointF(p1.X + i * 3, p1.Y), new PointF(p1.X + i * 3 - 4f, p1.Y - 4f));
                }
                // A remainder above 5 adds a shorter stroke after the full ones; in the example,
                // the remainder 8 adds one at 3 px from the tail.
                if(knots > 5)
                    g.DrawLine(Pen, new PointF(p1.X + loopIterations * 3 , p1.Y), new PointF(p1.X - 2f + loopIterations * 3, p1.Y - 2f));
            }

        }

        /// <summary>
        /// Body line shared by every barb list, matching the arrow body from -0.5 to 0.5; it opens
        /// and closes its own Lines batch, so it must be called between NewList and EndList, never
        /// inside another Begin/End.
        /// </summary>
        private static void arrowBody()
        {
            GL.Begin(BeginMode.Lines);
            GL.Vertex2(-0.5, 0);
            GL.Vertex2(0.5, 0);
            GL.End();
        }

        /// <summary>
        /// Sets the stride so that along each index about MaxArrowDensity cells are drawn per pixel
        /// of the grid's on-screen diagonal. The diagonal comes from the full layer Envelope
        /// converted to pixels, so zooming in lengthens it and lowers the stride. Example: 200 J
        /// cells, a 400 px diagonal and MaxArrowDensity 0.1 give 200 / 400 = 0.5, then 0.5 / 0.1 =
        /// 5, so stepJ is 5.
        /// </summary>
        private void calculateDynamicStep(Map map, ArrowLayerStyle style)
        {
            int iLB = GridVectorField.Grid.ILB;
            int jLB = GridVectorField.Grid.JLB;
            int iUB = GridVectorField.Grid.IUB;
            int jUB = GridVectorField.Grid.JUB;
            // The counts treat both bounds as inclusive, so ILB 0 and IUB 99 give 100.
            int totX = iUB - iLB + 1;
            int totY = jUB - jLB + 1;


            PointF pointBL = Transform.WorldtoMap(GeoAPIEx.BottomLeft(Envelope), map);
            PointF pointTR = Transform.WorldtoMap(GeoAPIEx.TopRight(Envelope), map);

            NetTopologySuite.Geometries.Point p1 = new NetTopologySuite.Geometries.Point(pointBL.X, pointBL.Y);
            NetTopologySuite.Geometries.Point p2 = new NetTopologySuite.Geometries.Point(pointTR.X, pointTR.Y);

            double dist = p1.Distance(p2); // lunghezza massima diagonale vista su Map
            double xMapDensity = style.MaxArrowDensity;
            // With a zero diagonal, the density falls back to MaxArrowDensity, which gives a ratio
            // of 1 and a stride of 1.
            if (dist > 0) xMapDensity = Math.Abs(totY / dist);
            double yMapDensity = style.MaxArrowDensity;
            if (dist > 0) yMapDensity = Math.Abs(totX / dist);

            // totY drives stepJ and totX drives stepI. Ceiling rounds the ratio up so the density
            // stays at or below the limit, and Max keeps the stride at least 1, which the drawing
            // loops need in order to advance.
            stepJ = Math.Max(1, Convert.ToInt32(Math.Ceiling(xMapDensity / style.MaxArrowDensity)));
            stepI = Math.Max(1, Convert.ToInt32(Math.Ceiling(yMapDensity / style.MaxArrowDensity)));
        }

        /// <summary>
        /// Maps the magnitude of a value linearly from MinArrowValue–MaxArrowValue onto
        /// MinArrowSize–MaxArrowSize pixels, ignoring its sign. Out-of-range values get the
        /// matching end size if the show flag allows it, or 0 otherwise. Example: values 0 to 2 and
        /// sizes 5 to 25 turn the value -1 into 0.5 × 20 + 5 = 15.
        /// </summary>
        private float getArrowPixelSize(double val, ArrowLayerStyle style)
        {
            if (Math.Abs(val) > style.MaxArrowValue)
            {
                if (style.ShowAboveMaxValue)
                    return (float)style.MaxArrowSize;
                else
                    return 0;
            }

            if (Math.Abs(val) < style.MinArrowValue)
            {
                if (style.ShowBelowMinValue)
                    return (float)style.MinArrowSize;
                else
                    return 0;
            }

            return (float)((Math.Abs(val) - style.MinArrowValue) / (style.MaxArrowValue - style.MinArrowValue)
                * (style.MaxArrowSize - style.MinArrowSize) + style.MinArrowSize);
        }
        
        #endregion

        #region ICanQueryLayer methods

        /// <summary>
        /// Uses only the bounding envelope of the geometry, so a polygon query returns every cell
        /// whose centre lies in its box, even outside the polygon itself.
        /// </summary>
        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds)
        {
            this.ExecuteIntersectionQuery(geometry.EnvelopeInternal, ds);
        }

        /// <summary>
        /// Builds a new FeatureDataTable with one row per cell whose centre lies in the box and
        /// adds it to ds, so each call adds another table. The box arrives in map coordinates and
        /// is mapped Target to Source to match the grid.
        /// </summary>
        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            FeatureDataTable dt = new FeatureDataTable();

            //Add columns
            DataColumn col;

            col = new DataColumn();
            col.DataType = typeof(int);
            col.ColumnName = "I";
            dt.Columns.Add(col);

            col = new DataColumn();
            col.DataType = typeof(int);
            col.ColumnName = "J";
            dt.Columns.Add(col);

            col = new DataColumn();
            col.DataType = typeof(double);
            col.ColumnName = "X";
            dt.Columns.Add(col);

            col = new DataColumn();
            col.DataType = typeof(double);
            col.ColumnName = "Y";
            dt.Columns.Add(col);

            col = new DataColumn();
            col.DataType = typeof(double);
            col.ColumnName = "Modulus";
            dt.Columns.Add(col);

            col = new DataColumn();
            col.DataType = typeof(double);
            col.ColumnName = "Rotation";
            dt.Columns.Add(col);

            col = new DataColumn();
            col.DataType = typeof(DateTime);
            col.ColumnName = "Instant";
            dt.Columns.Add(col);

            if (CoordinateTransformation != null)
                box = DotSpatial.Projections.GeometryTransform.TransformBox(box, this.CoordinateTransformation.Target, this.CoordinateTransformation.Source);


            // BeginLoadData suspends notifications, index upkeep and constraint checks while the
            // rows are added; EndLoadData turns them back on.
            dt.BeginLoadData();
            // Both indices start at 0 and stop below JUB and IUB, with J in the outer loop, so
            // rows come out ordered by J and then by I.
            for (int j = 0; j < GridVectorField.Grid.JUB; j++)
            {
                for (int i = 0; i < GridVectorField.Grid.IUB; i++)
                {
                    if (box.Intersects(GridVectorField.Grid.GetCenter(i, j)))
                    {
                        FeatureDataRow fdr = dt.NewRow();
                        // The row geometry is the cell centre from CenterPoint, taken from the
                        // grid without the coordinate transformation.
                        fdr.Geometry = GridVectorField.Grid.CenterPoint(i, j);
                        fdr["I"] = i;
                        fdr["J"] = j;
                        fdr["X"] = GridVectorField.X[i, j];
                        fdr["Y"] = GridVectorField.Y[i, j];
                        fdr["Modulus"] = GridVectorField.GetModulus(i, j);
                        fdr["Rotation"] = GridVectorField.GetRotation(i, j);
                        // With no Instant set, GetValueOrDefault writes DateTime.MinValue.
                        fdr["Instant"] = Instant.GetValueOrDefault();

                        dt.AddRow(fdr);
                    }


                }
            }
            dt.EndLoadData();
            ds.Tables.Add(dt);
        }
    

        public bool IsQueryEnabled
        {
            get { return queryEnabled; }
            set { queryEnabled = value; }
        }

        #endregion
    }
}
