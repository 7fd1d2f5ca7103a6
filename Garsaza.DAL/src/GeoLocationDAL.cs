/*
 * Adds two queries to the generic GeoLocation DAL that split locations by their mapped Active
 * flag, each running a Criteria query on the scope's session.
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
    public class GeoLocationDAL: DALBase<GeoLocation>, IGeoLocationDAL
    {
        public GeoLocationDAL(ISessionScope sc): base(sc)
        {
        }

		/// <summary>
		/// "Active" is a mapped property name, not a column name, so renaming that property makes
		/// this query fail when it runs.
		/// </summary>
		public IList<GeoLocation> GetAllActiveGeoLocation()
        {
			return Scope.Session.CreateCriteria(typeof(GeoLocation))
                                .Add(Restrictions.Eq("Active", true))
                                .List<GeoLocation>();
        }

        public IList<GeoLocation> GetAllInactiveGeoLocation()
        {
			return Scope.Session.CreateCriteria(typeof(GeoLocation))
                                .Add(Restrictions.Eq("Active", false))
                                .List<GeoLocation>();
        }
	}
}
