using GeoAPI.Geometries;

namespace MOHID.Studio.Business.Views
{
    /// <summary>
    /// Pairs a GeoAPI polygon with a display name; neither value is checked, so both may be null.
    /// </summary>
    public class NamedPolygon
    {
        /// <summary>
        /// The Named Polygon.
        /// </summary>
        public IPolygon Polygon { get; set; }

        /// <summary>
        /// The polygon name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Null constructor.
        /// </summary>
        public NamedPolygon()
        { 
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="polygon"></param>
        /// <param name="name"></param>
        public NamedPolygon(IPolygon polygon, string name)
        {
            // The polygon reference is stored as given, so later changes to that geometry show
            // through here.
            this.Polygon = polygon;
            this.Name = name;
        }
    }
}
