// Stand-in for GeoAPI (GeoAPI.GeometryServiceProvider / IGeometryServices): the process-wide
// geometry services that 061 sets at start to NetTopologySuite's NtsGeometryServices.
using GeoAPI.Geometries;

namespace GeoAPI
{
    public interface IGeometryServices
    {
        int DefaultSRID { get; }
        IPrecisionModel DefaultPrecisionModel { get; }
        IGeometryFactory CreateGeometryFactory();
        IGeometryFactory CreateGeometryFactory(int srid);
        IGeometryFactory CreateGeometryFactory(IPrecisionModel precisionModel, int srid);
    }

    public static class GeometryServiceProvider
    {
        static IGeometryServices instance;

        /// <summary>The services in use; NtsGeometryServices unless a start set another.</summary>
        public static IGeometryServices Instance
        {
            get { return instance ?? (instance = new NetTopologySuite.NtsGeometryServices()); }
            set { instance = value; }
        }
    }
}

namespace GeoAPI.CoordinateSystems.Transformations
{
    /// <summary>GeoAPI's math transform (point-wise transformation of x/y).</summary>
    public interface IMathTransform
    {
        double[] Transform(double[] point);
    }
}
