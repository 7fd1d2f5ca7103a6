// Stand-in for SharpMap (the TransformToImage extensions of SharpMap 1.x on GeoAPI geometries):
// a polygon's exterior ring or a line string as image points of a map.
using System.Drawing;
using GeoAPI.Geometries;

namespace SharpMap
{
    public static class GeometryImageExtensions
    {
        /// <summary>The polygon's exterior ring in image coordinates of the map.</summary>
        public static PointF[] TransformToImage(this IPolygon polygon, Map map)
        {
            return polygon.ExteriorRing.TransformToImage(map);
        }

        /// <summary>The line's vertices in image coordinates of the map.</summary>
        public static PointF[] TransformToImage(this ILineString line, Map map)
        {
            var coordinates = line.Coordinates;
            var points = new PointF[coordinates.Length];
            for (int i = 0; i < coordinates.Length; i++) points[i] = map.WorldToImage(coordinates[i]);
            return points;
        }
    }
}
