/*
 * Reads the RiskLevel entries held in each RiskType's riskLevelList collection. A level is always
 * reached through its risk type enum and never on its own.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class RiskLevelDAL : DALBase<RiskLevel>, IRiskLevelDAL
    {
        public RiskLevelDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public RiskLevel GetRiskLevel(int level, RiskType.RiskTypes riskType)
        {
            // Matches both the type and the numeric level. The result is null when that type has
            // no such level, and it is the first row when several share the number.
            return Scope.Session.CreateQuery("select l from RiskType t join t.riskLevelList l where t.TypeOfRisk = :t and l.Level = :l")
                .SetParameter("t", riskType)
                .SetInt32("l", level)
                .SetMaxResults(1)
                .UniqueResult<RiskLevel>();
        }

        public IList<RiskLevel> GetAllSortByNameOrder(RiskType.RiskTypes riskType)
        {
            // Ordered by ascending Level: 1, 2, 3. The name is not used in the ordering.
            return Scope.Session.CreateQuery("select l from RiskType t join t.riskLevelList l where t.TypeOfRisk = :t order by l.Level")
                .SetParameter("t", riskType)
                .List<RiskLevel>();
        }

        public IList<RiskLevel> GetRiskLevelSortByName(RiskType.RiskTypes riskType)
        {
            // This method and the one below return exactly the list of GetAllSortByNameOrder.
            return GetAllSortByNameOrder(riskType);
        }

        public IList<RiskLevel> GetSortByNameOrder(RiskType.RiskTypes riskType)
        {
            return GetAllSortByNameOrder(riskType);
        }
    }
}
