/*
 * Substance with no extra data: the constructor only sets Type to PassiveTracer and fills
 * Description from the shared table.
 */
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
    public class SpillPassiveTracer : SpillSubstance
    {
        public SpillPassiveTracer()
        {
            Type = SubstanceType.PassiveTracer;
            Description = SpillSubstance.GetSpillDescription(Type);
        }
    }
}
