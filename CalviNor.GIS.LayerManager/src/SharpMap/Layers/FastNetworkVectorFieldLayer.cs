/*
 * Draws an arrow for each reach of a river network with OpenGL, and answers box queries about
 * those reaches. Reach i of NodeVectorField.Network is paired with Modulus[i] and Rotation[i]. Its
 * arrow sits at the reach midpoint, gets a length from the modulus through the ArrowLayerStyle
 * ranges, and is turned by the rotation. Each render compiles one display list holding a unit
 * arrow, replays it per reach, then deletes it. A query maps the box back to source coordinates,
 * keeps reaches with an end node inside it, and adds a FeatureDataTable to the caller's dataset.
 */
using System;
using System.Linq;
using Common.Logging;
using GeoAPI.Geometries;
using BruTile.Predefined;
using SharpMap;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap.Rendering;
using System.Drawing;
using CalviNor.Shared.Domain;
using DotSpatial.Projections;
using OpenTK.Graphics.OpenGL;
using NetTopologySuite.Geometries;
using CalviNor.GIS.LayerManager.Style;
using System.Data;
using SharpMap.Data;
using SharpMap.Extensions.CoordinateSystems;
using CalviNor.GIS.LayerManager;

namespace SharpMap.Layers
{
    public class FastNetworkVectorFieldLayer : OpenGLLayer, ITimeBasedLayer, IStyledLayer, ICanQueryLayer
    {
        // Constructors


        public FastNetworkVectorFieldLayer(string layerName)
        {
            // MaxVisible of double.MaxValue removes the upper zoom limit. NodeVectorField stays
            // null here, and Envelope, rendering and queries all dereference it, so it must be set
            // before any of them run.
            this.Enabled = true;
            this.MaxVisible = double.MaxValue;
            this.LayerName = layerName;
        }

        public FastNetworkVectorFieldLayer(string layerName, NodeVectorField vectorField)
            : this(layerName)
        {
            this.NodeVectorField = vectorField;
        }

        // Properties

        public NodeVectorField NodeVectorField { get; set; }

        public LayerStyle LayerStyle
        {
            set
            {
                this.layerStyle = value;
            }

            get
            {
                return this.layerStyle;
            }
        }

        public bool UseDynamicStep { get; set; }

        /// <summary>
        /// The field's envelope is in source coordinates. When a transformation is set it is
        /// projected from Source to Target, so the map sees bounds in its own coordinates.
        /// </summary>
        public override Envelope Envelope
        {
            get
            {
                if (this.CoordinateTransformation != null)
                    return GeometryTransform.TransformBox(this.NodeVectorField.Envelope, this.CoordinateTransformation.Source, this.CoordinateTransformation.Target);
                else
                    return this.NodeVectorField.Envelope;
            }
        }

        // Fields

        LayerStyle layerStyle = null;

        // Methods

