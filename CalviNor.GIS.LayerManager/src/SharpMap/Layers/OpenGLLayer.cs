using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using GeoAPI.Geometries;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using GLPixelFormat = OpenTK.Graphics.OpenGL.PixelFormat;

namespace SharpMap.Layers
{
    /// <summary>
    /// Base of the product's fast layers. With UseOpenGL set, a layer draws through OpenTK: its
    /// PerformLayerSpecificRenderCommands draws in world coordinates into an off-screen frame
    /// buffer of the map's size, which is then copied onto the map image. Otherwise (the default,
    /// and the setting under Mono/Xvfb) a layer draws with GDI+ through its RenderWithoutOpenGL;
    /// a layer without a GDI+ path is drawn through OpenGL when a context can be had.
    /// All drawing and GL buffer handling happens under RenderLocker, in the one shared context.
    /// </summary>
    [Serializable]
    public abstract class OpenGLLayer : Layer
    {
        /// <summary>Taken while drawing and while GL buffers are made or deleted.</summary>
        public static readonly object RenderLocker = new object();

        /// <summary>Draw through OpenGL (set from the application configuration at start).</summary>
        public static bool UseOpenGL { get; set; }

        static NativeWindow glWindow;
        static GraphicsContext glContext;
        static bool glUnavailable;
        static int frameBuffer, colorBuffer, bufferWidth, bufferHeight;
        static bool gdiPathMissingReported;

        /// <summary>The GL context and window an animation hands to the layers it loads (drawing uses the shared context).</summary>
        [field: NonSerialized] public IGraphicsContext GraphicsContext { get; set; }
        [field: NonSerialized] public OpenTK.Platform.IWindowInfo WindowInfo { get; set; }

        /// <summary>Draws the layer's geometry with GL calls, in world (map) coordinates.</summary>
        protected abstract void PerformLayerSpecificRenderCommands(Graphics g, Map map);

        /// <summary>Draws the layer with GDI+ (layers without one draw through OpenGL).</summary>
        protected virtual void RenderWithoutOpenGL(Graphics g, Map map)
        {
            throw new NotImplementedException();
        }

        public override void Render(Graphics g, Map map)
        {
            lock (RenderLocker)
            {
                if (UseOpenGL && RenderThroughOpenGL(g, map)) return;
                try
                {
                    RenderWithoutOpenGL(g, map);
                }
                catch (NotImplementedException)
                {
                    if (!RenderThroughOpenGL(g, map) && !gdiPathMissingReported)
                    {
                        gdiPathMissingReported = true;
                        Trace.WriteLine("OpenGLLayer: " + GetType().Name + " has no GDI+ drawing and no OpenGL context is available; it is not drawn.");
                    }
                }
            }
        }

        bool RenderThroughOpenGL(Graphics g, Map map)
        {
            if (!EnsureContext()) return false;
            try
            {
                PrepareOpenGLRendering(map);
                PerformLayerSpecificRenderCommands(g, map);
                FinishOpenGLRendering(g, map);
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("OpenGLLayer: drawing " + LayerName + " through OpenGL failed: " + e.Message);
                ReleaseCurrentContext();
                return false;
            }
        }

        /// <summary>Creates the shared hidden window and context once (false when OpenGL cannot be had).</summary>
        static bool EnsureContext()
        {
            if (glContext != null) return true;
            if (glUnavailable) return false;
            try
            {
                glWindow = new NativeWindow(16, 16, "OpenGLLayer", GameWindowFlags.Default, GraphicsMode.Default, DisplayDevice.Default);
                glWindow.Visible = false;
                glContext = new GraphicsContext(GraphicsMode.Default, glWindow.WindowInfo);
                glContext.MakeCurrent(glWindow.WindowInfo);
                glContext.LoadAll();
                glContext.MakeCurrent(null);
                return true;
            }
            catch (Exception e)
            {
                glUnavailable = true;
                glContext = null;
                Trace.WriteLine("OpenGLLayer: no OpenGL context (" + e.Message + "); layers draw with GDI+.");
                return false;
            }
        }

