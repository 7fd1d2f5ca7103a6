// Stand-in for SharpMap (SharpMap.Forms.MapBox): the WinForms control that shows a Map. It renders
// the map into an image on Refresh, pans, zooms (wheel, zoom tools, zoom window), queries the
// query layer, lets the user draw points, lines and polygons per ActiveTool, and raises the events
// of SharpMap's MapBox (MapRefreshed, MapZoomChanged, MapCenterChanged, MapQueried,
// GeometryDefined, ActiveToolChanged, and MouseMove with the world position); it draws again when
// VariableLayerCollection.TouchTimer is called.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeoAPI.Geometries;
using GeometryFactory = NetTopologySuite.Geometries.GeometryFactory;
using SharpMap.Data;
using SharpMap.Layers;

namespace SharpMap.Forms
{
    [DesignTimeVisible(true)]
    public class MapBox : Control
    {
        public enum Tools
        {
            Pan,
            ZoomIn,
            ZoomOut,
            /// <summary>Click: query the QueryLayer around the point.</summary>
            Query,
            /// <summary>Drag a box: query the QueryLayer in it.</summary>
            QueryBox,
            /// <summary>Drag a box: zoom to it.</summary>
            ZoomWindow,
            /// <summary>Click: GeometryDefined with the point.</summary>
            DrawPoint,
            /// <summary>Clicks add vertices, a double click ends: GeometryDefined with the line.</summary>
            DrawLine,
            /// <summary>Clicks add vertices, a double click ends: GeometryDefined with the polygon.</summary>
            DrawPolygon,
            /// <summary>As DrawPoint.</summary>
            PointInteraction,
            /// <summary>As DrawLine.</summary>
            GeometryDefine,
            None
        }

        public delegate void MouseEventHandler(Coordinate worldPos, MouseEventArgs imagePos);
        public delegate void MapQueryHandler(FeatureDataTable data);
        public delegate void GeometryDefinedHandler(IGeometry geometry);
        public delegate void MapZoomHandler(double zoom);
        public delegate void MapCenterChangedHandler(Coordinate center);
        public delegate void ActiveToolChangedHandler(Tools tool);

        /// <summary>The mouse moved; gives its position in world coordinates too.</summary>
        public new event MouseEventHandler MouseMove;
        /// <summary>The map image was rendered again.</summary>
        public event EventHandler MapRefreshed;
        public event MapZoomHandler MapZoomChanged;
        public event MapCenterChangedHandler MapCenterChanged;
        public event MapQueryHandler MapQueried;
        public event GeometryDefinedHandler GeometryDefined;
        public event ActiveToolChangedHandler ActiveToolChanged;

        // Zoom factor of a wheel step and of the zoom tools; half size in pixels of a query click's box.
        const double WheelZoomMagnitude = 2;
        const float QueryGrowFactor = 5f;

        Map map;
        Image image;
        Tools activeTool = Tools.None;
        Point dragStart, dragEnd;
        bool dragging;
        readonly List<Coordinate> vertices = new List<Coordinate>();
        Point mouse;

        readonly int ownerThread = System.Threading.Thread.CurrentThread.ManagedThreadId;

        public MapBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            map = new Map(new Size(Math.Max(1, Width), Math.Max(1, Height)));
            VariableLayerCollection.VariableLayerCollectionRequery += VariableLayersRequery;
        }

