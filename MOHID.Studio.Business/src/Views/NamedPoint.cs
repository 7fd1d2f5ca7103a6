namespace MOHID.Studio.Business.Views
{
    /// <summary>
    /// A plain named coordinate triple with no unit or reference system attached; the parameterless
    /// constructor leaves all coordinates 0 and the name null.
    /// </summary>
    public class NamedPoint
    {
        /// <summary>
        /// The X Coordinate.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// The Y Coordinate.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// The Z Coordinate.
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// The point name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Null Constructor.
        /// </summary>
        public NamedPoint()
        { }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="x">X Coordinate.</param>
        /// <param name="y">Y Coordinate.</param>
        /// <param name="z">Z Coordinate.</param>
        /// <param name="name">Point name.</param>
        public NamedPoint(double x, double y, double z, string name)
        {
            // Values are stored as given, with no range check.
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.Name = name;
        }
    }
}
