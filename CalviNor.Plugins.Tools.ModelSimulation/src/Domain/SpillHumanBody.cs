/*
 * Human-body substance kind: the constructor sets Type to HumanBody and its description, and
 * Drowned adds one flag.
 */
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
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