        protected override void PerformLayerSpecificRenderCommands(System.Drawing.Graphics g, Map map)
        {
            // Only an ArrowLayerStyle can be drawn; any other style, or none, throws before any GL
            // state is changed.
            ArrowLayerStyle style = this.LayerStyle as ArrowLayerStyle;

            if(style == null)
                throw new InvalidOperationException("Invalid Layer Style");

            GL.Color4(style.ArrowColor);
            GL.LineWidth(1.5f);

            // Smoothing and alpha blending are switched on for the arrows and switched off again
            // at the end of the method, so later layers do not inherit them.
            GL.Enable(EnableCap.LineSmooth);
            GL.Enable(EnableCap.PolygonSmooth);
            GL.Enable(EnableCap.Blend);
            GL.Hint(HintTarget.LineSmoothHint, HintMode.Nicest);
            GL.Hint(HintTarget.PolygonSmoothHint, HintMode.Nicest);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

            // Only FilledHead and NonFilledHead draw anything; any other arrow type just sets and
            // resets the GL state.
            if (style.ArrowType == ArrowLayerStyle.ArrowTypes.FilledHead || style.ArrowType == ArrowLayerStyle.ArrowTypes.NonFilledHead)
            {
                int arrowDisplayList = GL.GenLists(1);

                // The list holds a unit-length arrow centred on the origin and pointing along +x.
                // The shaft runs from x -0.5 to 0.5, the tip is at (0.5, 0), and the barbs reach
                // back to x 0.15 at y ±0.125. Scaling by arrowLength therefore gives an arrow that
                // long, centred on the translated point.
                GL.NewList(arrowDisplayList, ListMode.Compile);

                if (style.ArrowType == ArrowLayerStyle.ArrowTypes.FilledHead)
                {
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex2(-0.5, 0);
                    GL.Vertex2(0.5, 0);
                    GL.End();

                    GL.Begin(BeginMode.Triangles);
                    GL.Vertex2(0.15, -0.125);
                    GL.Vertex2(0.5, 0);
                    GL.Vertex2(0.15, 0.125);
                    GL.End();

                    // The two slanted edges of the filled triangle are stroked again as lines over
                    // the fill.
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex2(0.15, 0.125);
                    GL.Vertex2(0.5, 0);
                    GL.Vertex2(0.15, -0.125);
                    GL.Vertex2(0.5, 0);
                    GL.End();
                }
                else if (style.ArrowType == ArrowLayerStyle.ArrowTypes.NonFilledHead)
                {
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex2(-0.5, 0);
                    GL.Vertex2(0.5, 0);
                    GL.Vertex2(0.15, 0.125);
                    GL.Vertex2(0.5, 0);
                    GL.Vertex2(0.15, -0.125);
                    GL.Vertex2(0.5, 0);
                    GL.End();
                }

                GL.EndList();

                // The loop runs over Modulus, and index i also reads Reaches and Rotation, so all
                // three must line up index by index.
                for (int i = 0; i < this.NodeVectorField.Modulus.Count(); i++)
                {
                    // The pixel size times map.PixelSize (world units per pixel) gives a world
                    // length, so arrows keep the same size on screen at any zoom. For example, 20
                    // pixels at PixelSize 5 becomes 100 world units.
                    double arrowLength = this.getArrowPixelSize(this.NodeVectorField.Modulus[i], style) * map.PixelSize;

                    NetworkReach reach = this.NodeVectorField.Network.Reaches[i];
                    // The midpoint is taken in source coordinates and only then transformed.
                    Coordinate arrowPosition = new Coordinate((reach.UpStreamNode.Coordinate.X + reach.DownStreamNode.Coordinate.X) / 2,
                        (reach.UpStreamNode.Coordinate.Y + reach.DownStreamNode.Coordinate.Y) / 2);

                    if (this.CoordinateTransformation != null)
                    {
                        arrowPosition =
                            GeometryTransform.TransformCoordinate(arrowPosition, this.CoordinateTransformation.Source, this.CoordinateTransformation.Target);
                    }

                    // Push and pop confine each reach's translate, rotate and scale to its own
                    // arrow, so transforms do not build up across the loop.
                    GL.PushMatrix();

                    GL.Translate(arrowPosition.X, arrowPosition.Y, 0);
                    // GL.Rotate takes degrees counter-clockwise about z. The value is negated
                    // first, so a positive Rotation turns the arrow clockwise.
                    GL.Rotate(-this.NodeVectorField.Rotation[i], 0, 0, 1);
                    GL.Scale(arrowLength, arrowLength, 1);

                    GL.CallList(arrowDisplayList);

                    GL.PopMatrix();
                }

                // The list is freed on every render and rebuilt on the next one from the current
                // style.
                GL.DeleteLists(arrowDisplayList, 1);
            }

            GL.Disable(EnableCap.Blend);
            GL.Disable(EnableCap.LineSmooth);
            GL.Disable(EnableCap.PolygonSmooth);
        }

