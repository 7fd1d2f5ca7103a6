/*
 * Holds the settings of a spill simulation with a barrier: start and end dates, a spill point and
 * the hours until the spill, the barrier anchor points and the hours to install them, barrier grid
 * sizing, and the names of the domain, hydrodynamic model domain and project. Every property is a
 * [DataMember], so the whole object is part of the data contract.
 */
using MOHID.Studio.Business.Views;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MOHID.Operational.Business.Views
{
    [Serializable]
    [DataContract]
    public class BoomSimulationConfig
    {
        public BoomSimulationConfig() { }

        /// <summary>
        /// Sets only the timing, spill and barrier fields. SimulationName, the grid fields, the
        /// names, both flags and WebUserEmail stay at their defaults (null, 0 or false). The
        /// anchors list is stored as the same reference that was passed in, so later changes to the
        /// caller's list also show here.
        /// </summary>
        public BoomSimulationConfig(DateTime startDate, DateTime endDate, 
            NamedPoint spillPoint, int hoursToSpill, 
            List<NamedPoint> barrierAnchors, int hoursToInstallBarrier)
        {
            StartDate = startDate;
            EndDate = endDate;
            SpillPoint = spillPoint;
            HoursToSpill = hoursToSpill;
            BarrierAnchors = barrierAnchors;
            HoursToInstallBarrier = hoursToInstallBarrier;
        }

        [DataMember]
        public string SimulationName { get; set; }
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public NamedPoint SpillPoint { get; set; }

        [DataMember]
        public List<NamedPoint> BarrierAnchors { get; set; }

        [DataMember]
        public int HoursToSpill { get; set; }
        [DataMember]
        public int HoursToInstallBarrier { get; set; }

        [DataMember]
        public int BarrierGridCells { get; set; }
        [DataMember]
        public double BarrierGridCellSize { get; set; }
        [DataMember]
        public string DomainName { get; set; }
        [DataMember]
        public string HydroModelDomainName { get; set; }
        [DataMember]
        public string ProjectName { get; set; }
        [DataMember]
        public bool UseBoom { get; set; }
        [DataMember]
        public bool DynamicBoom { get; set; }

        [DataMember]
        public string WebUserEmail { get; set; }
    }
}
