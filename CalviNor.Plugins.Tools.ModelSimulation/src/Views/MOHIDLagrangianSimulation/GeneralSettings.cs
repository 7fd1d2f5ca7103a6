/*
 * Holds general run settings: project, an optional template simulation chosen by UseTemplate,
 * name, start and end dates, a backtracking switch and a coastline string; nothing checks
 * StartDate against EndDate.
 */
using MOHID.Studio.Domain;
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation
{
    public class GeneralSettings
    {
        public Project Project { get; set; }

        public bool UseTemplate { get; set; }
        public Simulation TemplateSimulation { get; set; }
                
        public string SimulationName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public bool Backtracking { get; set; }

        public string CoastLine { get; set; }
    }
}
