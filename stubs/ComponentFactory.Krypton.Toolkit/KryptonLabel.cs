// Stand-in for ComponentFactory.Krypton.Toolkit (not served): KryptonLabel, KryptonWrapLabel and
// KryptonLinkLabel as WinForms labels. Values.Text/Image are what the label shows; LabelStyle and
// StateNormal.ShortText pick the font, colour and alignment.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Unlike Krypton's own label, which paints its text and image through the palette renderer,
    /// this one is a WinForms Label. Plain text is left to the Label, and only the font, colour and
    /// horizontal alignment from StateNormal.ShortText and the label style are carried over.
    /// </summary>
    public class KryptonLabel : Label
    {
        private const int ImageGap = 3;
        private readonly ContentValues _values;
        private LabelStyle _labelStyle = LabelStyle.NormalControl;
        private bool _fontApplied, _colorApplied;

        public KryptonLabel()
        {
            _values = new ContentValues(OnValuesChanged);
            StateNormal = new PaletteContent();
            StateNormal.Changed += (s, e) => ApplyLook();
            AutoSize = true;
        }

        public ContentValues Values { get { return _values; } }

        public PaletteContent StateNormal { get; }

        public LabelStyle LabelStyle
        {
            get { return _labelStyle; }
            set { _labelStyle = value; ApplyLook(); }
        }

        /// <summary>The label text is Values.Text.</summary>
        public override string Text
        {
            get { return _values == null ? base.Text : _values.Text; }
            set
            {
                if (_values == null)
                    base.Text = value;
                else
                    _values.Text = value;
            }
        }

        private void OnValuesChanged()
        {
            base.Text = _values.Text;
            FitSize();
            Invalidate();
        }

        /// <summary>A label with an image is measured and drawn here; plain text is left to the Label.</summary>
        private bool HasImage
        {
            get { return _values != null && _values.Image != null; }
        }

        private void FitSize()
        {
            if (AutoSize && HasImage)
                Size = GetPreferredSize(Size.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitSize();
        }

        /// <summary>Font from StateNormal.ShortText, else from the label style; colour and alignment from ShortText.</summary>
        private void ApplyLook()
        {
            PaletteContentText text = StateNormal.ShortText;
            Font font = text.Font ?? Styles.FontFor(_labelStyle);
            if (font != null)
            {
                Font = font;
                _fontApplied = true;
            }
            else if (_fontApplied)
            {
                ResetFont();
                _fontApplied = false;
            }

            if (!text.Color1.IsEmpty)
            {
                ForeColor = text.Color1;
                _colorApplied = true;
            }
            else if (_colorApplied)
            {
                ResetForeColor();
                _colorApplied = false;
            }

            if (text.TextH == PaletteRelativeAlign.Center)
                TextAlign = ContentAlignment.MiddleCenter;
            else if (text.TextH == PaletteRelativeAlign.Far)
                TextAlign = ContentAlignment.MiddleRight;
            else if (text.TextH == PaletteRelativeAlign.Near)
                TextAlign = ContentAlignment.MiddleLeft;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (!HasImage)
                return base.GetPreferredSize(proposedSize);
            Image image = _values.Image;
            Size text = TextRenderer.MeasureText(_values.Text, Font);
            return new Size(text.Width + image.Width + ImageGap + Padding.Horizontal, Math.Max(text.Height, image.Height) + Padding.Vertical);
        }

        /// <summary>The image on the left, the text after it.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!HasImage)
            {
                base.OnPaint(e);
                return;
            }
            Image image = _values.Image;
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            int y = r.Top + (r.Height - image.Height) / 2;
            if (Enabled)
                e.Graphics.DrawImage(image, r.Left, y, image.Width, image.Height);
            else
                ControlPaint.DrawImageDisabled(e.Graphics, image, r.Left, y, BackColor);
            int x = r.Left + image.Width + ImageGap;
            Rectangle textRect = new Rectangle(x, r.Top, Math.Max(0, r.Right - x), r.Height);
            TextRenderer.DrawText(e.Graphics, _values.Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A label that sizes itself to its Text.</summary>
    public class KryptonWrapLabel : Label
    {
        public KryptonWrapLabel()
        {
            AutoSize = true;
        }
    }

    /// <summary>A label drawn as a link; a click raises LinkClicked.</summary>
    public class KryptonLinkLabel : KryptonLabel
    {
        /// <summary>
        /// The link colour and underlined font are fixed here rather than taken from Krypton's link
        /// palette states, so the label looks the same before and after a click.
        /// </summary>
        public KryptonLinkLabel()
        {
            ForeColor = Color.Blue;
            Font = new Font(Control.DefaultFont, FontStyle.Underline);
            Cursor = Cursors.Hand;
        }

        public event EventHandler LinkClicked;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            LinkClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
