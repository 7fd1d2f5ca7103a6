/*
 * Draws a river network's reaches as filled OpenGL quads whose width follows the layer style, and
 * answers box queries with one attribute row per reach. Rendering builds vertex buffers the first
 * time it runs and reuses them until the style or the coordinate transformation changes; both
 * setters call DeleteBuffers, which resets the IDs to zero and so forces a rebuild on the next
 * draw. A reach's quad is its upstream-to-downstream segment pushed out sideways by a half-width
 * on each side. The network's file name is the persisted state, and the layer is rebuilt from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using SharpMap.Data.Providers;
using GeoAPI.Geometries;
using SharpMap.Rendering.Thematics;
using CalviNor.Utils;
using BruTile;
using Tree=System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<double>>;
using Interfaces=System.Collections.Generic.IEnumerable<double>;
using Floats=System.Collections.Generic.IEnumerable<float>;
using TileTree=System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<BruTile.TileInfo>>;
using TileInterfaces=System.Collections.Generic.IEnumerable<BruTile.TileInfo>;
using Point=System.Drawing.Point;
using PointF=System.Drawing.PointF;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using DotSpatial.Projections;

using SharpMap;
using SharpMap.Data;
using CalviNor.Shared.Domain;

using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;

namespace SharpMap.Layers
{
  public class FastNetworkLayer : OpenGLLayer, ICanQueryLayer, CalviNor.GIS.LayerManager.IStyledLayer, IPresistableLayer
  {
    #region Private Members

    private CalviNor.GIS.LayerManager.Style.LayerStyle layerStyle = null;
    private CalviNor.Shared.Domain.Network network;
    public CalviNor.Shared.Domain.Network Network { get { return network; } set { this.network = value; } }

    /// <summary>
    /// Zero means no buffer is built; render, DeleteBuffers and the CacheOnGpu path all test or
    /// reset this sentinel.
    /// </summary>
    private int _baseVertexBufferID = 0;
    private int _outlineVertexBufferID = 0;
    /// <summary>
    /// Vertex count, written by both buffer builds; each buffer holds four vertices per reach, so
    /// both writes give the same value.
    /// </summary>
    private int _nElements = 0;

    #endregion

    #region Public Members

    public CalviNor.GIS.LayerManager.Style.LayerStyle LayerStyle
    {
      get
      {
        return layerStyle;
      }

      set
      {
        layerStyle = value;
        DeleteBuffers();
      }
    }

    public override ICoordinateTransformation CoordinateTransformation
    {
      get
      {
        return base.CoordinateTransformation;
      }
      set
      {
        base.CoordinateTransformation = value;
        DeleteBuffers();
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Loads the network from the given file; RebuildFromInfo uses this constructor with the
    /// persisted file name.
    /// </summary>
    public FastNetworkLayer(String layerName,  String fileName)
    {
      Enabled = true;
      // A very large MaxVisible keeps the layer visible at practically any zoom.
      MaxVisible = 1e+10;
      LayerName = layerName;
      Network = new Network(fileName);
    }

    public FastNetworkLayer(String layerName, Network network)
    {
      Enabled = true;
      MaxVisible = 1e+10;
      LayerName = layerName;
      Network = network;
    }

    #endregion

    #region Public Properties and Methods

    public override Envelope Envelope
    {
      get
      {
        // When a transformation is set, the native extent is mapped to the target system so the
        // map sees the layer in display coordinates.
        if (Network != null)
          if (CoordinateTransformation != null)
            return GeometryTransform.TransformBox(Network.Geometry.EnvelopeInternal, CoordinateTransformation.Source, CoordinateTransformation.Target);
          else
            return Network.Geometry.EnvelopeInternal;
        else
          return null;
      }
    }

    #endregion

    #region Base Class Methods

    protected override void PerformLayerSpecificRenderCommands(Graphics g, Map map)
    {
      // The style is expected to be a SimpleVectorLayerStyle, since its line widths, colours and
      // outline settings are read below.
      var svls = LayerStyle as SimpleVectorLayerStyle;

      // Initialize the buffers if this is the first pass through here (0 is the default value)
      if (_baseVertexBufferID == 0)
        constructVertexVbo(svls, Convert.ToSingle(getBaseLineWidth(svls.LineWidth)),
                               ref _baseVertexBufferID, ref _nElements);

      // The outline buffer is built from the wider OutlineWidth only when outlines are enabled,
      // and shares _nElements with the base buffer.
      if (svls.EnableOutline && _outlineVertexBufferID == 0)
        constructVertexVbo(svls, Convert.ToSingle(getBaseLineWidth(svls.OutlineWidth)),
                               ref _outlineVertexBufferID, ref _nElements);

      // Saves client vertex-array state so that enabling VertexArray here does not leak into other
      // layers' drawing.
      GL.PushClientAttrib(ClientAttribMask.ClientVertexArrayBit);

      // Outline buffer is larger so draw it first
      if (svls.EnableOutline)
      {      
        GL.BindBuffer(BufferTarget.ArrayBuffer, _outlineVertexBufferID);
        // The vertex pointer records the buffer bound at this moment, so unbinding on the next
        // lines still leaves drawing sourced from the outline buffer.
        GL.VertexPointer(2, VertexPointerType.Float, Vector2.SizeInBytes, IntPtr.Zero);
        GL.EnableClientState(ArrayCap.VertexArray);
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.Color4(svls.OutLineColor);
        // Quads mode takes the vertices four at a time, giving exactly one quad per reach in the
        // order constructVertexVbo wrote them.
        GL.DrawArrays(BeginMode.Quads, 0, _nElements);
      }

      GL.BindBuffer(BufferTarget.ArrayBuffer, _baseVertexBufferID);
      GL.VertexPointer(2, VertexPointerType.Float, Vector2.SizeInBytes, IntPtr.Zero);
      GL.EnableClientState(ArrayCap.VertexArray);
      GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
      GL.Color4(svls.LineColor);
      GL.DrawArrays(BeginMode.Quads, 0, _nElements);
      // A quad narrower than a pixel (a narrower map, e.g. beside a docked tool window) covers few or no pixel
      // centres and breaks up or vanishes; its edges drawn as lines keep every reach at least a pixel wide.
      GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Line);
      GL.DrawArrays(BeginMode.Quads, 0, _nElements);
      GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);

      GL.PopClientAttrib();

      // Without GPU caching, both buffers are freed after every draw, and the zero IDs make the
      // next render rebuild them.
      if (LayerStyle.CacheOnGpu == false)
      {
        if (_baseVertexBufferID != 0)
        {
          GL.DeleteBuffer(_baseVertexBufferID);
          _baseVertexBufferID = 0;
        }
        if (_outlineVertexBufferID != 0)
        {
          GL.DeleteBuffer(_outlineVertexBufferID);
          _outlineVertexBufferID = 0;
        }
      }
    }

    protected override void RenderWithoutOpenGL(Graphics g, Map map)
    {
      throw new NotImplementedException();
    }

    #endregion
 
    #region Helper Methods

    /// <summary>
    /// Fills four vertices per reach on worker threads, then uploads them as one static buffer and
    /// stores its ID and vertex count through the ref parameters.
    /// </summary>
    private void constructVertexVbo(SimpleVectorLayerStyle svls,
                                    float halfScale,
                                    ref int bufferId,
                                    ref int nElements)
    {
      // One quad per reach, so the array has four slots for every reach, in the same order as
      // Network.Reaches.
      int vertexArrayBufferTotalElements = Network.Reaches.Count * 4;

      Vector2[] vertices = new Vector2[vertexArrayBufferTotalElements];

      // Iteration i writes only slots i*4 to i*4+3, so the parallel writes never overlap; skipped
      // reaches keep default zero vertices.
      System.Threading.Tasks.Parallel.For(0, Network.Reaches.Count, delegate(int i)
      {
        var reach = Network.Reaches[i];
        if ((LayerStyle.RenderInactiveReaches == true) || reach.Active)
        {

          float w;
          // w is the offset on each side of the centre line. For example, StrahlerOrder with order
          // 3 and halfScale 0.5 gives w = 1.5, a quad 3 units wide.
          switch (svls.WidthRenderOption)
          {
            case LayerStyle.WidthRenderOptions.ConstantSize: w = halfScale; break;
            case LayerStyle.WidthRenderOptions.StrahlerOrder: w = (reach.StrahlerOrder) * halfScale; break;
            case LayerStyle.WidthRenderOptions.SurfaceWidth: w = Convert.ToSingle(reach.RenderSurfaceWidth) * halfScale; break;
            case LayerStyle.WidthRenderOptions.BottomWidth: w = Convert.ToSingle(reach.RenderBottomWidth) * halfScale; break;
            case LayerStyle.WidthRenderOptions.Height: w = Convert.ToSingle(reach.RenderHeight) * halfScale; break;
            default: throw new NotImplementedException("Invalid option for Reach Render Width");
          }

          // Endpoints are taken from the reach's nodes and, with a transformation, mapped into
          // display coordinates like the envelope.
          Coordinate p0, p1;
          if (this.CoordinateTransformation == null)
          {
            p0 = reach.UpStreamNode.Coordinate;
            p1 = reach.DownStreamNode.Coordinate;
          }
          else
          {
            p0 = GeometryTransform.TransformCoordinate(reach.UpStreamNode.Coordinate, this.CoordinateTransformation.Source, this.CoordinateTransformation.Target);
            p1 = GeometryTransform.TransformCoordinate(reach.DownStreamNode.Coordinate, this.CoordinateTransformation.Source, this.CoordinateTransformation.Target);
          }
          Vector2 v1 = new Vector2(Convert.ToSingle(p0.X), Convert.ToSingle(p0.Y));
          Vector2 v2 = new Vector2(Convert.ToSingle(p1.X), Convert.ToSingle(p1.Y));

          float dx = Convert.ToSingle(p0.X - p1.X);
          float dy = Convert.ToSingle(p0.Y - p1.Y);

          // wd1 and wd2 are the two perpendiculars of the segment, pointing in opposite
          // directions; the length check skips Normalize for zero-length reaches, which collapse
          // to a point.
          var wd1 = new Vector2(dy, -dx);
          if (wd1.Length > 0)
          {
            wd1.Normalize();
            wd1 = Vector2.Multiply(wd1, w);
          }
          var wd2 = new Vector2(-dy, dx);
          if (wd2.Length > 0)
          {
            wd2.Normalize();
            wd2 = Vector2.Multiply(wd2, w);
          }

          // Worked example: p0=(0,0), p1=(10,0), w=2 gives dx=-10, dy=0, wd1=(0,2), wd2=(0,-2), so
          // corners run (0,-2), (10,-2), (10,2), (0,2).
          Vector2 v1a = Vector2.Add(v1, wd2);
          Vector2 v1b = Vector2.Add(v1, wd1);

          Vector2 v2a = Vector2.Add(v2, wd1);
          Vector2 v2b = Vector2.Add(v2, wd2);

          int ri = i * 4;
          //Vertices CCW order for counter-clockwise front face
          vertices[ri + 0] = new Vector2(v1a.X, v1a.Y);
          vertices[ri + 1] = new Vector2(v2b.X, v2b.Y);
          vertices[ri + 2] = new Vector2(v2a.X, v2a.Y);
          vertices[ri + 3] = new Vector2(v1b.X, v1b.Y);
        }//if
      });

      GL.GenBuffers(1, out bufferId);
      GL.BindBuffer(BufferTarget.ArrayBuffer, bufferId);
      GL.BufferData<Vector2>(
        BufferTarget.ArrayBuffer,
        (IntPtr)(vertices.Length * Vector2.SizeInBytes),
        vertices,
        BufferUsageHint.StaticDraw);

      // Reads back the stored size and throws if the driver did not accept the full vertex array.
      int bufferSize;
      GL.GetBufferParameter(BufferTarget.ArrayBuffer, BufferParameterName.BufferSize, out bufferSize);
      if (vertices.Length * Vector2.SizeInBytes != bufferSize)
        throw new ApplicationException("Vertex array not uploaded correctly");
      GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

      // Every slot counts, including those of skipped reaches, so DrawArrays spans the whole
      // buffer.
      nElements = vertices.Length;
    }

    /// <summary>
    /// Returns lineWidth unchanged unless the envelope's height plus width is under 540. In that
    /// case it divides by d, which is the GPSUtility distance between the corners divided by their
    /// plain coordinate distance.
    /// </summary>
    double getBaseLineWidth(double lineWidth)
    {
      var lw = lineWidth;

      if (CoordinateTransformation == null)
      {
        if (Network.Geometry.EnvelopeInternal.Height + Network.Geometry.EnvelopeInternal.Width < 540)
        {
          var d1 = GPSUtility.CalculateDistanceBetweenGPSCoordinates(Network.Geometry.EnvelopeInternal.Left(),
                                                                 Network.Geometry.EnvelopeInternal.Bottom(),
                                                                 Network.Geometry.EnvelopeInternal.Right(),
                                                                 Network.Geometry.EnvelopeInternal.Top());
          var d2 = Network.Geometry.EnvelopeInternal.BottomLeft().Distance(Network.Geometry.EnvelopeInternal.TopRight());
          // For example, d1 = 1000 and d2 = 0.01 give d = 100000, so a width of 50 becomes 0.0005
          // coordinate units.
          var d = d1 / d2;

          lw = lw / d;
        }
      }
      else
      {
        // With a transformation, the test and the scaling use the transformed extent, which
        // matches the coordinates the quads are built in.
        var env = GeometryTransform.TransformBox(Network.Geometry.EnvelopeInternal, CoordinateTransformation.Source, CoordinateTransformation.Target);
        if (env.Height + env.Width < 540)
        {
          var d1 = GPSUtility.CalculateDistanceBetweenGPSCoordinates(env.Left(),
                                                                 env.Bottom(),
                                                                 env.Right(),
                                                                 env.Top());
          var d2 = env.BottomLeft().Distance(env.TopRight());
          var d = d1 / d2;

          lw = lw / d;
        }
      }
      return lw;
    }

    #region ICanQueryLayer Members

    /// <summary>
    /// Returns all features with the view box
    /// </summary>
    /// <remarks>
    /// Feature geometries are guaranteed not to be disposed.
    /// You own the featuredataset, and is responisble for
    /// disposing it when you are done with it. It will not be disposed
    /// by the layer.
    /// </remarks>
    /// <param name="geometry">Geometry to intersect with</param>
    /// <param name="ds">FeatureDataSet to fill data into</param>
    public void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds)
    {
      throw new NotImplementedException();
    }
    
    /// <summary>
    /// Returns all features with the view box
    /// </summary>
    /// <remarks>
    /// Feature geometries are guaranteed not to be disposed.
    /// You own the featuredataset, and is responisble for
    /// disposing it when you are done with it. It will not be disposed
    /// by the layer.
    /// </remarks>
    /// <param name="box">view box</param>
    /// <param name="ds">FeatureDataSet to fill data into</param>
    public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
    {

      // Eight columns are added in a fixed order, and the rows below fill them by ordinal position
      // 0 to 7.
      FeatureDataTable dt = new FeatureDataTable();
      DataColumn dcReachId = new DataColumn();
      dcReachId.DataType = Type.GetType("System.Int32");
      dcReachId.ColumnName = "Reach ID";
      dt.Columns.Add(dcReachId);
      DataColumn dcUpNodeId = new DataColumn();
      dcUpNodeId.DataType = Type.GetType("System.Int32");
      dcUpNodeId.ColumnName = "Up Node ID";
      dt.Columns.Add(dcUpNodeId);
      DataColumn dcDnNodeId = new DataColumn();
      dcDnNodeId.DataType = Type.GetType("System.Int32");
      dcDnNodeId.ColumnName = "Down Node ID";
      dt.Columns.Add(dcDnNodeId);
      DataColumn dcStOrder = new DataColumn();
      dcStOrder.DataType = Type.GetType("System.Int32");
      dcStOrder.ColumnName = "Strahler Order ID";
      dt.Columns.Add(dcStOrder);
      DataColumn dcUpNodeArea = new DataColumn();
      dcUpNodeArea.DataType = Type.GetType("System.Double");
      dcUpNodeArea.ColumnName = "Up Node Drainage Area";
      dt.Columns.Add(dcUpNodeArea);
      DataColumn dcUpNodeST = new DataColumn();
      dcUpNodeST.DataType = Type.GetType("System.Double");
      dcUpNodeST.ColumnName = "Up Node Surface Width";
      dt.Columns.Add(dcUpNodeST);
      DataColumn dcUpNodeBT = new DataColumn();
      dcUpNodeBT.DataType = Type.GetType("System.Double");
      dcUpNodeBT.ColumnName = "Up Node Bottom Width";
      dt.Columns.Add(dcUpNodeBT);
      DataColumn dcUpNodeHT = new DataColumn();
      dcUpNodeHT.DataType = Type.GetType("System.Double");
      dcUpNodeHT.ColumnName = "Up Node Height";
      dt.Columns.Add(dcUpNodeHT);

      // The box arrives in display coordinates and is mapped back to the network's native system
      // before it is tested against reach lines.
      if (CoordinateTransformation != null)
        box = GeometryTransform.TransformBox(box, CoordinateTransformation.Target, CoordinateTransformation.Source);

      // BeginLoadData suspends notifications and constraint checks while the rows are added, and
      // EndLoadData restores them.
      dt.BeginLoadData();
      
      foreach (var r in Network.Reaches)
      {
        // Node IDs are treated as one-based list positions, so an ID of 1 reads Nodes[0].
        var upNode = Network.Nodes[r.UpStreamNodeID - 1];
        var dnNode = Network.Nodes[r.DownStreamNodeID - 1];

        // Only the envelope of the reach line is tested against the box, so a reach whose bounding
        // box touches the box is returned even if the line itself does not.
        if (box.Intersects(r.NTSLine.EnvelopeInternal))
        {
          FeatureDataRow workRow = dt.NewRow();
          workRow[0] = r.ID;
          workRow[1] = upNode.ID;
          workRow[2] = dnNode.ID;
          workRow[3] = r.StrahlerOrder;
          workRow[4] = upNode.DrainedArea;
          workRow[5] = upNode.CrossSection.TopWidth;
          workRow[6] = upNode.CrossSection.BottomWidth;
          workRow[7] = upNode.CrossSection.Height;

          // The row's geometry is the upstream node's point, not the reach line.
          workRow.Geometry = upNode.CoordinateAsGeometry;

          dt.AddRow(workRow);
        }
      }

      dt.EndLoadData();

      // Stores the network on the table so consumers of the result can reach the full network from
      // it.
      dt.ExtendedProperties.Add("Network", Network);

      ds.Tables.Add(dt);
    }

    public bool IsQueryEnabled { get; set; }

    #endregion

    #region IPersistableLayer members

    protected override void ReleaseManagedResources()
    {
      DeleteBuffers();
      base.ReleaseManagedResources();
    }

    /// <summary>
    /// Runs under the shared render lock and makes the GL context current, because buffer deletion
    /// needs a current context. Deletion is skipped once process shutdown has begun.
    /// </summary>
    private void DeleteBuffers()
    {
      lock (SharpMap.Layers.OpenGLLayer.RenderLocker)
      {
        if ((_baseVertexBufferID != 0) && (Environment.HasShutdownStarted == false))
        {
          MakeContextCurrent();
          GL.DeleteBuffer(_baseVertexBufferID);
          _baseVertexBufferID = 0;
          ReleaseCurrentContext();
        }

        if ((_outlineVertexBufferID != 0) && (Environment.HasShutdownStarted == false))
        {
          MakeContextCurrent();
          GL.DeleteBuffer(_outlineVertexBufferID);
          _outlineVertexBufferID = 0;
          ReleaseCurrentContext();
        }
      }
    }

    /// <summary>
    /// The file name is the only persisted state; RebuildFromInfo passes it back to the file
    /// constructor.
    /// </summary>
    public string ConstructorInfo { get { return Network.FileName; } }

    public static FastNetworkLayer RebuildFromInfo(string layerName, string info)
    {
      var layer = new FastNetworkLayer(layerName, info);
      return layer;
    }

    #endregion

    #endregion
  }
}
