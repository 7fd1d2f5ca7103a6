/*
 * Reads the periods in which a panel was out of operation. A period stays open while its
 * DateOperational is null.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class OutdoorInoperationalDAL : DALBase<OutdoorInoperational>, IOutdoorInoperationalDAL
    {
        public OutdoorInoperationalDAL(ISessionScope sc)
            : base(sc)
        {
        }

        /// <summary>The open period of the outdoor (no DateOperational yet), the latest one if several.</summary>
        public OutdoorInoperational GetInoperationalDate(Outdoor Od)
        {
            // The null test keeps only open periods. Descending DateInoperational with a limit of
            // one picks the most recently opened of them. The result is null when the panel is
            // operational.
            return Scope.Session.CreateCriteria(typeof(OutdoorInoperational))
                .Add(Restrictions.Eq("Outdoor", Od))
                .Add(Restrictions.IsNull("DateOperational"))
                .AddOrder(Order.Desc("DateInoperational"))
                .SetMaxResults(1)
                .UniqueResult<OutdoorInoperational>();
        }

        /// <summary>Newest first.</summary>
        public IList<OutdoorInoperational> GetInoperationalHistory(Outdoor Od)
        {
            // Holds closed and open periods alike, newest start first.
            return Scope.Session.CreateCriteria(typeof(OutdoorInoperational))
                .Add(Restrictions.Eq("Outdoor", Od))
                .AddOrder(Order.Desc("DateInoperational"))
                .List<OutdoorInoperational>();
        }
    }
}
