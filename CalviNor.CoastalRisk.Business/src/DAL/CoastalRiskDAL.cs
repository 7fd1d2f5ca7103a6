using PT.FrameworkIntegration.DAL;

namespace CalviNor.CoastalRisk.DAL
{
    /// <summary>
    /// The coastal-risk DALs sharing one scope (missing from the first commit; written from its callers in 047
    /// and 048, on the model of 043's GarsazaDAL).
    /// </summary>
    public interface ICoastalRiskDAL
    {
        IGeoLocationDAL GeoLocation { get; set; }
        IGeoLocationIndexesDAL GeoLocationIndexes { get; set; }
        IGeoLocationRiskDAL GeoLocationRisk { get; set; }
        IVesselRiskDAL VesselRisk { get; set; }
    }

    public class CoastalRiskDAL : ICoastalRiskDAL
    {
        public IGeoLocationDAL GeoLocation { get; set; }
        public IGeoLocationIndexesDAL GeoLocationIndexes { get; set; }
        public IGeoLocationRiskDAL GeoLocationRisk { get; set; }
        public IVesselRiskDAL VesselRisk { get; set; }

        public CoastalRiskDAL(ISessionScope scope)
        {
            GeoLocation = new GeoLocationDAL(scope);
            GeoLocationIndexes = new GeoLocationIndexesDAL(scope);
            GeoLocationRisk = new GeoLocationRiskDAL(scope);
            VesselRisk = new VesselRiskDAL(scope);
        }
    }
}
