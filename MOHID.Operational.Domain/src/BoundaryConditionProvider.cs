/*
 * Persisted base record for any source of boundary condition data, which subclasses extend through
 * joined-subclass tables that share its ID. A provider holds a priority, a description and the
 * BoundaryCondition that owns it.
 */
using CalviNor.Shared.Domain;

namespace MOHID.Operational.Domain
{
    [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
    public class BoundaryConditionProvider
    {
        #region attributes
        #region BD mapping
        private long id;
        private int priorityNo;
        private string description;
        private BoundaryCondition bc;

        #endregion
        #endregion

        #region get/sets
        [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
        [NHibernate.Mapping.Attributes.Id(Name = "ID")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Sort key for BoundaryCondition.OrderedProviders, which sorts ascending, so priority 1
        /// comes before 2.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int PriorityNumber
        {
            get { return priorityNo; }
            set { priorityNo = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// This side writes BOUNDARYCONDITION_ID, because the owner's Providers bag is mapped
        /// inverse; BoundaryCondition.AddProvider sets it.
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(Column = "BOUNDARYCONDITION_ID")]
        public virtual BoundaryCondition BoundaryCondition
        {
            get { return bc; }
            set { bc = value; }
        }
        #endregion
    }
}
