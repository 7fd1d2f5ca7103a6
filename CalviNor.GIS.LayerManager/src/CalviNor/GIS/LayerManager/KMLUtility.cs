/*
 * Converts a single GeoAPI geometry into the matching Google.KML geometry by testing its runtime
 * type in a fixed order: polygon, point, line string, then multipoint. Every coordinate is rebuilt
 * as a geCoordinates with Y passed first and X second, and any other geometry type raises
 * NotImplementedException.
 */
using GeoAPI.Geometries;
using Google.KML;
using System;
using System.Collections.Generic;

namespace CalviNor.GIS.LayerManager
{
    public static class KMLUtility
    {
        /// <summary>
        /// Because the type tests run in order, a geometry matching more than one interface takes
        /// the first branch; a GeoAPI linear ring, being an ILineString, comes out as a
        /// geLineString.
        /// </summary>
        public static geGeometry GeoAPIToGoogleKML(IGeometry GeoAPIGeometry)
        {
            if (GeoAPIGeometry is IPolygon)
            {
                List<geCoordinates> coords = new List<geCoordinates>();
                // The coordinates of the polygon's shell go into the outer boundary; no inner
                // boundary is written.
                foreach (ICoordinate co in (GeoAPIGeometry as IPolygon).Shell.Coordinates)
                {
                    coords.Add(new geCoordinates(new geAngle90(co.Y), new geAngle180(co.X)));
                }
                // The ring keeps the shell's points in their given order, and no closing point is
                // added or checked here.
                geLinearRing ob = new geLinearRing(coords);
                geOuterBoundaryIs oIs = new geOuterBoundaryIs(ob);
                gePolygon mpoly = new gePolygon(oIs);
                return mpoly;
            }
            else if (GeoAPIGeometry is IPoint)
            {
                IPoint p = (GeoAPIGeometry as IPoint);
                geGeometry pnt = new gePoint(new geCoordinates(new geAngle90(p.Y), new geAngle180(p.X)));
                return pnt;
            }
            else if (GeoAPIGeometry is ILineString)
            {
                List<geCoordinates> coords = new List<geCoordinates>();
                foreach (ICoordinate co in GeoAPIGeometry.Coordinates)
                {
                    coords.Add(new geCoordinates(new geAngle90(co.Y), new geAngle180(co.X)));
                }
                geGeometry ls = new geLineString(coords);
                return ls;
            }
            else if (GeoAPIGeometry is IMultiPoint)
            {
                IMultiPoint multi = (GeoAPIGeometry as IMultiPoint);
                geMultiGeometry multiLoc = new geMultiGeometry();
                // Each member becomes its own gePoint inside one geMultiGeometry, so an empty
                // multipoint yields an empty multi-geometry.
                foreach (IGeometry loc in multi.Geometries)
                {
                    IPoint p = loc as IPoint;
                    multiLoc.Geometries.Add(new gePoint(new geCoordinates(new geAngle90(p.Y), new geAngle180(p.X))));
                }
                return multiLoc;
            }
            throw new NotImplementedException("Conversion from GeoAPI to KML not implemented for geometry " + GeoAPIGeometry.ToString());
        }
    }
}
