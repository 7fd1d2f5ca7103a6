/*
 * Draws a structured grid of connection points with OpenGL as filled cells and grid lines, and
 * answers box queries by listing the grid cells that intersect the box. The grid has
 * (IUB+1)×(JUB+1) nodes. Their coordinates are projected when a CoordinateTransformation is set,
 * then packed row by row into one vertex buffer. That buffer is indexed twice: as line segments
 * along both grid directions, and as one quad per cell. Buffers are built lazily on the first
 * render, and the grid, style and transformation setters discard them so the next render rebuilds
 * them. Queries convert the box back into grid coordinates and test every cell polygon.
 */
using System;
using System.Drawing;
using System.Data;

using GeoAPI.Geometries;
using NetTopologySuite.Algorithm;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using SharpMap.Data;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using DotSpatial.Projections;

namespace SharpMap.Layers
{
    public class FastGridLayer : OpenGLLayer, ITimeBasedLayer, IStyledLayer, ICanQueryLayer, ILayer, IPresistableLayer
    {
        private bool queryEnabled;
        /// <summary>
        /// OpenGL buffer names plus the index counts passed to DrawElements; a name of zero means
        /// no buffer exists, which is what the render and delete code check.
        /// </summary>
        private struct Vbo
        {
            public int VertexBufferID;
            public int ElementBufferID;
            public int nLineIndexes;
            public int QuadElementBufferID;
            public int nQuadIndexes;
        }

        private LayerStyle layerStyle = null;
        private Vbo vbo;
        private Grid grid;

        #region Public Properties

        public Grid Grid
        {
            get { return grid;}
            set
            {
                grid = value;
                // Zeroing the buffer names makes the next render rebuild the geometry from the new
                // grid.
                DeleteBuffers();
            }
        }
        public LayerStyle LayerStyle
        {
            get{ return layerStyle; }
            set
            {
                layerStyle = value;
                DeleteBuffers();
            }
        }
        public override ICoordinateTransformation CoordinateTransformation
        {
            get { return base.CoordinateTransformation; }
            set
            {
                base.CoordinateTransformation = value;
                // Vertex positions are computed through the transformation, so the cached buffers
                // are stale once it changes.
                DeleteBuffers();
            }
        }

        #endregion
        #region Public Constructors

        public FastGridLayer(string layerName) : base()
        {
            Enabled = true;
            MaxVisible = double.MaxValue;
            LayerName = layerName;
        }

        public FastGridLayer(string layerName, Grid grid):this(layerName)
        {
            this.Grid = grid;
            Proj4Projection = grid.ProjProjectionString;
        }
        public FastGridLayer(string layerName, string fileName):this(layerName)
        {
            // The file name stays on the grid and is later returned by ConstructorInfo, so
            // RebuildFromInfo can recreate the layer through this constructor.
            this.Grid = new Grid(fileName);
            Proj4Projection = grid.ProjProjectionString;
        }

          #endregion

        #region Public Methods

        public override Envelope Envelope
        {
            get
            {
                if(Grid!=null)
                {
                    // With a transformation, the grid's own envelope is projected so the extent is
                    // reported in map (target) coordinates.
                    if (CoordinateTransformation != null)
                        return GeometryTransform.TransformBox(Grid.Envelope, CoordinateTransformation.Source, CoordinateTransformation.Target);
                    else
                        return Grid.Envelope;
                }
                else
                {
                    return null;
                }

            }
        }

