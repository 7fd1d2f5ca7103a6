/*
 * Draws a grid of cell values as coloured quads, either through OpenGL vertex and colour buffer
 * objects or through GDI+ polygon fills, and answers box queries with the cells they intersect as
 * feature rows. Vertex positions are built once per grid and coordinate transformation and kept in
 * a SharedVertexBufferID holder. Colours come from the layer style and are rebuilt after each
 * style change, and after every draw when the style does not cache on the GPU. Both buffers hold
 * four entries per cell in the same order (row i, then column j, then corners), so colour k
 * belongs to vertex k. Setting LayerStyle or CoordinateTransformation deletes the matching buffer,
 * and the next render rebuilds it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using SharpMap;
using SharpMap.Data;
using Point=GeoAPI.Geometries.Point;
using System.Threading.Tasks;

namespace SharpMap.Layers
{
    /// <summary>
    /// Layer class for handling <see cref="GridData"/> layers
    /// </summary>
    public partial class FastGridDataLayer : OpenGLLayer, ITimeBasedLayer, IStyledLayer, ICanQueryLayer, ILayer, IPresistableLayer
    {
        /// <summary>
        /// Gets or sets the GridData of the layer.
        /// </summary>
        /// <value>The GridData.</value>
        public GridData GridData { get; set; }

        /// <summary>
        /// Backing field for LayerStyle; assign through the property so the colour buffer is
        /// dropped along with the old style.
        /// </summary>
        private LayerStyle layerStyle = null;

        /// <summary>
        /// Gets or sets the layer style.
        /// </summary>
        public LayerStyle LayerStyle
        {
            get
            {
                return layerStyle;
            }
            set
            {
                layerStyle = value;
                // Colours depend on the style, so deleting the buffer makes the next render call
                // constructColorVbo; vertex positions do not depend on the style and are kept.
                deleteColorBuffer();
            }
        }

        /// <summary>
        /// Gets or sets the coordinate transformation.
        /// </summary>
        public override ICoordinateTransformation CoordinateTransformation
        {
            get { return base.CoordinateTransformation; }
            set
            {
                base.CoordinateTransformation = value;
                // Vertex positions are stored already transformed, so a new transformation makes
                // them stale; deleteVertexBuffer also sets the holder to null, so the next render
                // starts with a fresh holder.
                deleteVertexBuffer();
            }
        }

        /// <summary>
        /// Holds the GL name and vertex count of the position buffer; null or an id of 0 means the
        /// next render builds it. It is a reference type with a public setter, so one instance can
        /// be handed to several layers, and deleteVertexBuffer zeroes the id inside that instance.
        /// </summary>
        public SharedVertexBufferID SharedVertexBufferId { get; set; }

        /// <summary>
        /// GL name of the colour buffer; 0 means none exists, which both the render path and
        /// deleteColorBuffer test before acting.
        /// </summary>
        private int _colorBufferID;

        /// <summary>
        /// Initializes a new instance of the <see cref="FastGridDataLayer"/> class and sets
        /// the enabled and maxVisible values to true and 10.000.000.000, respectively.
        /// </summary>
        public FastGridDataLayer()
        {
            Enabled = true;
            MaxVisible = 10e9;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FastGridDataLayer"/> class.
        /// </summary>
        /// <param name="layerName">Name of the layer.</param>
        /// <param name="gridData"></param>
        public FastGridDataLayer(String layerName, GridData gridData) : this()
        {
            LayerName = layerName;
            GridData = gridData;
            // Needs a non-null gridData with a Grid; the projection string is read from the grid
            // itself.
            Proj4Projection = GridData.Grid.ProjProjectionString;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FastGridDataLayer"/> class
        /// </summary>
        /// <param name="layerName">Name of the layer</param>
        /// <param name="fileName"></param>
        public FastGridDataLayer(String layerName, String fileName) : this()
        {
            LayerName = layerName;
            // Loads the grid from the file; ConstructorInfo later returns GridData.FileName so
            // RebuildFromInfo can call this constructor again.
            GridData = new GridData(fileName);
            Proj4Projection = GridData.Grid.ProjProjectionString;
        }

        /// <summary>
        /// Gets the envelope of the layer.
        /// </summary>
        public override Envelope Envelope
        {
            get
            {
                // Callers get null rather than an empty envelope when there is no grid.
                if (GridData == null || GridData.Grid == null) return null;
                // The grid envelope is in source coordinates, so with a transformation its box is
                // reprojected to the target system.
                if (CoordinateTransformation != null)
                    return GeometryTransform.TransformBox(GridData.Grid.Envelope, CoordinateTransformation.Source,
                                                          CoordinateTransformation.Target);
                return GridData.Grid.Envelope;
            }
        }

        /// <summary>
        /// Draws with OpenGL in a fixed order: make sure the holder, the vertex buffer and the
        /// colour buffer exist, point the colour and vertex arrays at them, draw all quads, then
        /// drop the colour buffer if the style does not cache it.
        /// </summary>
        protected override void PerformLayerSpecificRenderCommands(Graphics g, Map map)
        {
            // Initialize the vertex buffer if necessary
            if (SharedVertexBufferId == null)
                SharedVertexBufferId = new SharedVertexBufferID();

            //If there's no vertex buffer, create one
            if (SharedVertexBufferId.VertexBufferID == 0)
                constructVertexVbo();

            //If there's no color buffer, create one
            if (_colorBufferID == 0)
                constructColorVbo();

            // We enable two states: color and vertex. This tells OpenGL that
            // it needs to take all data supplied in ArrayBuffers, and mix them.

            GL.PushClientAttrib(ClientAttribMask.ClientVertexArrayBit);

            // draw colors
            GL.BindBuffer(BufferTarget.ArrayBuffer, _colorBufferID);
            // Four unsigned bytes per vertex with a stride of sizeof(int), which is 4 bytes,
            // matching the one packed int per vertex that constructColorVbo writes.
            GL.ColorPointer(4, ColorPointerType.UnsignedByte, sizeof(int), IntPtr.Zero);
            GL.EnableClientState(EnableCap.ColorArray);
            // The array pointer keeps the buffer that was bound when it was set, so unbinding
            // right after it does not detach the colours.
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            // draw vertices
            GL.BindBuffer(BufferTarget.ArrayBuffer, SharedVertexBufferId.VertexBufferID);
            // Two floats per vertex with a stride of Vector2.SizeInBytes, which is 8 bytes,
            // matching the Vector2 array uploaded in constructVertexVbo.
            GL.VertexPointer(2, VertexPointerType.Float, Vector2.SizeInBytes, IntPtr.Zero);
            GL.EnableClientState(EnableCap.VertexArray);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            // Finally, draw.
            GL.DrawArrays(BeginMode.Quads, 0, SharedVertexBufferId.NumElements);

            // Restores the client state saved by PushClientAttrib, which turns the colour and
            // vertex arrays off again for later drawing.
            GL.PopClientAttrib();

            // Without GPU caching the colour buffer is deleted after every draw, so each render
            // recomputes all colours; the vertex buffer is kept either way.
            if (!LayerStyle.CacheOnGpu)
            {
                // but we don't cache on GPU, so need to clean up
                GL.DeleteBuffer(_colorBufferID);
                _colorBufferID = 0;
            }
        }

        /// <summary>
        /// Builds one quad per cell from the grid nodes (i,j), (i,j+1), (i+1,j+1), (i+1,j), walking
        /// around the cell. ConnectionX and ConnectionY must therefore be at least (IUB+1) by
        /// (JUB+1). Positions are stored as 32-bit floats.
        /// </summary>
        private void constructVertexVbo()
        {
            var numElements = GridData.Grid.IUB*GridData.Grid.JUB*4;
            var vertices = new Vector2[numElements];

            // Rows run in parallel; each iteration writes only its own slice of the array, from
            // i*JUB*4 up to but not including (i+1)*JUB*4, so no locking is needed.
            if(CoordinateTransformation == null)
                Parallel.For(0, GridData.Grid.IUB, (i) =>
                {
                    for (int j = 0; j < GridData.Grid.JUB; j++)
                    {
                        // Example: with JUB = 3, cell (2,1) gets elemBase 2*3*4 + 1*4 = 28 and
                        // fills vertices 28 to 31.
                        int elemBase = i * GridData.Grid.JUB * 4 + j * 4;

                        vertices[elemBase] = new Vector2(Convert.ToSingle(GridData.Grid.ConnectionX[i, j]),
                                Convert.ToSingle(GridData.Grid.ConnectionY[i, j]));

                        vertices[elemBase + 1] = new Vector2(Convert.ToSingle(GridData.Grid.ConnectionX[i, j + 1]),
                                Convert.ToSingle(GridData.Grid.ConnectionY[i, j + 1]));

                        vertices[elemBase + 2] = new Vector2(Convert.ToSingle(GridData.Grid.ConnectionX[i + 1, j + 1]),
                                Convert.ToSingle(GridData.Grid.ConnectionY[i + 1, j + 1]));

                        vertices[elemBase + 3] = new Vector2(Convert.ToSingle(GridData.Grid.ConnectionX[i + 1, j]),
                                Convert.ToSingle(GridData.Grid.ConnectionY[i + 1, j]));
                    }
                });
            else
                Parallel.For(0, GridData.Grid.IUB, (i) =>
                {
                    for (int j = 0; j < GridData.Grid.JUB; j++)
                    {
                        int elemBase = i * GridData.Grid.JUB * 4 + j * 4;

                        // Each corner is reprojected on its own, so a node shared by up to four
                        // cells is transformed once for each of them.
                        Coordinate coord = GeometryTransform.TransformCoordinate(
                            new Coordinate(GridData.Grid.ConnectionX[i, j], GridData.Grid.ConnectionY[i, j]),
                            CoordinateTransformation.Source,
                            CoordinateTransformation.Target);
                        vertices[elemBase] = new Vector2(Convert.ToSingle(coord.X),
                                Convert.ToSingle(coord.Y));

                        coord = GeometryTransform.TransformCoordinate(
                            new Coordinate(GridData.Grid.ConnectionX[i, j + 1], GridData.Grid.ConnectionY[i, j + 1]),
                            CoordinateTransformation.Source,
                            CoordinateTransformation.Target);
                        vertices[elemBase + 1] = new Vector2(Convert.ToSingle(coord.X),
                                Convert.ToSingle(coord.Y));

                        coord = GeometryTransform.TransformCoordinate(
                            new Coordinate(GridData.Grid.ConnectionX[i + 1, j + 1], GridData.Grid.ConnectionY[i + 1, j + 1]),
                            CoordinateTransformation.Source,
                            CoordinateTransformation.Target);
                        vertices[elemBase + 2] = new Vector2(Convert.ToSingle(coord.X),
                                Convert.ToSingle(coord.Y));

                        coord = GeometryTransform.TransformCoordinate(
                            new Coordinate(GridData.Grid.ConnectionX[i + 1, j], GridData.Grid.ConnectionY[i + 1, j]),
                            CoordinateTransformation.Source,
                            CoordinateTransformation.Target);
                        vertices[elemBase + 3] = new Vector2(Convert.ToSingle(coord.X),
                                Convert.ToSingle(coord.Y));
                    }
                });

            // Defines the initial buffer.
            int newBuffer;
            // GenBuffers writes the new name into newBuffer, which is stored in the holder before
            // the upload.
            GL.GenBuffers(1, out newBuffer); // Get a non-used buffer index
            SharedVertexBufferId.VertexBufferID = newBuffer;

            GL.BindBuffer(BufferTarget.ArrayBuffer, SharedVertexBufferId.VertexBufferID); // Binds the new buffer (all calls hereafter affect it until it's unbount)

            // Upload vertex buffer
            GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(vertices.Length*Vector2.SizeInBytes),
                vertices, BufferUsageHint.StaticDraw);

            // Check the uploaded size
            int bufferSize;
            GL.GetBufferParameter(BufferTarget.ArrayBuffer, BufferParameterName.BufferSize, out bufferSize);
            // Compares the size the driver reports with the bytes requested; any mismatch throws
            // before the vertex count is recorded.
            if (vertices.Length*Vector2.SizeInBytes != bufferSize)
                throw new ApplicationException("Vertex array not uploaded correctly");

            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            // NumElements is the vertex count, IUB*JUB*4, that DrawArrays uses; for a 10 by 20
            // grid that is 800 vertices, or 200 quads.
            SharedVertexBufferId.NumElements = vertices.Length;
        }

        /// <summary>
        /// Fills one packed RGBA int per vertex in the same cell and corner order as
        /// constructVertexVbo. Values become colours through GetColor on the IValueBasedLayerStyle
        /// view of the style.
        /// </summary>
        private void constructColorVbo()
        {
            var numElements = GridData.Grid.IUB * GridData.Grid.JUB*4;
            var colors = new int[numElements];
            var valueBasedLayerStyle = LayerStyle as IValueBasedLayerStyle;

            // In interpolating mode each corner of an open cell gets the mean value of the open
            // cells that share that grid node. Colours are set per vertex, so adjacent cells meet
            // with matching colours at their shared nodes.
            if (LayerStyle.InterpolateColor)
                Parallel.For(0, GridData.Grid.IUB, i =>
                {
                    for (var j = 0; j < GridData.Grid.JUB; j++)
                    {
                        var elemBase = i*GridData.Grid.JUB*4 + j*4;

                        if (GridData.Mapping[i, j])
                        {
                            // colors for quad vertices
                            // color = average of original pixels

                            // get average of 4 pixels around: x1 (x-1,y-1), x2(x,y-1), x3(x,y), x4(x-1,y)

                            // x1
                            int count = 0;
                            // Each corner's window matches the cells around its node: the first
                            // corner is node (i,j), shared by cells i-1..i by j-1..j. Cells
                            // outside the grid or closed in Mapping are skipped. The cell itself
                            // is open and lies in every window, so count is at least 1.
                            double sum = 0;
                            var iShift = -1;
                            while (iShift <= 0)
                            {
                                var jShift = -1;
                                while (jShift <= 0)
                                {
                                    var iNeighbor = i + iShift;
                                    var jNeighbor = j + jShift;
                                    if (iNeighbor >= 0 && iNeighbor < GridData.Grid.IUB &&
                                        jNeighbor >= 0 && jNeighbor < GridData.Grid.JUB &&
                                        GridData.Mapping[iNeighbor, jNeighbor])
                                    {
                                        count++;
                                        sum += GridData.Values[iNeighbor, jNeighbor];
                                    }
                                    jShift++;
                                }
                                iShift++;
                            }

                            if (count > 0)
                            {
                                colors[elemBase] =
                                ColorToRgba32(valueBasedLayerStyle.GetColor(sum/count));
                            }
                            else
                            {
                                colors[elemBase] =
                                ColorToRgba32(Color.Transparent);
                            }

                            // x2
                            count = 0;
                            // The second corner is node (i,j+1), shared by cells i-1..i by j..j+1.
                            sum = 0;
                            iShift = -1;
                            while (iShift <= 0)
                            {
                                var jShift = 0;
                                while (jShift <= 1)
                                {
                                    var iNeighbor = i + iShift;
                                    var jNeighbor = j + jShift;
                                    if (iNeighbor >= 0 && iNeighbor < GridData.Grid.IUB &&
                                        jNeighbor >= 0 && jNeighbor < GridData.Grid.JUB &&
                                        GridData.Mapping[iNeighbor, jNeighbor])
                                    {
                                        count++;
                                        sum += GridData.Values[iNeighbor, jNeighbor];
                                    }
                                    jShift++;
                                }
                                iShift++;
                            }

                            if (count > 0)
                            {
                                colors[elemBase + 1] =
                                ColorToRgba32(valueBasedLayerStyle.GetColor(sum/count));
                            }
                            else
                            {
                                colors[elemBase + 1] =
                                ColorToRgba32(Color.Transparent);
                            }

                            // x3
                            count = 0;
                            // The third corner is node (i+1,j+1), shared by cells i..i+1 by
                            // j..j+1. Example: values 1.0 at (i,j), 3.0 at (i,j+1), 5.0 at
                            // (i+1,j+1) and a closed (i+1,j) give a sum of 9.0 and a count of 3,
                            // so the mean is 3.0.
                            sum = 0;
                            iShift = 0;
                            while (iShift <= 1)
                            {
                                var jShift = 0;
                                while (jShift <= 1)
                                {
                                    var iNeighbor = i + iShift;
                                    var jNeighbor = j + jShift;
                                    if (iNeighbor >= 0 && iNeighbor < GridData.Grid.IUB &&
                                        jNeighbor >= 0 && jNeighbor < GridData.Grid.JUB &&
                                        GridData.Mapping[iNeighbor, jNeighbor])
                                    {
                                        count++;
                                        sum += GridData.Values[iNeighbor, jNeighbor];
                                    }
                                    jShift++;
                                }
                                iShift++;
                            }

                            if (count > 0)
                            {
                                colors[elemBase + 2] =
                                ColorToRgba32(valueBasedLayerStyle.GetColor(sum/count));
                            }
                            else
                            {
                                colors[elemBase + 2] =
                                ColorToRgba32(Color.Transparent);
                            }

                            // x4
                            count = 0;
                            // The fourth corner is node (i+1,j), shared by cells i..i+1 by j-1..j.
                            sum = 0;
                            iShift = 0;
                            while (iShift <= 1)
                            {
                                var jShift = -1;
                                while (jShift <= 0)
                                {
                                    var iNeighbor = i + iShift;
                                    var jNeighbor = j + jShift;
                                    if (iNeighbor >= 0 && iNeighbor < GridData.Grid.IUB &&
                                        jNeighbor >= 0 && jNeighbor < GridData.Grid.JUB &&
                                        GridData.Mapping[iNeighbor, jNeighbor])
                                    {
                                        count++;
                                        sum += GridData.Values[iNeighbor, jNeighbor];
                                    }
                                    jShift++;
                                }
                                iShift++;
                            }

                            if (count > 0)
                            {
                                colors[elemBase + 3] =
                                ColorToRgba32(valueBasedLayerStyle.GetColor(sum/count));
                            }
                            else
                            {
                                colors[elemBase + 3] =
                                ColorToRgba32(Color.Transparent);
                            }
                        }
                        else
                        {
                            // A closed cell is drawn in one flat colour on all four corners,
                            // NonComputePointsColor or transparent, even when interpolating.
                            int col;
                            if (LayerStyle.DrawNonComputePoints)
                                col = ColorToRgba32(LayerStyle.NonComputePointsColor);
                            else
                                col = ColorToRgba32(Color.Transparent);
                            
                            colors[elemBase] = col;
                            colors[elemBase + 1] = col;
                            colors[elemBase + 2] = col;
                            colors[elemBase + 3] = col;
                        }
                    }
                });
            else
                Parallel.For(0, GridData.Grid.IUB, i =>
                {
                    // Without interpolation every cell is flat: its own value sets the colour of
                    // all four corners.
                    for (int j = 0; j < GridData.Grid.JUB; j++)
                    {
                        int elemBase = i * GridData.Grid.JUB * 4 + j * 4;

                        int col;
                        if (GridData.Mapping[i, j])
                        {
                            col = ColorToRgba32(valueBasedLayerStyle.GetColor(GridData.Values[i, j]));
                        }
                        else
                        {
                            if (LayerStyle.DrawNonComputePoints)
                                col = ColorToRgba32(LayerStyle.NonComputePointsColor);
                            else
                                col = ColorToRgba32(Color.Transparent); 
                        }

                        colors[elemBase] = col;
                        colors[elemBase + 1] = col;
                        colors[elemBase + 2] = col;
                        colors[elemBase + 3] = col;
                    }
                });

            // Defines the color buffer.
            GL.GenBuffers(1, out _colorBufferID); // Get a non-used buffer index

            GL.BindBuffer(BufferTarget.ArrayBuffer, _colorBufferID); // Binds the new buffer (all calls hereafter affect it until it's unbount)

            //Upload color buffer
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(colors.Length * 4),
                colors, BufferUsageHint.StaticDraw);

            // Check the uploaded size
            int bufferSize;
            GL.GetBufferParameter(BufferTarget.ArrayBuffer, BufferParameterName.BufferSize, out bufferSize);
            // Each packed colour is 4 bytes, so the expected size is colors.Length * 4.
            if (colors.Length * 4 != bufferSize)
                throw new ApplicationException("Vertex array not uploaded correctly");

            GL.BindBuffer(BufferTarget.ArrayBuffer, 0); // Unbind the buffer - it's no longer needed.

            colors = null;
        }

        /// <summary>
        /// Fallback drawing with GDI+ for the cells that GetSubGridIndex returns for the map
        /// envelope; the upper bounds iend and jend are excluded. Polygons go straight from grid
        /// coordinates to image coordinates, and CoordinateTransformation is not applied here.
        /// Colours are flat per cell, with no interpolation.
        /// </summary>
        protected override void RenderWithoutOpenGL(Graphics g, Map map)
        {
            var valueBasedLayerStyle = LayerStyle as IValueBasedLayerStyle;
            g.CompositingQuality = CompositingQuality.HighQuality;

            int istart, iend, jstart, jend;

            GridData.Grid.GetSubGridIndex(map.Envelope, out istart, out iend, out jstart, out jend);

            for (int i = istart; i < iend; i++)
            {
                for (int j = jstart; j < jend; j++)
                {
                    if (GridData.Mapping[i, j])
                    {
                        // Open cells are filled and then outlined with a pen of the same colour,
                        // so the painted area reaches the width of the pen past the polygon edge.
                        var color = valueBasedLayerStyle.GetColor(GridData.Values[i, j]);

                        using (var brush = new SolidBrush(color))
                        {
                            g.FillPolygon(
                                brush,
                                GridData.Grid.GetPolygon(i, j).TransformToImage(map),
                                FillMode.Winding
                                );
                        }
                        using (var pen = new Pen(color))
                        {
                            g.DrawPolygon(pen, GridData.Grid.GetPolygon(i, j).TransformToImage(map));
                        }
                    }
                    else
                    {
                        // Closed cells are only filled, with no outline, and only when
                        // DrawNonComputePoints is set.
                        if (LayerStyle.DrawNonComputePoints)
                        {
                            using (
                                var brush = new SolidBrush(LayerStyle.NonComputePointsColor))
                            {
                                g.FillPolygon(
                                    brush,
                                    GridData.Grid.GetPolygon(i, j).TransformToImage(map),
                                    FillMode.Alternate
                                    );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes through the grid's time stamp; null when the grid has none.
        /// </summary>
        public DateTime? Instant
        {
            get { return GridData.Instant; }
        }

        /// <summary>
        /// Frees both GL buffers before the base class releases its own resources.
        /// </summary>
        protected override void ReleaseManagedResources()
        {
            deleteColorBuffer();
            deleteVertexBuffer();

            base.ReleaseManagedResources();
        }

        /// <summary>
        /// Runs under RenderLocker so it never deletes the buffer in the middle of a render. The GL
        /// context is made current around the delete. Once process shutdown has started, nothing is
        /// done and the id stays as it is.
        /// </summary>
        public void deleteColorBuffer()
        {
            lock (RenderLocker)
            {
                if (_colorBufferID != 0
                    && !Environment.HasShutdownStarted)
                {
                    MakeContextCurrent();
                    GL.DeleteBuffer(_colorBufferID);
                    _colorBufferID = 0;

                    ReleaseCurrentContext();
                }
            }
        }

        /// <summary>
        /// Same locking and shutdown rule as deleteColorBuffer. After the GL buffer is deleted, the
        /// shared holder's id is set to 0 and this layer lets go of the holder. Other layers
        /// holding the same instance see id 0 and rebuild into it, while this layer creates a new
        /// holder on its next render.
        /// </summary>
        public void deleteVertexBuffer()
        {
            lock (RenderLocker)
            {
                if (SharedVertexBufferId != null
                    && SharedVertexBufferId.VertexBufferID != 0
                    && !Environment.HasShutdownStarted)
                {
                    MakeContextCurrent();
                    GL.DeleteBuffer(SharedVertexBufferId.VertexBufferID);
                    SharedVertexBufferId.VertexBufferID = 0;
                    SharedVertexBufferId = null;

                    ReleaseCurrentContext();
                }
            }
        }

        /// <summary>
        /// Returns all features with the view box, with the datasource intersecting the geometry.
        /// </summary>
        /// <param name="geometry">geometry to intersect with datasource.</param>
        /// <param name="ds">FeatureDataSet to fill data into</param>
        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds)
        {
            // Only the geometry's bounding envelope is used, so a diagonal line returns every cell
            // that meets its bounding box.
            ExecuteIntersectionQuery(geometry.EnvelopeInternal, ds);
        }

        /// <summary>
        /// Returns all features with the view box.
        /// </summary>
        /// <param name="box">view box to restrict the data source with.</param>
        /// <param name="ds">FeatureDataSet to fill data into</param>
        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            // A new table with the columns Value, I, J, Open and Instant is built on every call.
            var ftDataTable = new FeatureDataTable();
            var column = new DataColumn
            {
                DataType = Type.GetType("System.Double"),
                ColumnName = "Value"
            };
            ftDataTable.Columns.Add(column);
            var column2 = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "I",
            };
            ftDataTable.Columns.Add(column2);
            var column3 = new DataColumn
            {
                DataType = Type.GetType("System.Int32"),
                ColumnName = "J",
            };
            ftDataTable.Columns.Add(column3);

            var column4 = new DataColumn
            {
                DataType = Type.GetType("System.Boolean"),
                ColumnName = "Open",
            };
            ftDataTable.Columns.Add(column4);

            var column5 = new DataColumn
            {
                DataType = Type.GetType("System.DateTime"),
                ColumnName = "Instant"
            };
            ftDataTable.Columns.Add(column5);

            // The box arrives in map coordinates and is taken back to the grid's source system
            // (Target to Source), the reverse of the Envelope property.
            if (CoordinateTransformation != null)
                box = GeometryTransform.TransformBox(box, CoordinateTransformation.Target, CoordinateTransformation.Source);

            var clipPolygon = GeometryHandler.PolygonFromBox(box);
            ftDataTable.BeginLoadData();

            // Tests every cell against the box whatever the box size, IUB*JUB intersection checks
            // in all, and adds rows with j in the outer loop.
            for (var j = 0; j < GridData.Grid.JUB; j++)
                for (var i = 0; i < GridData.Grid.IUB; i++)
                {
                    var cellPoly = GridData.Grid.GetPolygon(i, j);
                    if (clipPolygon.Intersects(cellPoly))
                    {
                        var fdr = ftDataTable.NewRow();
                        // The stored geometry is the cell polygon in grid source coordinates, not
                        // the transformed one.
                        fdr.Geometry = cellPoly;
                        fdr["Value"] = GridData.Values[i, j];
                        fdr["I"] = i + 1;
                        fdr["J"] = j + 1;
                        // Closed cells are returned too, with Open false and whatever value they
                        // hold.
                        fdr["Open"] = GridData.Mapping[i, j];
                        // A grid without a time stamp writes default(DateTime), which is
                        // DateTime.MinValue.
                        fdr["Instant"] = Instant ?? default(DateTime);

                        ftDataTable.AddRow(fdr);
                    }
                }

            ftDataTable.EndLoadData();
            // The filled table is appended to ds, which must not be null.
            ds.Tables.Add(ftDataTable);
        }

        private bool _isQueryEnabled = false;

        public bool IsQueryEnabled
        {
            get
            {
                return _isQueryEnabled;
            }
            set
            {
                _isQueryEnabled = value;
            }
        }

        /// <summary>
        /// Deletes only the colour buffer; the vertex buffer and its holder are left alone.
        /// </summary>
        public void ResetColorVertexBuffer()
        {
            deleteColorBuffer();
        }

        /// <summary>
        /// Returns the grid's file name as the text that RebuildFromInfo accepts.
        /// </summary>
        public string ConstructorInfo
        {
            get { return GridData.FileName; }
        }

        /// <summary>
        /// Reloads the grid from the file named in info through the file constructor.
        /// </summary>
        public static FastGridDataLayer RebuildFromInfo(string layerName, string info)
        {
            return new FastGridDataLayer(layerName, info);
        }
    }

    /// <summary>
    /// Mutable holder for a vertex buffer name and its vertex count, passed around by reference
    /// between layers. An id of 0 means no buffer exists.
    /// </summary>
    public class SharedVertexBufferID
    {
        private int _vertexBufferID;

        public int VertexBufferID
        {
            get
            {
                return _vertexBufferID;
            }
            set
            {
                _vertexBufferID = value;
            }
        }

        private int _numElements;

        public int NumElements
        {
            get
            {
                return _numElements;
            }
            set
            {
                _numElements = value;
            }
        }

        /// <summary>
        /// Both fields start at 0, so a new holder tells the render path to build the buffer.
        /// </summary>
        public SharedVertexBufferID()
        {
        }
    }
}
