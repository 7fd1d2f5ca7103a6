/*
 * Implements IOutdoorStatusDAL with NHibernate, mixing HQL queries that use named parameters with
 * Criteria queries on OutdoorStatus. Queries for one outdoor bind the Outdoor with SetEntity, so
 * rows are matched on its identifier. Queries across all outdoors filter on BatteryLevel,
 * DoorState and UpdateDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.DAL;
using NHibernate;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class OutdoorStatusDAL : DALBase<OutdoorStatus>, IOutdoorStatusDAL
    {
        public OutdoorStatusDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public IList<OutdoorStatus> GetOutdoorStatus(Outdoor outdoor)
        {
            // Returns every status row for the outdoor in no set order; GetOutdoorHistory returns
            // the same rows sorted newest first.
            return Scope.Session.CreateQuery("from OutdoorStatus os where os.Outdoor = :ot")
                .SetEntity("ot", outdoor)
                .List<OutdoorStatus>();
        }

        public IList<OutdoorStatus> GetOutdoorHistory(Outdoor Od)
        {
            ICriteria criteria = Scope.Session.CreateCriteria(typeof(OutdoorStatus));
            criteria.Add(Restrictions.Eq("Outdoor", Od));

            criteria.AddOrder(Order.Desc("UpdateDate"));
            return criteria.List<OutdoorStatus>();
        }

        public IList<OutdoorStatus> GetOutdoorStatusByDay(Outdoor outdoorname, DateTime date)
        {
            // UpdateDate is compared for exact equality, time included, so passing a midnight
            // DateTime only matches rows stamped at midnight, not the whole day.
            return Scope.Session.CreateQuery("from OutdoorStatus OS where OS.Outdoor = :out and OS.UpdateDate = :dt ")
                .SetEntity("out", outdoorname)
                .SetDateTime("dt", date)
                .List<OutdoorStatus>();
        }

        public IList<OutdoorStatus> GetOutdoorStatusBetweenDates(Outdoor outdoorname, DateTime StartDate, DateTime EndDate)
        {
            // BETWEEN includes both ends, so rows stamped exactly at StartDate or EndDate are
            // returned, and a StartDate after EndDate gives an empty list.
            return Scope.Session.CreateQuery("from OutdoorStatus OS " +
                                                "where OS.Outdoor = :out and OS.UpdateDate BETWEEN :dt1" +
                                                " and :dt2")
                .SetEntity("out", outdoorname)
                .SetDateTime("dt1", StartDate)
                .SetDateTime("dt2", EndDate)
                .List<OutdoorStatus>();
        }

        public IList<OutdoorStatus> GetLowBatteryOutdoors(double batLevel, DateTime dt)
        {
            // Le keeps levels at or below batLevel; e.g. batLevel 20 keeps rows at 20 and 15 but
            // drops 21, and only among rows whose UpdateDate equals dt exactly.
            return this.Scope.Session.CreateCriteria(typeof(OutdoorStatus))
                .Add(Restrictions.Le("BatteryLevel", batLevel))
                .Add(Restrictions.Eq("UpdateDate", dt))
                .List<OutdoorStatus>();
        }

        public IList<OutdoorStatus> GetOutdoorsWithDoorOpen(DateTime dt)
        {
            return this.Scope.Session.CreateCriteria(typeof(OutdoorStatus))
                .Add(Restrictions.Eq("UpdateDate", dt))
                .Add(Restrictions.Eq("DoorState", true))
                .List<OutdoorStatus>();
        }

        public IList<OutdoorStatus> GetOutdoorsWithDoorOpenBetweenDates(DateTime dt1, DateTime dt2)
        {
            // Uses the same open-door test as GetOutdoorsWithDoorOpen, but over an inclusive
            // UpdateDate range instead of one exact timestamp.
            return this.Scope.Session.CreateCriteria(typeof(OutdoorStatus))
                .Add(Restrictions.Between("UpdateDate", dt1, dt2))
                .Add(Restrictions.Eq("DoorState", true))
                .List<OutdoorStatus>();
        }
    }
}