        protected override void PerformLayerSpecificRenderCommands(Graphics g, Map map)
        {
            // A zero vertex buffer name means nothing is cached, because this is the first render,
            // a setter discarded the buffers, or the last render deleted them; all three buffers
            // are rebuilt together.
            if (vbo.VertexBufferID == 0)
                constructVertexVbo();

            GL.PushClientAttrib(ClientAttribMask.ClientVertexArrayBit);

            GL.BindBuffer(BufferTarget.ArrayBuffer, vbo.VertexBufferID);
            // Each vertex is two floats with a stride of one Vector2, starting at offset zero of
            // the bound buffer. The pointer keeps this binding, so unbinding ArrayBuffer right
            // after is harmless.
            GL.VertexPointer(2, VertexPointerType.Float, Vector2.SizeInBytes, IntPtr.Zero);
            GL.EnableClientState(ArrayCap.VertexArray);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            SimpleVectorLayerStyle style = LayerStyle as SimpleVectorLayerStyle;

            if (style.EnableFill)
            {
                // A transparency of 255 is drawn opaque. Any other value becomes the alpha of the
                // fill colour with standard alpha blending, so 128 gives a roughly
                // half-transparent fill.
                if (style.FillTransparency != 255)
                {
                    GL.Enable(EnableCap.Blend);
                    GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                    GL.Color4(Color.FromArgb(style.FillTransparency, style.FillColor));
                }
                else
                {
                    GL.Disable(EnableCap.Blend);
                    GL.Color4(style.FillColor);
                }

                GL.BindBuffer(BufferTarget.ElementArrayBuffer, vbo.QuadElementBufferID);
                GL.DrawElements(BeginMode.Quads, vbo.nQuadIndexes, DrawElementsType.UnsignedInt, IntPtr.Zero);
            }
            // Blending is switched off after the fill so the grid lines that follow are drawn
            // opaque.
            GL.Disable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            GL.Disable(EnableCap.LineSmooth);

            //Border
            GL.Color4(style.LineColor);
            GL.LineWidth((float)style.LineWidth);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, vbo.ElementBufferID);
            // The lines are drawn after the fill so they sit on top of the cells.
            GL.DrawElements(BeginMode.Lines, vbo.nLineIndexes, DrawElementsType.UnsignedInt, IntPtr.Zero);

            GL.PopClientAttrib();

            // Without GPU caching the buffers are freed after every draw and rebuilt by the next
            // render. The index counts are left unchanged but are overwritten on rebuild.
            if (!LayerStyle.CacheOnGpu)
            {
                if (vbo.VertexBufferID != 0)
                    GL.DeleteBuffer(vbo.VertexBufferID);
                if (vbo.ElementBufferID != 0)
                    GL.DeleteBuffer(vbo.ElementBufferID);
                if (vbo.QuadElementBufferID != 0)
                    GL.DeleteBuffer(vbo.QuadElementBufferID);

                vbo.VertexBufferID = 0;
                vbo.ElementBufferID = 0;
                vbo.QuadElementBufferID = 0;
            }
        }

        protected override void RenderWithoutOpenGL(Graphics g, Map map)
        {
            throw new NotImplementedException();
        }

        private void constructVertexVbo()
        {
            // Node (i,j) is stored at index i*(JUB+1)+j. For example, IUB=2 and JUB=3 give 3*4=12
            // vertices, and node (1,2) sits at index 6.
            int nVertex = (Grid.IUB + 1) * (Grid.JUB + 1);
            Vector2[] vertex = new Vector2[nVertex];

            int Count = 0;
            if (CoordinateTransformation == null)
            {
                for (int i = 0; i < Grid.IUB + 1; i++)
                {
                    for (int j = 0; j < Grid.JUB + 1; j++)
                    {
                        vertex[Count] = new Vector2(Convert.ToSingle(Grid.ConnectionX[i,j]), Convert.ToSingle(Grid.ConnectionY[i,j]));
                        Count++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < Grid.IUB + 1; i++)
                {
                    for (int j = 0; j < Grid.JUB + 1; j++)
                    {
                        // Each node is projected on its own, then narrowed to float for the GPU.
                        Coordinate coord = GeometryTransform.TransformCoordinate(new Coordinate(Grid.ConnectionX[i, j], Grid.ConnectionY[i, j]), CoordinateTransformation.Source, CoordinateTransformation.Target);
                        vertex[Count] = new Vector2((float)coord.X, (float)coord.Y);
                        Count++;
                    }
                }
            }
            GL.GenBuffers(1, out vbo.VertexBufferID);
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbo.VertexBufferID);
            GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(vertex.Length * Vector2.SizeInBytes), vertex, BufferUsageHint.StaticDraw);
            int bufferSize;
            // The size is read back from the driver to confirm that the whole array reached the
            // GPU.
            GL.GetBufferParameter(BufferTarget.ArrayBuffer, BufferParameterName.BufferSize, out bufferSize);
            if (vertex.Length * Vector2.SizeInBytes != bufferSize)
                throw new ApplicationException("Vertex array not uploaded correctly");
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            // Each of the IUB+1 rows has JUB segments along j, each of the JUB+1 columns has IUB
            // segments along i, and every segment takes two indices. With IUB=2 and JUB=3 that is
            // 2*(3*3+2*4)=34.
            int nLineIndex = 2 * (Grid.JUB * (Grid.IUB + 1) + Grid.IUB * (Grid.JUB + 1));
            int[] indexLine = new int[nLineIndex];

