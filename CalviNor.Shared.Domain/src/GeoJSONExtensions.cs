/*
 * Converts GeoAPI geometries to GeoJSON and back through Newtonsoft JSON objects. Writing
 * dispatches on the geometry's interface to build a "type"/"coordinates" object, recursing for
 * collections. Reading switches on the "type" string and builds the geometry through a factory,
 * the NetTopologySuite default when it starts from a string. Coordinates keep Z only when it is
 * present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GeoAPI.Geometries;
using Newtonsoft.Json.Linq;
using Coordinate = GeoAPI.Geometries.Coordinate;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// GeoAPI geometries to GeoJSON geometry objects (RFC 7946: Point, LineString, Polygon, the Multi*
    /// kinds and GeometryCollection; positions [x, y] or [x, y, z]) and back, with Newtonsoft.Json.
    /// </summary>
    public static class GeoJSONExtensions
    {
        /// <summary>The GeoJSON text of the geometry ("null" for null).</summary>
        public static string ToGeoJSON(this IGeometry geometry)
        {
            return geometry == null ? "null" : ToJObject(geometry).ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>The geometry written in GeoJSON text; null for empty text or "null".</summary>
        public static IGeometry ToGeoAPIGeometry(this string geoJson)
        {
            if (string.IsNullOrWhiteSpace(geoJson))
                return null;
            var token = JToken.Parse(geoJson);
            // A top-level JSON null gives null. Any other token must be a JSON object, or the cast
            // throws InvalidCastException.
            return token.Type == JTokenType.Null ? null : FromJObject((JObject)token, NetTopologySuite.Geometries.GeometryFactory.Default);
        }

        static JObject ToJObject(IGeometry g)
        {
            // The order of these tests matters. IMultiPoint, IMultiLineString and IMultiPolygon
            // are also IGeometryCollection, so they must be tested before it. A linear ring is an
            // ILineString, so it is written as a LineString.
            if (g is IPoint p)
                return Geometry("Point", p.IsEmpty ? new JArray() : Position(p.Coordinate));
            if (g is ILineString l)
                return Geometry("LineString", Positions(l.Coordinates));
            if (g is IPolygon poly)
                return Geometry("Polygon", Rings(poly));
            if (g is IMultiPoint mp)
                return Geometry("MultiPoint", new JArray(mp.Geometries.Select(x => Position(x.Coordinate))));
            if (g is IMultiLineString ml)
                return Geometry("MultiLineString", new JArray(ml.Geometries.Select(x => Positions(x.Coordinates))));
            if (g is IMultiPolygon mpoly)
                return Geometry("MultiPolygon", new JArray(mpoly.Geometries.Select(x => Rings((IPolygon)x))));
            if (g is IGeometryCollection gc)
                return new JObject { ["type"] = "GeometryCollection", ["geometries"] = new JArray(gc.Geometries.Select(ToJObject)) };
            throw new ArgumentException("No GeoJSON form for " + g.GeometryType);
        }

        static JObject Geometry(string type, JArray coordinates)
        {
            return new JObject { ["type"] = type, ["coordinates"] = coordinates };
        }

        static JArray Position(Coordinate c)
        {
            // A coordinate without Z holds NaN there, so (1, 2, NaN) writes [1,2] and (1, 2, 3)
            // writes [1,2,3].
            return double.IsNaN(c.Z) ? new JArray(c.X, c.Y) : new JArray(c.X, c.Y, c.Z);
        }

        static JArray Positions(IEnumerable<Coordinate> coordinates)
        {
            return new JArray(coordinates.Select(Position));
        }

        static JArray Rings(IPolygon polygon)
        {
            // Writes the exterior ring first, then the holes in order, which is the ring order
            // ToPolygon reads back.
            var rings = new JArray(Positions(polygon.ExteriorRing.Coordinates));
            foreach (var hole in polygon.InteriorRings)
                rings.Add(Positions(hole.Coordinates));
            return rings;
        }

        static IGeometry FromJObject(JObject o, IGeometryFactory factory)
        {
            // A missing "type" falls to the default branch and throws FormatException. For a
            // GeometryCollection there is no "coordinates", so c stays null and only "geometries"
            // is read.
            var type = (string)o["type"];
            var c = o["coordinates"] as JArray;
            switch (type)
            {
                case "Point":
                    return c.Count == 0 ? factory.CreatePoint((Coordinate)null) : factory.CreatePoint(ToCoordinate(c));
                case "LineString":
                    return factory.CreateLineString(ToCoordinates(c));
                case "Polygon":
                    return ToPolygon(c, factory);
                case "MultiPoint":
                    return factory.CreateMultiPoint(c.Select(x => factory.CreatePoint(ToCoordinate((JArray)x))).ToArray());
                case "MultiLineString":
                    return factory.CreateMultiLineString(c.Select(x => factory.CreateLineString(ToCoordinates((JArray)x))).ToArray());
                case "MultiPolygon":
                    return factory.CreateMultiPolygon(c.Select(x => ToPolygon((JArray)x, factory)).ToArray());
                case "GeometryCollection":
                    return factory.CreateGeometryCollection(((JArray)o["geometries"]).Select(x => FromJObject((JObject)x, factory)).ToArray());
                default:
                    throw new FormatException("Unknown GeoJSON geometry type: " + type);
            }
        }

        static Coordinate ToCoordinate(JArray position)
        {
            // Reads x and y, and z when a third element exists; any elements after the third are
            // ignored.
            double x = position[0].Value<double>(), y = position[1].Value<double>();
            return position.Count > 2 ? new Coordinate(x, y, position[2].Value<double>()) : new Coordinate(x, y);
        }

        static Coordinate[] ToCoordinates(JArray positions)
        {
            return positions.Select(x => ToCoordinate((JArray)x)).ToArray();
        }

        static IPolygon ToPolygon(JArray rings, IGeometryFactory factory)
        {
            // The first ring becomes the shell and the remaining rings become holes, so the rings
            // array must have at least one element.
            var shell = factory.CreateLinearRing(ToCoordinates((JArray)rings[0]));
            var holes = rings.Skip(1).Select(r => factory.CreateLinearRing(ToCoordinates((JArray)r))).ToArray();
            return factory.CreatePolygon(shell, holes);
        }
    }
}
