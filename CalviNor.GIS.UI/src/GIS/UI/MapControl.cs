/*
 * Wraps a SharpMap MapBox with a legend panel and a status strip, and turns map box events into
 * this control's own events. Setting LayerManager binds the map box to the manager's map and
 * subscribes to its layer list changes, which redraw the map and rebuild the legend panel; Dispose
 * drops that subscription. A left click with the query tool raises EntitySelected for the first
 * business object near the click and remembers the first geometry object there. The next geometry
 * the map box defines raises DrawConcluded and, when a geometry was remembered,
 * GeometryEditionConcluded once for it. GenerateImageWithLegends renders a cloned map into a new
 * bitmap and draws the picture's extras over it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Utils;
using GeoAPI.Geometries;
using SharpMap.Data;
using SharpMap.Forms;
using SharpMap.Layers;

namespace CalviNor.GIS.UI
{
    /// <summary>
    /// The map of a map window: the SharpMap MapBox showing the layer manager's map, a legend panel
    /// and a status line (description, mouse coordinates). Queries on the query layer show their
    /// results; clicks with the query tool select business objects (EntitySelected) and editable
    /// geometries, whose next drawn geometry concludes their edition (GeometryEditionConcluded);
    /// every drawn geometry raises DrawConcluded.
    /// </summary>
    public class MapControl : UserControl
    {
        public delegate void GeometryEditionConcludedHandler(object sender, GeometryEditionConcludedEventArgs eventArgs);
        public delegate void DrawConcludedHandler(object sender, DrawConcludedEventArgs eventArgs);
        public delegate void EntitySelectedHandler(object sender, EntitySelectedEventArgs eventArgs);

        /// <summary>The geometry drawn for the geometry being edited.</summary>
        public event GeometryEditionConcludedHandler GeometryEditionConcluded;
        /// <summary>A geometry was drawn with a drawing tool.</summary>
        public event DrawConcludedHandler DrawConcluded;
        /// <summary>A business object was clicked with the query tool.</summary>
        public event EntitySelectedHandler EntitySelected;

        /// <summary>
        /// Created in the constructor with the pan tool active; being a public field, its
        /// ActiveTool and Map can also be changed from outside this control.
        /// </summary>
        public MapBox mapBox;
        private readonly FlowLayoutPanel legendPanel = new FlowLayoutPanel();
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel descriptionLabel = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel coordinatesLabel = new ToolStripStatusLabel();
        /// <summary>
        /// Source of the map, legend entries and coordinate transforms; null until the LayerManager
        /// property is set, and most handlers return early or fall back while it is null.
        /// </summary>
        private LayerManager.LayerManager layerManager;
        /// <summary>
        /// The caller's choice only; the panel is visible just when this is true and HasLegend
        /// holds, recomputed by ShowLegendWindow and RefreshLegends.
        /// </summary>
        private bool showLegendWindow = true;
        /// <summary>
        /// First geometry object under the last query-tool click, or null; MapBox_GeometryDefined
        /// consumes and clears it, so one click concludes at most one edition.
        /// </summary>
        private SelectedBusinessPair editedGeometry;

        public MapControl()
        {
            mapBox = new MapBox { Dock = DockStyle.Fill, BackColor = Color.White, ActiveTool = MapBox.Tools.Pan };
            legendPanel.Dock = DockStyle.Right;
            legendPanel.Width = 160;
            legendPanel.AutoScroll = true;
            legendPanel.FlowDirection = FlowDirection.TopDown;
            legendPanel.WrapContents = false;
            legendPanel.BackColor = Color.White;
            legendPanel.Visible = false;
            descriptionLabel.Spring = true;
            descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            statusStrip.Items.Add(descriptionLabel);
            statusStrip.Items.Add(coordinatesLabel);
            statusStrip.SizingGrip = false;
            // The map box is added first because WinForms docks the last added control first: the
            // status strip (docked bottom by default) and the right legend panel take their edges,
            // and the map box fills what remains.
            Controls.Add(mapBox);
            Controls.Add(legendPanel);
            Controls.Add(statusStrip);
            // Gives both properties the true that their DefaultValue attributes declare; the
            // auto-property AllowDlgQueryResults would otherwise start false.
            ShowMouseCoordinates = true;
            AllowDlgQueryResults = true;

            // MouseMove, MapQueried, GeometryDefined and ActiveToolChanged are SharpMap MapBox
            // events whose handlers receive a world coordinate, a FeatureDataTable, an IGeometry
            // or a tool rather than the usual sender and EventArgs.
            mapBox.MouseMove += MapBox_MouseMove;
            mapBox.MapQueried += MapBox_MapQueried;
            mapBox.GeometryDefined += MapBox_GeometryDefined;
            mapBox.MouseUp += MapBox_MouseUp;
            mapBox.ActiveToolChanged += MapBox_ActiveToolChanged;
        }

        #region properties

        /// <summary>The layers shown; the map box shows the manager's map (made here when it has none).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LayerManager.LayerManager LayerManager
        {
            get { return layerManager; }
            set
            {
                // Unsubscribing from the old manager first keeps a replaced manager from still
                // triggering redraws of this control.
                if (layerManager != null) layerManager.LayerListChanged -= LayerManager_LayerListChanged;
                layerManager = value;
                // Null only detaches: the map box keeps its current map and the legend panel is
                // left as it was.
                if (layerManager == null) return;
                // A map is made only when the manager has none, sized to the map box but at least
                // 1×1, so a control not yet laid out (width 0) still gives a valid size.
                if (layerManager.Map == null) layerManager.Map = new SharpMap.Map(new Size(Math.Max(1, mapBox.Width), Math.Max(1, mapBox.Height)));
                mapBox.Map = layerManager.Map;
                layerManager.LayerListChanged += LayerManager_LayerListChanged;
                RefreshLegends();
            }
        }

        /// <summary>Text shown in the status line.</summary>
        [DefaultValue("")]
        public string Description
        {
            get { return descriptionLabel.Text; }
            set { descriptionLabel.Text = value; }
        }

        /// <summary>Show the legend panel beside the map (when there are legends).</summary>
        [DefaultValue(true)]
        public bool ShowLegendWindow
        {
            get { return showLegendWindow; }
            set
            {
                showLegendWindow = value;
                // Setting true while there are no legends keeps the panel hidden; RefreshLegends
                // shows it once entries exist.
                legendPanel.Visible = value && HasLegend;
            }
        }

        [DefaultValue(true)]
        public bool ShowMouseCoordinates
        {
            get { return coordinatesLabel.Visible; }
            set { coordinatesLabel.Visible = value; }
        }

        /// <summary>Show the features found by a query in a table window.</summary>
        [DefaultValue(true)]
        public bool AllowDlgQueryResults { get; set; }

        [Browsable(false)]
        public bool HasLegend
        {
            get { return layerManager != null && layerManager.LegendsEntries.Count > 0; }
        }

        /// <summary>The legend entries of the visible layers, one under the other (null: none).</summary>
        [Browsable(false)]
        public Image Legend
        {
            get
            {
                if (!HasLegend) return null;
                // One snapshot, so the size computed and the entries drawn are the same set.
                var entries = layerManager.LegendsEntries.ToList();
                // Stacks the entries vertically: width is the widest entry, height the sum, e.g.
                // entries 120×40 and 90×30 give a 120×70 bitmap with the second drawn at y=40.
                // Each call makes a new bitmap that the caller must dispose, as
                // GenerateImageWithLegends does.
                var legend = new Bitmap(entries.Max(e => e.Width), entries.Sum(e => e.Height));
                using (var g = Graphics.FromImage(legend))
                {
                    g.Clear(Color.White);
                    int y = 0;
                    foreach (var entry in entries)
                    {
                        g.DrawImage(entry, 0, y, entry.Width, entry.Height);
                        y += entry.Height;
                    }
                }
                return legend;
            }
        }

        /// <summary>The layer the query tool asks.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PresistableLayer CurrentQueryLayer { get; private set; }

        /// <summary>
        /// Kept so it can be attached again whenever the pan tool becomes active;
        /// MapBox_ActiveToolChanged swaps it in and out.
        /// </summary>
        private ContextMenuStrip panToolContextMenuStrip;

        /// <summary>The menu of the map box while the pan tool is active.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContextMenuStrip PanToolContextMenuStrip
        {
            get { return panToolContextMenuStrip; }
            set
            {
                panToolContextMenuStrip = value;
                // Applies the new menu at once if the pan tool is already active; otherwise it is
                // attached at the next switch to the pan tool.
                MapBox_ActiveToolChanged(mapBox.ActiveTool);
            }
        }

        #endregion

        #region public methods

        /// <summary>Makes the layer the one the query tools ask (a layer that cannot be queried clears it).</summary>
        public void SetQueryLayer(PresistableLayer layer)
        {
            // A null layer, or one whose Layer does not implement ICanQueryLayer, clears both the
            // map box's query layer and CurrentQueryLayer, so CurrentQueryLayer never names a
            // layer the map box cannot query.
            var queryLayer = layer == null ? null : layer.Layer as ICanQueryLayer;
            // The layer's own query switch is turned on as well, besides making it the map box's
            // query layer.
            if (queryLayer != null) queryLayer.IsQueryEnabled = true;
            mapBox.QueryLayer = queryLayer;
            CurrentQueryLayer = queryLayer == null ? null : layer;
        }

        public void RefreshMap()
        {
            RefreshMap(false);
        }

        /// <summary>Draws the map again (with the legends when refreshLegends).</summary>
        public void RefreshMap(bool refreshLegends)
        {
            // Calls from other threads are posted to the UI thread with BeginInvoke, which does
            // not wait, so the redraw happens after this returns; before the handle exists the
            // call runs directly on the calling thread.
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new Action(() => RefreshMap(refreshLegends)));
                return;
            }
            // Legends are rebuilt before the redraw so the panel matches the layers being drawn.
            if (refreshLegends) RefreshLegends();
            mapBox.Refresh();
        }

        /// <summary>Shows the layer manager's legend entries in the legend panel.</summary>
        public void RefreshLegends()
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new Action(RefreshLegends));
                return;
            }
            // Old picture boxes are disposed, not only removed, so their handles are released; the
            // ToList copy is needed because disposing a control removes it from the collection
            // being enumerated.
            foreach (Control c in legendPanel.Controls.Cast<Control>().ToList()) c.Dispose();
            legendPanel.Controls.Clear();
            if (layerManager != null)
                foreach (var entry in layerManager.LegendsEntries)
                    legendPanel.Controls.Add(new PictureBox { Image = entry, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(2) });
            legendPanel.Visible = showLegendWindow && HasLegend;
        }

        /// <summary>
        /// A picture of the current view at the view's size: the map with title, time, north arrow,
        /// scale, marker lines, legends and small graphs as the view asks.
        /// </summary>
        public Image GenerateImageWithLegends(MapImageView view, object realTimeGraphManager)
        {
            var source = mapBox.Map;
            // The picture is at least 16×16; a 60-pixel band is kept on top only when a title or
            // subtitle is given, and the map fills the rest, e.g. an 800×600 view with a title
            // gets an 800×540 map drawn at y=60.
            int width = Math.Max(16, view.Width), height = Math.Max(16, view.Height);
            int top = string.IsNullOrEmpty(view.Title) && string.IsNullOrEmpty(view.SubTitle) ? 0 : 60;
            // Works on a clone whose size and zoom are changed below, so the map shown in the map
            // box keeps its own.
            var map = source.Clone();
            // The picture's own north arrow and scale bar take the place of the map's (they would lie over them).
            foreach (var decoration in map.Decorations.Where(d => view.ShowNorthArrow && d is SharpMap.Rendering.Decoration.NorthArrow
                || view.ShowHorizontalScale && d is SharpMap.Rendering.Decoration.ScaleBar.ScaleBar).ToList())
                map.Decorations.Remove(decoration);
            map.Size = new Size(width, height - top);
            // Zooms to the extent the map box currently shows, so the picture covers at least that
            // area at the picture's size.
            map.ZoomToBox(source.Envelope);
            var image = new Bitmap(width, height);
            using (var g = Graphics.FromImage(image))
            using (var mapImage = map.GetMap())
            using (var text = new SolidBrush(Color.Black))
            using (var titleFont = new Font(FontFamily.GenericSansSerif, 16f, FontStyle.Bold))
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Drawn unscaled below the title band; everything drawn later lies over the map.
                g.DrawImageUnscaled(mapImage, 0, top);
                if (top > 0)
                {
                    g.DrawString(view.Title ?? string.Empty, titleFont, text, 8, 4);
                    g.DrawString(view.SubTitle ?? string.Empty, font, text, 10, 34);
                }
                // A positive step is required: with zero or a negative step the loops in
                // DrawMarkerLines would never reach the envelope's end.
                if (view.MarkerLines && view.MarkerStep > 0) DrawMarkerLines(g, map, top, view.MarkerStep, font);
                if (view.ShowTime)
                {
                    // The display time from DateTimeManager is drawn top right on a white box just
                    // below the title band, so it stays readable over the map.
                    var time = DateTimeManager.Instance.DisplayTime.ToString("yyyy-MM-dd HH:mm");
                    var size = g.MeasureString(time, font);
                    g.FillRectangle(Brushes.White, width - size.Width - 12, top + 4, size.Width + 8, size.Height + 4);
                    g.DrawString(time, font, text, width - size.Width - 8, top + 6);
                }
                if (view.ShowNorthArrow) DrawNorthArrow(g, view.NorthArrowX, view.NorthArrowY, font, map);
                if (view.ShowHorizontalScale) DrawScale(g, map, view, font);
                // Legend builds a fresh bitmap, disposed here after it is drawn in the lower right
                // corner, 4 pixels from the edges.
                var legend = Legend;
                if (legend != null)
                    using (legend)
                        g.DrawImage(legend, width - legend.Width - 4, height - legend.Height - 4, legend.Width, legend.Height);
                // Mini graphs are placed left to right along the bottom edge, 4 pixels apart,
                // starting at x=4; e.g. graphs 100 and 80 wide sit at x=4 and x=108.
                int graphX = 4;
                // A mini graph holds a small graph of the real-time graph manager: its chart is the manager's panel for it.
                var manager = realTimeGraphManager as CalviNor.XYGraph.UI.UCRealTimeGraphManager;
                // A SmallGraph that is itself a Control is drawn as it is; otherwise the manager's
                // panel whose RealTimeGraph is that graph is used, and graphs with neither are
                // skipped.
                foreach (var graph in view.MiniGraphs.Select(m => m.SmallGraph as Control
                    ?? (manager == null ? null : manager.ucRealTimeGraphs.FirstOrDefault(c => c.RealTimeGraph == m.SmallGraph))).Where(c => c != null))
                {
                    // At least 1×1, so a graph panel with no size still gives a valid bitmap.
                    using (var picture = new Bitmap(Math.Max(1, graph.Width), Math.Max(1, graph.Height)))
                    {
                        using (var pictureGraphics = Graphics.FromImage(picture))
                            DrawControl(pictureGraphics, graph, Point.Empty);
                        g.DrawImage(picture, graphX, height - picture.Height - 4);
                        graphX += picture.Width + 4;
                    }
                }
            }
            return image;
        }

        /// <summary>Draws the control and, over it, its visible children (Mono's DrawToBitmap draws the control alone).</summary>
        static void DrawControl(Graphics g, Control control, Point at)
        {
            // Each visible child is drawn over its parent at its offset, accumulated down the
            // recursion; Reverse draws the collection's last control first, so index 0, which
            // WinForms shows in front, ends on top.
            using (var picture = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
            {
                control.DrawToBitmap(picture, new Rectangle(0, 0, picture.Width, picture.Height));
                g.DrawImage(picture, at);
            }
            foreach (Control child in control.Controls.Cast<Control>().Where(c => c.Visible).Reverse())
                DrawControl(g, child, new Point(at.X + child.Left, at.Y + child.Top));
        }

        #endregion

        #region drawing of the picture

        /// <summary>
        /// Draws dashed grid lines at each multiple of step inside the map's envelope, labelled
        /// with their value and shifted down by top for the title band. The first line is the first
        /// multiple at or after the minimum, e.g. MinX 123 with step 50 gives lines at 150, 200 and
        /// so on. More than 200 lines in either direction draws nothing at all, e.g. an envelope
        /// 10000 wide with step 10.
        /// </summary>
        static void DrawMarkerLines(Graphics g, SharpMap.Map map, int top, double step, Font font)
        {
            var env = map.Envelope;
            if (env.Width / step > 200 || env.Height / step > 200) return;
            using (var pen = new Pen(Color.FromArgb(128, Color.Gray)) { DashStyle = DashStyle.Dash })
            using (var brush = new SolidBrush(Color.DimGray))
            {
                for (double x = Math.Ceiling(env.MinX / step) * step; x <= env.MaxX; x += step)
                {
                    // WorldToImage gives a pixel within the map image, so vertical lines use only
                    // its X, and horizontal lines add top to its Y.
                    var p = map.WorldToImage(new Coordinate(x, env.MinY));
                    g.DrawLine(pen, p.X, top, p.X, top + map.Size.Height);
                    g.DrawString(x.ToString("G6"), font, brush, p.X + 2, top + map.Size.Height - 16);
                }
                for (double y = Math.Ceiling(env.MinY / step) * step; y <= env.MaxY; y += step)
                {
                    var p = map.WorldToImage(new Coordinate(env.MinX, y));
                    g.DrawLine(pen, 0, top + p.Y, map.Size.Width, top + p.Y);
                    g.DrawString(y.ToString("G6"), font, brush, 2, top + p.Y + 2);
                }
            }
        }

        /// <summary>An arrow pointing north, turned about (x, y) as the map's rotation (MapTransform) turns the map.</summary>
        static void DrawNorthArrow(Graphics g, int x, int y, Font font, SharpMap.Map map)
        {
            // Saving and restoring the graphics state keeps the rotation from affecting anything
            // drawn after the arrow.
            var state = g.Save();
            var rotation = map.MapTransform.Elements;
            g.TranslateTransform(x, y);
            // Angle of the map transform's first row in degrees: an identity transform gives 0 and
            // the arrow points straight up.
            g.RotateTransform((float)(Math.Atan2(rotation[1], rotation[0]) * 180 / Math.PI));
            g.TranslateTransform(-x, -y);
            // Tip 25 pixels above (x, y), base corners 10 pixels below and to each side, with a
            // notch at y+3; the N sits above the tip.
            var arrow = new[] { new PointF(x, y - 25), new PointF(x + 10, y + 10), new PointF(x, y + 3), new PointF(x - 10, y + 10) };
            g.FillPolygon(Brushes.Black, arrow);
            g.DrawString("N", font, Brushes.Black, x - 5, y - 42);
            g.Restore(state);
        }

        /// <summary>A scale bar HorizontalScaleSize pixels long labelled with its length (km for geographic maps).</summary>
        void DrawScale(Graphics g, SharpMap.Map map, MapImageView view, Font font)
        {
            // The bar is at least 10 pixels long.
            int x = view.HorizontalScaleLocationX, y = view.HorizontalScaleLocationY, length = Math.Max(10, view.HorizontalScaleSize);
            // PixelSize is map units per pixel, so this is the bar's length in map units, e.g. 100
            // pixels at 0.5 units per pixel is 50 units.
            double worldLength = length * map.PixelSize;
            string label;
            // Geographic maps convert degrees to km at 111.32 km per degree scaled by the cosine
            // of the centre latitude, e.g. 1 degree at latitude 60 gives 55.66 km. Web Mercator
            // metres are scaled by the cosine of the latitude recovered from the centre's Y. Other
            // maps show metres, or km from 1000 up, e.g. 2500 gives "2.5 km" and 750 gives "750
            // m".
            if (layerManager != null && layerManager.IsGeographic)
                label = (worldLength * 111.32 * Math.Cos(map.Center.Y * Math.PI / 180)).ToString("0.##") + " km";
            else if (layerManager != null && layerManager.MapInWebMercator)
                label = (worldLength * Math.Cos(Math.Atan(Math.Sinh(map.Center.Y / 6378137.0))) / 1000).ToString("0.##") + " km";
            else
                label = worldLength >= 1000 ? (worldLength / 1000).ToString("0.##") + " km" : worldLength.ToString("0.#") + " m";
            // Black first half, white second half; an odd length puts the extra pixel in the white
            // half, e.g. 101 gives 50 black and 51 white.
            g.FillRectangle(Brushes.Black, x, y, length / 2, 6);
            g.FillRectangle(Brushes.White, x + length / 2, y, length - length / 2, 6);
            g.DrawRectangle(Pens.Black, x, y, length, 6);
            g.DrawString(label, font, Brushes.Black, x + length + 6, y - 4);
        }

        #endregion

        #region map box events

        void LayerManager_LayerListChanged(object sender, LayerManagerEvent e)
        {
            // Goes through RefreshMap, so a change raised on another thread is still handled on
            // the UI thread.
            RefreshMap(true);
        }

        void MapBox_ActiveToolChanged(MapBox.Tools tool)
        {
            // The pan tool's menu is attached only while that tool is active, so right clicks with
            // other tools open no menu.
            mapBox.ContextMenuStrip = tool == MapBox.Tools.Pan ? panToolContextMenuStrip : null;
        }

        void MapBox_MouseMove(Coordinate worldPos, MouseEventArgs imagePos)
        {
            // Returning early leaves the last coordinates shown.
            if (!ShowMouseCoordinates || worldPos == null) return;
            var c = layerManager == null ? worldPos : layerManager.GetTransformedCoordiante(worldPos);
            // Degrees are shown when the map is geographic or mouse coordinates are transformed to
            // WGS84, as decimal degrees or degrees-minutes-seconds; other maps show X and Y with
            // two decimals.
            bool degrees = layerManager != null && (layerManager.IsGeographic || layerManager.TransformMouseCoordinatesToWGS84);
            coordinatesLabel.Text = degrees && layerManager.ShowInDecimalDegrees
                ? string.Format("Lon {0:0.00000}  Lat {1:0.00000}", c.X, c.Y)
                : degrees ? "Lon " + Dms(c.X) + "  Lat " + Dms(c.Y)
                : string.Format("X {0:0.##}  Y {1:0.##}", c.X, c.Y);
        }

        /// <summary>
        /// Splits a value into whole degrees, whole minutes and seconds with one decimal, keeping
        /// the sign in front, e.g. -12.5125 gives -12°30'45.0".
        /// </summary>
        static string Dms(double value)
        {
            double a = Math.Abs(value);
            int d = (int)a;
            int m = (int)((a - d) * 60);
            double s = ((a - d) * 60 - m) * 60;
            return (value < 0 ? "-" : "") + d + "°" + m.ToString("00") + "'" + s.ToString("00.0") + "\"";
        }

        void MapBox_MapQueried(FeatureDataTable data)
        {
            // No window when results are turned off or the query found no rows.
            if (!AllowDlgQueryResults || data == null || data.Rows.Count == 0) return;
            var table = new DataTable(CurrentQueryLayer == null ? "Query" : CurrentQueryLayer.LayerName);
            foreach (DataColumn column in data.Columns)
                table.Columns.Add(column.ColumnName, column.DataType.IsValueType || column.DataType == typeof(string) ? column.DataType : typeof(string));
            foreach (DataRow row in data.Rows)
                table.Rows.Add(row.ItemArray.Select(v => v is IConvertible || v == null || v == DBNull.Value ? v : v.ToString()).ToArray());
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false };
            var form = new Form { Text = "Query results - " + table.TableName, Size = new Size(500, 300), StartPosition = FormStartPosition.CenterParent };
            form.Controls.Add(grid);
            // Shown modeless with this control as owner, so every query opens a further window.
            form.Show(this);
        }

        void MapBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left-button release with the query tool selects; other tools and buttons are
            // left to the map box.
            if (layerManager == null || e.Button != MouseButtons.Left || mapBox.ActiveTool != MapBox.Tools.Query) return;
            // Both searches below use this same world box built around the clicked point.
            var box = layerManager.ImageBBToWorldBB(e.Location, 5);
            var objects = layerManager.GetBusinessObjectsInBoundingBox(box, true);
            if (objects.Count > 0 && EntitySelected != null)
                EntitySelected(this, new EntitySelectedEventArgs(objects[0].BusinessObject));
            var geometries = layerManager.GetGeometryObjectsInBoundingBox(box, true);
            // Replaced on every query click, so clicking where there is no geometry object cancels
            // a pending edition.
            editedGeometry = geometries.Count > 0 ? geometries[0] : null;
        }

        void MapBox_GeometryDefined(IGeometry geometry)
        {
            // DrawConcluded is always raised first, also for a geometry that concludes an edition.
            if (DrawConcluded != null) DrawConcluded(this, new DrawConcludedEventArgs(geometry));
            if (editedGeometry != null)
            {
                var edited = editedGeometry;
                // Cleared before the event is raised, so nothing the handler triggers sees the
                // same geometry still pending.
                editedGeometry = null;
                if (GeometryEditionConcluded != null) GeometryEditionConcluded(this, new GeometryEditionConcludedEventArgs(edited, geometry));
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing keeps the layer manager from calling into this control after it is
            // disposed.
            if (disposing && layerManager != null) layerManager.LayerListChanged -= LayerManager_LayerListChanged;
            base.Dispose(disposing);
        }
    }
}
