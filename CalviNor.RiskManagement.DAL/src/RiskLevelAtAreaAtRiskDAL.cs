using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.DAL;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    /// <summary>
    /// The logical test that raises an area to each level of its risk type.
    /// </summary>
    public class RiskLevelAtAreaAtRiskDAL : DALBase<RiskLevelAtAreaAtRisk>, IRiskLevelAtAreaAtRiskDAL
    {
        public RiskLevelAtAreaAtRiskDAL(ISessionScope sc)
            : base(sc)
        {
        }

        /// <summary>
        /// One entry per level of the area's risk type, in level order: the stored one, or a new
        /// unsaved one (without test) for a level that has none yet.
        /// </summary>
        public IList<RiskLevelAtAreaAtRisk> GetAllRiskByArea(AreaAtRisk areaAtRisk)
        {
            IList<RiskLevelAtAreaAtRisk> stored = Scope.Session.CreateCriteria(typeof(RiskLevelAtAreaAtRisk))
                .Add(Restrictions.Eq("AreaAtRisk", areaAtRisk))
                .List<RiskLevelAtAreaAtRisk>();

            IList<RiskLevelAtAreaAtRisk> all = new List<RiskLevelAtAreaAtRisk>();
            foreach (RiskLevel level in areaAtRisk.RiskType.RiskLevels)
            {
                RiskLevelAtAreaAtRisk entry = stored.FirstOrDefault(x => x.RiskLevel != null && x.RiskLevel.ID == level.ID);
                if (entry == null)
                    entry = new RiskLevelAtAreaAtRisk(areaAtRisk) { RiskLevel = level };
                all.Add(entry);
            }
            return all;
        }

        public IList<RiskLevelAtAreaAtRisk> GetByRiskLevel(RiskLevel riskLevel)
        {
            return Scope.Session.CreateCriteria(typeof(RiskLevelAtAreaAtRisk))
                .Add(Restrictions.Eq("RiskLevel", riskLevel))
                .List<RiskLevelAtAreaAtRisk>();
        }

        public IList<RiskLevelAtAreaAtRisk> GetAllByRiskType(RiskType riskType)
        {
            return Scope.Session.CreateCriteria(typeof(RiskLevelAtAreaAtRisk))
                .CreateAlias("AreaAtRisk", "area")
                .Add(Restrictions.Eq("area.RiskType", riskType))
                .List<RiskLevelAtAreaAtRisk>();
        }

        /// <summary>The stored entries of the area (of the risk type) that have a test.</summary>
        public IList<RiskLevelAtAreaAtRisk> GetAllAreasWithAllLoggicalTestsDefined(RiskType riskType, AreaAtRisk areaAtRisk)
        {
            return Scope.Session.CreateCriteria(typeof(RiskLevelAtAreaAtRisk))
                .CreateAlias("AreaAtRisk", "area")
                .Add(Restrictions.Eq("area.RiskType", riskType))
                .Add(Restrictions.Eq("AreaAtRisk", areaAtRisk))
                .Add(Restrictions.IsNotNull("LogicalTest"))
                .List<RiskLevelAtAreaAtRisk>();
        }
    }
}
