// Stand-in for ComponentFactory.Krypton.Toolkit (not served): the state objects (StateCommon, StateNormal, ...)
// with the values the designers set. They are property bags that tell their control when a value changes; the
// control shows what WinForms can show (panel back colour, label text colour/font/alignment, text font).
using System;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Base of the state bags: raises Changed when a value (or a nested bag) changes.</summary>
    public abstract class Storage
    {
        internal event EventHandler Changed;

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            OnChanged();
        }

        protected T Child<T>(T child) where T : Storage
        {
            child.Changed += (s, e) => OnChanged();
            return child;
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public override string ToString() { return string.Empty; }
    }

    /// <summary>Background of a panel state.</summary>
    public class PaletteBack : Storage
    {
        private Color _color1 = Color.Empty, _color2 = Color.Empty;
        private PaletteColorStyle _colorStyle;

        public Color Color1 { get { return _color1; } set { Set(ref _color1, value); } }
        public Color Color2 { get { return _color2; } set { Set(ref _color2, value); } }
        public PaletteColorStyle ColorStyle { get { return _colorStyle; } set { Set(ref _colorStyle, value); } }
    }

    /// <summary>Colour, font and alignment of a text.</summary>
    public class PaletteContentText : Storage
    {
        private Color _color1 = Color.Empty;
        private Font _font;
        private PaletteRelativeAlign _textH;

        public Color Color1 { get { return _color1; } set { Set(ref _color1, value); } }
        public Font Font { get { return _font; } set { Set(ref _font, value); } }
        public PaletteRelativeAlign TextH { get { return _textH; } set { Set(ref _textH, value); } }
    }

    /// <summary>Content of a control: the main text (ShortText) and, for text input controls, the Font.</summary>
    public class PaletteContent : Storage
    {
        private Font _font;

        public PaletteContent()
        {
            ShortText = Child(new PaletteContentText());
        }

        public PaletteContentText ShortText { get; }
        public Font Font { get { return _font; } set { Set(ref _font, value); } }
    }

    /// <summary>A control state with its Content.</summary>
    public class PaletteTriple : Storage
    {
        public PaletteTriple()
        {
            Content = Child(new PaletteContent());
        }

        public PaletteContent Content { get; }
    }

    internal static class Styles
    {
        /// <summary>The font a label style stands for, built on the default font; null for the plain styles.</summary>
        internal static Font FontFor(LabelStyle style)
        {
            Font baseFont = System.Windows.Forms.Control.DefaultFont;
            switch (style)
            {
                case LabelStyle.BoldControl:
                case LabelStyle.BoldPanel:
                case LabelStyle.ContextTitle:
                    return new Font(baseFont, FontStyle.Bold);
                case LabelStyle.ItalicControl:
                    return new Font(baseFont, FontStyle.Italic);
                case LabelStyle.TitleControl:
                case LabelStyle.TitlePanel:
                    return new Font(baseFont.FontFamily, baseFont.Size + 3, FontStyle.Bold);
                default:
                    return null;
            }
        }
    }
}
