/*
 * Holds a two-dimensional polygon array that callers set and read.
 */
namespace SharpMap.Layers
{
    public class PolygonCacheHelper
    {
        /// <summary>
        /// Stays null until assigned; nothing here checks its size or contents.
        /// </summary>
        public GeoAPI.Geometries.IPolygon[,] Polygons { get; set; }
    }
}
