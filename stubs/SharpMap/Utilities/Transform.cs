// Stand-in for SharpMap (SharpMap.Utilities.Transform): world to image coordinates of a map.
using System.Drawing;
using GeoAPI.Geometries;

namespace SharpMap.Utilities
{
    public static class Transform
    {
        /// <summary>The image position of a world coordinate.</summary>
        public static PointF WorldtoMap(Coordinate p, Map map) { return map.WorldToImage(p); }
    }
}
