// The Lagrangian spill substance of 063's MOHIDLagrangianSimulation views (LagrangianSettings/SpillSettings),
// in the namespace they name; same shape as the wizard's CalviNor.Plugins.Tools.ModelSimulation.Domain.SpillAirborneEmission (026).
using System;

namespace MOHID.Operational.Domain.MOHIDLagrangianSimulation
{
    /// <summary>
    /// Carries no properties beyond type and label.
    /// </summary>
    [Serializable]
    public class SpillAirborneEmission : SpillSubstance
    {
        public SpillAirborneEmission()
        {
            Type = SubstanceType.AirborneEmission;
            Description = SpillSubstance.GetSpillDescription(Type);
        }
    }
}
