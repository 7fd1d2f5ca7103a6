namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// A GenericForm (header, OK/Cancel) for editing the details of one object; the style
    /// dialogs of the map derive from it.
    /// </summary>
    public class GenericDetailForm : GenericForm
    {
    }
}
