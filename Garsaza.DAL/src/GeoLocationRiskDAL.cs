/*
 * Reads GeoLocationRisk rows in two ways. One takes a time window, loads each row's GeoLocation in
 * the same query and prints how long the query took to the console; the other takes one given
 * location.
 */
using System;
using System.Collections.Generic;
using Garsaza.Domain;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using System.Diagnostics;
using PT.FrameworkIntegration.DAL;
using System.Linq;


namespace Garsaza.DAL
{
	// Optional implementation of a DAL class with additional, data access methods.
    //
    public class GeoLocationRiskDAL: DALBase<GeoLocationRisk>, IGeoLocationRiskDAL
    {
        public GeoLocationRiskDAL(ISessionScope sc): base(sc)
        {
        }


        public IList<GeoLocationRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd)
        {
            IList<GeoLocationRisk> resultList =  null;
            Stopwatch sw = new Stopwatch();

            sw.Start();

            // Between is inclusive at both ends, so risks stamped exactly at dateTimeBegin or
            // dateTimeEnd are returned; the joined fetch can repeat a root row, which the
            // transformer removes.
            resultList = Scope.Session.CreateCriteria(typeof(GeoLocationRisk))
                .Add(Restrictions.Between("DateTime", dateTimeBegin, dateTimeEnd))
                .SetFetchMode("GeoLocation", FetchMode.Join)
                .SetResultTransformer(new DistinctRootEntityResultTransformer())
                .List<GeoLocationRisk>();
            
            sw.Stop();

            Console.WriteLine("CreateCriteria geo: " + sw.ElapsedMilliseconds.ToString());

            sw.Reset();

            return resultList;
        }

        public IList<GeoLocationRisk> GetRisksByGeoLocation(GeoLocation geo)
        {
            // Eq on the GeoLocation association matches rows by the identifier of geo.
            return Scope.Session.CreateCriteria(typeof(GeoLocationRisk))
                .Add(Restrictions.Eq("GeoLocation", geo))
                .List<GeoLocationRisk>();
		}
    }
}
