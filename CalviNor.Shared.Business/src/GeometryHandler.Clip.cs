using System.Collections;
using System.Collections.Generic;
using DotSpatial.Projections;
using SharpMap.Layers;
using GeoAPI.Geometries;
using Coordinate = GeoAPI.Geometries.Coordinate;
using GeometryFactory = NetTopologySuite.Geometries.GeometryFactory;

namespace CalviNor.Shared.Business
{
    public static partial class GeometryHandler
    {
        /// <summary>The rectangle of the box as a polygon (corners counterclockwise from the lower left).</summary>
        public static IPolygon PolygonFromBox(Envelope box)
        {
            var factory = GeometryFactory.Default;
            return factory.CreatePolygon(factory.CreateLinearRing(new[]
            {
                new Coordinate(box.MinX, box.MinY), new Coordinate(box.MaxX, box.MinY), new Coordinate(box.MaxX, box.MaxY),
                new Coordinate(box.MinX, box.MaxY), new Coordinate(box.MinX, box.MinY)
            }), null);
        }

        /// <summary>
        /// The parts of the collection's geometries inside the box: each geometry cut by the box's
        /// rectangle; geometries outside it are dropped and multi-part results are split into their parts.
        /// </summary>
        public static IGeometryCollection ClipGeometryCollection(IGeometryCollection collection, Envelope box)
        {
            var clip = PolygonFromBox(box);
            var parts = new List<IGeometry>();
            foreach (var geometry in collection.Geometries)
            {
                if (!geometry.EnvelopeInternal.Intersects(box))
                    continue;
                var part = box.Contains(geometry.EnvelopeInternal) ? geometry : geometry.Intersection(clip);
                if (part.IsEmpty)
                    continue;
                if (part is IGeometryCollection multi)
                    parts.AddRange(multi.Geometries);
                else
                    parts.Add(part);
            }
            return GeometryFactory.Default.CreateGeometryCollection(parts.ToArray());
        }
    
        /// <summary>
        /// The geometries of the given map layers (each a PresistableLayer of 007: its Layer and ProjectionInfoString),
        /// in the projection proj4 (a layer with another projection is reprojected), cut to the box as ClipGeometryCollection.
        /// Layers that are no vector layers are skipped.
        /// </summary>
        public static IGeometryCollection GetClippedAndTransformedPolygons(IEnumerable layers, Envelope box, string proj4)
        {
            var geometries = new List<IGeometry>();
            foreach (dynamic layer in layers)
            {
                var vector = layer.Layer as VectorLayer;
                string from = layer.ProjectionInfoString;
                if (vector == null || vector.DataSource == null)
                    continue;
                foreach (var g in vector.DataSource.GetGeometriesInView(vector.DataSource.GetExtents()))
                    geometries.Add(string.IsNullOrEmpty(from) || string.IsNullOrEmpty(proj4) || from == proj4 ? g
                        : GeometryTransform.TransformGeometry(g, ProjectionInfo.FromProj4String(from), ProjectionInfo.FromProj4String(proj4), GeometryFactory.Default));
            }
            return ClipGeometryCollection(GeometryFactory.Default.CreateGeometryCollection(geometries.ToArray()), box);
        }
    }
}
