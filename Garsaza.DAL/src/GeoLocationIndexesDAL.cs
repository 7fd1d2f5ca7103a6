/*
 * Fetches GeoLocationIndexes rows, filtered by a flag on their linked GeoLocation.
 */
using System.Collections.Generic;
using Garsaza.Domain;
using NHibernate;
using NHibernate.Criterion;
using PT.FrameworkIntegration.DAL;


namespace Garsaza.DAL
{
	// Optional implementation of a DAL class with additional, data access methods.
	//
    public class GeoLocationIndexesDAL: DALBase<GeoLocationIndexes>, IGeoLocationIndexesDAL
    {
        public GeoLocationIndexesDAL(ISessionScope sc): base(sc)
        {
        }

        public IList<GeoLocationIndexes> GetAllActiveGeoLocation()
        {
            // CreateAlias joins GeoLocation as "g" with an inner join by default, so index rows
            // without a linked location are left out; the "g." prefix tests the location's flag.
            return Scope.Session.CreateCriteria(typeof(GeoLocationIndexes))
                .CreateAlias("GeoLocation", "g")
                .Add(Restrictions.Eq("g.Active", true))
                .List<GeoLocationIndexes>();
        }

	}
}
