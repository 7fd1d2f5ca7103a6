/*
 * An NHibernate entity mapped by attributes. DynamicUpdate makes an update write only the columns
 * that changed.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.VehicleTracking.Domain
{
    /// <summary>A voyage of a vehicle: destination, draught and expected arrival as last reported.</summary>
    [Class(DynamicUpdate = true)]
    public class VehicleVoyage
    {
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        /// <summary>
        /// Every voyage needs a vehicle (NOT NULL column), and that vehicle is loaded eagerly with
        /// the voyage.
        /// </summary>
        [ManyToOne(Column = "VEHICLE_ID", NotNull = true, Lazy = Laziness.False)]
        public virtual Vehicle Vehicle { get; set; }

        [Property]
        public virtual string Destination { get; set; }

        [Property]
        public virtual double Draught { get; set; }

        /// <summary>
        /// Nullable: a voyage may have no expected arrival.
        /// </summary>
        [Property]
        public virtual DateTime? ETA { get; set; }

        [Property]
        public virtual DateTime UpdateDateTime { get; set; }
    }
}
