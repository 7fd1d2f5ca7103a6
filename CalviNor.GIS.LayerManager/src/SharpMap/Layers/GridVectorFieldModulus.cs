using System;
using CalviNor.Shared.Domain;

namespace SharpMap.Layers
{
    /// <summary>
    /// The modulus of one cell of a vector field, which the arrow layers size and label their arrows by
    /// (GridVectorField keeps its own per-cell GetModulus private).
    /// </summary>
    internal static class GridVectorFieldModulus
    {
        public static double GetModulus(this GridVectorField field, int i, int j)
        {
            return Math.Sqrt(field.X[i, j] * field.X[i, j] + field.Y[i, j] * field.Y[i, j]);
        }
    }
}
