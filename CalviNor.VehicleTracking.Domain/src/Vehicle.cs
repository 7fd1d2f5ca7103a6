using System.Collections.Generic;
using NHibernate.Mapping.Attributes;

namespace CalviNor.VehicleTracking.Domain
{
    /// <summary>
    /// A tracked vehicle: its unique identification (the MMSI of a vessel), its position reports and
    /// its voyages. Vessel extends it as a joined subclass. Not lazy, so that a vehicle loaded
    /// through a position is the Vessel itself (callers cast it), never a Vehicle proxy.
    /// </summary>
    [Class(Lazy = false, DynamicUpdate = true)]
    public class Vehicle
    {
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [Property]
        public virtual string UniqueIdentification { get; set; }

        [OneToMany(2, ClassType = typeof(VehiclePosition))]
        [Bag(Inverse = true, Cascade = "all-delete-orphan")]
        [Key(1, Column = "VEHICLE_ID")]
        public virtual IList<VehiclePosition> VehiclePositions { get; set; }

        [OneToMany(2, ClassType = typeof(VehicleVoyage))]
        [Bag(Inverse = true, Cascade = "all-delete-orphan")]
        [Key(1, Column = "VEHICLE_ID")]
        public virtual IList<VehicleVoyage> VehicleVoyages { get; set; }

        public Vehicle()
        {
            VehiclePositions = new List<VehiclePosition>();
            VehicleVoyages = new List<VehicleVoyage>();
        }

        /// <summary>Links the report to this vehicle; it is saved with the vehicle.</summary>
        public virtual void AddNewPosition(VehiclePosition position)
        {
            position.Vehicle = this;
            VehiclePositions.Add(position);
        }

        /// <summary>Links the voyage to this vehicle; it is saved with the vehicle.</summary>
        public virtual void AddNewVoyage(VehicleVoyage voyage)
        {
            voyage.Vehicle = this;
            VehicleVoyages.Add(voyage);
        }
    }
}
