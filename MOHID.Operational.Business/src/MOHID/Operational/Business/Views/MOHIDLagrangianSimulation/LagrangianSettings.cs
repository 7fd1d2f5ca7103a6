/*
 * Groups a Lagrangian simulation's settings into four sections: general, spill, boundary
 * conditions and advanced. Each section is a [DataMember].
 */
using System;
using System.Runtime.Serialization;
using MOHID.Operational.Domain;
using MOHID.Operational.Domain.MOHIDLagrangianSimulation;

namespace MOHID.Operational.Business.Views.MOHIDLagrangianSimulation
{
    [Serializable]
    [DataContract]
    public class LagrangianSettings
    {
        /// <summary>
        /// Creates all four sections, each with its own constructor defaults, so a new object has
        /// no null section to guard against.
        /// </summary>
        public LagrangianSettings()
        {
            GeneralSettings = new GeneralSettings();
            SpillSettings = new SpillSettings();
            BoundaryConditions = new BoundaryConditions();
            AdvancedSettings = new AdvancedSettings();
        }
        [DataMember]
        public GeneralSettings GeneralSettings { get; set; }

        [DataMember]
        public SpillSettings SpillSettings { get; set; }

        [DataMember]
        public BoundaryConditions BoundaryConditions { get; set; }

        [DataMember]
        public AdvancedSettings AdvancedSettings { get; set; }
    }
}
