// Stand-in for ComponentFactory.Krypton.Toolkit (not served): the style and palette enums the parts set, with
// the members they use. They only select looks in the real library; here they are stored (LabelStyle and
// HeaderStyle pick a font, VisualOrientation places a header, PaletteRelativeAlign aligns label text).
namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { Global }

    public enum LabelStyle { NormalControl, BoldControl, ItalicControl, TitleControl, NormalPanel, BoldPanel, TitlePanel, SuperTip, AlwaysNormal, ButtonControl, ContextTitle, Normal }

    public enum HeaderStyle { Primary, Secondary, Form, HeaderSecondary, SecondaryHeading }

    public enum ButtonStyle { Standalone, Alternate, InputControl, ListItem }

    public enum SeparatorStyle { LowProfile, HighProfile }

    public enum VisualOrientation { Top, Bottom, Left, Right }

    public enum ButtonEnabled { Container, True, False }

    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }

    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }

    public enum PaletteButtonSpecStyle { Generic, ArrowLeft, ArrowUp, ArrowDown }

    public enum PaletteColorStyle
    {
        Inherit, Sigma, OneNote, RoundedTopLightWhite, Rounding3, Rounding4, Rounding5, Linear, LinearVertical, Switch25, Switch33,
        GlassNormalFull, SolidVertical, SolidHorizontalTopLeft, SolidHorizontalBottomRight, SolidRectangular, TwoColorVerticalLarge,
        HighProfile, TabHighProfile, TabProfile, BreadCrumbInactive, RibbonBackground, SeventyPercentGlassBack
    }

    public enum PaletteBackStyle { PanelClient, ControlClient, ButtonToolStrip, FormMain, GridLarge, HeaderPrimary, PanelOffice2007Ribbon, PanelRibbonGalleryGroup, InputControlStandalone, ControlGroupBox }

    public enum PaletteBorderStyle { ControlClient, ControlGroupBox, FormInactive, GridLarge, HeaderCalendar, HeaderRibbonGalleryGroup, InputControlStandalone }
}
