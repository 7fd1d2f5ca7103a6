/*
 * Bundles the five table-specific DAL objects behind one IGarsazaDAL, so callers reach every query
 * through a single object. The constructor hands the same ISessionScope to each DAL, so all of
 * them run their queries on one shared session.
 */
using PT.FrameworkIntegration.DAL;


namespace Garsaza.DAL
{
	// Just a wrapper class that groups the DALs sharing one scope. 
	// Note that the DAL must implement an Interface, so dependent 
	// code can stub it out.
    //
    public class GarsazaDAL: IGarsazaDAL
    {
		private IGeoLocationDAL _geoLocation;
        public IGeoLocationDAL GeoLocation { get { return _geoLocation; } set { _geoLocation = value; } }
		
		private IGeoLocationIndexesDAL _geoLocationIndexes;
        public IGeoLocationIndexesDAL GeoLocationIndexes { get { return _geoLocationIndexes; } set { _geoLocationIndexes = value; } }
		
		private IGeoLocationRiskDAL _geoLocationRisk;
        public IGeoLocationRiskDAL GeoLocationRisk { get { return _geoLocationRisk; } set { _geoLocationRisk = value; } }
		
		private IVesselRiskDAL _vesselRisk;
        public IVesselRiskDAL VesselRisk { get { return _vesselRisk; } set { _vesselRisk = value; } }
		
		private IVesselGeoLocationRiskDAL _vesselGeoLocationRisk;
        public IVesselGeoLocationRiskDAL VesselGeoLocationRisk { get { return _vesselGeoLocationRisk; } set { _vesselGeoLocationRisk = value; } }
		
		
		
		
        /// <summary>
        /// Each DAL is built here with the caller's scope. Assigning a property later replaces only
        /// that one DAL, for example with a stub, and the replacement need not share this scope.
        /// </summary>
        public GarsazaDAL( ISessionScope scope )
        {
			GeoLocation = new GeoLocationDAL(scope);
			GeoLocationIndexes = new GeoLocationIndexesDAL(scope);
			GeoLocationRisk = new GeoLocationRiskDAL(scope);
			VesselRisk = new VesselRiskDAL(scope);
			VesselGeoLocationRisk = new VesselGeoLocationRiskDAL(scope);
		}
		
    }
}
