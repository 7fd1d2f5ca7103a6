/*
 * Draws one image stretched over a world box, always with GDI+: Render bypasses the OpenGL path
 * and takes RenderLocker before drawing.
 */
using System.Drawing;
using GeoAPI.Geometries;
using OpenTK.Graphics.OpenGL;

namespace SharpMap.Layers
{
    /// <summary>An image placed on a world box (in the layer's coordinates).</summary>
    public class FastRasterLayer : OpenGLLayer
    {
        public FastRasterLayer(string layerName, Image image, Envelope box)
        {
            LayerName = layerName;
            Image = image;
            Box = box;
        }

        public Image Image { get; set; }
        public Envelope Box { get; set; }

        public override Envelope Envelope
        {
            // The box goes through ToTarget so the extent is in map coordinates; no box gives no
            // extent.
            get { return Box == null ? null : ToTarget(Box); }
        }

        protected override void PerformLayerSpecificRenderCommands(Graphics g, Map map)
        {
            // Render below calls RenderWithoutOpenGL directly, so it never takes this path.
            throw new System.NotSupportedException("Raster images are drawn with GDI+");
        }

        public override void Render(Graphics g, Map map)
        {
            lock (RenderLocker) RenderWithoutOpenGL(g, map);
        }

        protected override void RenderWithoutOpenGL(Graphics g, Map map)
        {
            var box = Envelope;
            if (Image == null || box == null) return;
            // World Y grows upward and image Y grows downward, so the top-left pixel comes from
            // (MinX, MaxY) and the bottom-right pixel from (MaxX, MinY).
            var topLeft = map.WorldToImage(new Coordinate(box.MinX, box.MaxY));
            var bottomRight = map.WorldToImage(new Coordinate(box.MaxX, box.MinY));
            g.DrawImage(Image, RectangleF.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y));
        }
    }
}
