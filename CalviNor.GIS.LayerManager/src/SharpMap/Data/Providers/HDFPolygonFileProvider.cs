using SharpMap.Data;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using Brejc.Geometry;


namespace SharpMap.Data.Providers
{
    public partial class HDFPolygonFileProvider : HDFProviderBase
    {
    }
}
