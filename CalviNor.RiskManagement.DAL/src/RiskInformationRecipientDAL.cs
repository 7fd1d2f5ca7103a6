using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.DAL;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class RiskInformationRecipientDAL : DALBase<RiskInformationRecipient>, IRiskInformationRecipientDAL
    {
        public RiskInformationRecipientDAL(ISessionScope sc)
            : base(sc)
        {
        }

        /// <summary>The groups, by name (a new list, which callers may change).</summary>
        public IList<RiskInformationRecipient> GetAllGroups()
        {
            return Scope.Session.CreateCriteria(typeof(PersonGroup))
                .AddOrder(Order.Asc("Name"))
                .List<PersonGroup>()
                .Cast<RiskInformationRecipient>().ToList();
        }

        /// <summary>The single persons, by name (a new list, which callers may change).</summary>
        public IList<RiskInformationRecipient> GetAllPerson()
        {
            return Scope.Session.CreateCriteria(typeof(Person))
                .AddOrder(Order.Asc("Name"))
                .List<Person>()
                .Cast<RiskInformationRecipient>().ToList();
        }
    }
}
