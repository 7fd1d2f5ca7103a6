// Stand-in for DotSpatial.Controls.RibbonControls (not served): the ribbon built on WinForms controls. A Ribbon
// is a TabControl with one page per RibbonTab; a tab shows its RibbonPanels side by side, each a ToolStrip
// titled with the panel's Text; a RibbonButton is a ToolStripButton (large image above its text) whose click
// raises Click, and toggles Checked first when CheckOnClick is set. Inserting a tab into another ribbon (as the
// modules do with the main window's ribbon) moves its page there.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DotSpatial.Controls.RibbonControls
{
    public enum RibbonWindowMode
    {
        InsideWindow = 0,
        NonClientAreaCustomDrawn = 1,
        NonClientAreaGlass = 2,
    }

    public enum RibbonArrowDirection
    {
        Up = 0,
        Down = 1,
        Right = 2,
        Left = 3,
    }

    public enum RibbonButtonStyle
    {
        Normal = 0,
        DropDown = 1,
        SplitDropDown = 2,
    }

    /// <summary>Base of the ribbon items: the values the designer gives every item.</summary>
    public class RibbonItem : Component
    {
        public virtual string Text { get; set; }
        public virtual Image Image { get; set; }
        public string AltKey { get; set; }
        public object Tag { get; set; }
        public string Value { get; set; }
        public virtual string ToolTip { get; set; }
        public Image ToolTipImage { get; set; }
        public string ToolTipTitle { get; set; }
        public virtual bool Visible { get; set; } = true;

        /// <summary>The ToolStrip item that shows this item.</summary>
        internal virtual ToolStripItem StripItem
        {
            get { return null; }
        }
    }

    /// <summary>A button: the large image above its text; a click raises Click.</summary>
    public class RibbonButton : RibbonItem
    {
        private readonly ToolStripButton button;

        public RibbonButton()
        {
            button = new ToolStripButton
            {
                TextImageRelation = TextImageRelation.ImageAboveText,
                ImageScaling = ToolStripItemImageScaling.None,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
            };
            button.Click += (sender, e) =>
            {
                if (Click != null)
                    Click(this, e);
            };
        }

        public event EventHandler Click;

        public override string Text { get { return button.Text; } set { button.Text = value; } }
        public override Image Image { get { return button.Image; } set { button.Image = value; } }
        public override string ToolTip { get { return button.ToolTipText; } set { button.ToolTipText = value; } }
        public override bool Visible { get { return button.Available; } set { button.Available = value; } }
        public bool Checked { get { return button.Checked; } set { button.Checked = value; } }
        public bool CheckOnClick { get { return button.CheckOnClick; } set { button.CheckOnClick = value; } }
        /// <summary>
        /// SmallImage, Style and the drop-down arrow values are only stored. Unlike the library's
        /// button, this one always shows its large Image above the text and never opens a
        /// drop-down.
        /// </summary>
        public Image SmallImage { get; set; }
        public RibbonButtonStyle Style { get; set; }
        public RibbonArrowDirection DropDownArrowDirection { get; set; }
        public Size DropDownArrowSize { get; set; }

        internal override ToolStripItem StripItem
        {
            get { return button; }
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        private readonly ToolStripSeparator separator = new ToolStripSeparator();

        internal override ToolStripItem StripItem
        {
            get { return separator; }
        }
    }

    /// <summary>The quick access toolbar; kept hidden.</summary>
    public class RibbonQuickAccessToolbar : RibbonItem
    {
        public RibbonQuickAccessToolbar()
        {
            // Forced hidden at creation, so no quick access items are ever shown above the tabs,
            // unlike the library's ribbon.
            Visible = false;
        }
    }

    /// <summary>The items of a panel, kept in step with the panel's ToolStrip.</summary>
    public class RibbonItemCollection : Collection<RibbonItem>
    {
        private readonly ToolStrip strip;

        internal RibbonItemCollection(ToolStrip strip)
        {
            this.strip = strip;
        }

        protected override void InsertItem(int index, RibbonItem item)
        {
            base.InsertItem(index, item);
            if (item.StripItem != null)
                strip.Items.Insert(Math.Min(index, strip.Items.Count), item.StripItem);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            if (item.StripItem != null && strip.Items.Contains(item.StripItem))
                strip.Items.Remove(item.StripItem);
        }

        protected override void SetItem(int index, RibbonItem item)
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

    /// <summary>A group of items shown as a ToolStrip with the panel's Text below the items.</summary>
    public class RibbonPanel : RibbonItem
    {
        private readonly PanelStrip strip = new PanelStrip();

        public RibbonPanel()
        {
            Items = new RibbonItemCollection(strip);
        }

        public RibbonItemCollection Items { get; private set; }

        public override string Text { get { return strip.Title; } set { strip.Title = value; } }

        internal Control Control
        {
            get { return strip; }
        }

        private sealed class PanelStrip : ToolStrip
        {
            private string title;

            public PanelStrip()
            {
                GripStyle = ToolStripGripStyle.Hidden;
                Dock = DockStyle.None;
                AutoSize = false;
                CanOverflow = false;
                RenderMode = ToolStripRenderMode.System;
                Padding = new Padding(2, 2, 2, Font.Height + 4);
                Margin = new Padding(0, 0, 2, 0);
            }

            public string Title
            {
                get { return title; }
                set
                {
                    title = value;
                    Invalidate();
                }
            }

            public override Size GetPreferredSize(Size proposedSize)
            {
                var size = base.GetPreferredSize(proposedSize);
                return new Size(Math.Max(size.Width, TextRenderer.MeasureText(title ?? string.Empty, Font).Width + 12), size.Height);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                var rect = new Rectangle(0, Height - Padding.Bottom, Width, Padding.Bottom);
                TextRenderer.DrawText(e.Graphics, title, Font, rect, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 2, Width - 1, Height - 3);
            }
        }
    }

    /// <summary>The panels of a tab, kept in step with the tab's page.</summary>
    public class RibbonPanelCollection : Collection<RibbonPanel>
    {
        private readonly Control page;

        internal RibbonPanelCollection(Control page)
        {
            this.page = page;
        }

        protected override void InsertItem(int index, RibbonPanel item)
        {
            base.InsertItem(index, item);
            page.Controls.Add(item.Control);
            page.Controls.SetChildIndex(item.Control, index);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            page.Controls.Remove(item.Control);
        }

        protected override void SetItem(int index, RibbonPanel item)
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

    /// <summary>A ribbon tab: a tab page showing its panels side by side.</summary>
    public class RibbonTab : Component
    {
        private readonly TabPage page = new TabPage();

        public RibbonTab()
        {
            var flow = new PanelFlow { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(2) };
            page.Controls.Add(flow);
            Panels = new RibbonPanelCollection(flow);
        }

        public RibbonPanelCollection Panels { get; private set; }

        public string Text { get { return page.Text; } set { page.Text = value; } }

        public object Tag { get; set; }

        internal TabPage Page
        {
            get { return page; }
        }

        /// <summary>Gives every panel the height of the page and its own preferred width.</summary>
        private sealed class PanelFlow : FlowLayoutPanel
        {
            protected override void OnLayout(LayoutEventArgs levent)
            {
                int height = Math.Max(0, ClientSize.Height - Padding.Vertical);
                foreach (Control control in Controls)
                {
                    var size = new Size(control.GetPreferredSize(Size.Empty).Width, Math.Max(0, height - control.Margin.Vertical));
                    if (control.Size != size)
                        control.Size = size;
                }
                base.OnLayout(levent);
            }
        }
    }

    /// <summary>The tabs of a ribbon, kept in step with its tab pages.</summary>
    public class RibbonTabCollection : Collection<RibbonTab>
    {
        private readonly TabControl tabs;

        internal RibbonTabCollection(TabControl tabs)
        {
            this.tabs = tabs;
        }

        protected override void InsertItem(int index, RibbonTab item)
        {
            base.InsertItem(index, item);
            if (item.Page.Parent != null)
                item.Page.Parent.Controls.Remove(item.Page);
            tabs.TabPages.Insert(Math.Min(index, tabs.TabPages.Count), item.Page);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            tabs.TabPages.Remove(item.Page);
        }

        protected override void SetItem(int index, RibbonTab item)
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

    /// <summary>The application ("orb") menu; shown by nothing while OrbVisible is false.</summary>
    public class RibbonOrbDropDown : ToolStripDropDown
    {
        /// <summary>
        /// Only stored here; no rounded border is drawn from it.
        /// </summary>
        public int BorderRoundness { get; set; }
    }

    /// <summary>The ribbon: its tabs over the panels of the selected tab.</summary>
    public class Ribbon : Control
    {
        /// <summary>
        /// Unlike the DotSpatial ribbon, which custom-draws its tabs, panels and orb, this stub is
        /// a plain TabControl of tab pages. BorderMode, OrbImage, OrbVisible, TabsMargin and
        /// TabSpacing are only stored and change nothing on screen.
        /// </summary>
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };

        public Ribbon()
        {
            Dock = DockStyle.Top;
            Controls.Add(tabControl);
            Tabs = new RibbonTabCollection(tabControl);
            OrbDropDown = new RibbonOrbDropDown();
            QuickAcessToolbar = new RibbonQuickAccessToolbar();
        }

        protected override Size DefaultSize
        {
            get { return new Size(400, 138); }
        }

        public RibbonTabCollection Tabs { get; private set; }
        public RibbonWindowMode BorderMode { get; set; }
        public RibbonOrbDropDown OrbDropDown { get; private set; }
        public Image OrbImage { get; set; }
        public bool OrbVisible { get; set; }
        public RibbonQuickAccessToolbar QuickAcessToolbar { get; private set; }
        public Padding TabsMargin { get; set; }
        public int TabSpacing { get; set; }

        /// <summary>
        /// Only stored: setting it does not collapse the panels area, unlike the library's ribbon,
        /// which hides the panels until a tab is clicked.
        /// </summary>
        public bool Minimized { get; set; }
    }
}
