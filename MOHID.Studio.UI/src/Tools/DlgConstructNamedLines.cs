namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// The "Construct Named Lines" tool: lines drawn on the map, named, saved as a MOHID line file (.lin) or a
    /// geometry XML file and added as a layer (see DlgConstructNamedGeometries).
    /// </summary>
    public class DlgConstructNamedLines : DlgConstructNamedGeometries
    {
        public DlgConstructNamedLines() : base(false)
        {
        }
    }
}
