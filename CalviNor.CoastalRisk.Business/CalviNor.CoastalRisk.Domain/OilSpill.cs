using System;

namespace CalviNor.CoastalRisk.Domain
{
    /// <summary>The spill described in the header of a MOHID particle (.tro) file; not stored.</summary>
    public class OilSpill
    {
        public string Name { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Volume { get; set; }
        public DateTime DateTime { get; set; }
        public double Density { get; set; }
        public string OilType { get; set; }
        public double Api { get; set; }
        public double InitialMass { get; set; }
    }
}
