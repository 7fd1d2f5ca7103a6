// The Lagrangian spill substance of 063's MOHIDLagrangianSimulation views (LagrangianSettings/SpillSettings),
// in the namespace they name; same shape as the wizard's CalviNor.Plugins.Tools.ModelSimulation.Domain.SpillHumanBody (026).
using System;

namespace MOHID.Operational.Domain.MOHIDLagrangianSimulation
{
    /// <summary>
    /// Search and rescue target; Drowned defaults to false.
    /// </summary>
    [Serializable]
    public class SpillHumanBody : SpillSubstance
    {
        public bool Drowned { get; set; }

        public SpillHumanBody()
        {
            Type = SubstanceType.HumanBody;
            Description = SpillSubstance.GetSpillDescription(Type);
        }
    }
}
