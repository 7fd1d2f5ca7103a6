/*
 * Contract for the DAL bundle, letting dependent code swap in stubs for any of the five DALs.
 */
namespace Garsaza.DAL
{
	public interface IGarsazaDAL
    {
        IGeoLocationDAL GeoLocation { get; set; }
        IGeoLocationIndexesDAL GeoLocationIndexes { get; set; }
        IGeoLocationRiskDAL GeoLocationRisk { get; set; }
        IVesselRiskDAL VesselRisk { get; set; }
        IVesselGeoLocationRiskDAL VesselGeoLocationRisk { get; set; }
	}
}
