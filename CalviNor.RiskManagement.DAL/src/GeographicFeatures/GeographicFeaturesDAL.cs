using PT.FrameworkIntegration.DAL;
using NHibernate.Criterion;

using CalviNor.GeographicFeatures.Domain;

namespace CalviNor.GeographicFeatures.DAL
{
    /// <summary>
    /// The data access of the geographic reference areas (kept in the RiskManagement DAL assembly
    /// beside their domain, which lives in the RiskManagement domain assembly).
    /// </summary>
    public interface IGeographicFeaturesDAL
    {
        IGeoReferenceBaseDAL GeoReferenceBase { get; set; }
    }

    public class GeographicFeaturesDAL : IGeographicFeaturesDAL
    {
        public IGeoReferenceBaseDAL GeoReferenceBase { get; set; }

        public GeographicFeaturesDAL(ISessionScope scope)
        {
            GeoReferenceBase = new GeoReferenceBaseDAL(scope);
        }
    }

    public interface IGeoReferenceBaseDAL : IDALBase<GeoReferenceBase>
    {
        /// <summary>The area of this name and kind; null when there is none.</summary>
        GeoReferenceBase GetGeoByNameAndByType(string name, GeoReferenceBase.GeoReferenceBaseTypes type);
    }

    public class GeoReferenceBaseDAL : DALBase<GeoReferenceBase>, IGeoReferenceBaseDAL
    {
        public GeoReferenceBaseDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public GeoReferenceBase GetGeoByNameAndByType(string name, GeoReferenceBase.GeoReferenceBaseTypes type)
        {
            return Scope.Session.CreateCriteria(typeof(GeoReferenceBase))
                .Add(Restrictions.Eq("Name", name))
                .Add(Restrictions.Eq("Type", type))
                .SetMaxResults(1)
                .UniqueResult<GeoReferenceBase>();
        }
    }
}
