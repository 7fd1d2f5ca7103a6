/*
 * Defines the provider branch that yields whole HDF field data sets for a time window, as opposed
 * to point values. FieldBoundaryCondition ties such a provider to another ModelDomain and names
 * itself after it.
 */
using System;
using System.Collections.Generic;
using CalviNor.Shared.Domain;


namespace MOHID.Operational.Domain
{
    /// <summary>
    /// Joined subclass: its row sits in a separate table keyed by the same ID as the base provider
    /// row.
    /// </summary>
    [NHibernate.Mapping.Attributes.JoinedSubclass(ExtendsType = typeof(BoundaryConditionProvider), DynamicUpdate=true)]
    [NHibernate.Mapping.Attributes.Key(Column = "ID")]
    public abstract class ValueFieldProvider : BoundaryConditionProvider 
    {
        public abstract IList<HDFDataSet> GetFields(DateTime Start, DateTime End);
    }

    [NHibernate.Mapping.Attributes.JoinedSubclass(ExtendsType = typeof(ValueFieldProvider), DynamicUpdate = true)]
    [NHibernate.Mapping.Attributes.Key(Column = "ID")]
    public class FieldBoundaryCondition : ValueFieldProvider
    {
        private ModelDomain md;

        [NHibernate.Mapping.Attributes.ManyToOne]
        public virtual ModelDomain ModelDomain
        {
            get { return md; }
            set { md = value; }
        }

        public override IList<HDFDataSet> GetFields(DateTime Start, DateTime End)
        {
            throw new NotImplementedException();
        }

        public FieldBoundaryCondition() {
        }

        /// <summary>
        /// md must be non-null, since its ToString feeds the description, which reads 'Data from '
        /// followed by that text.
        /// </summary>
        public FieldBoundaryCondition(ModelDomain md)
        {
            this.ModelDomain = md;
            this.Description = "Data from " + md.ToString();
        }
    }    
}
