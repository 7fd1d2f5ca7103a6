/*
 * Converts a GeoAPI geometry into the matching Google KML geometry through one static method that
 * tests the runtime type in turn and builds the KML equivalent. Every branch passes a coordinate's
 * Y to the 90-degree angle and its X to the 180-degree angle, so Y is treated as latitude and X as
 * longitude. Polygons, points, line strings and multi-points are handled, and any other type
 * throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Google.KML;
using GeoAPI.Geometries;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>
    /// Static utility class for converting stuff to KML and such
    /// </summary>
    public static class KMLUtility
    {

        /// <summary>
        /// Convert a geoAPI geometry to Google KML
        /// </summary>
        public static geGeometry GeoAPIToGoogleKML(IGeometry GeoAPIGeometry)
        {
            // A null geometry fails every is test and reaches the final else, where calling
            // ToString on it throws.
            if (GeoAPIGeometry is IPolygon)
            {
                List<geCoordinates> geCoords = new List<geCoordinates>();
                // Only the exterior ring is read, so interior rings (holes) are not carried into
                // the KML polygon.
                foreach (ICoordinate coord in ((IPolygon)GeoAPIGeometry).ExteriorRing.Coordinates)
                    geCoords.Add(new geCoordinates(new geAngle90(coord.Y), new geAngle180(coord.X)));

                geLinearRing linearRing = new geLinearRing(geCoords);
                geOuterBoundaryIs boundaryIs = new geOuterBoundaryIs(linearRing);
                gePolygon polygon = new gePolygon(boundaryIs);
                return polygon;
            }
            else if (GeoAPIGeometry is IPoint)
            {
                IPoint coord = GeoAPIGeometry as IPoint;
                return new gePoint(new geCoordinates(new geAngle90(coord.Y), new geAngle180(coord.X)));
            }
            else if (GeoAPIGeometry is ILineString)
            {
                List<geCoordinates> geCoords = new List<geCoordinates>();
                foreach (ICoordinate coord in GeoAPIGeometry.Coordinates)
                    geCoords.Add(new geCoordinates(new geAngle90(coord.Y), new geAngle180(coord.X)));

                return new geLineString(geCoords);
            }
            else if (GeoAPIGeometry is IMultiPoint)
            {
                IMultiPoint multiPoint = GeoAPIGeometry as IMultiPoint;
                geMultiGeometry geMulti = new geMultiGeometry();
                // Each member becomes its own gePoint in one multi-geometry container, in the
                // members' original order.
                foreach (IGeometry geom in multiPoint.Geometries)
                {
                    IPoint coord = geom as IPoint;
                    geMulti.Geometries.Add(new gePoint(new geCoordinates(new geAngle90(coord.Y), new geAngle180(coord.X))));
                }
                return geMulti;
            }
            else
                throw new NotImplementedException("Conversion from GeoAPI to KML not implemented for geometry " + GeoAPIGeometry.ToString());
        }




    }
}
