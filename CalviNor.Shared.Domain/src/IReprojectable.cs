/*
 * Contract for items that can be moved to another projection and later restored to their own.
 */
using DotSpatial.Projections;

namespace CalviNor.Shared.Domain
{
    public interface IReprojectable
    {
        string ProjProjectionString{ get; set;}
        void Reproject(ICoordinateTransformation ct);
        void ResetProjection();
    }
}
