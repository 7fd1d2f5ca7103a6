/*
 * Plain data for a run: a time window, an atmospheric model name and a list of origins, each with
 * a name, flow rate, position and three per-substance values.
 */
using System;
using System.Collections.Generic;

namespace CalviNor.Plugins.Tools.ModelSimulation.Views
{
    public class OriginProperties
    {
        public string OriginName { get; set; }
        public double FlowRate { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public double AmmoniaGas { get; set; }
        public double HydrogenSulfide { get; set; }
        public double MetylMarcaptan { get; set; }

    }

    public class SimulationProperties
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        
        public string AtmosphericModelName { get; set; }

        public List<OriginProperties> Origins { get; set; }

        /// <summary>
        /// Starts Origins as an empty list so callers can add to it at once.
        /// </summary>
        public SimulationProperties()
        {
            Origins = new List<OriginProperties>();
        }
    }
}
