// Stand-in for Qios.DevSuite.Components.Ribbon (not served): the ribbon built on WinForms controls. A QRibbon
// holds only QRibbonPages as child controls and draws their tabs (ordered by ButtonOrder) and the application
// button; the active page shows its QRibbonPanels side by side, with scroll buttons at its edges when they are
// wider than the page; a panel is a ToolStrip whose QRibbonItems (ToolStripButtons) raise ItemActivated when
// clicked. Moving a page or a panel to another ribbon (as the modules do with the main window's ribbon) moves
// its controls, so their items keep working there. QRibbonForm and QRibbonCaption keep the native window frame
// and title bar.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Qios.DevSuite.Components.Ribbon
{
    /// <summary>A form carrying a ribbon; it keeps the native frame.</summary>
    public class QRibbonForm : Form
    {
    }

    /// <summary>The caption bar of a ribbon form; the native title bar does its work, so it takes no room.</summary>
    public class QRibbonCaption : Control, ISupportInitialize
    {
        public QRibbonCaption()
        {
            Configuration = new QPartConfiguration();
            Dock = DockStyle.Top;
            TabStop = false;
        }

        public QPartConfiguration Configuration { get; private set; }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, 0, specified);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>The button at the left of the tabs; a click opens its ChildWindow (the application menu).</summary>
    public class QRibbonApplicationButton : Component, IQCompositeItem
    {
        private Image foregroundImage;
        private QRibbonMenuWindow childWindow;

        public event QCompositeEventHandler ItemActivated;

        public string Title { get; set; }

        /// <summary>The menu opened by the button; the button becomes its ParentItem.</summary>
        public QRibbonMenuWindow ChildWindow
        {
            get { return childWindow; }
            set
            {
                childWindow = value;
                if (value != null)
                    value.ParentItem = this;
            }
        }

        /// <summary>The ribbon showing the button.</summary>
        public Control ParentControl { get; internal set; }

        public Image ForegroundImage
        {
            get { return foregroundImage; }
            set
            {
                foregroundImage = value;
                if (ParentControl != null)
                    ParentControl.Invalidate();
            }
        }

        internal void Activate(Point menuLocation)
        {
            if (ItemActivated != null)
                ItemActivated(this, new QCompositeEventArgs(this));
            if (ChildWindow != null && ParentControl != null)
                ChildWindow.Show(ParentControl, menuLocation);
        }
    }

    /// <summary>Tab strip with the pages (its only child controls) below it.</summary>
    public class QRibbon : Control, ISupportInitialize
    {
        private readonly List<KeyValuePair<Rectangle, QRibbonPage>> tabs = new List<KeyValuePair<Rectangle, QRibbonPage>>();
        private QRibbonPage activeTabPage;
        private QRibbonApplicationButton applicationButton;

        public QRibbon()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Font = QGlobalFont.Instance.Font;
            Dock = DockStyle.Top;
        }

        protected override Size DefaultSize
        {
            get { return new Size(400, 125); }
        }

        public Guid PersistGuid { get; set; }

        public QRibbonPage ActiveTabPage
        {
            get { return activeTabPage; }
            set
            {
                activeTabPage = value;
                PerformLayout();
                Invalidate();
            }
        }

        public QRibbonApplicationButton ApplicationButton
        {
            get { return applicationButton; }
            set
            {
                applicationButton = value;
                if (value != null)
                    value.ParentControl = this;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>The pages in tab order: by ButtonOrder, then in the order they were added.</summary>
        internal IEnumerable<QRibbonPage> Pages
        {
            get { return Controls.OfType<QRibbonPage>().Select((page, index) => new { page, index }).OrderBy(p => p.page.ButtonOrder).ThenBy(p => p.index).Select(p => p.page); }
        }

        private int HeaderHeight
        {
            get { return Font.Height + 10; }
        }

        private Rectangle ApplicationButtonBounds
        {
            get { return applicationButton == null ? Rectangle.Empty : new Rectangle(2, 2, 52, HeaderHeight - 4); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as QRibbonPage;
            if (page != null && (activeTabPage == null || !Controls.Contains(activeTabPage)))
                activeTabPage = page;
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == activeTabPage)
                activeTabPage = Pages.FirstOrDefault();
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var pageArea = new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight));
            tabs.Clear();
            int x = applicationButton == null ? 4 : ApplicationButtonBounds.Right + 6;
            foreach (var page in Pages)
            {
                int width = TextRenderer.MeasureText(page.Text ?? string.Empty, Font).Width + 16;
                tabs.Add(new KeyValuePair<Rectangle, QRibbonPage>(new Rectangle(x, 3, width, HeaderHeight - 3), page));
                x += width + 2;
                if (page == activeTabPage)
                    page.Bounds = pageArea;
                page.Visible = page == activeTabPage;
            }
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(SystemColors.Control);
            g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
            if (applicationButton != null)
            {
                var bounds = ApplicationButtonBounds;
                g.FillRectangle(SystemBrushes.Highlight, bounds);
                if (applicationButton.ForegroundImage != null)
                {
                    var image = applicationButton.ForegroundImage;
                    float scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
                    var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
                    g.DrawImage(image, new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height));
                }
                else
                {
                    TextRenderer.DrawText(g, applicationButton.Title ?? "\u2630", Font, bounds, SystemColors.HighlightText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
            foreach (var tab in tabs)
            {
                var rect = tab.Key;
                if (tab.Value == activeTabPage)
                {
                    using (var brush = new SolidBrush(tab.Value.BackColor))
                        g.FillRectangle(brush, rect.X, rect.Y, rect.Width, rect.Height + 1);
                    g.DrawLines(SystemPens.ControlDark, new[] { new Point(rect.X, rect.Bottom), new Point(rect.X, rect.Y), new Point(rect.Right, rect.Y), new Point(rect.Right, rect.Bottom) });
                }
                TextRenderer.DrawText(g, tab.Value.Text, Font, rect, tab.Value.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            if (applicationButton != null && ApplicationButtonBounds.Contains(e.Location))
            {
                applicationButton.Activate(new Point(ApplicationButtonBounds.Left, ApplicationButtonBounds.Bottom));
                return;
            }
            foreach (var tab in tabs)
            {
                if (tab.Key.Contains(e.Location))
                {
                    ActiveTabPage = tab.Value;
                    return;
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>The panels of a page, kept in step with the page's child controls.</summary>
    public class QRibbonPanelCollection : Collection<QRibbonPanel>
    {
        private readonly Control owner;

        internal QRibbonPanelCollection(Control owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, QRibbonPanel item)
        {
            base.InsertItem(index, item);
            owner.Controls.Add(item);
            // Laid out in child order: before the panel that follows it in the collection.
            if (index + 1 < Count)
                owner.Controls.SetChildIndex(item, owner.Controls.GetChildIndex(this[index + 1]));
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            if (item.Parent == owner)
                owner.Controls.Remove(item);
        }

        protected override void SetItem(int index, QRibbonPanel item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }
    }

    /// <summary>
    /// A ribbon tab: its Text is the tab caption and its panels stand side by side, each as wide as its items.
    /// When they are wider than the page, scroll buttons at its left and right edges move them by half a page.
    /// </summary>
    public class QRibbonPage : FlowLayoutPanel, ISupportInitialize
    {
        private static readonly LayoutEngine rowLayout = new RowLayoutEngine();
        private readonly QRibbonScrollButton scrollLeft, scrollRight;
        private int buttonOrder;
        private int scrollOffset;

        public QRibbonPage()
        {
            WrapContents = false;
            Padding = new Padding(2);
            BackColor = SystemColors.ControlLightLight;
            scrollLeft = new QRibbonScrollButton(this, -1);
            scrollRight = new QRibbonScrollButton(this, 1);
            Controls.Add(scrollLeft);
            Controls.Add(scrollRight);
            Items = new QRibbonPanelCollection(this);
        }

        public Guid PersistGuid { get; set; }

        public QRibbonPanelCollection Items { get; private set; }

        /// <summary>Place of the tab among the ribbon's tabs (lower first).</summary>
        public int ButtonOrder
        {
            get { return buttonOrder; }
            set
            {
                buttonOrder = value;
                RefreshRibbon();
            }
        }

        public override LayoutEngine LayoutEngine
        {
            get { return rowLayout; }
        }

        private void RefreshRibbon()
        {
            if (Parent != null)
            {
                Parent.PerformLayout();
                Parent.Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RefreshRibbon();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            var panel = e.Control as QRibbonPanel;
            if (panel != null && Items.Contains(panel))
                Items.Remove(panel);
        }

        /// <summary>Moves the panels by half the room between the scroll buttons (direction -1 left, 1 right).</summary>
        internal void ScrollPanels(int direction)
        {
            int step = Math.Max(1, (ClientSize.Width - 2 * QRibbonScrollButton.ButtonWidth) / 2);
            scrollOffset = Math.Max(0, scrollOffset + direction * step);
            PerformLayout();
        }

        /// <summary>
        /// Places the panels in a row, full height, shifted by the scroll offset (kept within what the row needs),
        /// and shows a scroll button at each edge beyond which panels stand.
        /// </summary>
        private void LayoutPanels()
        {
            if (scrollRight == null)
                return;
            int height = Math.Max(0, ClientSize.Height - Padding.Vertical);
            var panels = Controls.Cast<Control>().Where(c => !(c is QRibbonScrollButton)).ToList();
            var widths = panels.Select(c => c.GetPreferredSize(Size.Empty).Width).ToList();
            int rowWidth = Padding.Horizontal + widths.Sum() + panels.Sum(c => c.Margin.Horizontal);
            scrollOffset = Math.Max(0, Math.Min(scrollOffset, rowWidth - ClientSize.Width));
            int x = Padding.Left - scrollOffset;
            for (int i = 0; i < panels.Count; i++)
            {
                var control = panels[i];
                control.SetBounds(x + control.Margin.Left, Padding.Top + control.Margin.Top, widths[i], Math.Max(0, height - control.Margin.Vertical));
                x += widths[i] + control.Margin.Horizontal;
            }
            PlaceScrollButton(scrollLeft, scrollOffset > 0, 0);
            PlaceScrollButton(scrollRight, scrollOffset < rowWidth - ClientSize.Width, ClientSize.Width - QRibbonScrollButton.ButtonWidth);
        }

        private void PlaceScrollButton(QRibbonScrollButton button, bool shown, int x)
        {
            button.SetBounds(x, 0, QRibbonScrollButton.ButtonWidth, ClientSize.Height);
            button.Visible = shown;
            // Shown above any panel it stands on.
            if (shown && Controls.Cast<Control>().TakeWhile(c => c != button).Any(c => !(c is QRibbonScrollButton)))
                button.BringToFront();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private sealed class RowLayoutEngine : LayoutEngine
        {
            public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
            {
                ((QRibbonPage)container).LayoutPanels();
                return false;
            }
        }
    }

    /// <summary>A scroll button at an edge of a ribbon page (an arrow in a bordered strip); a click scrolls the page.</summary>
    internal sealed class QRibbonScrollButton : Button
    {
        internal const int ButtonWidth = 16;
        private readonly QRibbonPage page;
        private readonly int direction;

        public QRibbonScrollButton(QRibbonPage page, int direction)
        {
            this.page = page;
            this.direction = direction;
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = false;
            Visible = false;
            Name = direction < 0 ? "scrollLeft" : "scrollRight";
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            page.ScrollPanels(direction);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(SystemColors.Control);
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            int cx = Width / 2, cy = Height / 2, half = Math.Max(2, Width / 2 - 3);
            var arrow = direction < 0
                ? new[] { new Point(cx - half / 2, cy), new Point(cx + half / 2, cy - half), new Point(cx + half / 2, cy + half) }
                : new[] { new Point(cx + half / 2, cy), new Point(cx - half / 2, cy - half), new Point(cx - half / 2, cy + half) };
            g.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
        }
    }

    /// <summary>A group of items with its Title below them.</summary>
    public class QRibbonPanel : ToolStrip
    {
        private string title;

        public QRibbonPanel()
        {
            Configuration = new QPartConfiguration();
            Font = QGlobalFont.Instance.Font;
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.None;
            AutoSize = false;
            CanOverflow = false;
            RenderMode = ToolStripRenderMode.System;
            ShowItemToolTips = true;
            Padding = new Padding(2, 2, 2, TitleHeight);
            Margin = new Padding(0, 0, 2, 0);
        }

        public QPartConfiguration Configuration { get; private set; }

        /// <summary>The icon shown for the panel when it is collapsed.</summary>
        public Icon Icon { get; set; }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                Invalidate();
                if (Parent != null)
                    Parent.PerformLayout();
            }
        }

        private int TitleHeight
        {
            get { return Font.Height + 4; }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            int titleWidth = TextRenderer.MeasureText(title ?? string.Empty, Font).Width + 12;
            return new Size(Math.Max(size.Width, titleWidth), size.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rect = new Rectangle(0, Height - TitleHeight, Width, TitleHeight);
            TextRenderer.DrawText(e.Graphics, title, Font, rect, SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 2, Width - 1, Height - 3);
        }
    }

    /// <summary>A ribbon button: icon (IconSize) above its title when the direction is vertical; a click raises ItemActivated.</summary>
    public class QRibbonItem : ToolStripButton, IQCompositeItem
    {
        private Icon icon;
        private string title;

        public QRibbonItem()
        {
            Configuration = new QPartConfiguration(ApplyConfiguration);
            ImageScaling = ToolStripItemImageScaling.None;
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        }

        public event QCompositeEventHandler ItemActivated;

        public QPartConfiguration Configuration { get; private set; }
        public Control ParentControl { get { return Owner; } }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                ApplyConfiguration();
            }
        }

        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                ApplyConfiguration();
            }
        }

        private void ApplyConfiguration()
        {
            var iconSize = Configuration.IconConfiguration.IconSize;
            Image = QIcons.ToImage(icon, iconSize.IsEmpty ? new Size(16, 16) : iconSize);
            bool stacked = Configuration.Direction != QPartDirection.Horizontal;
            TextImageRelation = stacked ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            var titleConfiguration = Configuration.TitleConfiguration;
            Text = titleConfiguration.WrapText && titleConfiguration.MaximumSize.Width > 0
                ? Wrap(title, titleConfiguration.MaximumSize.Width)
                : title;
        }

        /// <summary>Breaks the title into lines no wider than the given width (a longer word keeps its line).</summary>
        private string Wrap(string text, int width)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var lines = new List<string>();
            string line = null;
            foreach (var word in text.Split(' '))
            {
                string candidate = line == null ? word : line + " " + word;
                if (line != null && TextRenderer.MeasureText(candidate, Font).Width > width)
                {
                    lines.Add(line);
                    line = word;
                }
                else
                {
                    line = candidate;
                }
            }
            lines.Add(line);
            return string.Join("\n", lines);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ItemActivated != null)
                ItemActivated(this, new QCompositeEventArgs(this));
        }
    }

    public class QRibbonSeparator : QCompositeSeparator
    {
    }

    /// <summary>The application menu: its items, then its footer items below a separator.</summary>
    public class QRibbonMenuWindow : QCompositeWindow
    {
        private readonly ToolStripSeparator footerSeparator = new ToolStripSeparator();

        public QRibbonMenuWindow()
        {
            CompositeConfiguration = new QPartConfiguration();
            FooterItems = new Collection<ToolStripItem>();
        }

        public QPartConfiguration CompositeConfiguration { get; private set; }

        public Collection<ToolStripItem> FooterItems { get; private set; }

        protected override void OnOpening(CancelEventArgs e)
        {
            if (Items.Contains(footerSeparator))
                Items.Remove(footerSeparator);
            foreach (var item in FooterItems)
            {
                if (Items.Contains(item))
                    Items.Remove(item);
            }
            if (FooterItems.Count > 0)
            {
                Items.Add(footerSeparator);
                foreach (var item in FooterItems)
                    Items.Add(item);
            }
            base.OnOpening(e);
        }
    }

    /// <summary>A sub menu, opened from the menu item whose CustomChildWindow it is.</summary>
    public class QRibbonSubMenuWindow : QCompositeWindow
    {
    }
}
