/*
 * Draws a vector field as arrows through OpenGL display lists and answers box queries on those
 * arrows. A constructor flattens a grid or node-based vector field into an array of
 * ArrowRepresentation values. The LayerStyle setter then gives each arrow its pixel size. Render
 * projects the points and recompiles the display list when the zoom changes or the view leaves a
 * buffered envelope, then replays the list. LayerStyle must be set after the arrows exist and
 * before rendering, because the setter loops over the arrows and list construction throws without
 * an ArrowLayerStyle.
 */
using System;
using System.Linq;
using OpenTK.Graphics.OpenGL;
using SharpMap.Geometries;
using SharpMap.Utilities;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using DotSpatial.Projections;
using CalviNor.Shared.Domain;
using System.Drawing;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Layers
{
    public class FastArrowLayer : OpenGLLayer, ITimeBasedLayer, IDisposable, IStyledLayer, ICanQueryLayer, ILayer
    {
        /// <summary>
        /// Holds one entry per drawable vector. It is filled only by the vector-field constructors;
        /// the setter, Render and the query all index it directly, so a layer built with the
        /// name-only constructor must not use them.
        /// </summary>
        private FastArrowLayer.ArrowRepresentation[] arrows = null;
        private CalviNor.GIS.LayerManager.Style.LayerStyle layerStyle = null;
        /// <summary>
        /// Extent of the field in source coordinates. Envelope projects it on each read.
        /// </summary>
        private BoundingBox envelope;
        public LayerStyle LayerStyle
        {
            get
            {
                return layerStyle;
            }
            set
            {
                this.layerStyle = value;
                // Each arrow's pixelSize is recomputed from its Modulus under the new style.
                // Deleting the compiled list sets displayListID to 0, which makes the next Render
                // recompile with the new sizes.
                ArrowLayerStyle arrowStyle = value as ArrowLayerStyle;
                if (arrowStyle == null)
                    throw new InvalidOperationException("Invalid Layer Style");
                for (int i = 0; i < arrows.Count(); i++) 
                {
                    arrows[i].pixelSize = scale(arrows[i].Modulus,arrowStyle);
                }
                if (displayListID != 0)
                {
                    GL.DeleteLists(displayListID, 1);
                    displayListID = 0;
                }
            }
        }
        /// <summary>
        /// Sets visibility defaults only and leaves arrows null.
        /// </summary>
        public FastArrowLayer(string layerName)
        {
            Enabled = true;
            MaxVisible = double.MaxValue;
            LayerName = layerName;
        }
        public FastArrowLayer(string layerName, GridVectorField vectorField) : this(layerName)
        {
            int NonNaNValues = 0;
            // The first pass counts mapped cells so the array is sized exactly. The second pass
            // fills it in the same row-major order, i outer and j inner.
            for (int i = 0; i < vectorField.Grid.IUB; i++)
                for (int j = 0; j < vectorField.Grid.JUB; j++)
                {
                    if (vectorField.Mapping[i, j])
                        NonNaNValues++;
                }

            arrows = new ArrowRepresentation[NonNaNValues];


            int arrowsPos = 0;
            for (int i = 0; i < vectorField.Grid.IUB; i++)
                for (int j = 0; j < vectorField.Grid.JUB; j++)
                {
                    if (vectorField.Mapping[i, j])
                    {
                        arrows[arrowsPos].I = i + 1;
                        arrows[arrowsPos].J = j + 1;
                        arrows[arrowsPos].Modulus = vectorField.Modulus[i, j];
                        arrows[arrowsPos].Rotation = vectorField.Rotation[i, j];
                        arrows[arrowsPos].PointX = vectorField.Grid.CenterX[i, j];
                        arrows[arrowsPos].PointY = vectorField.Grid.CenterY[i, j];
                        arrowsPos++;
                    }
                }
            envelope = vectorField.Grid.Extends.Clone();
        }

        public FastArrowLayer(string layerName, NodeVectorField vectorField) : this(layerName)
        {
            arrows = new ArrowRepresentation[vectorField.Network.Reaches.Count];
            for (int i = 0; i < vectorField.Network.Reaches.Count;i++)
            {
                    arrows[i].I = 0;
                    arrows[i].J = 0;
                    arrows[i].Modulus = vectorField.Modulus[i];
                    arrows[i].Rotation = vectorField.Rotation[i];
                    arrows[i].PointX = vectorField.X[i];
                    arrows[i].PointY = vectorField.Y[i];
            }
            envelope = vectorField.Network.Extends.Clone();
        }
        
        /// <summary>
        /// A struct, so the code updates elements in place through arrows[i]. A local copy, as in
        /// constructDisplayLists, does not write back.
        /// </summary>
        public struct ArrowRepresentation
        {
            public int I;
            public int J;
            public double PointX;
            public double PointY;
            public double TransformedPointX;
            public double TransformedPointY;
            public double Modulus;
            public double Rotation;
            public double pixelSize;
        }

        public override BoundingBox Envelope
        {
            // Projects the stored box from Source to Target on every call when a transformation is
            // set.
            get
            {
                if(CoordinateTransformation != null)
                return GeometryTransform.TransformBox(envelope, CoordinateTransformation.Source, CoordinateTransformation.Target);
                return envelope;
            }
        }

        /// <summary>
        /// A value of 0 means no compiled list exists. Render treats that as a reason to rebuild.
        /// </summary>
        private int displayListID = 0;
        /// <summary>
        /// Makes the projection of points run only once for the layer's lifetime.
        /// </summary>
        private bool transformed = false;
        /// <summary>
        /// Starts at MinValue so the first Render always differs from map.Zoom.
        /// </summary>
        private double lastZoom = double.MinValue;

		public override void Render(System.Drawing.Graphics g, Map map)
        {
            // TransformedPointX and TransformedPointY are what drawing uses. Without a
            // transformation they are plain copies of the source point.
            if (forceNewDisplayList)
            {
                if (CoordinateTransformation == null)
                {
                    for (int i = 0; i < arrows.Count(); i++)
                    {
                        arrows[i].TransformedPointX = arrows[i].PointX;
                        arrows[i].TransformedPointY = arrows[i].PointY;
                    }
                }
                else
                {
                    if (!transformed)
                    {
                        for (int i = 0; i < arrows.Count(); i++)
                        {
                            Point p = new Point(arrows[i].PointX, arrows[i].PointY);
                            Point t = GeometryTransform.TransformPoint(p, CoordinateTransformation.Source, CoordinateTransformation.Target);
                            arrows[i].TransformedPointX = t.X;
                            arrows[i].TransformedPointY = t.Y;
                        }
                        transformed = true;
                    }
                }
            }

            bool forceBufferUpdate = false;
            // A rebuild is needed when no list exists, the zoom changed, or the view is no longer
            // inside the buffer. The buffer grows the view by half its width and height on each
            // side, so a 100 by 50 view gives a 200 by 100 buffer, and small pans reuse the list.
            if (displayListID == 0 || lastZoom != map.Zoom || lastbufferEnvelope == null || !lastbufferEnvelope.Contains(map.Envelope))
            {
                lastbufferEnvelope = map.Envelope.Grow(map.Envelope.Width / 2.0, map.Envelope.Height / 2.0);
                forceBufferUpdate = true;
                lastZoom = map.Zoom;
            }

            // All GL work for the layer runs under the lock shared by OpenGL layers, including
            // list compilation and replay.
            lock (OpenGLLayer.RENDER_LOCK)
            {
                PrepareOpenGLRendering(map);

                if (forceBufferUpdate || forceNewDisplayList)
                {
                    constructDisplayLists(map);
                    forceNewDisplayList = false;
                }

                GL.CallList(displayListID);
                GL.DrawBuffer(DrawBufferMode.Back);

                FinishOpenGLRendering(g, map);
            }
        }

        private BoundingBox lastbufferEnvelope = null;
        private bool disposed = false;

        private void constructDisplayLists(Map map)
        {
            if (displayListID != 0)
            {
                GL.DeleteLists(displayListID, 1);
                displayListID = 0;
            }
            // Any previous list is freed first, so only one list id is held at a time.
            displayListID = GL.GenLists(1);
            GL.NewList(displayListID, ListMode.Compile);

            ArrowLayerStyle layerStyle = LayerStyle as ArrowLayerStyle;
            if (layerStyle == null)
                throw new InvalidOperationException("Invalid Layer Style");
            GL.LineWidth(1f);

            if (arrows.Count() > 0)
            {
                int lastCount = arrows.Count() - 1;
                int minI = arrows[0].I;
                int minJ = arrows[0].J;
                int maxI = arrows[lastCount].I;
                int maxJ = arrows[lastCount].J;
                int dI = maxI - minI + 1;
                int dJ = maxJ - minJ + 1;

                PointF firstP = Transform.WorldtoMap(new Point(arrows[0].TransformedPointX, arrows[0].TransformedPointY), map);
                PointF lastP = Transform.WorldtoMap(new Point(arrows[lastCount].TransformedPointX, arrows[lastCount].TransformedPointY), map);
                double mapHeight = (new Point(firstP.X, firstP.Y)).Distance(new Point(lastP.X, lastP.Y));
                double mapDensityI = layerStyle.MaxArrowDensity;
                if (mapHeight > 0) mapDensityI = Math.Abs(dI / mapHeight);

                double mapDensityJ = layerStyle.MaxArrowDensity;
                if (mapHeight > 0) mapDensityJ = Math.Abs(dJ / mapHeight);

                int divI = Math.Max(1, Convert.ToInt32(Math.Ceiling((mapDensityI / layerStyle.MaxArrowDensity))));
                int divJ = Math.Max(1, Convert.ToInt32(Math.Ceiling((mapDensityJ / layerStyle.MaxArrowDensity))));
                GL.Color4(layerStyle.ArrowColor);

                for (int i = 0; i < arrows.Count(); i++)
                {
                    ArrowRepresentation arrow = arrows[i];
                    Point pointXY = new Point(arrow.TransformedPointX,arrow.TransformedPointY);
                    // Only arrows inside the buffer envelope are compiled, which keeps the list
                    // small. The buffer is what decides when panning forces a rebuild.
                    if (lastbufferEnvelope.Contains(pointXY))
                    {
                        int remainderI;
                        int remainderJ;
                        Math.DivRem(arrows[i].I, divI, out remainderI);
                        Math.DivRem(arrows[i].J, divJ, out remainderJ);
                        if (remainderI == 0 && remainderJ == 0)
                        {
                            // A pixelSize of 0 comes from scale for values outside the style range
                            // that are set to be hidden.
                            if (arrows[i].pixelSize > 0)
                            {
                                GL.PushMatrix();
                                // map.PixelSize, the world units per pixel, is passed as
                                // aspectRatio, so pixel lengths become world lengths. Push and Pop
                                // stop one arrow's rotation from carrying over to the next.
                                DrawOneArrow(arrow, map.PixelSize, layerStyle);
                                GL.PopMatrix();
                            }
                        }
                    }
                }
            }
            GL.EndList();
        }

        private double scale(double val, ArrowLayerStyle style)
        {
            // Out-of-range magnitudes clamp to the end size or return 0 to hide the arrow. Inside
            // the range the size is linear. For example, with values 0 to 10 and sizes 5 to 25, a
            // value of -4 uses its magnitude 4 and gives 0.4 × 20 + 5 = 13.
            if (Math.Abs(val) > style.MaxArrowValue)
                if(style.ShowAboveMaxValue)
                    return style.MaxArrowSize;
                else
                 return 0;
            else if (Math.Abs(val) < style.MinArrowValue) 
                if(style.ShowBelowMinValue)
                return style.MinArrowSize;
                else
                    return 0;
            return (Math.Abs(val) - style.MinArrowValue) / (style.MaxArrowValue - style.MinArrowValue) * (style.MaxArrowSize - style.MinArrowSize) + style.MinArrowSize;
        }

        /// <summary>
        /// Builds a horizontal arrow centred on the point, 2 × pixelSize pixels long. The head's
        /// side points sit at the centre, offset vertically by 0.3 × pixelSize pixels, so the head
        /// spans from the centre to the tip.
        /// </summary>
        private void DrawOneArrow(ArrowRepresentation arrow,double aspectRatio,ArrowLayerStyle style)
        {
            Point arrowTail;
            Point arrowHead;
            Point arrowLeftSide;
            Point arrowRightSide;
            double side = 0.3 * aspectRatio;
            arrowTail = new Point(arrow.TransformedPointX - arrow.pixelSize * aspectRatio, arrow.TransformedPointY);
            arrowHead = new Point(arrow.TransformedPointX + arrow.pixelSize * aspectRatio, arrow.TransformedPointY);
            arrowLeftSide = new Point(arrow.TransformedPointX, arrow.TransformedPointY - side * arrow.pixelSize);
            arrowRightSide = new Point(arrow.TransformedPointX, arrow.TransformedPointY + side * arrow.pixelSize);

            // Translating to the point, rotating by -Rotation degrees about z, and translating
            // back turns the arrow about its own centre rather than the world origin.
            GL.Translate(arrow.TransformedPointX, arrow.TransformedPointY, 0);
            GL.Rotate(-arrow.Rotation, 0, 0, 1);
            GL.Translate(-arrow.TransformedPointX, -arrow.TransformedPointY, 0);  
            
            if (style.ArrowType == ArrowLayerStyle.ArrowTypes.NonFilledHead || style.ArrowType == ArrowLayerStyle.ArrowTypes.FilledHead)
            {
                drawLine(arrowTail, arrowHead);
                if (style.ArrowType == ArrowLayerStyle.ArrowTypes.FilledHead)
                {
                    //draw Filled ArrowHead
                    Point[] p = new Point[] { arrowHead, arrowRightSide, arrowLeftSide };
                    fillPolygon(p);
                }
                else
                {
                    //draw NonFilledArrow
                    drawLine(arrowLeftSide, arrowHead);
                    drawLine(arrowRightSide, arrowHead);
                }
            }
            else
            {
                // For other arrow types, a value derived from Modulus is split by 10. The quotient
                // sets how many full ticks are drawn from the tail, and a remainder above 5 adds a
                // half tick. A derived value of 27, for example, gives two ticks and a half tick.
                drawLine(arrowTail, arrowHead);
                int newSpeed;
                int rem;

                newSpeed = Math.DivRem((int)((arrow.Modulus * 3.6) / 1.9 ), 10, out rem);
                // Integer division, so arrows under 3 pixels get a spacing of 0 and all their
                // ticks collapse onto the tail.
                int subSize = (int)arrow.pixelSize / 3;
                for (int j = 0; j < newSpeed; j++)
                {
                    drawLine(new Point(arrowTail.X + j * subSize * aspectRatio, arrowTail.Y), new Point(arrowTail.X + (j * subSize - subSize) * aspectRatio, arrowTail.Y + subSize * aspectRatio));
                }
                if (rem > 5)
                    drawLine(new Point(arrowTail.X + newSpeed * subSize * aspectRatio, arrowTail.Y), new Point(arrowTail.X + (newSpeed * subSize - subSize / 2) * aspectRatio, arrowTail.Y + (subSize / 2) * aspectRatio));     
            }
        }
        /// <summary>
        /// Each segment is its own Begin/End pair. Inside a compiling list these calls are
        /// recorded, not drawn.
        /// </summary>
        private void drawLine(Point p1, Point p2)
        {
            GL.Begin(BeginMode.Lines);

            GL.Vertex2(p1.X, p1.Y);
            GL.Vertex2(p2.X, p2.Y);
            GL.End();
        }
        private void fillPolygon(Point[] points)
        {
            GL.Begin(BeginMode.Polygon);

            foreach (Point p in points)
                GL.Vertex2(p.X, p.Y);
            GL.End();
        }

        #region ITimeBasedLayer Members
        private DateTime? instant;
        /// <summary>
        /// Stored only; nothing in this class reads it when drawing.
        /// </summary>
        public DateTime? Instant
        {
            get => instant;
            set => instant = value;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The finalizer passes false, so GL list deletion happens only from an explicit Dispose.
        /// It is also skipped once process shutdown has begun.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (displayListID != 0 && !Environment.HasShutdownStarted)
                        GL.DeleteLists(displayListID, 1);
                    arrows = null;
                }
                disposed = true;
            }
        }

        ~FastArrowLayer()
        {
            Dispose(false);
        }
        #endregion

        #region ICanQueryLayer Members
        /// <summary>
        /// Only box queries are supported.
        /// </summary>
        public void ExecuteIntersectionQuery(Geometry geometry, SharpMap.Data.FeatureDataSet ds)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns one row per arrow whose source point lies inside the box, with columns I, J, X,
        /// Y, Modulus and Rotation. The table is added to ds even when it has no rows.
        /// </summary>
        public void ExecuteIntersectionQuery(BoundingBox box, SharpMap.Data.FeatureDataSet ds)
        {
            SharpMap.Data.FeatureDataTable dt = new SharpMap.Data.FeatureDataTable();

            System.Data.DataColumn dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "I";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "J";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "X";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "Y";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "Modulus";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "Rotation";
            dt.Columns.Add(dc);
            
            //transform
            if (CoordinateTransformation != null)
                box = GeometryTransform.TransformBox(box, CoordinateTransformation.Target, CoordinateTransformation.Source);

            dt.BeginLoadData();
            foreach (ArrowRepresentation row in arrows)
            {
                Point p = new Point(row.PointX, row.PointY);
                if (box.Contains(p))
                {
                    SharpMap.Data.FeatureDataRow fdr = dt.NewRow();
                    fdr.Geometry = p;
                    fdr["I"] = row.I; //store positional information
                    fdr["J"] = row.J;
                    fdr["X"] = row.PointX;
                    fdr["Y"] = row.PointY;
                    fdr["Modulus"] = row.Modulus;
                    fdr["Rotation"] = row.Rotation;
                    dt.AddRow(fdr);
                }
            }
            dt.EndLoadData();
            
            ds.Tables.Add(dt);
        }

        private bool queryEnabled;
        /// <summary>
        /// Stored only; this class does not check it before answering ExecuteIntersectionQuery.
        /// </summary>
        public bool IsQueryEnabled
        {
            get => queryEnabled;
            set => queryEnabled = value;
        }
        #endregion
    }
}