        /// <summary>
        /// Returns an arrow length in pixels from the absolute value, so the sign is ignored.
        /// Values between MinArrowValue and MaxArrowValue map linearly onto MinArrowSize to
        /// MaxArrowSize. With values 0..10 and sizes 5..25, -4 gives 0.4 × 20 + 5 = 13. Values
        /// outside the range get the end size if the matching Show flag is set, and 0 otherwise,
        /// which collapses the arrow to nothing.
        /// </summary>
        private Single getArrowPixelSize(double val, ArrowLayerStyle style)
        {
            if (Math.Abs(val) > style.MaxArrowValue)
                if (style.ShowAboveMaxValue)
                    return (Single)style.MaxArrowSize;
                else
                    return 0;
            else if (Math.Abs(val) < style.MinArrowValue)
                if (style.ShowBelowMinValue)
                    return (Single)style.MinArrowSize;
                else
                    return 0;
            else
                return (Single)(((Math.Abs(val) - style.MinArrowValue) / (style.MaxArrowValue - style.MinArrowValue))
                    * (style.MaxArrowSize - style.MinArrowSize) + style.MinArrowSize);
        }

        #region ITimeBasedLayer

        /// <summary>
        /// Instant is only copied into query rows; nothing in this class selects data by it.
        /// </summary>
        public DateTime? Instant { get; set; }

        private bool isQueryEnabled = false;
        /// <summary>
        /// Only the geometry's bounding envelope is tested, so reaches inside the envelope but
        /// outside the geometry itself also match.
        /// </summary>
        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds)
        {
            ExecuteIntersectionQuery(geometry.EnvelopeInternal, ds);
        }

        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            FeatureDataTable data = new FeatureDataTable();

            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "I";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "J";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "X";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Y";
            data.Columns.Add(column);
            
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Modulus";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Rotation";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.DateTime");
            column.ColumnName = "Instant";
            data.Columns.Add(column);

            // The incoming box is in map (target) coordinates. It is mapped back to source so it
            // can be compared with the untransformed node coordinates.
            if (CoordinateTransformation != null)
                box = GeometryTransform.TransformBox(box, CoordinateTransformation.Target, CoordinateTransformation.Source);

            // BeginLoadData suspends notifications and constraint checks while rows are added;
            // EndLoadData turns them back on.
            data.BeginLoadData();
            for (int i = 0; i < NodeVectorField.Network.Reaches.Count(); i++)
            {
                // A reach matches if either end node lies in the box. A reach that crosses the box
                // with both ends outside it is not returned.
                if (box.Contains(NodeVectorField.Network.Reaches[i].DownStreamNode.Coordinate) ||
                    box.Contains(NodeVectorField.Network.Reaches[i].UpStreamNode.Coordinate))
                {
                    FeatureDataRow row = data.NewRow();
                    // The row geometry is the reach midpoint in source coordinates; unlike the
                    // drawn arrow, it is not transformed.
                    row.Geometry = new NetTopologySuite.Geometries.Point((NodeVectorField.Network.Reaches[i].DownStreamNode.Coordinate.X + NodeVectorField.Network.Reaches[i].UpStreamNode.Coordinate.X) / 2,
                        (NodeVectorField.Network.Reaches[i].DownStreamNode.Coordinate.Y + NodeVectorField.Network.Reaches[i].UpStreamNode.Coordinate.Y) / 2);
                    row["Modulus"] = NodeVectorField.Modulus[i];
                    row["Rotation"] = NodeVectorField.Rotation[i];
                    // An unset Instant is stored as DBNull.
                    row["Instant"] = Instant.HasValue ? (object)Instant.Value : DBNull.Value;
                    data.AddRow(row);
                }

            }
            data.EndLoadData();
            // The table is added to the caller's dataset even when no reach matched.
            ds.Tables.Add(data);
        }

        #endregion

        #region ICanQueryLayer
        /// <summary>
        /// Only holds the flag; the query methods in this class do not read it.
        /// </summary>
        public bool IsQueryEnabled
        {
            get
            {
                return isQueryEnabled;
            }
            set
            {
                isQueryEnabled = value;
            }
        }
        #endregion
    }
}
