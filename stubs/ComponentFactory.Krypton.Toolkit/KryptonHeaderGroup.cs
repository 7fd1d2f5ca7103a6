// Stand-in for ComponentFactory.Krypton.Toolkit (not served): KryptonHeaderGroup, a bordered container with a
// primary header (ValuesPrimary heading/description/image and the ButtonSpecs as clickable buttons), an
// optional secondary header at the bottom (ValuesSecondary) and a content `Panel`. Collapsed hides all but
// the primary header; an arrow button spec toggles it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonHeaderGroup : Control, ISupportInitialize
    {
        private readonly KryptonPanel _panel;
        private readonly HeaderBar _primary, _secondary;
        private readonly ButtonSpecCollection<ButtonSpecHeaderGroup> _buttonSpecs;
        private bool _visiblePrimary = true, _visibleSecondary = true, _collapsed;
        private HeaderStyle _stylePrimary = HeaderStyle.Primary, _styleSecondary = HeaderStyle.Secondary;
        private VisualOrientation _positionPrimary = VisualOrientation.Top;
        private Size _expandedSize;

        public KryptonHeaderGroup()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            ValuesPrimary = new HeaderValues(() => _primary.Refit(), "Heading");
            ValuesSecondary = new HeaderValues(() => _secondary.Refit(), "Description");
            _buttonSpecs = new ButtonSpecCollection<ButtonSpecHeaderGroup>(OnButtonSpecOwned);

            // The headers and the panel are placed by LayoutParts whenever the size changes, also while the
            // designer code has layout suspended, so the panel has its final size when its children are anchored.
            _panel = new KryptonPanel();
            _secondary = new HeaderBar(this, false) { Position = VisualOrientation.Bottom };
            _primary = new HeaderBar(this, true);
            Controls.Add(_panel);
            Controls.Add(_secondary);
            Controls.Add(_primary);
            Padding = new Padding(1);
            UpdateHeaders();
        }

        public event EventHandler CollapsedChanged;

        /// <summary>The content panel: designers add the child controls here.</summary>
        public KryptonPanel Panel { get { return _panel; } }

        public HeaderValues ValuesPrimary { get; }

        public HeaderValues ValuesSecondary { get; }

        /// <summary>Buttons shown at the ends of the primary header.</summary>
        public ButtonSpecCollection<ButtonSpecHeaderGroup> ButtonSpecs { get { return _buttonSpecs; } }

        /// <summary>Whether the button specs show their ToolTipTitle/ToolTipBody as a tool tip.</summary>
        public bool AllowButtonSpecToolTips { get; set; }

        public bool HeaderVisiblePrimary
        {
            get { return _visiblePrimary; }
            set { _visiblePrimary = value; UpdateHeaders(); }
        }

        public bool HeaderVisibleSecondary
        {
            get { return _visibleSecondary; }
            set { _visibleSecondary = value; UpdateHeaders(); }
        }

        public HeaderStyle HeaderStylePrimary
        {
            get { return _stylePrimary; }
            set { _stylePrimary = value; UpdateHeaders(); }
        }

        public HeaderStyle HeaderStyleSecondary
        {
            get { return _styleSecondary; }
            set { _styleSecondary = value; UpdateHeaders(); }
        }

        /// <summary>The edge the primary header runs along; on the left or right its text is turned.</summary>
        public VisualOrientation HeaderPositionPrimary
        {
            get { return _positionPrimary; }
            set { _positionPrimary = value; UpdateHeaders(); }
        }

        /// <summary>Collapsed shows only the primary header; a group that is not docked to fill shrinks to it.</summary>
        public bool Collapsed
        {
            get { return _collapsed; }
            set
            {
                if (_collapsed == value)
                    return;
                bool vertical = _primary.Vertical;
                bool resize = Dock == DockStyle.None || (vertical ? Dock == DockStyle.Left || Dock == DockStyle.Right : Dock == DockStyle.Top || Dock == DockStyle.Bottom);
                if (value)
                    _expandedSize = Size;
                _collapsed = value;
                UpdateHeaders();
                if (resize)
                {
                    if (value)
                    {
                        Size collapsed = GetPreferredSize(Size.Empty);
                        Size = vertical ? new Size(collapsed.Width, Height) : new Size(Width, collapsed.Height);
                    }
                    else if (!_expandedSize.IsEmpty)
                    {
                        Size = vertical ? new Size(_expandedSize.Width, Height) : new Size(Width, _expandedSize.Height);
                    }
                }
                OnCollapsedChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnCollapsedChanged(EventArgs e)
        {
            CollapsedChanged?.Invoke(this, e);
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override Size DefaultSize { get { return new Size(200, 150); } }

        /// <summary>The size of the visible headers and the border; the content is left out.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int across = Padding.Vertical, along = Padding.Horizontal;
            foreach (HeaderBar bar in new[] { _primary, _secondary })
            {
                if (bar == null || !bar.Showing)
                    continue;
                if (bar.Vertical)
                    along += bar.Thickness;
                else
                    across += bar.Thickness;
            }
            bool vertical = _primary != null && _primary.Vertical;
            return vertical ? new Size(along, Height) : new Size(Width, across);
        }

        private void UpdateHeaders()
        {
            if (_primary == null)
                return;
            _primary.Position = _positionPrimary;
            _primary.Visible = _primary.Showing = _visiblePrimary;
            _secondary.Visible = _secondary.Showing = _visibleSecondary && !_collapsed;
            _panel.Visible = !_collapsed;
            _primary.Refit();
            _secondary.Refit();
        }

        /// <summary>Places the visible headers along their edges and the panel in what is left.</summary>
        private void LayoutParts()
        {
            if (_primary == null)
                return;
            Rectangle rest = new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
            foreach (HeaderBar bar in new[] { _primary, _secondary })
            {
                if (!bar.Showing)
                    continue;
                int t = bar.Thickness;
                switch (bar.Position)
                {
                    case VisualOrientation.Bottom:
                        bar.Bounds = new Rectangle(rest.Left, rest.Bottom - t, rest.Width, t);
                        rest.Height = Math.Max(0, rest.Height - t);
                        break;
                    case VisualOrientation.Left:
                        bar.Bounds = new Rectangle(rest.Left, rest.Top, t, rest.Height);
                        rest.X += t;
                        rest.Width = Math.Max(0, rest.Width - t);
                        break;
                    case VisualOrientation.Right:
                        bar.Bounds = new Rectangle(rest.Right - t, rest.Top, t, rest.Height);
                        rest.Width = Math.Max(0, rest.Width - t);
                        break;
                    default:
                        bar.Bounds = new Rectangle(rest.Left, rest.Top, rest.Width, t);
                        rest.Y += t;
                        rest.Height = Math.Max(0, rest.Height - t);
                        break;
                }
            }
            _panel.Bounds = rest;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            LayoutParts();
            base.OnSizeChanged(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            LayoutParts();
            base.OnPaddingChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateHeaders();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            LayoutParts();
            base.OnLayout(e);
        }

        private void OnButtonSpecOwned(ButtonSpecHeaderGroup spec, bool added)
        {
            spec.Owner = added ? this : null;
            if (added)
                spec.Changed += OnButtonSpecChanged;
            else
                spec.Changed -= OnButtonSpecChanged;
            _primary.RebuildButtons();
        }

        private void OnButtonSpecChanged(object sender, EventArgs e)
        {
            _primary.RebuildButtons();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is always SystemColors.ControlDark, and the headers use the fixed colours
            // in HeaderBar.OnPaint; Krypton takes both from its current palette, and this class
            // offers no palette setting.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        /// <summary>One header strip: image, heading text, and (primary) a button for each spec.</summary>
        private sealed class HeaderBar : Control
        {
            private const int Gap = 3;
            private readonly KryptonHeaderGroup _owner;
            private readonly bool _isPrimary;
            private readonly List<KeyValuePair<ButtonSpecHeaderGroup, Button>> _buttons = new List<KeyValuePair<ButtonSpecHeaderGroup, Button>>();
            private readonly ToolTip _toolTip = new ToolTip();
            private Font _strongFont;
            private int _textStart, _textEnd;

            internal HeaderBar(KryptonHeaderGroup owner, bool isPrimary)
            {
                _owner = owner;
                _isPrimary = isPrimary;
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            }

            internal VisualOrientation Position { get; set; }

            /// <summary>Whether the group shows this header (Visible reads false until the form shows).</summary>
            internal bool Showing { get; set; }

            internal bool Vertical { get { return Position == VisualOrientation.Left || Position == VisualOrientation.Right; } }

            private HeaderValues Values { get { return _isPrimary ? _owner.ValuesPrimary : _owner.ValuesSecondary; } }

            /// <summary>Primary and form headers are drawn bold and darker than secondary ones.</summary>
            private bool Strong
            {
                get
                {
                    HeaderStyle style = _isPrimary ? _owner._stylePrimary : _owner._styleSecondary;
                    // Only Primary and Form count as strong here, so every other HeaderStyle value
                    // draws like a secondary header, whereas Krypton styles each header style
                    // separately from its palette.
                    return style == HeaderStyle.Primary || style == HeaderStyle.Form;
                }
            }

            private Font HeadingFont
            {
                get
                {
                    if (!Strong)
                        return _owner.Font;
                    if (_strongFont == null || _strongFont.FontFamily.Name != _owner.Font.FontFamily.Name)
                        _strongFont = new Font(_owner.Font.FontFamily, _owner.Font.Size + 1.5f, FontStyle.Bold);
                    return _strongFont;
                }
            }

            internal int Thickness
            {
                get
                {
                    Image image = Values.Image;
                    int text = HeadingFont.Height + (Strong ? 10 : 6);
                    return Math.Max(text, image == null ? 0 : image.Height + 6);
                }
            }

            internal void Refit()
            {
                _owner.LayoutParts();
                PerformLayout();
                Invalidate();
            }

            internal void RebuildButtons()
            {
                foreach (KeyValuePair<ButtonSpecHeaderGroup, Button> pair in _buttons)
                {
                    Controls.Remove(pair.Value);
                    pair.Value.Dispose();
                }
                _buttons.Clear();
                _toolTip.RemoveAll();
                // A button is made for every spec and always placed on the primary header,
                // whatever its Visible or HeaderLocation settings; in Krypton, hidden specs get no
                // button and each spec goes on the header its HeaderLocation names.
                foreach (ButtonSpecHeaderGroup spec in _owner._buttonSpecs)
                {
                    ButtonSpecHeaderGroup clicked = spec;
                    Button button = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Image = spec.Image,
                        Text = spec.Glyph,
                        Enabled = spec.Enabled != ButtonEnabled.False,
                        TabStop = false,
                        BackColor = Color.Transparent,
                        Font = _owner.Font,
                        Padding = Padding.Empty,
                        Margin = Padding.Empty,
                    };
                    button.FlatAppearance.BorderSize = 0;
                    button.Click += (s, e) => clicked.PerformClick();
                    // Title and body are joined into one plain tool tip text with a line break
                    // between them, whereas Krypton shows them in its own styled tool tip popup
                    // with the title set apart.
                    string tip = spec.ToolTipTitle.Length > 0 && spec.ToolTipBody.Length > 0 ? spec.ToolTipTitle + "\n" + spec.ToolTipBody : spec.ToolTipTitle + spec.ToolTipBody;
                    if (_owner.AllowButtonSpecToolTips && tip.Length > 0)
                        _toolTip.SetToolTip(button, tip);
                    _buttons.Add(new KeyValuePair<ButtonSpecHeaderGroup, Button>(spec, button));
                    Controls.Add(button);
                }
                PerformLayout();
                Invalidate();
            }

            /// <summary>Far buttons from the end (first spec outermost), near buttons from the start.</summary>
            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);
                int side = Math.Max(8, (Vertical ? Width : Height) - 4);
                int near = 2, far = (Vertical ? Height : Width) - 2;
                foreach (KeyValuePair<ButtonSpecHeaderGroup, Button> pair in _buttons)
                {
                    Image image = pair.Value.Image;
                    int length = Math.Max(side, image == null ? 0 : image.Width + 6);
                    int start;
                    if (pair.Key.Edge == PaletteRelativeEdgeAlign.Near)
                    {
                        start = near;
                        near += length + 1;
                    }
                    else
                    {
                        far -= length;
                        start = far;
                        far -= 1;
                    }
                    pair.Value.Bounds = Vertical ? new Rectangle(2, start, side, length) : new Rectangle(start, 2, length, side);
                }
                _textStart = near;
                _textEnd = far;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                Color top = Strong ? Color.FromArgb(221, 232, 245) : Color.FromArgb(246, 247, 249);
                Color bottom = Strong ? Color.FromArgb(182, 202, 228) : Color.FromArgb(221, 226, 233);
                if (Width > 0 && Height > 0)
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, top, bottom, Vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                        g.FillRectangle(brush, ClientRectangle);
                }
                using (Pen pen = new Pen(SystemColors.ControlDark))
                {
                    if (Vertical)
                    {
                        int x = Position == VisualOrientation.Left ? Width - 1 : 0;
                        g.DrawLine(pen, x, 0, x, Height);
                    }
                    else
                    {
                        int y = Position == VisualOrientation.Top ? Height - 1 : 0;
                        g.DrawLine(pen, 0, y, Width, y);
                    }
                }

                // Draw along the header: turned a quarter for the right edge, three quarters for the left edge.
                int length = Math.Max(0, _textEnd - _textStart - Gap);
                int thickness = Vertical ? Width : Height;
                int start = _textStart + Gap;
                GraphicsState state = g.Save();
                if (Position == VisualOrientation.Right)
                {
                    g.TranslateTransform(Width, 0);
                    g.RotateTransform(90);
                }
                else if (Position == VisualOrientation.Left)
                {
                    g.TranslateTransform(0, Height);
                    g.RotateTransform(-90);
                    start = Height - _textEnd + Gap;
                }
                Image image = Values.Image;
                if (image != null)
                {
                    int y = (thickness - image.Height) / 2;
                    if (Enabled)
                        g.DrawImage(image, start, y, image.Width, image.Height);
                    else
                        ControlPaint.DrawImageDisabled(g, image, start, y, top);
                    start += image.Width + Gap;
                    length -= image.Width + Gap;
                }
                Color textColor = !Enabled ? SystemColors.GrayText : (Strong ? Color.FromArgb(21, 66, 139) : SystemColors.ControlText);
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                using (SolidBrush brush = new SolidBrush(textColor))
                    g.DrawString(Values.Shown, HeadingFont, brush, new RectangleF(start, 0, Math.Max(0, length), thickness), format);
                g.Restore(state);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _toolTip.Dispose();
                    if (_strongFont != null)
                        _strongFont.Dispose();
                }
                base.Dispose(disposing);
            }
        }
    }
}
