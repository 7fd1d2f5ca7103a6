/*
 * Holds the general run settings of a Lagrangian simulation: project and template references, the
 * simulation name, dates, backtracking and coastline options, and the number of hours searched
 * before and after for input data. Only SimulationName, StartDate and ReleaseEndDate are
 * [DataMember]s; EndDate and every other property exist only in memory.
 */
using System;
using System.Runtime.Serialization;
using MOHID.Studio.Domain;
using MOHID.Studio.Business.Views;

namespace MOHID.Operational.Business.Views.MOHIDLagrangianSimulation
{
    [Serializable]
    [DataContract]
    public class GeneralSettings
    {
        /// <summary>
        /// Both data search windows start at 2 hours; every other property keeps its default value.
        /// </summary>
        public GeneralSettings()
        {
            this.DataSearchBackwardHours = 2;
            this.DataSearchForwardHours = 2;
        }

        public Project Project { get; set; }

        public bool UseProjectTemplateSimulation { get; set; }

        public Simulation TemplateSimulation { get; set; }

        public bool UseProjectBathymetry { get; set; }

        [DataMember]
        public String SimulationName { get; set; }
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime ReleaseEndDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool Backtracking { get; set; }

        public String CoastLine { get; set; }

        public bool UseCoastLine { get; set; }

        public String ProjectName { get; set; }

        public String WebUserEmail { get; set; }


        public int DataSearchBackwardHours { get; set; }

        public int DataSearchForwardHours { get; set; }
    }
}
