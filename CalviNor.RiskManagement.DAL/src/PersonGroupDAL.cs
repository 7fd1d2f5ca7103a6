/*
 * Looks up PersonGroup records on the shared scope: sorted, by exact name, or through the names of
 * their members.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class PersonGroupDAL : DALBase<PersonGroup>, IPersonGroupDAL
    {
        public PersonGroupDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public IList<PersonGroup> GetAllSortByName()
        {
            // Returns every group in ascending order of Name.
            return Scope.Session.CreateCriteria(typeof(PersonGroup))
                .AddOrder(Order.Asc("Name"))
                .List<PersonGroup>();
        }

        public IList<PersonGroup> GetGroupByName(string name)
        {
            // Exact match on Name. Duplicate group names give several entries.
            return Scope.Session.CreateCriteria(typeof(PersonGroup))
                .Add(Restrictions.Eq("Name", name))
                .List<PersonGroup>();
        }

        /// <summary>The groups a person of this name belongs to.</summary>
        public IList<PersonGroup> GetGroupByPerson(string name)
        {
            // Distinct drops a group that lists two members of this name from appearing twice.
            return Scope.Session.CreateQuery("select distinct g from PersonGroup g join g.Persons p where p.Name = :name")
                .SetString("name", name)
                .List<PersonGroup>();
        }

        /// <summary>The groups of the persons whose names contain the text, in any case.</summary>
        public IList<PersonGroup> GetGroupByPersonLike(string name)
        {
            // Both sides are lowered, so case does not matter: "Ann" becomes "%ann%". A null name
            // becomes "%%", which returns every group that has at least one member. A % or _ in
            // the text acts as a wildcard.
            return Scope.Session.CreateQuery("select distinct g from PersonGroup g join g.Persons p where lower(p.Name) like :name")
                .SetString("name", "%" + (name ?? "").ToLower() + "%")
                .List<PersonGroup>();
        }
    }
}
