// Stand-in for NetTopologySuite 1.x (GeometryFactory, PrecisionModel, CoordinateList): the factory
// of the GeoAPI geometry classes of this assembly, with its precision model and SRID; each factory
// keeps a NetTopologySuite 2 twin used for the work handed on.
extern alias NTS2;
using System;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using N = NTS2::NetTopologySuite.Geometries;

namespace NetTopologySuite.Geometries
{
    [Serializable]
    public class PrecisionModel : IPrecisionModel
    {
        readonly PrecisionModels modelType;
        readonly double scale;

        public PrecisionModel() : this(PrecisionModels.Floating) { }
        public PrecisionModel(PrecisionModels modelType) { this.modelType = modelType; scale = 1.0; }
        /// <summary>Fixed precision with the given scale (1/grid size).</summary>
        public PrecisionModel(double scale) { modelType = PrecisionModels.Fixed; this.scale = Math.Abs(scale); }

        public PrecisionModels PrecisionModelType { get { return modelType; } }
        public bool IsFloating { get { return modelType != PrecisionModels.Fixed; } }
        public double Scale { get { return scale; } }

        public double MakePrecise(double val)
        {
            if (double.IsNaN(val)) return val;
            if (modelType == PrecisionModels.FloatingSingle) return (float)val;
            if (modelType == PrecisionModels.Fixed) return Math.Round(val * scale, MidpointRounding.AwayFromZero) / scale;
            return val;
        }

        public void MakePrecise(Coordinate coord)
        {
            if (modelType == PrecisionModels.Floating) return;
            coord.X = MakePrecise(coord.X);
            coord.Y = MakePrecise(coord.Y);
        }
    }

    [Serializable]
    public class GeometryFactory : IGeometryFactory
    {
        readonly IPrecisionModel precisionModel;
        readonly int srid;
        [NonSerialized] N.GeometryFactory nts;

        public static readonly IGeometryFactory Default = new GeometryFactory();
        public static readonly IGeometryFactory Floating = Default;
        public static readonly IGeometryFactory FloatingSingle = new GeometryFactory(new PrecisionModel(PrecisionModels.FloatingSingle));
        public static readonly IGeometryFactory Fixed = new GeometryFactory(new PrecisionModel(PrecisionModels.Fixed));

        public GeometryFactory() : this(new PrecisionModel(), 0) { }
        public GeometryFactory(IPrecisionModel precisionModel) : this(precisionModel, 0) { }
        public GeometryFactory(IPrecisionModel precisionModel, int srid)
        {
            this.precisionModel = precisionModel ?? new PrecisionModel();
            this.srid = srid;
        }

        public IPrecisionModel PrecisionModel { get { return precisionModel; } }
        public int SRID { get { return srid; } }

        internal N.GeometryFactory Nts
        {
            get { return nts ?? (nts = new N.GeometryFactory(NetTopologySuite.Nts2.Pm(precisionModel), srid)); }
        }