        void VariableLayersRequery(object sender, EventArgs e)
        {
            if (IsHandleCreated) Refresh();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Map Map
        {
            get { return map; }
            set
            {
                map = value;
                if (map != null) Refresh();
            }
        }

        [DefaultValue(Tools.None)]
        public Tools ActiveTool
        {
            get { return activeTool; }
            set
            {
                bool changed = value != activeTool;
                activeTool = value;
                vertices.Clear();
                dragging = false;
                switch (value)
                {
                    case Tools.Pan: Cursor = Cursors.Hand; break;
                    case Tools.None: Cursor = Cursors.Default; break;
                    default: Cursor = Cursors.Cross; break;
                }
                if (changed && ActiveToolChanged != null) ActiveToolChanged(value);
                Invalidate();
            }
        }

        /// <summary>The layer the query tools ask (none: nothing is queried).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICanQueryLayer QueryLayer { get; set; }

        /// <summary>The last rendered map image.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image Image { get { return image; } }

        /// <summary>Renders the map again (at the control's size) and repaints.</summary>
        public override void Refresh()
        {
            if (IsDisposed)
                return;
            if (System.Threading.Thread.CurrentThread.ManagedThreadId != ownerThread)
            {
                // Layers are refreshed from worker threads too: draw on the control's thread (GDI+ objects are
                // not shared between threads), and not at all while the control has no window.
                if (IsHandleCreated)
                    BeginInvoke(new Action(Refresh));
                return;
            }
            if (map != null && ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                map.Size = ClientSize;
                try
                {
                    var old = image;
                    image = map.GetMap();
                    if (old != null) old.Dispose();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("MapBox: rendering the map failed: " + ex);
                }
                if (MapRefreshed != null) MapRefreshed(this, EventArgs.Empty);
            }
            base.Refresh();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (map != null && ClientSize.Width > 0 && ClientSize.Height > 0) Refresh();
        }

        Coordinate World(Point p) { return map.ImageToWorld(p, true); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (image != null)
            {
                if (dragging && activeTool == Tools.Pan)
                    g.DrawImageUnscaled(image, dragEnd.X - dragStart.X, dragEnd.Y - dragStart.Y);
                else
                    g.DrawImageUnscaled(image, 0, 0);
            }
            if (dragging && (activeTool == Tools.ZoomWindow || activeTool == Tools.QueryBox))
                using (var pen = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    g.DrawRectangle(pen, DragRectangle());
            if (vertices.Count > 0 && map != null)
            {
                var pts = vertices.Select(c => map.WorldToImage(c, true)).ToList();
                pts.Add(mouse);
                if (activeTool == Tools.DrawPolygon && pts.Count > 2) pts.Add(pts[0]);
                using (var pen = new Pen(Color.Red, 2)) g.DrawLines(pen, pts.ToArray());
            }
        }

        Rectangle DragRectangle()
        {
            return Rectangle.FromLTRB(Math.Min(dragStart.X, dragEnd.X), Math.Min(dragStart.Y, dragEnd.Y),
                Math.Max(dragStart.X, dragEnd.X), Math.Max(dragStart.Y, dragEnd.Y));
        }

        Envelope WorldBox(Rectangle r)
        {
            var box = new Envelope();
            foreach (var p in new[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom) })
                box.ExpandToInclude(World(p));
            return box;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (map == null) return;
            if (e.Button == MouseButtons.Left && (activeTool == Tools.Pan || activeTool == Tools.ZoomWindow || activeTool == Tools.QueryBox))
            {
                dragStart = dragEnd = e.Location;
                dragging = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (map == null) return;
            if (MouseMove != null) MouseMove(World(e.Location), e);
            mouse = e.Location;
            if (dragging)
            {
                dragEnd = e.Location;
                Invalidate();
            }
            else if (vertices.Count > 0) Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (map == null) return;
            if (e.Button != MouseButtons.Left) return;
            var world = World(e.Location);
            bool wasDragging = dragging;
            dragging = false;
            dragEnd = e.Location;
            switch (activeTool)
            {
                case Tools.Pan:
                    if (wasDragging && dragEnd != dragStart)
                    {
                        var c = ClientSize;
                        SetView(World(new Point(c.Width / 2 - (dragEnd.X - dragStart.X), c.Height / 2 - (dragEnd.Y - dragStart.Y))), map.Zoom);
                    }
                    else Invalidate();
                    break;
                case Tools.ZoomIn:
                    SetView(world, map.Zoom / WheelZoomMagnitude);
                    break;
                case Tools.ZoomOut:
                    SetView(world, map.Zoom * WheelZoomMagnitude);
                    break;
                case Tools.ZoomWindow:
                    var r = DragRectangle();
                    if (r.Width > 2 && r.Height > 2)
                    {
                        map.ZoomToBox(WorldBox(r));
                        OnViewChanged(true, true);
                    }
                    else Invalidate();
                    break;
                case Tools.Query:
                    var d = QueryGrowFactor;
                    Query(WorldBox(Rectangle.FromLTRB((int)(e.X - d), (int)(e.Y - d), (int)(e.X + d), (int)(e.Y + d))));
                    break;
                case Tools.QueryBox:
                    var q = DragRectangle();
                    if (q.Width < 2 || q.Height < 2)
                        q = Rectangle.FromLTRB((int)(e.X - QueryGrowFactor), (int)(e.Y - QueryGrowFactor), (int)(e.X + QueryGrowFactor), (int)(e.Y + QueryGrowFactor));
                    Invalidate();
                    Query(WorldBox(q));
                    break;
                case Tools.DrawPoint:
                case Tools.PointInteraction:
                    OnGeometryDefined(GeometryFactory.Default.CreatePoint(world));
                    break;
                case Tools.DrawLine:
                case Tools.GeometryDefine:
                case Tools.DrawPolygon:
                    // A double click's second mouse-up (Clicks 2, raised after OnDoubleClick ended the geometry) adds none.
                    if (e.Clicks < 2) vertices.Add(world);
                    Invalidate();
                    break;
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (map == null || vertices.Count == 0) return;
            // The double click's first click added a vertex where the last one may stand: drop repeats.
            var points = new List<Coordinate>();
            foreach (var c in vertices)
                if (points.Count == 0 || !points[points.Count - 1].Equals2D(c)) points.Add(c);
            var tool = activeTool;
            vertices.Clear();
            Invalidate();
            if (tool == Tools.DrawPolygon && points.Count >= 3)
            {
                points.Add(points[0].Copy());
                OnGeometryDefined(GeometryFactory.Default.CreatePolygon(GeometryFactory.Default.CreateLinearRing(points.ToArray()), null));
            }
            else if (tool != Tools.DrawPolygon && points.Count >= 2)
                OnGeometryDefined(GeometryFactory.Default.CreateLineString(points.ToArray()));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (map == null || e.Delta == 0) return;
            double factor = Math.Pow(WheelZoomMagnitude, -e.Delta / 120.0);
            // Zoom about the pointer: the world point under the mouse stays there.
            var under = World(e.Location);
            var centre = map.Center;
            double newZoom = map.Zoom * factor;
            double k = newZoom / map.Zoom;
            SetView(new Coordinate(under.X + (centre.X - under.X) * k, under.Y + (centre.Y - under.Y) * k), newZoom);
        }

        void SetView(Coordinate center, double zoom)
        {
            bool zoomChanged = zoom != map.Zoom;
            map.Center = center;
            map.Zoom = zoom;
            OnViewChanged(zoomChanged, true);
        }

        void OnViewChanged(bool zoomChanged, bool centerChanged)
        {
            Refresh();
            if (zoomChanged && MapZoomChanged != null) MapZoomChanged(map.Zoom);
            if (centerChanged && MapCenterChanged != null) MapCenterChanged(map.Center);
        }

        void Query(Envelope box)
        {
            var layer = QueryLayer;
            if (layer == null || !layer.IsQueryEnabled) return;
            var ds = new FeatureDataSet();
            layer.ExecuteIntersectionQuery(box, ds);
            if (MapQueried == null) return;
            if (ds.Tables.Count == 0) MapQueried(new FeatureDataTable());
            foreach (FeatureDataTable table in ds.Tables) MapQueried(table);
        }

        void OnGeometryDefined(IGeometry geometry)
        {
            if (GeometryDefined != null) GeometryDefined(geometry);
        }

        protected override void Dispose(bool disposing)
        {
            VariableLayerCollection.VariableLayerCollectionRequery -= VariableLayersRequery;
            if (disposing && image != null)
            {
                image.Dispose();
                image = null;
            }
            base.Dispose(disposing);
        }
    }
}
