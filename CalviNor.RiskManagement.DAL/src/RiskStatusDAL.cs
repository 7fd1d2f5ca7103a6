/*
 * Queries RiskStatus records with NHibernate, filtering on the linked RiskLevel's Level, on Date,
 * and on the area reached through RiskEvolution.GeoReferenceBase. The list queries are HQL with
 * named parameters. The single-record lookups use Criteria with an alias on RiskEvolution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.DAL;
using NHibernate;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;
using CalviNor.GeographicFeatures.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class RiskStatusDAL : DALBase<RiskStatus>, IRiskStatusDAL
    {
        public RiskStatusDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public IList<RiskStatus> GetByRiskLevel(int level)
        {
            // The path RS.RiskLevel.Level makes HQL join RiskLevel, so the comparison is against
            // the numeric level and not against the RiskLevel row's identifier.
            return this.Scope.Session.CreateQuery("from RiskStatus RS where RS.RiskLevel.Level = :l")
                .SetInt32("l", level)
                .List<RiskStatus>();
        }

        public IList<RiskStatus> GetRiskLevelByDate(int level, DateTime dt)
        {
             return Scope.Session.CreateQuery("from RiskStatus RS where RS.RiskLevel.Level = :lv and RS.Date = :dt")
                .SetInt32("lv", level)
                .SetDateTime("dt", dt)
                .List<RiskStatus>();        
        }

        public IList<RiskStatus> GetRiskLevelBetweenDates(DateTime StartDate, DateTime EndDate, string areaName)
        {
            // Range on Date that includes both ends, for any area whose GeoReferenceBase.Name
            // equals areaName, sorted oldest first; if several areas share that name, rows from
            // all of them are returned.
            return Scope.Session.CreateQuery("from RiskStatus RS " +
                                                "where RS.Date BETWEEN :dt1" +
                                                " and :dt2 and RS.RiskEvolution.GeoReferenceBase.Name = :area" +
                                                " order by RS.Date ASC ")
                .SetDateTime("dt1", StartDate)
                .SetDateTime("dt2", EndDate)
                .SetString("area", areaName)
                .List<RiskStatus>();
        }

        public IList<RiskStatus> GetRiskLevelByArea(DateTime date, string areaName)
        {
            return Scope.Session.CreateQuery("from RiskStatus RS " +
                                                "where RS.Date = :dt1" +
                                                " and RS.RiskEvolution.GeoReferenceBase.Name = :area" +
                                                " order by RS.Date ASC ")
                .SetDateTime("dt1", date)
                .SetString("area", areaName)
                .List<RiskStatus>();
        }

        public RiskStatus GetRiskStatusToday(GeoReferenceBase geo)
        {
            // Only a row dated today at 12:00:00 local time matches, so a row stamped 11:59 is not
            // found. UniqueResult returns null when nothing matches and throws when several rows
            // match for the area.
            return this.Scope.Session.CreateCriteria(typeof(RiskStatus))
                .CreateAlias("RiskEvolution", "re")
                .Add(Restrictions.Eq("re.GeoReferenceBase", geo))
                .Add(Restrictions.Eq("Date", DateTime.Today.AddHours(12)))
                .UniqueResult<RiskStatus>();

        }

        public IList<RiskStatus> GetHighRiskAreas(int level, DateTime date)
        {
            // The >= comparison keeps every status at or above the level; e.g. level 3 keeps rows
            // at 3 or 4 and drops 2, all on exactly that Date.
            return Scope.Session.CreateQuery("from RiskStatus RS " +
                                                "where RS.RiskLevel.Level >= :lv" +
                                                " and RS.Date = :dt1" +
                                                " order by RS.Date ASC ")
                .SetInt32("lv", level)
                .SetDateTime("dt1", date)
                .List<RiskStatus>();
        }

        public RiskStatus GetRiskLevelByAreaAndDate(GeoReferenceBase geo, DateTime date)
        {
            // Gives the latest status on or before date for the area. Rows up to date are sorted
            // newest first and SetMaxResults(1) keeps only the first, so UniqueResult never sees
            // duplicates. It returns null when the area has no status that early.
            return this.Scope.Session.CreateCriteria(typeof(RiskStatus))
                .CreateAlias("RiskEvolution", "re")
                .Add(Restrictions.Eq("re.GeoReferenceBase", geo))
                .Add(Restrictions.Le("Date", date))
                .AddOrder(Order.Desc("Date"))
                .SetMaxResults(1)
                .UniqueResult<RiskStatus>();

        }
    }
}
