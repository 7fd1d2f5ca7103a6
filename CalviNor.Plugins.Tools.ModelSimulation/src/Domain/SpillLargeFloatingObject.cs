/*
 * Large floating object substance: the constructor sets Type to LargeFloatingObject and its
 * description from the shared table, and ImmersionRatio starts at zero until set.
 */
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
    public class SpillLargeFloatingObject : SpillSubstance
    {
        /// <summary>
        /// % to be immersed
        /// </summary>
        public double ImmersionRatio { get; set; }

        public SpillLargeFloatingObject()
        {
            Type = SubstanceType.LargeFloatingObject;
            Description = SpillSubstance.GetSpillDescription(Type);
        }
    }
}
