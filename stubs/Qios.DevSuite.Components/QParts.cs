// Stand-in for Qios.DevSuite.Components (not served): the enums, sizes, fonts, colour schemes and part
// configurations that the ribbon, menu and composite parts are set up with. The configuration keeps every
// value it is given; the parts built on WinForms controls use the ones a ToolStrip can show (icon size,
// direction, alignment, font, colours).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Qios.DevSuite.Components
{
    public enum QTristateBool
    {
        Undefined = 0,
        False = 1,
        True = 2,
    }

    public enum QPartDirection
    {
        Horizontal = 0,
        Vertical = 1,
        North = 2,
        Bottom = 3,
    }

    public enum QPartAlignment
    {
        Near = 0,
        Center = 1,
        Centered = 2,
        Far = 3,
    }

    public enum QColorStyle
    {
        Gradient = 0,
        Solid = 1,
    }

    [Flags]
    public enum QDrawTextOptions
    {
        None = 0,
        NoPrefix = 1,
    }

    public struct QMargin
    {
        public QMargin(int left, int top, int bottom, int right)
            : this()
        {
            Left = left;
            Top = top;
            Bottom = bottom;
            Right = right;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Right { get; set; }
    }

    public struct QPadding
    {
        public QPadding(int left, int top, int bottom, int right)
            : this()
        {
            Left = left;
            Top = top;
            Bottom = bottom;
            Right = right;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Right { get; set; }
    }

    /// <summary>A font described relative to the font it is applied to (null family and size 0 keep theirs).</summary>
    public class QFontDefinition
    {
        public QFontDefinition(string fontFamily, bool bold, bool italic, bool underline, bool strikeout, float size)
        {
            FontFamily = fontFamily;
            Bold = bold;
            Italic = italic;
            Underline = underline;
            Strikeout = strikeout;
            Size = size;
        }

        public string FontFamily { get; private set; }
        public bool Bold { get; private set; }
        public bool Italic { get; private set; }
        public bool Underline { get; private set; }
        public bool Strikeout { get; private set; }
        public float Size { get; private set; }

        public Font ToFont(Font baseFont)
        {
            var style = (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0)
                | (Underline ? FontStyle.Underline : 0) | (Strikeout ? FontStyle.Strikeout : 0);
            return new Font(FontFamily ?? baseFont.FontFamily.Name, Size > 0 ? Size : baseFont.Size, style);
        }
    }

    /// <summary>The font every ribbon, menu and part starts with.</summary>
    public class QGlobalFont
    {
        private static readonly QGlobalFont instance = new QGlobalFont();
        private Font font;

        public static QGlobalFont Instance
        {
            get { return instance; }
        }

        public bool InheritFromWindows { get; set; } = true;

        /// <summary>The font set here, or the system's dialog font while none is set.</summary>
        public Font Font
        {
            get { return font ?? System.Windows.Forms.Control.DefaultFont; }
            set { font = value; }
        }
    }

    /// <summary>One colour of a scheme, set per theme name.</summary>
    public class QColorSchemeColor
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase);
        private readonly Action changed;

        internal QColorSchemeColor(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>Name of another scheme colour ("@Name") this one follows; kept as given.</summary>
        public string ColorReference { get; set; }

        public void SetColor(string themeName, Color color, bool fireEvents)
        {
            colors[themeName] = color;
            if (changed != null)
                changed();
        }

        /// <summary>The colour set for the current global theme, or Color.Empty.</summary>
        public Color Current
        {
            get
            {
                Color color;
                return colors.TryGetValue(QColorScheme.Global.CurrentTheme ?? string.Empty, out color) ? color : Color.Empty;
            }
        }
    }

    /// <summary>Colours of a part per theme; Global holds the current theme name.</summary>
    public class QColorScheme
    {
        private static readonly QColorScheme global = new QColorScheme();

        public QColorScheme()
            : this(null)
        {
        }

        internal QColorScheme(Action changed)
        {
            CompositeGroupBackground1 = new QColorSchemeColor(changed);
            CompositeGroupBorder = new QColorSchemeColor(changed);
            CompositeItemBackground1 = new QColorSchemeColor(changed);
        }

        public static QColorScheme Global
        {
            get { return global; }
        }

        public bool InheritCurrentThemeFromWindows { get; set; } = true;

        public string CurrentTheme { get; set; } = "LunaBlue";

        public QColorSchemeColor CompositeGroupBackground1 { get; private set; }
        public QColorSchemeColor CompositeGroupBorder { get; private set; }
        public QColorSchemeColor CompositeItemBackground1 { get; private set; }
    }

    public class QAppearance
    {
        public QColorStyle BackgroundStyle { get; set; }
    }

    /// <summary>
    /// Layout and look settings of a part and of its sub parts (icon, title, caption, item area...).
    /// Every change is reported to the part owning the configuration.
    /// </summary>
    public class QPartConfiguration
    {
        private readonly Action changed;
        private QPartConfiguration icon, title, caption, showDialog, itemArea, content, documentArea;
        private QPartDirection direction;
        private QPartAlignment alignmentHorizontal, alignmentVertical, contentAlignmentHorizontal;
        private Size iconSize, maximumSize;
        private bool wrapText;
        private QFontDefinition fontDefinition;
        private QTristateBool visible;

        public QPartConfiguration()
            : this(null)
        {
        }

        internal QPartConfiguration(Action changed)
        {
            this.changed = changed;
            Appearance = new QAppearance();
        }

        private void Set<T>(ref T field, T value)
        {
            field = value;
            if (changed != null)
                changed();
        }

        public QAppearance Appearance { get; private set; }
        public QPartDirection Direction { get { return direction; } set { Set(ref direction, value); } }
        public QPartAlignment AlignmentHorizontal { get { return alignmentHorizontal; } set { Set(ref alignmentHorizontal, value); } }
        public QPartAlignment AlignmentVertical { get { return alignmentVertical; } set { Set(ref alignmentVertical, value); } }
        public QPartAlignment ContentAlignmentHorizontal { get { return contentAlignmentHorizontal; } set { Set(ref contentAlignmentHorizontal, value); } }
        public Size IconSize { get { return iconSize; } set { Set(ref iconSize, value); } }
        public Size MaximumSize { get { return maximumSize; } set { Set(ref maximumSize, value); } }
        public bool WrapText { get { return wrapText; } set { Set(ref wrapText, value); } }
        public QFontDefinition FontDefinition { get { return fontDefinition; } set { Set(ref fontDefinition, value); } }
        public QTristateBool Visible { get { return visible; } set { Set(ref visible, value); } }
        public QDrawTextOptions DrawTextOptions { get; set; }
        public QMargin Margin { get; set; }
        public QPadding Padding { get; set; }
        public bool ShrinkHorizontal { get; set; }
        public bool StretchHorizontal { get; set; }
        public bool StretchVertical { get; set; }

        public QPartConfiguration IconConfiguration { get { return icon ?? (icon = new QPartConfiguration(changed)); } }
        public QPartConfiguration TitleConfiguration { get { return title ?? (title = new QPartConfiguration(changed)); } }
        public QPartConfiguration CaptionConfiguration { get { return caption ?? (caption = new QPartConfiguration(changed)); } }
        public QPartConfiguration ShowDialogConfiguration { get { return showDialog ?? (showDialog = new QPartConfiguration(changed)); } }
        public QPartConfiguration ItemAreaConfiguration { get { return itemArea ?? (itemArea = new QPartConfiguration(changed)); } }
        public QPartConfiguration ContentConfiguration { get { return content ?? (content = new QPartConfiguration(changed)); } }
        public QPartConfiguration DocumentAreaConfiguration { get { return documentArea ?? (documentArea = new QPartConfiguration(changed)); } }
    }
}
