/*
 * Looks up the areas at risk through NHibernate criteria on the session of the shared scope. The
 * areas can be found by geographic reference, by area code or by risk type. A risk type is given
 * either as the RiskType entity, which is compared directly, or as the RiskType.RiskTypes enum.
 * The enum needs an alias join onto RiskType so that its TypeOfRisk column can be tested.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

using CalviNor.RiskManagement.Domain;
using CalviNor.GeographicFeatures.Domain;

namespace CalviNor.RiskManagement.DAL
{
    /// <summary>
    /// The areas watched for a risk type, found through their geographic reference.
    /// </summary>
    public class AreaAtRiskDAL : DALBase<AreaAtRisk>, IAreaAtRiskDAL
    {
        public AreaAtRiskDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public AreaAtRisk GetAreaAtRiskByRiskType(GeoReferenceBase geo, RiskType.RiskTypes rt)
        {
            // SetMaxResults(1) lets UniqueResult return the first match, or null when none
            // matches. No order is set, so if several areas share the reference and type, which
            // one comes back is not fixed.
            return Scope.Session.CreateCriteria(typeof(AreaAtRisk))
                .CreateAlias("RiskType", "rt")
                .Add(Restrictions.Eq("GeoReferenceBase", geo))
                .Add(Restrictions.Eq("rt.TypeOfRisk", rt))
                .SetMaxResults(1)
                .UniqueResult<AreaAtRisk>();
        }

        /// <summary>The area code is the Description of the area's geographic reference.</summary>
        public AreaAtRisk GetAreaAtRiskByAreaCode(string areaCode, RiskType rt)
        {
            // The alias is an inner join, so an area with no geographic reference can never match.
            return Scope.Session.CreateCriteria(typeof(AreaAtRisk))
                .CreateAlias("GeoReferenceBase", "geo")
                .Add(Restrictions.Eq("geo.Description", areaCode))
                .Add(Restrictions.Eq("RiskType", rt))
                .SetMaxResults(1)
                .UniqueResult<AreaAtRisk>();
        }

        public IList<AreaAtRisk> GetAllSortByName(RiskType.RiskTypes rt)
        {
            // Both aliases are inner joins, so areas lacking a geographic reference are left out.
            // Results are in ascending order of the reference's Name.
            return Scope.Session.CreateCriteria(typeof(AreaAtRisk))
                .CreateAlias("RiskType", "rt")
                .CreateAlias("GeoReferenceBase", "geo")
                .Add(Restrictions.Eq("rt.TypeOfRisk", rt))
                .AddOrder(Order.Asc("geo.Name"))
                .List<AreaAtRisk>();
        }

        public IList<AreaAtRisk> GetAllByRiskType(RiskType rt)
        {
            // Compares the RiskType entity itself, so no join is needed, and the list has no
            // particular order.
            return Scope.Session.CreateCriteria(typeof(AreaAtRisk))
                .Add(Restrictions.Eq("RiskType", rt))
                .List<AreaAtRisk>();
        }

        /// <summary>
        /// As GetAllByRiskType, with each area's geographic reference and status history loaded, so
        /// they can be read after the scope is closed.
        /// </summary>
        public IList<AreaAtRisk> GetAllByRiskTypeExtended(RiskType rt)
        {
            // Joining the status collection returns one row per status, for example three rows for
            // an area with three statuses. DistinctRootEntity folds these back into one AreaAtRisk
            // each.
            return Scope.Session.CreateCriteria(typeof(AreaAtRisk))
                .Add(Restrictions.Eq("RiskType", rt))
                .SetFetchMode("GeoReferenceBase", FetchMode.Join)
                .SetFetchMode("RiskStatusList", FetchMode.Join)
                .SetResultTransformer(Transformers.DistinctRootEntity)
                .List<AreaAtRisk>();
        }
    }
}
