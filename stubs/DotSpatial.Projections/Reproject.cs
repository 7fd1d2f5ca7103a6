// Stand-in for DotSpatial.Projections (Reproject): reprojects x/y pairs in place from one
// ProjectionInfo to another; the maths is ProjNET 2's (see ProjNetSystem).
namespace DotSpatial.Projections
{
    public static class Reproject
    {
        /// <summary>
        /// Reprojects numPoints interleaved x/y pairs of xy, from startIndex on, in place (z is
        /// kept as it is). Geographic coordinates are in degrees.
        /// </summary>
        public static void ReprojectPoints(double[] xy, double[] z, ProjectionInfo source, ProjectionInfo dest, int startIndex, int numPoints)
        {
            ProjNetSystem.Transform(source.System, dest.System, xy, startIndex, numPoints);
        }
    }
}
