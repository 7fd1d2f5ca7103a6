using System.Collections.Generic;
using System.Linq;
using MOHID.Operational.Domain;
using NHibernate.Linq;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Operational.DAL
{
    public interface IModelDomainDAL : IDALBase<ModelDomain>
    {
        /// <summary>The domain of this name (names are unique); null if none.</summary>
        ModelDomain GetByName(string name);
        /// <summary>The domains run on this machine (IsLocalDomain), by name.</summary>
        IList<ModelDomain> GetLocal();
    }

    public class ModelDomainDAL : DALBase<ModelDomain>, IModelDomainDAL
    {
        public ModelDomainDAL(ISessionScope scope) : base(scope) { }

        public ModelDomain GetByName(string name)
        {
            return Scope.Session.Query<ModelDomain>().SingleOrDefault(x => x.Name == name);
        }

        public IList<ModelDomain> GetLocal()
        {
            return Scope.Session.Query<ModelDomain>().Where(x => x.IsLocalDomain).OrderBy(x => x.Name).ToList();
        }
    }
}