        public IPoint CreatePoint(Coordinate coordinate) { return new Point(coordinate, this); }
        public IPoint CreatePoint(ICoordinate coordinate) { return new Point(GeoAPI.Geometries.Coordinate.From(coordinate), this); }
        public ILineString CreateLineString(Coordinate[] coordinates) { return new LineString(coordinates, this); }
        public ILineString CreateLineString(ICoordinate[] coordinates) { return new LineString(GeoAPI.Geometries.Coordinate.From(coordinates), this); }
        public ILinearRing CreateLinearRing(Coordinate[] coordinates) { return new LinearRing(coordinates, this); }
        public ILinearRing CreateLinearRing(ICoordinate[] coordinates) { return new LinearRing(GeoAPI.Geometries.Coordinate.From(coordinates), this); }
        public IPolygon CreatePolygon(ILinearRing shell, ILinearRing[] holes) { return new Polygon(shell, holes, this); }
        public IPolygon CreatePolygon(ILinearRing shell) { return new Polygon(shell, null, this); }
        public IPolygon CreatePolygon(Coordinate[] coordinates) { return new Polygon(CreateLinearRing(coordinates), null, this); }
        public IMultiPoint CreateMultiPoint(IPoint[] points) { return new MultiPoint(points, this); }
        public IMultiPoint CreateMultiPoint(Coordinate[] coordinates)
        {
            return new MultiPoint((coordinates ?? new Coordinate[0]).Select(c => CreatePoint(c)).ToArray(), this);
        }
        public IMultiPoint CreateMultiPointFromCoords(Coordinate[] coordinates) { return CreateMultiPoint(coordinates); }
        public IMultiLineString CreateMultiLineString(ILineString[] lineStrings) { return new MultiLineString(lineStrings, this); }
        public IMultiPolygon CreateMultiPolygon(IPolygon[] polygons) { return new MultiPolygon(polygons, this); }
        public IGeometryCollection CreateGeometryCollection(IGeometry[] geometries) { return new GeometryCollection(geometries, this); }

        /// <summary>A copy of the geometry made by this factory.</summary>
        public IGeometry CreateGeometry(IGeometry g)
        {
            return NetTopologySuite.Nts2.FromNts(NetTopologySuite.Nts2.ToNts(g, Nts), this);
        }

        /// <summary>The most specific geometry that holds all of the list (as NTS's BuildGeometry).</summary>
        public IGeometry BuildGeometry(ICollection<IGeometry> geomList)
        {
            var list = geomList.ToList();
            if (list.Count == 0) return CreateGeometryCollection(new IGeometry[0]);
            if (list.Count == 1) return list[0];
            if (list.All(g => g is IPolygon)) return CreateMultiPolygon(list.Cast<IPolygon>().ToArray());
            if (list.All(g => g is ILineString)) return CreateMultiLineString(list.Cast<ILineString>().ToArray());
            if (list.All(g => g is IPoint)) return CreateMultiPoint(list.Cast<IPoint>().ToArray());
            return CreateGeometryCollection(list.ToArray());
        }

        /// <summary>The envelope as a geometry: empty point, point, line or rectangle polygon.</summary>
        public IGeometry ToGeometry(Envelope env)
        {
            if (env == null || env.IsNull) return CreatePoint((Coordinate)null);
            if (env.MinX == env.MaxX && env.MinY == env.MaxY) return CreatePoint(new Coordinate(env.MinX, env.MinY));
            if (env.MinX == env.MaxX || env.MinY == env.MaxY)
                return CreateLineString(new[] { new Coordinate(env.MinX, env.MinY), new Coordinate(env.MaxX, env.MaxY) });
            return CreatePolygon(CreateLinearRing(new[]
            {
                new Coordinate(env.MinX, env.MinY), new Coordinate(env.MinX, env.MaxY),
                new Coordinate(env.MaxX, env.MaxY), new Coordinate(env.MaxX, env.MinY),
                new Coordinate(env.MinX, env.MinY)
            }), null);
        }
    }

    /// <summary>A list of coordinates that can skip repeated points (NTS CoordinateList).</summary>
    public class CoordinateList : List<Coordinate>
    {
        public CoordinateList() { }
        public CoordinateList(Coordinate[] coords) : base(coords) { }
        public CoordinateList(Coordinate[] coords, bool allowRepeated) { Add(coords, allowRepeated); }

        public bool Add(Coordinate coord, bool allowRepeated)
        {
            if (!allowRepeated && Count > 0 && this[Count - 1].Equals2D(coord)) return false;
            Add(coord);
            return true;
        }

        public bool Add(Coordinate[] coords, bool allowRepeated)
        {
            foreach (var c in coords) Add(c, allowRepeated);
            return true;
        }

        public void CloseRing()
        {
            if (Count > 0) Add(this[0].Copy(), false);
        }

        public Coordinate[] ToCoordinateArray() { return ToArray(); }
    }
}
