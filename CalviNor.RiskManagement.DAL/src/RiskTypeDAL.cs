/*
 * Implements IRiskTypeDAL with two queries: one finds the RiskType for an enum value, and the
 * other returns RiskStatus rows at a given numeric risk level.
 */
using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.DAL;
using NHibernate;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class RiskTypeDAL : DALBase<RiskType>, IRiskTypeDAL
    {        
        public RiskTypeDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public IList<RiskStatus> GetNameRiskLevel(int level)
        {
            RiskStatus rs = new RiskStatus();
            AreaAtRisk ar = new AreaAtRisk();
            
            return Scope.Session.CreateQuery("select rs from RiskStatus rs " +
                "where rs.RiskLevel.Level = :p")
                .SetInt32("p",level)
                .List<RiskStatus>();
        }

        public RiskType GetByType(RiskType.RiskTypes riskType)
        {
            // UniqueResult gives null when no RiskType has this TypeOfRisk and throws if more than
            // one does.
            return this.Scope.Session.CreateCriteria(typeof(RiskType))
                .Add(Restrictions.Eq("TypeOfRisk", riskType))
                .UniqueResult<RiskType>();
        }
    }
}
