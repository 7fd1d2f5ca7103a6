// Stand-in for NetTopologySuite 1.x (NtsGeometryServices): GeoAPI's geometry services, giving the
// GeometryFactory of this assembly.
using GeoAPI;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;

namespace NetTopologySuite
{
    public class NtsGeometryServices : IGeometryServices
    {
        public NtsGeometryServices() : this(new PrecisionModel(), 0) { }
        public NtsGeometryServices(IPrecisionModel precisionModel, int srid)
        {
            DefaultPrecisionModel = precisionModel;
            DefaultSRID = srid;
        }

        public static IGeometryServices Instance { get { return GeometryServiceProvider.Instance; } }

        public int DefaultSRID { get; private set; }
        public IPrecisionModel DefaultPrecisionModel { get; private set; }

        public IGeometryFactory CreateGeometryFactory() { return CreateGeometryFactory(DefaultPrecisionModel, DefaultSRID); }
        public IGeometryFactory CreateGeometryFactory(int srid) { return CreateGeometryFactory(DefaultPrecisionModel, srid); }
        public IGeometryFactory CreateGeometryFactory(IPrecisionModel precisionModel, int srid)
        {
            // Each call builds a new factory here, whereas NetTopologySuite's geometry services
            // keep one factory per precision model and SRID and hand that one back.
            return new GeometryFactory(precisionModel, srid);
        }
    }
}