        /// <summary>Makes the shared context current on this thread (nothing when there is none).</summary>
        protected void MakeContextCurrent()
        {
            if (glContext != null && glWindow != null) glContext.MakeCurrent(glWindow.WindowInfo);
        }

        protected void ReleaseCurrentContext()
        {
            if (glContext != null) glContext.MakeCurrent(null);
        }

        /// <summary>Binds a transparent frame buffer of the map's size with the map's world box as the view.</summary>
        protected virtual void PrepareOpenGLRendering(Map map)
        {
            MakeContextCurrent();
            int w = Math.Max(1, map.Size.Width), h = Math.Max(1, map.Size.Height);
            if (frameBuffer == 0 || w != bufferWidth || h != bufferHeight)
            {
                if (frameBuffer != 0)
                {
                    GL.DeleteFramebuffer(frameBuffer);
                    GL.DeleteRenderbuffer(colorBuffer);
                }
                GL.GenFramebuffers(1, out frameBuffer);
                GL.GenRenderbuffers(1, out colorBuffer);
                GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, colorBuffer);
                GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.Rgba8, w, h);
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, frameBuffer);
                GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer, FramebufferAttachment.ColorAttachment0, RenderbufferTarget.Renderbuffer, colorBuffer);
                bufferWidth = w;
                bufferHeight = h;
            }
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, frameBuffer);
            GL.Viewport(0, 0, w, h);
            GL.ClearColor(0f, 0f, 0f, 0f);
            GL.Clear(ClearBufferMask.ColorBufferBit);
            var centre = map.Center;
            double halfWidth = map.Zoom / 2, halfHeight = map.Zoom * h / w / 2;
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            GL.Ortho(centre.X - halfWidth, centre.X + halfWidth, centre.Y - halfHeight, centre.Y + halfHeight, -1, 1);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
            GL.Disable(EnableCap.DepthTest);
        }

        /// <summary>Copies the frame buffer onto the map image and releases the context.</summary>
        protected virtual void FinishOpenGLRendering(Graphics g, Map map)
        {
            GL.Finish();
            using (var bitmap = new Bitmap(bufferWidth, bufferHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                var data = bitmap.LockBits(new Rectangle(0, 0, bufferWidth, bufferHeight), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                GL.ReadPixels(0, 0, bufferWidth, bufferHeight, GLPixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                bitmap.UnlockBits(data);
                bitmap.RotateFlip(RotateFlipType.RotateNoneFlipY);
                g.DrawImageUnscaled(bitmap, 0, 0);
            }
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
            ReleaseCurrentContext();
        }

        /// <summary>A circle of n segments as a GL line loop.</summary>
        protected void DrawCircle(double cx, double cy, double r, int n)
        {
            GL.Begin(PrimitiveType.LineLoop);
            for (int i = 0; i < n; i++)
            {
                double a = 2 * Math.PI * i / n;
                GL.Vertex2(cx + r * Math.Cos(a), cy + r * Math.Sin(a));
            }
            GL.End();
        }

        /// <summary>A colour as the four bytes R, G, B, A that GL reads from an int array.</summary>
        protected static int ColorToRgba32(Color c)
        {
            return (c.A << 24) | (c.B << 16) | (c.G << 8) | c.R;
        }

        protected static class GeometryHandler
        {
            /// <summary>The box as a polygon (for intersection tests with cells).</summary>
            public static IPolygon PolygonFromBox(Envelope box)
            {
                var f = NetTopologySuite.Geometries.GeometryFactory.Default;
                return f.CreatePolygon(f.CreateLinearRing(new[]
                {
                    new Coordinate(box.MinX, box.MinY), new Coordinate(box.MaxX, box.MinY),
                    new Coordinate(box.MaxX, box.MaxY), new Coordinate(box.MinX, box.MaxY),
                    new Coordinate(box.MinX, box.MinY)
                }), null);
            }
        }
    }
}
