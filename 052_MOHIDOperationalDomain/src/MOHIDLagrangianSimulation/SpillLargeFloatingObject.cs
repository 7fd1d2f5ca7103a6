// The Lagrangian spill substance of 063's MOHIDLagrangianSimulation views (LagrangianSettings/SpillSettings),
// in the namespace they name; same shape as the wizard's CalviNor.Plugins.Tools.ModelSimulation.Domain.SpillLargeFloatingObject (026).
using System;

namespace MOHID.Operational.Domain.MOHIDLagrangianSimulation
{
    /// <summary>
    /// Large object adrift, such as a container or vessel.
    /// </summary>
    [Serializable]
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
