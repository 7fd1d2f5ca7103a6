// Stand-in for NetTopologySuite 1.x (NetTopologySuite.Densify.Densifier,
// NetTopologySuite.Operation.Union, NetTopologySuite.Algorithm): the operations the parts name,
// handed on to NetTopologySuite 2.
extern alias NTS2;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using N = NTS2::NetTopologySuite;

namespace NetTopologySuite.Densify
{
    public class Densifier
    {
        /// <summary>The geometry with vertices added so that no segment is longer than the tolerance.</summary>
        public static IGeometry Densify(IGeometry geom, double distanceTolerance)
        {
            return Nts2.FromNts(N.Densify.Densifier.Densify(Nts2.ToNts(geom), distanceTolerance), geom.Factory);
        }
    }
}

namespace NetTopologySuite.Operation.Union
{
    public class CascadedPolygonUnion
    {
        public static IGeometry Union(ICollection<IGeometry> polys)
        {
            if (polys == null || polys.Count == 0) return null;
            var factory = polys.First().Factory;
            var list = polys.Select(p => Nts2.ToNts(p)).ToList();
            return Nts2.FromNts(N.Operation.Union.CascadedPolygonUnion.Union(list), factory);
        }
    }

    public class UnaryUnionOp
    {
        public static IGeometry Union(IGeometry geom)
        {
            return Nts2.FromNts(N.Operation.Union.UnaryUnionOp.Union(Nts2.ToNts(geom)), geom.Factory);
        }

        public static IGeometry Union(ICollection<IGeometry> geoms)
        {
            if (geoms == null || geoms.Count == 0) return null;
            var factory = geoms.First().Factory;
            return Nts2.FromNts(N.Operation.Union.UnaryUnionOp.Union(geoms.Select(g => Nts2.ToNts(g)).ToList()), factory);
        }
    }
}

namespace NetTopologySuite.Algorithm
{
    public static class CGAlgorithms
    {
        public static bool IsCCW(Coordinate[] ring) { return Nts2.IsCCW(ring); }

        public static bool IsPointInRing(Coordinate p, Coordinate[] ring)
        {
            return N.Algorithm.PointLocation.IsInRing(Nts2.C(p), Nts2.Cs(ring));
        }
    }
}
