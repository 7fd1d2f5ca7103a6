/*
 * Queries VesselGeoLocationRisk rows in three ways: by a time window on DateTimeOfRisk, by the
 * same window with Vessel joined, or with no filter. Each query joins the named associations into
 * one SQL statement. The result then passes through a transformer that drops repeated root
 * objects.
 */
using System;
using System.Collections.Generic;
using Garsaza.Domain;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using PT.FrameworkIntegration.DAL;
using System.Linq;


namespace Garsaza.DAL
{
	// Optional implementation of a DAL class with additional, data access methods.
    //
    public class VesselGeoLocationRiskDAL: DALBase<VesselGeoLocationRisk>, IVesselGeoLocationRiskDAL
    {
        public VesselGeoLocationRiskDAL(ISessionScope sc): base(sc)
        {
        }

        public IList<VesselGeoLocationRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd)
        {
            IList<VesselGeoLocationRisk> resultList;

            // Both window ends are inclusive; for example, a window of 08:00 to 09:00 returns a
            // risk stamped exactly at 09:00.
            resultList = Scope.Session.CreateCriteria(typeof(VesselGeoLocationRisk))
                .Add(Restrictions.Between("DateTimeOfRisk", dateTimeBegin, dateTimeEnd))
                .SetFetchMode("VehiclePosition", FetchMode.Join)
                .SetFetchMode("GeoLocation", FetchMode.Join)
                .SetResultTransformer(new DistinctRootEntityResultTransformer())
                .List<VesselGeoLocationRisk>();

            return resultList; 
        }

        public IList<VesselGeoLocationRisk> GetAllVesselRisks(DateTime startDate, DateTime endDate)
        {
            // Unlike GetByTimeWindow, only Vessel is fetched here, so VehiclePosition and
            // GeoLocation are loaded as their mapping decides.
            return Scope.Session.CreateCriteria(typeof(VesselGeoLocationRisk))
                .Add(Restrictions.Between("DateTimeOfRisk", startDate, endDate))
                .SetFetchMode("Vessel", FetchMode.Join)
                .SetResultTransformer(new DistinctRootEntityResultTransformer())
                .List<VesselGeoLocationRisk>();
        }

        public IList<VesselGeoLocationRisk> GetAllComplete()
        {
            // No restriction is added, so every row in the table is read with both associations
            // joined.
            return Scope.Session.CreateCriteria(typeof(VesselGeoLocationRisk))
                .SetFetchMode("VehiclePosition", FetchMode.Join)
                .SetFetchMode("GeoLocation", FetchMode.Join)
                .SetResultTransformer(new DistinctRootEntityResultTransformer())
                .List<VesselGeoLocationRisk>();
        }
    }
}
