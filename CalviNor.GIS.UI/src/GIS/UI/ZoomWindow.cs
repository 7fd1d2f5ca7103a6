using System.Drawing;
using GeoAPI.Geometries;

namespace CalviNor.GIS.UI
{
    /// <summary>A named map view (centre and zoom) kept for a presenter container of a given size.</summary>
    public class ZoomWindow
    {
        public string ZoomName { get; set; }
        public double ZoomLevel { get; set; }
        public Coordinate ZoomCenter { get; set; }
        public Size ContainerSize { get; set; }

        public override string ToString()
        {
            return ZoomName;
        }
    }
}
