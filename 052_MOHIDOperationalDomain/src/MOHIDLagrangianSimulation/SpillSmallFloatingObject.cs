// The Lagrangian spill substance of 063's MOHIDLagrangianSimulation views (LagrangianSettings/SpillSettings),
// in the namespace they name; same shape as the wizard's CalviNor.Plugins.Tools.ModelSimulation.Domain.SpillSmallFloatingObject (026).
using System;

namespace MOHID.Operational.Domain.MOHIDLagrangianSimulation
{
    /// <summary>
    /// Small drifting object; Depth defaults to zero until set.
    /// </summary>
    [Serializable]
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
