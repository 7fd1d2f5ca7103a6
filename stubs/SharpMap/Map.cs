// Stand-in for SharpMap (SharpMap.Map): the map view (centre, zoom = world width shown, image size,
// rotation) and its layers; GetMap/RenderMap draw the background, layers, variable layers and
// decorations with GDI+ into an image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using GeoAPI.Geometries;
using SharpMap.Layers;
using SharpMap.Rendering.Decoration;

namespace SharpMap
{
    public class Map
    {
        Size size;
        double zoom = 1;
        Coordinate center = new Coordinate(0, 0);
        Matrix mapTransform = new Matrix();
        Matrix mapTransformInverted = new Matrix();

        public Map() : this(new Size(640, 480)) { }

        public Map(Size size)
        {
            this.size = size;
            Layers = new LayerCollection();
            BackgroundLayer = new LayerCollection();
            VariableLayers = new LayerCollection();
            Decorations = new List<IMapDecoration>();
            BackColor = Color.Transparent;
            SRID = -1;
        }

        public LayerCollection Layers { get; private set; }
        /// <summary>Layers drawn below Layers (tiles, background images).</summary>
        public LayerCollection BackgroundLayer { get; private set; }
        /// <summary>Layers drawn above Layers (frequently changing data).</summary>
        public LayerCollection VariableLayers { get; private set; }
        /// <summary>Drawn over the layers, in order.</summary>
        public IList<IMapDecoration> Decorations { get; private set; }

        public Color BackColor { get; set; }
        public int SRID { get; set; }

        /// <summary>Size of the image in pixels.</summary>
        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>Width of the view in world units.</summary>
        public double Zoom
        {
            get { return zoom; }
            set { if (value > 0) zoom = value; }
        }

        /// <summary>World coordinate at the centre of the image.</summary>
        public Coordinate Center
        {
            get { return center; }
            set { center = new Coordinate(value.X, value.Y); }
        }

        /// <summary>World units per pixel.</summary>
        public double PixelSize { get { return size.Width == 0 ? 0 : zoom / size.Width; } }

        /// <summary>Height of the view in world units.</summary>
        double MapHeight { get { return size.Width == 0 ? 0 : zoom * size.Height / size.Width; } }

        /// <summary>Transformation of the image (e.g. a rotation about its centre) applied when drawing.</summary>
        public Matrix MapTransform
        {
            get { return mapTransform; }
            set
            {
                mapTransform = value ?? new Matrix();
                mapTransformInverted = mapTransform.Clone();
                if (mapTransformInverted.IsInvertible) mapTransformInverted.Invert();
                else mapTransformInverted.Reset();
            }
        }

        /// <summary>The world box seen in the image (the bounds of the rotated image when MapTransform rotates).</summary>
        public Envelope Envelope
        {
            get
            {
                if (mapTransform.IsIdentity)
                    return new Envelope(center.X - zoom / 2, center.X + zoom / 2, center.Y - MapHeight / 2, center.Y + MapHeight / 2);
                var e = new Envelope();
                foreach (var p in new[] { new PointF(0, 0), new PointF(size.Width, 0), new PointF(0, size.Height), new PointF(size.Width, size.Height) })
                    e.ExpandToInclude(ImageToWorld(p, true));
                return e;
            }
        }

        /// <summary>The box around the extents of all layers (null when no layer has one).</summary>
        Envelope GetExtents()
        {
            Envelope e = null;
            foreach (var layer in BackgroundLayer.Concat(Layers).Concat(VariableLayers))
            {
                var le = layer.Envelope;
                if (le == null || le.IsNull) continue;
                if (e == null) e = new Envelope(le);
                else e.ExpandToInclude(le);
            }
            return e;
        }

        public void ZoomToExtents()
        {
            var e = GetExtents();
            if (e != null) ZoomToBox(e);
        }

        /// <summary>Centres on the box and zooms so that all of it is seen.</summary>
        public void ZoomToBox(Envelope bbox)
        {
            if (bbox == null || bbox.IsNull) return;
            double z = bbox.Width;
            if (size.Width > 0 && size.Height > 0 && bbox.Height * size.Width > bbox.Width * size.Height)
                z = bbox.Height * size.Width / size.Height;
            if (z <= 0) z = zoom;
            center = new Coordinate(bbox.Centre.X, bbox.Centre.Y);
            zoom = z;
        }

        public Coordinate ImageToWorld(PointF p) { return ImageToWorld(p, false); }

        /// <summary>The world coordinate of an image position (first undoing MapTransform when asked).</summary>
        public Coordinate ImageToWorld(PointF p, bool careAboutMapTransform)
        {
            if (careAboutMapTransform && !mapTransform.IsIdentity)
            {
                var pts = new[] { p };
                mapTransformInverted.TransformPoints(pts);
                p = pts[0];
            }
            return new Coordinate(center.X - zoom / 2 + p.X * PixelSize, center.Y + MapHeight / 2 - p.Y * PixelSize);
        }

        public PointF WorldToImage(Coordinate p) { return WorldToImage(p, false); }

        /// <summary>The image position of a world coordinate (then moved by MapTransform when asked).</summary>
        public PointF WorldToImage(Coordinate p, bool careAboutMapTransform)
        {
            double ps = PixelSize;
            if (ps == 0) return PointF.Empty;
            var r = new PointF((float)((p.X - (center.X - zoom / 2)) / ps), (float)(((center.Y + MapHeight / 2) - p.Y) / ps));
            if (careAboutMapTransform && !mapTransform.IsIdentity)
            {
                var pts = new[] { r };
                mapTransform.TransformPoints(pts);
                r = pts[0];
            }
            return r;
        }

        /// <summary>Renders the map into a new image of Size.</summary>
        public Image GetMap()
        {
            var img = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (var g = Graphics.FromImage(img)) RenderMap(g);
            return img;
        }

        /// <summary>Draws background colour, layers (background, main, variable) and decorations.</summary>
        void RenderMap(Graphics g)
        {
            g.Clear(BackColor);
            g.Transform = mapTransform.Clone();
            foreach (var collection in new[] { BackgroundLayer, Layers, VariableLayers })
                foreach (var layer in collection.ToList())
                    if (layer.Enabled && layer.MinVisible < zoom && layer.MaxVisible >= zoom)
                        layer.Render(g, this);
            g.ResetTransform();
            foreach (var decoration in Decorations.ToList()) decoration.Render(g, this);
        }

        /// <summary>A map with the same view, layers and decorations (the layer objects are shared).</summary>
        public Map Clone()
        {
            var m = new Map(size)
            {
                BackColor = BackColor, SRID = SRID, zoom = zoom, center = new Coordinate(center.X, center.Y)
            };
            m.MapTransform = mapTransform.Clone();
            foreach (var l in Layers) m.Layers.Add(l);
            foreach (var l in BackgroundLayer) m.BackgroundLayer.Add(l);
            foreach (var l in VariableLayers) m.VariableLayers.Add(l);
            foreach (var d in Decorations) m.Decorations.Add(d);
            return m;
        }
    }
}
