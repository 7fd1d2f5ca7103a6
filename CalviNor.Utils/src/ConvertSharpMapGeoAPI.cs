/*
 * Converts geometries between SharpMap and GeoAPI/NetTopologySuite types in both directions, and
 * turns geometries into bounding boxes and bounding boxes into polygons. Going from SharpMap to
 * GeoAPI, points are copied directly and all other kinds pass through Well-Known Text. Going back,
 * coordinates are copied one by one through a shared helper. Every member is static and stateless.
 */
using System;
namespace CalviNor.Utils
{
    public static class ConvertSharpMapGeoAPI
    {
        public static SharpMap.Geometries.BoundingBox GeoAPIToBoundingBox(GeoAPI.Geometries.IGeometry GeoAPIGeo)
        {
            // Each minimum starts at the largest double and each maximum at the most negative, so
            // the first coordinate sets all four. With no coordinates, the box receives min X =
            // MaxValue and max X = MinValue.
            double min_x = Double.MaxValue;
            double max_x = Double.MinValue;
            double min_y = Double.MaxValue;
            double max_y = Double.MinValue;

            // Example: coordinates (1,5) and (3,2) give min (1,2) and max (3,5).
            foreach (GeoAPI.Geometries.ICoordinate point in GeoAPIGeo.Coordinates)
            {
                min_x = Math.Min(min_x, point.X);
                max_x = Math.Max(max_x, point.X);
                min_y = Math.Min(min_y, point.Y);
                max_y = Math.Max(max_y, point.Y);

            }

            // The constructor takes minimum X, minimum Y, maximum X, maximum Y, in that order.
            SharpMap.Geometries.BoundingBox newBB = new SharpMap.Geometries.BoundingBox(min_x, min_y, max_x, max_y);
            return newBB;

        }

        public static GeoAPI.Geometries.IGeometry SharpMapToGeoAPI(SharpMap.Geometries.Geometry SharpGeo)
        {

            if (SharpGeo is SharpMap.Geometries.Point)
            {
                SharpMap.Geometries.Point myPoint = SharpGeo as SharpMap.Geometries.Point;
                GisSharpBlog.NetTopologySuite.Geometries.Point newPoint = new GisSharpBlog.NetTopologySuite.Geometries.Point(myPoint.X, myPoint.Y);
                return newPoint;
            }

            if (SharpGeo is SharpMap.Geometries.Polygon)
                if (((SharpMap.Geometries.Polygon)SharpGeo).ExteriorRing.NumPoints <= 3) return null;

            // The geometry is written as WKT text and parsed back by the NetTopologySuite reader.
            var wkt = SharpMap.Converters.WellKnownText.GeometryToWKT.Write((SharpMap.Geometries.IGeometry)SharpGeo);
            GisSharpBlog.NetTopologySuite.IO.WKTReader myWKTReader = new GisSharpBlog.NetTopologySuite.IO.WKTReader();
            return myWKTReader.Read(wkt);
        }



        /// <summary>
        /// The SharpMap 0.9 form of a point, line (or ring) or polygon, coordinate by coordinate;
        /// null for a null geometry or one of the other kinds, which those geometries cannot hold.
        /// </summary>
        public static SharpMap.Geometries.Geometry GeoAPIToSharpMap(GeoAPI.Geometries.IGeometry GeoAPIGeo)
        {
            if (GeoAPIGeo is GeoAPI.Geometries.IPoint)
                return new SharpMap.Geometries.Point(((GeoAPI.Geometries.IPoint)GeoAPIGeo).X, ((GeoAPI.Geometries.IPoint)GeoAPIGeo).Y);
            // Rings are tested before line strings because a GeoAPI linear ring is also a line
            // string. Testing line strings first would turn rings into plain lines.
            if (GeoAPIGeo is GeoAPI.Geometries.ILinearRing)
                return new SharpMap.Geometries.LinearRing(ToSharpMapPoints(GeoAPIGeo));
            if (GeoAPIGeo is GeoAPI.Geometries.ILineString)
                return new SharpMap.Geometries.LineString(ToSharpMapPoints(GeoAPIGeo));
            if (GeoAPIGeo is GeoAPI.Geometries.IPolygon)
            {
                GeoAPI.Geometries.IPolygon polygon = (GeoAPI.Geometries.IPolygon)GeoAPIGeo;
                System.Collections.Generic.List<SharpMap.Geometries.LinearRing> holes = new System.Collections.Generic.List<SharpMap.Geometries.LinearRing>();
                // Holes are copied in their original order, each becoming its own SharpMap ring.
                foreach (GeoAPI.Geometries.ILineString hole in polygon.InteriorRings)
                    holes.Add(new SharpMap.Geometries.LinearRing(ToSharpMapPoints(hole)));
                return new SharpMap.Geometries.Polygon(new SharpMap.Geometries.LinearRing(ToSharpMapPoints(polygon.ExteriorRing)), holes);
            }
            return null;
        }

        /// <summary>
        /// An iterator, so coordinates are read only as the receiving constructor enumerates them.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<SharpMap.Geometries.Point> ToSharpMapPoints(GeoAPI.Geometries.IGeometry GeoAPIGeo)
        {
            foreach (GeoAPI.Geometries.ICoordinate point in GeoAPIGeo.Coordinates)
                yield return new SharpMap.Geometries.Point(point.X, point.Y);
        }

        public static GeoAPI.Geometries.IPolygon BoundingBoxToPolygon(SharpMap.Geometries.BoundingBox bbox)
        {
            // Five coordinates, with the last repeating the first to close the ring. A box from
            // (0,0) to (2,1) gives (0,0),(0,1),(2,1),(2,0),(0,0).
            GeoAPI.Geometries.ICoordinate[] coordinates = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate[5];
            coordinates[0] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(bbox.Left, bbox.Bottom);
            coordinates[1] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(bbox.Left, bbox.Top);
            coordinates[2] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(bbox.Right, bbox.Top);
            coordinates[3] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(bbox.Right, bbox.Bottom);
            coordinates[4] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(bbox.Left, bbox.Bottom);

            GisSharpBlog.NetTopologySuite.Geometries.LinearRing ring = new GisSharpBlog.NetTopologySuite.Geometries.LinearRing(coordinates);
            // The ring becomes the shell of a polygon with no holes.
            GeoAPI.Geometries.IPolygon polygon = new GisSharpBlog.NetTopologySuite.Geometries.Polygon(ring);
            return polygon;
        }


    }
}
