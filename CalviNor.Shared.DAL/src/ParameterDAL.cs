/*
 * Looks up parameters by name or display name, and lists them sorted by display name, through
 * criteria queries on the scope's session.
 */
using System.Collections.Generic;
using CalviNor.Shared.Domain;
using NHibernate.Criterion;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.DAL
{
    public interface IParameterDAL : IDALBase<Parameter>
    {
        /// <summary>The parameter of this name; null if none.</summary>
        Parameter GetByName(string name);
        /// <summary>The parameter of this display name; null if none.</summary>
        Parameter GetByDisplayName(string displayName);
        IList<Parameter> GetSortByDisplayName();
    }

    public class ParameterDAL : DALBase<Parameter>, IParameterDAL
    {
        public ParameterDAL(ISessionScope scope) : base(scope) { }

        public Parameter GetByName(string name)
        {
            // UniqueResult throws when two parameters share the name and returns null when none
            // has it.
            return Scope.Session.CreateCriteria(typeof(Parameter)).Add(Restrictions.Eq("Name", name)).UniqueResult<Parameter>();
        }

        public Parameter GetByDisplayName(string displayName)
        {
            // Follows the same rule as GetByName, applied to DisplayName.
            return Scope.Session.CreateCriteria(typeof(Parameter)).Add(Restrictions.Eq("DisplayName", displayName)).UniqueResult<Parameter>();
        }

        public IList<Parameter> GetSortByDisplayName()
        {
            // Ascending by DisplayName; an empty table gives an empty list.
            return Scope.Session.CreateCriteria(typeof(Parameter)).AddOrder(Order.Asc("DisplayName")).List<Parameter>();
        }
    }
}
