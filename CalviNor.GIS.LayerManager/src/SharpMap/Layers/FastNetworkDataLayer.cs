/*
 * Draws a river network as filled quads in OpenGL, one per reach, coloured by per-reach values
 * through the layer style, and answers box queries with a table of reach attributes. Rendering
 * builds two GPU buffers on demand: vertex positions, kept in a SharedVertexBufferID, and packed
 * colours, kept in _colorBufferID. It then draws both. Setting the style drops both buffers and
 * setting the coordinate transformation drops the vertex buffer, so the next render rebuilds them.
 * Buffer deletion runs under RenderLocker with the GL context made current, so it can happen
 * outside a render call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using SharpMap;
using SharpMap.Data;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using CalviNor.Utils;

namespace SharpMap.Layers {
    /// <summary>
    /// Map layer that renders NetworkData reaches through OpenGL and supports time-based display,
    /// box queries and a swappable LayerStyle.
    /// </summary>
    public class FastNetworkDataLayer : OpenGLLayer, ITimeBasedLayer, ICanQueryLayer, IStyledLayer {
        /// <summary>
        /// Zero means no colour buffer exists, and the next render builds one.
        /// </summary>
        private int _colorBufferID;
        private LayerStyle layerStyle = null;

        /// <summary>
        /// Widths and colours both come from the style, so assigning one deletes both GPU buffers.
        /// Render reads this property on every frame, including CacheOnGpu, so it must be set
        /// before drawing.
        /// </summary>
        public LayerStyle LayerStyle {
            get { return layerStyle; }
            set {
                layerStyle = value;
                deleteColorBuffer();
                deleteVertexBuffer();
            }
        }

        /// <summary>
        /// MaxVisible is double.MaxValue, so zoom level puts no upper limit on visibility.
        /// </summary>
        public FastNetworkDataLayer(string layerName) {
            Enabled = true;
            MaxVisible = double.MaxValue;
            LayerName = layerName;
        }

        public FastNetworkDataLayer(string layerName, NetworkData networkData)
            : this(layerName) {
            NetworkData = networkData;
        }

        private NetworkData _networkData;
        public NetworkData NetworkData { get { return _networkData; } set { _networkData = value; } }

        /// <summary>
        /// Holds the vertex buffer id and its vertex count. A VertexBufferID of 0 means the buffer
        /// must be rebuilt. Render creates the holder when it is null.
        /// </summary>
        private SharedVertexBufferID _sharedVertexBufferId;
        public SharedVertexBufferID SharedVertexBufferId { get { return _sharedVertexBufferId; } set { _sharedVertexBufferId = value; } }
        
        /// <summary>
        /// Returns the network's extent in target coordinates when a transformation is set,
        /// otherwise in source coordinates. Returns null when there is no network.
        /// </summary>
        public override Envelope Envelope {
            get {
                if (NetworkData != null && NetworkData.Network != null) {
                    if (CoordinateTransformation != null)
                        return GeometryTransform.TransformBox(NetworkData.Network.Geometry.EnvelopeInternal, CoordinateTransformation.Source, CoordinateTransformation.Target);
                    else
                        return NetworkData.Network.Geometry.EnvelopeInternal;
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Vertex positions are computed in the transformation's target space, so a new
        /// transformation deletes the vertex buffer. Colours do not depend on position and are
        /// kept.
        /// </summary>
        public override ICoordinateTransformation CoordinateTransformation {
            get { return base.CoordinateTransformation; }
            set { 
                base.CoordinateTransformation = value;
                deleteVertexBuffer();
            }
        }


        /// <summary>
        /// Builds any missing buffer, then draws all quads from the colour and vertex arrays. With
        /// CacheOnGpu off, the colour buffer is deleted after each draw, so colours are recomputed
        /// from the current ReachValues on the next frame. The vertex buffer is kept either way.
        /// </summary>
        protected override void PerformLayerSpecificRenderCommands(Graphics g, Map map) {
            if (SharedVertexBufferId == null)
                SharedVertexBufferId = new SharedVertexBufferID();

            if (SharedVertexBufferId.VertexBufferID == 0)
                constructVertexVbo();

            if (_colorBufferID == 0)
                constructColorVbo();

            // Saves client array state, and PopClientAttrib restores it, so later layers do not
            // inherit the arrays enabled here.
            GL.PushClientAttrib(ClientAttribMask.ClientVertexArrayBit);

            GL.BindBuffer(BufferTarget.ArrayBuffer, _colorBufferID);
            // Each vertex has one packed int: four unsigned bytes, stride 4.
            GL.ColorPointer(4, ColorPointerType.UnsignedByte, 4, IntPtr.Zero);
            GL.EnableClientState(EnableCap.ColorArray);

            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.BindBuffer(BufferTarget.ArrayBuffer, SharedVertexBufferId.VertexBufferID);
            // Two floats per vertex with a stride of Vector2.SizeInBytes (8 bytes).
            GL.VertexPointer(2, VertexPointerType.Float, Vector2.SizeInBytes, IntPtr.Zero);
            GL.EnableClientState(EnableCap.VertexArray);
            // Unbinding is harmless here because the vertex and colour pointers record whichever
            // buffer was bound when they were set.
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            // NumElements counts vertices, four per reach, not quads.
            GL.DrawArrays(BeginMode.Quads, 0, SharedVertexBufferId.NumElements);
            GL.PopClientAttrib();

            if (!LayerStyle.CacheOnGpu) {
                GL.DeleteBuffer(_colorBufferID);
                _colorBufferID = 0;
            }
        }

        protected override void RenderWithoutOpenGL(System.Drawing.Graphics g, Map map) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fills four vertices per reach at slots 4i to 4i+3, so the layout lines up with the
        /// colour buffer by reach index. Each parallel iteration writes only its own slots. A
        /// skipped inactive reach leaves four zero vectors, a zero-area quad that rasterises
        /// nothing.
        /// </summary>
        private void constructVertexVbo() {
            var vertices = new Vector2[NetworkData.Network.Reaches.Count * 4];
            Parallel.For(0, NetworkData.Network.Reaches.Count,
                i => {
                    NetworkReach reach = NetworkData.Network.Reaches[i];

                    if (!LayerStyle.RenderInactiveReaches &&
                        reach.Active == false)
                        return;

                    float width;
                    // Width is the scaled base width times a per-reach factor. For example, base
                    // 0.5 with StrahlerOrder 3 gives 1.5. An unknown option throws inside
                    // Parallel.For, which surfaces as an AggregateException.
                    switch (layerStyle.WidthRenderOption) {
                        case LayerStyle.WidthRenderOptions.ConstantSize:
                            width = Convert.ToSingle(getBaseLineWidth(layerStyle.BaseLineWidth));
                            break;
                        case LayerStyle.WidthRenderOptions.StrahlerOrder:
                            width = Convert.ToSingle((reach.StrahlerOrder * getBaseLineWidth(layerStyle.BaseLineWidth)));
                            break;
                        case LayerStyle.WidthRenderOptions.SurfaceWidth:
                            width = Convert.ToSingle((reach.RenderSurfaceWidth * getBaseLineWidth(layerStyle.BaseLineWidth)));
                            break;
                        case LayerStyle.WidthRenderOptions.BottomWidth:
                            width = Convert.ToSingle((reach.RenderBottomWidth * getBaseLineWidth(layerStyle.BaseLineWidth)));
                            break;
                        case LayerStyle.WidthRenderOptions.Height:
                            width = Convert.ToSingle((reach.RenderHeight * getBaseLineWidth(layerStyle.BaseLineWidth)));
                            break;
                        default:
                            throw new NotImplementedException("Invalid option for Reach Render Width");
                    }

                    Coordinate upCord, dnCord;

                    if (CoordinateTransformation == null) {
                        upCord = reach.UpStreamNode.Coordinate;
                        dnCord = reach.DownStreamNode.Coordinate;
                    } else {
                        upCord = GeometryTransform.TransformCoordinate(reach.UpStreamNode.Coordinate, CoordinateTransformation.Source, CoordinateTransformation.Target);
                        dnCord = GeometryTransform.TransformCoordinate(reach.DownStreamNode.Coordinate, CoordinateTransformation.Source, CoordinateTransformation.Target);
                    }

                    var c1 = new Vector2(Convert.ToSingle(upCord.X), Convert.ToSingle(upCord.Y));
                    var c2 = new Vector2(Convert.ToSingle(dnCord.X), Convert.ToSingle(dnCord.Y));

                    // The direction runs from the downstream node to the upstream node. ac and ab
                    // are the two opposite unit normals scaled by width, so the quad is 2×width
                    // thick. For example, up (0,0), down (10,0), width w: ac=(0,w), ab=(0,-w).
                    var dX = Convert.ToSingle(upCord.X - dnCord.X);
                    var dY = Convert.ToSingle(upCord.Y - dnCord.Y);

                    var ac = new Vector2(dY, -dX);
                    // When both nodes coincide, the length is 0, so normalising (which divides by
                    // the length) is skipped and the quad collapses to a point.
                    if (ac.Length > 0) {
                        ac.Normalize();
                        ac = Vector2.Multiply(ac, width);
                    }

                    var ab = new Vector2(-dY, dX);
                    if (ab.Length > 0) {
                        ab.Normalize();
                        ab = Vector2.Multiply(ab, width);
                    }

                    var a = Vector2.Add(c1, ab);
                    var b = Vector2.Add(c1, ac);
                    var d = Vector2.Add(c2, ac);
                    var e = Vector2.Add(c2, ab);

                    // Order a, e, d, b walks the quad's edge. With the example above this gives
                    // (0,-w), (10,-w), (10,w), (0,w), so it does not self-intersect.
                    int vertexIndex = i * 4;
                    vertices[vertexIndex] = new Vector2(a.X, a.Y);
                    vertices[vertexIndex + 1] = new Vector2(e.X, e.Y);
                    vertices[vertexIndex + 2] = new Vector2(d.X, d.Y);
                    vertices[vertexIndex + 3] = new Vector2(b.X, b.Y);
                });

            int tmp;
            GL.GenBuffers(1, out tmp);
            SharedVertexBufferId.VertexBufferID = tmp;
            GL.BindBuffer(BufferTarget.ArrayBuffer, SharedVertexBufferId.VertexBufferID);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(vertices.Length * Vector2.SizeInBytes), vertices,
                BufferUsageHint.StaticDraw);
            // Reads back the allocated size and throws if it differs from the bytes sent, catching
            // a failed upload.
            GL.GetBufferParameter(BufferTarget.ArrayBuffer, BufferParameterName.BufferSize, out tmp);
            if ((vertices.Length * Vector2.SizeInBytes) != tmp)
                throw new ApplicationException("Vertex array not uploaded correctly");
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            SharedVertexBufferId.NumElements = vertices.Length;
        }

        /// <summary>
        /// Rescales a style width into map coordinate units. The scale is the GPS distance across
        /// the network's bounding-box diagonal divided by that diagonal's length in coordinates.
        /// For example, a GPS distance of 1000 over a coordinate diagonal of 0.01 gives a scale of
        /// 100000, turning 50 into 0.0005. When the box's height plus width is 540 or more, the
        /// width is returned unchanged. This runs once per reach during vertex building.
        /// </summary>
        private double getBaseLineWidth(double lineWidth) {
            var baseLineWidth = lineWidth;

            if (CoordinateTransformation == null) {
                if (NetworkData.Network.Geometry.EnvelopeInternal.Height + NetworkData.Network.Geometry.EnvelopeInternal.Width < 540) {
                    var actualWidth = GPSUtility.CalculateDistanceBetweenGPSCoordinates(NetworkData.Network.Geometry.EnvelopeInternal.Left(), NetworkData.Network.Geometry.EnvelopeInternal.Bottom(), NetworkData.Network.Geometry.EnvelopeInternal.Right(), NetworkData.Network.Geometry.EnvelopeInternal.Top());
                    var degWidth = NetworkData.Network.Geometry.EnvelopeInternal.BottomLeft().Distance(NetworkData.Network.Geometry.EnvelopeInternal.TopRight());
                    var scale = actualWidth / degWidth;
                    baseLineWidth /= scale;
                }
            } else {
                // With a transformation, the box is measured in target coordinates to match the
                // vertex positions.
                var local = GeometryTransform.TransformBox(NetworkData.Network.Geometry.EnvelopeInternal, CoordinateTransformation.Source, CoordinateTransformation.Target);

                if (local.Height + local.Width < 540) {
                    var scale = GPSUtility.CalculateDistanceBetweenGPSCoordinates(local.Left(), local.Bottom(), local.Right(), local.Top()) / local.BottomLeft().Distance(local.TopRight());
                    baseLineWidth /= scale;
                }
            }

            return baseLineWidth;
        }

        /// <summary>
        /// Computes one colour per reach from ReachValues at the reach's list position and repeats
        /// it for that reach's four vertices. The style must implement IValueBasedLayerStyle,
        /// because the cast result is used without a check.
        /// </summary>
        private void constructColorVbo() {
            int[] colors = new int[NetworkData.Network.Reaches.Count * 4];
            var valueBasedLayerStyle = this.LayerStyle as IValueBasedLayerStyle;
            Parallel.For(0, NetworkData.Network.Reaches.Count,
                i => {
                    int rgba = ColorToRgba32(valueBasedLayerStyle.GetColor(NetworkData.ReachValues[i]));

                    int vertexIndex = i * 4;
                    colors[vertexIndex] = rgba;
                    colors[vertexIndex + 1] = rgba;
                    colors[vertexIndex + 2] = rgba;
                    colors[vertexIndex + 3] = rgba;
                });

            // Uploads the colours and verifies the allocated size in the same way as the vertex
            // buffer.
            GL.GenBuffers(1, out _colorBufferID);
            GL.BindBuffer(BufferTarget.ArrayBuffer, _colorBufferID);
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(colors.Length * sizeof(int)), colors,
                BufferUsageHint.StaticDraw);
            int tmp;
            GL.GetBufferParameter(BufferTarget.ArrayBuffer, BufferParameterName.BufferSize, out tmp);
            if ((colors.Length * sizeof(int)) != tmp)
                throw new ApplicationException("Vertex array not uploaded correctly");
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }

        #region ITimeBasedLayerMembers

        /// <summary>
        /// Passes through the network data's instant. Its null means no time is attached.
        /// </summary>
        public DateTime? Instant {
            get { return NetworkData.Instant; }
        }

        #endregion

        /// <summary>
        /// Frees both GPU buffers before the base class releases its own resources.
        /// </summary>
        protected override void ReleaseManagedResources() {
            deleteColorBuffer();
            deleteVertexBuffer();
            base.ReleaseManagedResources();
        }

        /// <summary>
        /// Locks RenderLocker so deletion cannot overlap a render, and makes the context current
        /// because GL calls need it. Once shutdown has started the buffer is left alone. Resetting
        /// the id to 0 makes the next render rebuild.
        /// </summary>
        private void deleteColorBuffer() {
            lock (RenderLocker) {
                if (_colorBufferID != 0 && !Environment.HasShutdownStarted) {
                    MakeContextCurrent();
                    GL.DeleteBuffer(_colorBufferID);
                    _colorBufferID = 0;
                    ReleaseCurrentContext();
                }
            }
        }


        /// <summary>
        /// Zeroing the id on the SharedVertexBufferID instance means any layer holding the same
        /// instance also sees 0 and rebuilds.
        /// </summary>
        private void deleteVertexBuffer() {
            lock (RenderLocker) {
                if (SharedVertexBufferId != null && SharedVertexBufferId.VertexBufferID != 0 && !Environment.HasShutdownStarted) {
                    MakeContextCurrent();
                    GL.DeleteBuffer(SharedVertexBufferId.VertexBufferID);
                    SharedVertexBufferId.VertexBufferID = 0;
                    ReleaseCurrentContext();
                }
            }
        }

        #region ICanQueryLayer Members

        /// <summary>
        /// Only envelope queries are supported.
        /// </summary>
        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns one row per reach whose line envelope meets the box. Rows are filled by column
        /// position 0–7, so the column order below must not change.
        /// </summary>
        public void ExecuteIntersectionQuery(GeoAPI.Geometries.Envelope box, FeatureDataSet ds) {
            FeatureDataTable dt = new FeatureDataTable();

            DataColumn ReachIDcolumn = new DataColumn();
            ReachIDcolumn.DataType = Type.GetType("System.Int32");
            ReachIDcolumn.ColumnName = "Reach ID";
            dt.Columns.Add(ReachIDcolumn);

            DataColumn UpNodeIDcolumn = new DataColumn();
            UpNodeIDcolumn.DataType = Type.GetType("System.Int32");
            UpNodeIDcolumn.ColumnName = "Up Node ID";
            dt.Columns.Add(UpNodeIDcolumn);

            DataColumn DnNodeIDcolumn = new DataColumn();
            DnNodeIDcolumn.DataType = Type.GetType("System.Int32");
            DnNodeIDcolumn.ColumnName = "Down Node ID";
            dt.Columns.Add(DnNodeIDcolumn);

            DataColumn StrahlerOrdercolumn = new DataColumn();
            StrahlerOrdercolumn.DataType = Type.GetType("System.Int32");
            StrahlerOrdercolumn.ColumnName = "Strahler Order ID";
            dt.Columns.Add(StrahlerOrdercolumn);

            DataColumn UpNodeDALcolumn = new DataColumn();
            UpNodeDALcolumn.DataType = Type.GetType("System.Double");
            UpNodeDALcolumn.ColumnName = "Up Node Drainage Area";
            dt.Columns.Add(UpNodeDALcolumn);

            DataColumn UpNodeSurfaceWidth = new DataColumn();
            UpNodeSurfaceWidth.DataType = Type.GetType("System.Double");
            UpNodeSurfaceWidth.ColumnName = "Up Node Surface Width";
            dt.Columns.Add(UpNodeSurfaceWidth);

            DataColumn UpNodeBottomWidth = new DataColumn();
            UpNodeBottomWidth.DataType = Type.GetType("System.Double");
            UpNodeBottomWidth.ColumnName = "Up Node Bottom Width";
            dt.Columns.Add(UpNodeBottomWidth);

            DataColumn UpNodeHeight = new DataColumn();
            UpNodeHeight.DataType = Type.GetType("System.Double");
            UpNodeHeight.ColumnName = "Up Node Height";
            dt.Columns.Add(UpNodeHeight);

            DataColumn InstantColumn = new DataColumn();
            InstantColumn.DataType = Type.GetType("System.DateTime");
            InstantColumn.ColumnName = "Instant";
            dt.Columns.Add(InstantColumn);

            // The box arrives in display (target) coordinates and is converted back to source
            // coordinates, where the reach lines live.
            if (CoordinateTransformation != null)
                box = GeometryTransform.TransformBox(box, CoordinateTransformation.Target, CoordinateTransformation.Source);

            DataColumn valueColumn = null;
            // The Value column is added only when NetworkData is set. Without NetworkData the
            // table is returned with its columns and no rows.
            if (this.NetworkData == null) {
                ds.Tables.Add(dt);
                return;
            }
            if (this.NetworkData != null) {
                valueColumn = new DataColumn();
                valueColumn.DataType = Type.GetType("System.Double");
                valueColumn.ColumnName = "Value";
                dt.Columns.Add(valueColumn);
            }

            // Suspends notifications and constraint checks while rows are added; EndLoadData turns
            // them back on.
            dt.BeginLoadData();
            foreach (NetworkReach reach in this.NetworkData.Network.Reaches) {
                // Nodes are found at position ID−1, so node IDs must be 1-based and match their
                // list position. ReachValues uses reach ID−1 in the same way, which matches the
                // render's index only when each reach's ID is its position plus one.
                NetworkNode upNode = this.NetworkData.Network.Nodes[reach.UpStreamNodeID - 1],
                            dnNode = this.NetworkData.Network.Nodes[reach.DownStreamNodeID - 1];
                // Reaches whose envelope intersects the box are returned, including a reach that
                // only crosses the box.
                if (box.Intersects(reach.NTSLine.EnvelopeInternal)) {
                    FeatureDataRow fdr = dt.NewRow();
                    fdr[0] = reach.ID;
                    fdr[1] = upNode.ID;
                    fdr[2] = dnNode.ID;
                    fdr[3] = reach.StrahlerOrder;
                    fdr[4] = upNode.DrainedArea;
                    // A missing cross-section is written as −99 in the three width and height
                    // columns.
                    fdr[5] = (upNode.CrossSection == null) ? -99 : upNode.CrossSection.TopWidth;
                    fdr[6] = (upNode.CrossSection == null) ? -99 : upNode.CrossSection.BottomWidth;
                    fdr[7] = (upNode.CrossSection == null) ? -99 : upNode.CrossSection.Height;
                    fdr["Instant"] = this.Instant.HasValue ? (object)this.Instant.Value : DBNull.Value;
                    if (valueColumn != null)
                        fdr["Value"] = NetworkData.ReachValues[reach.ID - 1];
                    fdr.Geometry = reach.NTSLine;
                    dt.AddRow(fdr);
                }
            }
            dt.EndLoadData();
            // Attaches the whole network to the table so readers of the result can navigate beyond
            // the matched rows.
            dt.ExtendedProperties.Add("Network", NetworkData.Network);
            ds.Tables.Add(dt);
        }

        /// <summary>
        /// Stored for callers. Nothing in this class reads it.
        /// </summary>
        private bool _isQueryEnabled;
        public bool IsQueryEnabled {
            get { return _isQueryEnabled; }
            set { _isQueryEnabled = value; }
        }

        #endregion
    }
}
