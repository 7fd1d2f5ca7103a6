using DotSpatial.Projections;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;

namespace MOHID.Studio.Business
{
    /// <summary>Coordinate conversions of the Studio's file tools (ShapefileHandler.MOHID_XYZFileTransForm).</summary>
    public static class CoordTransform
    {
        /// <summary>The Portuguese military grid (Hayford-Gauss, Datum Lisboa, false origin 200 km / 300 km; Grid coordinate type 3).</summary>
        public const string MilitaryPortugueseProj4 = "+x_0=200180.598 +y_0=299913.01 +lat_0=39.6666666666667 +lon_0=-8.13190611111111 +proj=tmerc +a=6378388 +b=6356911.94612795 +no_defs";

        /// <summary>A WGS84 longitude/latitude point in the Portuguese military grid (metres).</summary>
        public static IPoint WGS84ToMilitaryPortuguese(IPoint wgs84)
        {
            return GeometryTransform.TransformPoint(wgs84, KnownCoordinateSystems.Geographic.World.WGS1984,
                ProjectionInfo.FromProj4String(MilitaryPortugueseProj4), GeometryFactory.Default);
        }
    }
}
