namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// The "Construct Named Polygons" tool: polygons drawn on the map, named, saved as a MOHID polygon file (.xy)
    /// or a geometry XML file and added as a layer (see DlgConstructNamedGeometries).
    /// </summary>
    public class DlgConstructNamedPolygons : DlgConstructNamedGeometries
    {
        public DlgConstructNamedPolygons() : base(true)
        {
        }
    }
}
