// Stand-in for the DockPanelSuite VS2005 theme (package DockPanelSuite.ThemeVS2005, not served).
// DockPanelSuite 3.1.1 ships no theme and its DockPanel throws when shown without one. This is the
// smallest ThemeBase that shows and docks DockContent under Mono: captions (with pin and close buttons),
// tab strips, auto-hide strips and window, dock windows and splitters, drawn with plain GDI+ in the colours
// of the theme's DockPanelSkin (system colours). The docking itself stays in DockPanelSuite. Dragging
// windows to dock them is left out (the drag outline and dock indicators are inert): DockPanelSuite turns
// end-user docking off under Mono (AllowEndUserDocking is false there and cannot be set).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>Classic (skin coloured) theme; set it on a DockPanel before the panel is shown.</summary>
    public class VS2005Theme : ThemeBase
    {
        public VS2005Theme()
        {
            Skin = new DockPanelSkin();
            // Caption colours of the classic look (the version 2 default skin).
            var toolWindow = Skin.DockPaneStripSkin.ToolWindowGradient;
            toolWindow.ActiveCaptionGradient.StartColor = SystemColors.GradientActiveCaption;
            toolWindow.ActiveCaptionGradient.EndColor = SystemColors.ActiveCaption;
            toolWindow.ActiveCaptionGradient.LinearGradientMode = LinearGradientMode.Vertical;
            toolWindow.ActiveCaptionGradient.TextColor = SystemColors.ActiveCaptionText;
            toolWindow.InactiveCaptionGradient.StartColor = SystemColors.GradientInactiveCaption;
            toolWindow.InactiveCaptionGradient.EndColor = SystemColors.GradientInactiveCaption;
            toolWindow.InactiveCaptionGradient.LinearGradientMode = LinearGradientMode.Vertical;
            toolWindow.InactiveCaptionGradient.TextColor = SystemColors.ControlText;
            Skin.DockPaneStripSkin.DocumentGradient.ActiveTabGradient.StartColor = SystemColors.ControlLightLight;
            Skin.DockPaneStripSkin.DocumentGradient.ActiveTabGradient.EndColor = SystemColors.ControlLightLight;
            ImageService = new GlyphImageService();
            ShowAutoHideContentOnHover = true;
            var factories = new VS2005Factories();
            Extender.DockPaneCaptionFactory = factories;
            Extender.DockPaneStripFactory = factories;
            Extender.AutoHideStripFactory = factories;
            Extender.AutoHideWindowFactory = factories;
            Extender.DockWindowFactory = factories;
            Extender.DockPaneSplitterControlFactory = factories;
            Extender.WindowSplitterControlFactory = factories;
            Extender.DockOutlineFactory = factories;
            Extender.DockIndicatorFactory = factories;
            Extender.PaneIndicatorFactory = factories;
            Extender.PanelIndicatorFactory = factories;
        }
    }

    internal sealed class VS2005Factories :
        DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory,
        DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
        DockPanelExtender.IDockWindowFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
        DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockOutlineFactory,
        DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IPaneIndicatorFactory,
        DockPanelExtender.IPanelIndicatorFactory
    {
        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new VS2005DockPaneCaption(pane); }
        public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new VS2005DockPaneStrip(pane); }
        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new VS2005AutoHideStrip(panel); }
        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new VS2005AutoHideWindow(panel); }
        public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new VS2005DockWindow(dockPanel, dockState); }
        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
        public SplitterBase CreateSplitterControl(ISplitterHost host) { return new VS2005WindowSplitter(host); }

        // DockPanel wants every factory set, but the drag-docking ones are never used under Mono, where
        // DockPanelSuite turns end-user docking off: their parts are inert.
        public DockOutlineBase CreateDockOutline() { return new InertDockOutline(); }
        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) { return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler); }
        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new InertIndicator(); }
        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new InertIndicator(); }
    }

    /// <summary>Small drawn glyphs (close, pin, drop-down) instead of the theme's bitmaps.</summary>
    internal sealed class GlyphImageService : IImageService
    {
        private Bitmap close, pin, pinned, down;

        private static Bitmap Draw(int w, int h, Action<Graphics> draw)
        {
            var bmp = new Bitmap(w, h);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                draw(g);
            }
            return bmp;
        }

        private Bitmap Close { get { return close ?? (close = Draw(16, 16, g => { g.DrawLine(Pens.Black, 4, 4, 11, 11); g.DrawLine(Pens.Black, 4, 11, 11, 4); })); } }
        private Bitmap AutoHide { get { return pin ?? (pin = Draw(16, 16, g => { g.DrawRectangle(Pens.Black, 6, 3, 4, 6); g.DrawLine(Pens.Black, 4, 9, 12, 9); g.DrawLine(Pens.Black, 8, 10, 8, 13); })); } }
        private Bitmap Dock { get { return pinned ?? (pinned = Draw(16, 16, g => { g.DrawRectangle(Pens.Black, 6, 5, 6, 4); g.DrawLine(Pens.Black, 6, 3, 6, 11); g.DrawLine(Pens.Black, 2, 7, 5, 7); })); } }
        private Bitmap Down { get { return down ?? (down = Draw(16, 16, g => g.FillPolygon(Brushes.Black, new[] { new Point(4, 6), new Point(12, 6), new Point(8, 10) }))); } }

        // Dock indicator images: only used while dragging a window, which DockPanelSuite turns off under Mono.
        public Bitmap Dockindicator_PaneDiamond { get { return null; } }
        public Bitmap Dockindicator_PaneDiamond_Fill { get { return null; } }
        public Bitmap Dockindicator_PaneDiamond_Hotspot { get { return null; } }
        public Bitmap DockIndicator_PaneDiamond_HotspotIndex { get { return null; } }
        public Image DockIndicator_PanelBottom { get { return null; } }
        public Image DockIndicator_PanelFill { get { return null; } }
        public Image DockIndicator_PanelLeft { get { return null; } }
        public Image DockIndicator_PanelRight { get { return null; } }
        public Image DockIndicator_PanelTop { get { return null; } }
        public Bitmap DockPane_Close { get { return Close; } }
        public Bitmap DockPane_List { get { return Down; } }
        public Bitmap DockPane_Dock { get { return Dock; } }
        public Bitmap DockPaneActive_AutoHide { get { return AutoHide; } }
        public Bitmap DockPane_Option { get { return Down; } }
        public Bitmap DockPane_OptionOverflow { get { return Down; } }
        public Bitmap DockPaneActive_Close { get { return Close; } }
        public Bitmap DockPaneActive_Dock { get { return Dock; } }
        public Bitmap DockPaneActive_Option { get { return Down; } }
        public Bitmap DockPaneHover_Close { get { return Close; } }
        public Bitmap DockPaneHover_List { get { return Down; } }
        public Bitmap DockPaneHover_Dock { get { return Dock; } }
        public Bitmap DockPaneActiveHover_AutoHide { get { return AutoHide; } }
        public Bitmap DockPaneHover_Option { get { return Down; } }
        public Bitmap DockPaneHover_OptionOverflow { get { return Down; } }
        public Bitmap DockPanePress_Close { get { return Close; } }
        public Bitmap DockPanePress_List { get { return Down; } }
        public Bitmap DockPanePress_Dock { get { return Dock; } }
        public Bitmap DockPanePress_AutoHide { get { return AutoHide; } }
        public Bitmap DockPanePress_Option { get { return Down; } }
        public Bitmap DockPanePress_OptionOverflow { get { return Down; } }
        public Bitmap DockPaneActiveHover_Close { get { return Close; } }
        public Bitmap DockPaneActiveHover_Dock { get { return Dock; } }
        public Bitmap DockPaneActiveHover_Option { get { return Down; } }
        public Image TabActive_Close { get { return Close; } }
        public Image TabInactive_Close { get { return Close; } }
        public Image TabLostFocus_Close { get { return Close; } }
        public Image TabHoverActive_Close { get { return Close; } }
        public Image TabHoverInactive_Close { get { return Close; } }
        public Image TabHoverLostFocus_Close { get { return Close; } }
        public Image TabPressActive_Close { get { return Close; } }
        public Image TabPressInactive_Close { get { return Close; } }
        public Image TabPressLostFocus_Close { get { return Close; } }
    }

    internal static class ThemeDrawing
    {
        public static void Gradient(Graphics g, Rectangle rect, DockPanelGradient gradient)
        {
            if (rect.Width <= 0 || rect.Height <= 0) return;
            using (var brush = new LinearGradientBrush(rect, gradient.StartColor, gradient.EndColor, gradient.LinearGradientMode))
                g.FillRectangle(brush, rect);
        }

        public static Button GlyphButton(Image image, EventHandler click)
        {
            var button = new Button { Image = image, FlatStyle = FlatStyle.Flat, TabStop = false, Size = new Size(16, 16), BackColor = Color.Transparent };
            button.FlatAppearance.BorderSize = 0;
            button.Click += click;
            return button;
        }
    }

    /// <summary>Tool window caption: title, auto-hide pin and close button.</summary>
    internal sealed class VS2005DockPaneCaption : DockPaneCaptionBase
    {
        private readonly Button closeButton;
        private readonly Button pinButton;

        public VS2005DockPaneCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            var images = pane.DockPanel.Theme.ImageService;
            closeButton = ThemeDrawing.GlyphButton(images.DockPane_Close, (s, e) => DockPane.CloseActiveContent());
            pinButton = ThemeDrawing.GlyphButton(images.DockPane_Dock, (s, e) => DockPane.DockState = DockHelper.ToggleAutoHideState(DockPane.DockState));
            Controls.Add(closeButton);
            Controls.Add(pinButton);
        }

        private DockPaneStripToolWindowGradient Gradients { get { return DockPane.DockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient; } }

        protected override int MeasureHeight()
        {
            return Math.Max(Font.Height, 16) + 6;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var gradient = DockPane.IsActivated ? Gradients.ActiveCaptionGradient : Gradients.InactiveCaptionGradient;
            ThemeDrawing.Gradient(e.Graphics, ClientRectangle, gradient);
            var textRect = new Rectangle(4, 0, Math.Max(0, ButtonsLeft - 4), Height);
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, textRect, gradient.TextColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        // Control.Visible reads false while the pane is hidden, so the wanted state is kept here.
        private bool showClose, showPin;

        private int ButtonsLeft
        {
            get
            {
                int left = Width;
                if (showClose) left = closeButton.Left;
                if (showPin) left = pinButton.Left;
                return left;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var content = DockPane.ActiveContent;
            showClose = content != null && content.DockHandler.CloseButtonVisible;
            showPin = DockPane.DockState != DockState.Float && DockPane.DockState != DockState.Document;
            closeButton.Visible = showClose;
            closeButton.Enabled = content != null && content.DockHandler.CloseButton;
            pinButton.Visible = showPin;
            pinButton.Image = DockHelper.IsDockStateAutoHide(DockPane.DockState)
                ? DockPane.DockPanel.Theme.ImageService.DockPaneActive_AutoHide
                : DockPane.DockPanel.Theme.ImageService.DockPane_Dock;
            int top = (Height - closeButton.Height) / 2;
            int x = Width - 2;
            if (showClose) { x -= closeButton.Width; closeButton.Location = new Point(x, top); }
            if (showPin) { x -= pinButton.Width; pinButton.Location = new Point(x, top); }
            base.OnLayout(levent);
        }

        protected override void OnRefreshChanges()
        {
            PerformLayout();
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PerformLayout();
        }
    }

    /// <summary>Tabs of a pane: on top for documents, at the bottom for tool windows with more than one content.</summary>
    internal sealed class VS2005DockPaneStrip : DockPaneStripBase
    {
        private readonly Button closeButton;

        public VS2005DockPaneStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            closeButton = ThemeDrawing.GlyphButton(pane.DockPanel.Theme.ImageService.DockPane_Close, (s, e) => DockPane.CloseActiveContent());
            Controls.Add(closeButton);
        }

        private bool IsDocument { get { return Appearance == DockPane.AppearanceStyle.Document; } }

        private DockPaneStripGradient Gradients
        {
            get
            {
                var skin = DockPane.DockPanel.Theme.Skin.DockPaneStripSkin;
                return IsDocument ? skin.DocumentGradient : (DockPaneStripGradient)skin.ToolWindowGradient;
            }
        }

        protected override int MeasureHeight()
        {
            if (!IsDocument && (DockPane.IsAutoHide || Tabs.Count <= 1))
                return 0;
            return Math.Max(Font.Height, 16) + (IsDocument ? 8 : 6);
        }

        private void CalculateTabs()
        {
            var content = DockPane.ActiveContent;
            bool showClose = IsDocument && content != null && content.DockHandler.CloseButtonVisible;
            closeButton.Visible = showClose;
            closeButton.Location = new Point(Width - closeButton.Width - 2, (Height - closeButton.Height) / 2);
            int available = Width - 4 - (showClose ? closeButton.Width + 4 : 0);
            var widths = new int[Tabs.Count];
            int total = 0;
            for (int i = 0; i < Tabs.Count; i++)
            {
                widths[i] = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                total += widths[i];
            }
            int x = 2;
            for (int i = 0; i < Tabs.Count; i++)
            {
                int w = total > available && total > 0 ? Math.Max(16, widths[i] * available / total) : widths[i];
                Tabs[i].Rectangle = IsDocument ? new Rectangle(x, 2, w, Height - 2) : new Rectangle(x, 0, w, Height - 2);
                x += w;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            CalculateTabs();
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            CalculateTabs();
            var gradients = Gradients;
            ThemeDrawing.Gradient(e.Graphics, ClientRectangle, gradients.DockStripGradient);
            for (int i = 0; i < Tabs.Count; i++)
            {
                var tab = Tabs[i];
                var rect = tab.Rectangle ?? Rectangle.Empty;
                bool active = tab.Content == DockPane.ActiveContent;
                var gradient = active ? gradients.ActiveTabGradient : gradients.InactiveTabGradient;
                ThemeDrawing.Gradient(e.Graphics, rect, gradient);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                var font = active && IsDocument && DockPane.IsActiveDocumentPane ? new Font(Font, FontStyle.Bold) : Font;
                TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, font, rect, gradient.TextColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                if (font != Font) font.Dispose();
            }
        }

        protected override void OnRefreshChanges()
        {
            PerformLayout();
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PerformLayout();
        }

        protected override void EnsureTabVisible(IDockContent content)
        {
            Invalidate();
        }

        protected override int HitTest(Point point)
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i].Rectangle.HasValue && Tabs[i].Rectangle.Value.Contains(point))
                    return i;
            }
            return -1;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            return tab.Rectangle ?? Rectangle.Empty;
        }

        public override GraphicsPath GetOutline(int index)
        {
            var path = new GraphicsPath();
            path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
            return path;
        }
    }

    /// <summary>The strips along the panel edges that hold the tabs of auto-hidden windows.</summary>
    internal sealed class VS2005AutoHideStrip : AutoHideStripBase
    {
        private static readonly DockState[] States = { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide };
        private readonly Dictionary<IDockContent, Rectangle> tabRects = new Dictionary<IDockContent, Rectangle>();

        public VS2005AutoHideStrip(DockPanel panel) : base(panel)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private AutoHideStripSkin Skin { get { return DockPanel.Theme.Skin.AutoHideStripSkin; } }

        protected override int MeasureHeight()
        {
            return Math.Max(Font.Height, 16) + 6;
        }

        private void CalculateTabs()
        {
            tabRects.Clear();
            foreach (var state in States)
            {
                var strip = GetTabStripRectangle(state);
                bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                int pos = (vertical ? strip.Top : strip.Left) + 2;
                foreach (Pane pane in GetPanes(state))
                {
                    foreach (Tab tab in pane.AutoHideTabs)
                    {
                        int len = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                        tabRects[tab.Content] = vertical ? new Rectangle(strip.X, pos, strip.Width, len) : new Rectangle(pos, strip.Y, len, strip.Height);
                        pos += len + 2;
                    }
                    pos += 8;
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            CalculateTabs();
            base.OnLayout(levent);
            // The strip covers the whole panel and relies on its Region to let the dock windows show
            // through; Mono clips painting to the Region but the window still hides what lies below,
            // so the strip is kept behind the dock windows (none of them overlap the strips).
            if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
                SendToBack();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            CalculateTabs();
            ThemeDrawing.Gradient(e.Graphics, ClientRectangle, Skin.DockStripGradient);
            foreach (var pair in tabRects)
            {
                var rect = pair.Value;
                ThemeDrawing.Gradient(e.Graphics, rect, Skin.TabGradient);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                using (var brush = new SolidBrush(Skin.TabGradient.TextColor))
                {
                    if (rect.Height > rect.Width)
                    {
                        // Text along the left and right strips is drawn flat and turned by 90 degrees
                        // (a rotated Graphics loses some of it under Mono).
                        using (var flat = new Bitmap(rect.Height, rect.Width))
                        {
                            using (var g = Graphics.FromImage(flat))
                            {
                                g.Clear(Color.Transparent);
                                g.DrawString(pair.Key.DockHandler.TabText, Font, brush, new RectangleF(0, 0, rect.Height, rect.Width), format);
                            }
                            flat.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            e.Graphics.DrawImageUnscaled(flat, rect.Location);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString(pair.Key.DockHandler.TabText, Font, brush, rect, format);
                    }
                }
            }
        }

        protected override void OnRefreshChanges()
        {
            PerformLayout();
            Invalidate();
        }

        protected override IDockContent HitTest(Point point)
        {
            foreach (var pair in tabRects)
            {
                if (pair.Value.Contains(point))
                    return pair.Key;
            }
            return null;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            Rectangle rect;
            return tabRects.TryGetValue(tab.Content, out rect) ? rect : Rectangle.Empty;
        }
    }

    /// <summary>The window that slides out of an auto-hide strip: the active pane beside a splitter.</summary>
    internal sealed class VS2005AutoHideWindow : DockPanel.AutoHideWindowControl
    {
        public VS2005AutoHideWindow(DockPanel dockPanel) : base(dockPanel)
        {
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            DockPadding.All = 0;
            if (DockState == DockState.DockLeftAutoHide) m_splitter.Dock = DockStyle.Right;
            else if (DockState == DockState.DockRightAutoHide) m_splitter.Dock = DockStyle.Left;
            else if (DockState == DockState.DockTopAutoHide) m_splitter.Dock = DockStyle.Bottom;
            else if (DockState == DockState.DockBottomAutoHide) m_splitter.Dock = DockStyle.Top;
            var shown = ClientRectangle;
            int size = DockPanel.Theme.Measures.AutoHideSplitterSize;
            if (DockState == DockState.DockLeftAutoHide) shown.Width -= size;
            else if (DockState == DockState.DockRightAutoHide) { shown.X += size; shown.Width -= size; }
            else if (DockState == DockState.DockTopAutoHide) shown.Height -= size;
            else if (DockState == DockState.DockBottomAutoHide) { shown.Y += size; shown.Height -= size; }
            var hidden = new Rectangle(-shown.Width, shown.Y, shown.Width, shown.Height);
            foreach (Control control in Controls)
            {
                var pane = control as DockPane;
                if (pane != null)
                    pane.Bounds = pane == ActivePane ? shown : hidden;
            }
            base.OnLayout(levent);
        }
    }

    internal sealed class VS2005DockWindow : DockWindow
    {
        public VS2005DockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState)
        {
        }
    }

    /// <summary>Splitter of a dock window or an auto-hide window; dragging it resizes the window.</summary>
    internal sealed class VS2005WindowSplitter : SplitterBase
    {
        private readonly ISplitterHost host;

        public VS2005WindowSplitter(ISplitterHost host)
        {
            this.host = host;
            BackColor = SystemColors.Control;
        }

        protected override int SplitterSize
        {
            get { return host.IsDockWindow ? host.DockPanel.Theme.Measures.SplitterSize : host.DockPanel.Theme.Measures.AutoHideSplitterSize; }
        }

        protected override void StartDrag()
        {
            host.DockPanel.BeginDrag(host as ISplitterDragSource, ((Control)host).RectangleToScreen(Bounds));
        }
    }

    internal sealed class InertDockOutline : DockOutlineBase
    {
        protected override void OnShow()
        {
        }

        protected override void OnClose()
        {
        }
    }

    internal sealed class InertIndicator : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
    {
        public GraphicsPath DisplayingGraphicsPath { get { return new GraphicsPath(); } }
        public DockStyle Status { get; set; }

        public DockStyle HitTest(Point pt)
        {
            return DockStyle.None;
        }
    }
}
