/*
 * Reads the maintenance records of a panel through NHibernate criteria on the shared scope.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class MaintenanceDAL : DALBase<Maintenance>, IMaintenanceDAL
    {
        public MaintenanceDAL(ISessionScope sc)
            : base(sc)
        {
        }

        /// <summary>Newest first.</summary>
        public IList<Maintenance> GetMaintenanceHistoryByOutdoor(Outdoor Od)
        {
            // Descending Date puts the latest visit first. A panel with no visits gives an empty
            // list.
            return Scope.Session.CreateCriteria(typeof(Maintenance))
                .Add(Restrictions.Eq("Outdoor", Od))
                .AddOrder(Order.Desc("Date"))
                .List<Maintenance>();
        }
    }
}
