using GeoAPI.Geometries;

namespace MOHID.Studio.Business.Views
{
    /// <summary>
    /// Pairs a GeoAPI line string with a display name; neither value is checked, so both may be
    /// null.
    /// </summary>
    public class NamedLine
    {
        /// <summary>
        /// The Named Line.
        /// </summary>
        public ILineString Line { get; set; }

        /// <summary>
        /// The line name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Null constructor.
        /// </summary>
        public NamedLine() { }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <param name="name">The line's name.</param>
        public NamedLine(ILineString line, string name)
        {
            // The line reference is stored as given, so later changes to that geometry show
            // through here.
            this.Line = line;
            this.Name = name;
        }
    }
}