            //vertical
            Count = 0;
            for (int i = 0; i < Grid.IUB + 1; i++)
            {
                for (int  j = 0; j < Grid.JUB; j++)
                {
                    // Segment from node (i,j) to its neighbour (i,j+1).
                    indexLine[Count] = i * (Grid.JUB + 1) + j;
                    Count++;
                    indexLine[Count] = i * (Grid.JUB + 1) + j + 1;
                    Count++;
                }
            }

            //horizontal
            for (int j = 0; j < Grid.JUB + 1; j++)
            {
                for (int i = 0; i < Grid.IUB; i++)
                {
                    // Segment from node (i,j) to node (i+1,j), one row stride further on.
                    indexLine[Count] = i * (Grid.JUB + 1) + j;
                    Count++;
                    indexLine[Count] = (i + 1) * (Grid.JUB + 1) + j;
                    Count++;
                }
            }

            GL.GenBuffers(1, out vbo.ElementBufferID);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, vbo.ElementBufferID);
            // Indices are 4-byte ints, matching the UnsignedInt type used in DrawElements.
            GL.BufferData(BufferTarget.ElementArrayBuffer, (IntPtr)(indexLine.Length * sizeof(uint)), indexLine, BufferUsageHint.StaticDraw);
            GL.GetBufferParameter(BufferTarget.ElementArrayBuffer, BufferParameterName.BufferSize, out bufferSize);
            if (indexLine.Length * sizeof(uint) != bufferSize)
                throw new ApplicationException("Element array not uploaded correctly");
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);

            vbo.nLineIndexes = nLineIndex;

            // Four corner indices per cell. With IUB=2 and JUB=3 that is 4*2*3=24.
            int nQuadIndex = 4 * Grid.IUB * Grid.JUB;
            int[] indexQuad = new int[nQuadIndex];
            Count = 0;
            for (int i = 0; i < Grid.IUB; i++)
            {
                for (int j = 0; j < Grid.JUB; j++)
                {
                    // The corners run (i,j), (i,j+1), (i+1,j+1), (i+1,j), walking around the cell
                    // so each quad does not cross itself.
                    indexQuad[Count] = i * (Grid.JUB + 1) + j;
                    Count++;
                    indexQuad[Count] = i * (Grid.JUB + 1) + j + 1;
                    Count++;
                    indexQuad[Count] = (i + 1) * (Grid.JUB + 1) + j + 1;
                    Count++;
                    indexQuad[Count] = (i + 1) * (Grid.JUB + 1) + j;
                    Count++;
                }
            }

            GL.GenBuffers(1, out vbo.QuadElementBufferID);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, vbo.QuadElementBufferID);
            GL.BufferData(BufferTarget.ElementArrayBuffer,(IntPtr)(indexQuad.Length * sizeof(uint)), indexQuad, BufferUsageHint.StaticDraw);
            GL.GetBufferParameter(BufferTarget.ElementArrayBuffer, BufferParameterName.BufferSize, out bufferSize);
            if (indexQuad.Length * sizeof(uint) != bufferSize)
                throw new ApplicationException("Element array not uploaded correctly");
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);

            vbo.nQuadIndexes = nQuadIndex;
        }

        #endregion
        #region Layer specific dispose

        protected override void ReleaseManagedResources()
        {
            // The GPU buffers are released before the base class releases its own resources.
            DeleteBuffers();
            base.ReleaseManagedResources();
        }

        #endregion

        private void DeleteBuffers()
        {
            // The render lock keeps deletion from happening while a render is using these buffer
            // names. Deletion is skipped once process shutdown has begun. The layer's context is
            // made current first because GL calls act on the current context.
            lock (RenderLocker)
            {
                if ((vbo.VertexBufferID != 0 || vbo.ElementBufferID != 0 || vbo.QuadElementBufferID != 0) &&
                    !Environment.HasShutdownStarted)
                {
                    MakeContextCurrent();
                    if(vbo.VertexBufferID != 0)
                        GL.DeleteBuffer(vbo.VertexBufferID);
                    if(vbo.ElementBufferID != 0)
                        GL.DeleteBuffer(vbo.ElementBufferID);
                    if(vbo.QuadElementBufferID != 0)
                        GL.DeleteBuffer(vbo.QuadElementBufferID);
                    vbo.VertexBufferID = 0;
                    vbo.ElementBufferID = 0;
                    vbo.QuadElementBufferID = 0;
                    ReleaseCurrentContext();
                }
            }
        }

        public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds)
        {
            ExecuteIntersectionQuery(geometry.EnvelopeInternal, ds);
        }

        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            FeatureDataTable res = new FeatureDataTable();
            DataColumn idccol = new DataColumn();
            idccol.DataType = Type.GetType("System.Int32");
            idccol.ColumnName = "I";
            res.Columns.Add(idccol);
            DataColumn idrcol = new DataColumn();
            idrcol.DataType = Type.GetType("System.Int32");
            idrcol.ColumnName = "J";
            res.Columns.Add(idrcol);

            // Queries arrive in map (target) coordinates, so the box is converted back to the
            // grid's source system before it is compared with the cell polygons.
            if (this.CoordinateTransformation != null)
                box = GeometryTransform.TransformBox(box, CoordinateTransformation.Target, CoordinateTransformation.Source);

            IPolygon poly = GeometryHandler.PolygonFromBox(box);

            res.BeginLoadData();

            // Every cell is tested. With j as the outer loop, rows come out ordered by J and then
            // by I.
            for (int j = 0; j < Grid.JUB; j++)
            {
                for (int i = 0; i < Grid.IUB; i++)
                {
                    IPolygon cell = Grid.GetPolygon(i, j);
                                       
                    if (poly.Intersects(cell))
                    {
                        FeatureDataRow newRow = res.NewRow();
                        newRow.Geometry = cell;
                        newRow[0] = i+1;
                        newRow[1] = j+1;
                        res.AddRow(newRow);
                    }
                }
            }
            res.EndLoadData();

            // Each call appends a new table to the data set.
            ds.Tables.Add(res);
        }

        public bool IsQueryEnabled { get => queryEnabled; set => queryEnabled = value; }
        public string ConstructorInfo
        {
            // Returns the grid's file name, which RebuildFromInfo passes to the file-based
            // constructor.
            get { return Grid.FileName; }
        }
        public static FastGridLayer RebuildFromInfo(string layerName, string info)
        {
            return new FastGridLayer(layerName, info);
        }

        public DateTime? Instant
        {   
            // Comes straight from the grid, so the layer's time is whatever time the loaded grid
            // carries.
            get { return Grid.Instant; }
        }
    }
}
