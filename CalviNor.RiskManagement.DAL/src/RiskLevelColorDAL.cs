/*
 * Reads the configured risk level colours from the shared scope.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class RiskLevelColorDAL : DALBase<RiskLevelColor>, IRiskLevelColorDAL
    {
        public RiskLevelColorDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public IList<RiskLevelColor> GetAllSortByName()
        {
            // Returns every colour in ascending order of Name.
            return Scope.Session.CreateCriteria(typeof(RiskLevelColor))
                .AddOrder(Order.Asc("Name"))
                .List<RiskLevelColor>();
        }
    }
}
