/*
 * Small floating object substance: the constructor sets Type and its description, and Depth adds
 * one value that starts at zero.
 */
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
    public class SpillSmallFloatingObject : SpillSubstance
    {
        public double Depth { get; set; }

        public SpillSmallFloatingObject()
        {
            Type = SubstanceType.SmallFloatingObject;
            Description = SpillSubstance.GetSpillDescription(Type);
        }
    }
}
