/*
 * Looks up Person records with NHibernate criteria and HQL on the shared scope: all of them, by
 * exact name, by partial name, or by group membership.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class PersonDAL : DALBase<Person>, IPersonDAL
    {
        public PersonDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public IList<Person> GetAllSortByName()
        {
            // Returns every person in ascending order of Name.
            return Scope.Session.CreateCriteria(typeof(Person))
                .AddOrder(Order.Asc("Name"))
                .List<Person>();
        }

        public IList<Person> GetPersonByName(string name)
        {
            // Exact match on Name. The result is a list because several people can share a name.
            return Scope.Session.CreateCriteria(typeof(Person))
                .Add(Restrictions.Eq("Name", name))
                .List<Person>();
        }

        /// <summary>Names containing the text, in any case.</summary>
        public IList<Person> GetPersonByNameLike(string name)
        {
            // MatchMode.Anywhere wraps the text in wildcards, so "ann" finds "Joanna" and "ANNE".
            // The result is sorted by name.
            return Scope.Session.CreateCriteria(typeof(Person))
                .Add(Restrictions.InsensitiveLike("Name", name, MatchMode.Anywhere))
                .AddOrder(Order.Asc("Name"))
                .List<Person>();
        }

        /// <summary>The members of the group(s) with this name.</summary>
        public IList<Person> GetPersonByGroup(string name)
        {
            // The join walks each group's Persons collection. Distinct keeps a person in two
            // groups of that name from appearing twice.
            return Scope.Session.CreateQuery("select distinct p from PersonGroup g join g.Persons p where g.Name = :name")
                .SetString("name", name)
                .List<Person>();
        }
    }
}
