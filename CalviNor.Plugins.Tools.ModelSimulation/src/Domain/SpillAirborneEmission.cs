/*
 * Subclass of SpillSubstance whose constructor sets Type to AirborneEmission and copies that
 * type's description from the shared table.
 */
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
    public class SpillAirborneEmission : SpillSubstance
    {
        public SpillAirborneEmission()
        {
            Type = SubstanceType.AirborneEmission;
            Description = SpillSubstance.GetSpillDescription(Type);
        }
    }
}
