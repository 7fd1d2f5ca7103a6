/*
 * Groups the four coastal-risk DALs behind one object and builds each of them on the same session
 * scope. Queries made through any of them therefore run in that scope's session, and the caller
 * who created the scope stays in charge of disposing it.
 */
using PT.FrameworkIntegration.DAL;

namespace CalviNor.CoastalRisk.DAL
{
    /// <summary>
    /// The coastal-risk DALs sharing one scope.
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

        /// <summary>
        /// The properties have public setters, so a caller may swap one DAL for another after
        /// construction.
        /// </summary>
        public CoastalRiskDAL(ISessionScope scope)
        {
            GeoLocation = new GeoLocationDAL(scope);
            GeoLocationIndexes = new GeoLocationIndexesDAL(scope);
            GeoLocationRisk = new GeoLocationRiskDAL(scope);
            VesselRisk = new VesselRiskDAL(scope);
        }
    }
}
