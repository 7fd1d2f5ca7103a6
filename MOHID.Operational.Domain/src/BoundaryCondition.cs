using System.Collections.Generic;
using System.Collections;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using System.Linq;

namespace MOHID.Operational.Domain
{
    /// <summary>
    /// DynamicUpdate makes NHibernate write only the changed columns on update. Members are virtual
    /// so NHibernate can build lazy proxies of this class.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
    public class BoundaryCondition
    {
        #region attributes
        /// <summary>
        /// NHibernate stores this enum as its underlying integer, so reordering or inserting
        /// members changes the meaning of rows already saved.
        /// </summary>
        public enum BoundaryConditionTypes { TimeSeries, SinglePropertyField, ImposedSolutionFile, InterpolatedPropertyFile2D, FieldArea, SingleHDFFile, SingleHDFFileWithInterpolation, LAND }

        #region BD mapping
        private long id;
        private string targetFile;
        private ModelDomain modelDomain;
        private Parameter parameter;
        private BoundaryConditionTypes type;
        private IList<BoundaryConditionProvider> providers;
        #endregion
        #endregion

        #region get/set

        [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
        [NHibernate.Mapping.Attributes.Id(Name = "ID")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or Sets the filename of the target file to write new data
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual string TargetFile
        {
            get { return targetFile; }
            set { targetFile = value; }
        }

        /// <summary>
        /// Get or Set the model domain associated with this boundary Condition
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(Column = "MODELDOMAIN_ID")]
        public virtual ModelDomain Domain
        {
            get { return modelDomain; }
            set { modelDomain = value; }
        }

        /// <summary>
        /// Get or Set the model domain boundary condition Parameter
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(Column = "PARAMETER_ID", ClassType = typeof(Parameter))]
        public virtual Parameter Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }

        /// <summary>
        /// Gets the boundary condition Parameter name
        /// </summary>
        public virtual string ParameterName
        { get {
            // Returns "Unspecified" instead of null so display code always gets a name.
            if (Parameter != null)
                return Parameter.Name;

            return "Unspecified";
          }
        }

        /// <summary>
        /// Get or Set the type of this Boundary Condition
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual BoundaryConditionTypes BcType
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Get or Set the list of all Providers used in this Boudnary Condition
        /// </summary>
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(BoundaryConditionProvider))]
        [NHibernate.Mapping.Attributes.Key(1, Column = "BOUNDARYCONDITION_ID")]
        [NHibernate.Mapping.Attributes.Bag(Inverse = true, Cascade = "all-delete-orphan")]
        public virtual IList<BoundaryConditionProvider> Providers
        {
            get { return providers; }
            set { providers = value; }
        }

        /// <summary>
        /// Gets a list of all providers ordered by priority
        /// </summary>
        public virtual IList<BoundaryConditionProvider> OrderedProviders
        {
            get {
                // A lower PriorityNumber comes first. OrderBy is a stable sort, so providers with
                // the same number keep their order in Providers. This is a new list, so reordering
                // it does not reorder Providers.
                return Providers.OrderBy(obj => obj.PriorityNumber).ToList();
            }
        }

        #endregion

        #region constructors
        public BoundaryCondition()
        {
            // Starts with an empty list so AddProvider and OrderedProviders work on a new, unsaved
            // instance.
            Providers = new List<BoundaryConditionProvider>();
        }

        public BoundaryCondition(BoundaryConditionTypes type, ModelDomain md)
            : this()
        {
            BcType = type;
            this.Domain = md;
        }

        #endregion

        #region public methods
        /// <summary>
        /// Sets both sides of the link. The bag is Inverse, so NHibernate saves
        /// BOUNDARYCONDITION_ID from the provider's BoundaryCondition, not from this list.
        /// </summary>
        public virtual void AddProvider(BoundaryConditionProvider provider)
        {
            Providers.Add(provider);
            provider.BoundaryCondition = this;
        }
        #endregion
    }
}
