/*
 * Base type for the pollutant kinds: it stores the kind and a readable description, and keeps one
 * static table that maps each kind to its text. Each subclass constructor sets Type and then
 * passes it to GetSpillDescription. Because of this, the table needs a new entry whenever a kind
 * is added to the enum.
 */
using System;
using System.Collections.Generic;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
    public class SpillSubstance
    {
        /// <summary>
        /// Pollutant Type
        /// </summary>
        public enum SubstanceType
        {
            /// <summary>
            /// Members are numbered from zero in order, so OilSpill is 0 and None is 7. The aliases
            /// Oil and HNS reuse 0 and 1, so they equal OilSpill and ChemicalSpill and look up the
            /// same descriptions.
            /// </summary>
            OilSpill,
            ChemicalSpill,
            SmallFloatingObject,
            LargeFloatingObject,
            HumanBody,
            PassiveTracer,
            AirborneEmission,
            /// <summary>No substance chosen yet.</summary>
            None,
            /// <summary>The name some callers give OilSpill.</summary>
            Oil = OilSpill,
            /// <summary>The name some callers give ChemicalSpill (the HNS class).</summary>
            HNS = ChemicalSpill
        }


        public SubstanceType Type { get; set; }
        public string Description { get; set; }



        /// <summary>
        /// The table is static and shared by all instances; None maps to an empty string, so it
        /// still has an entry.
        /// </summary>
        private static IDictionary<SubstanceType, string> substanceDescriptionDic = new Dictionary<SubstanceType, string> {
            { SubstanceType.OilSpill, "Oil Spill" },
            { SubstanceType.ChemicalSpill, "Chemical (HNS) Spill" },
            { SubstanceType.SmallFloatingObject, "Small floating object (small craft, drifting buoy, wreckage, inerts, etc.)" },
            { SubstanceType.LargeFloatingObject, "Large floating object (floating container, vessel, etc.)" },
            { SubstanceType.HumanBody, "Human Body (Search & Rescue)" },
            { SubstanceType.PassiveTracer, "Passive tracer" },
            { SubstanceType.AirborneEmission, "Airborne Emmision" },
            { SubstanceType.None, "" }
        };

        public static string GetSpillDescription(SubstanceType type)
        {
            string desc = "";
            // When the key is absent, for example an int cast to the enum outside its range,
            // TryGetValue sets desc to null. That overwrites the empty-string start, so the method
            // returns null in that case.
            substanceDescriptionDic.TryGetValue(type, out desc);
            return desc;
        }

    }
}
