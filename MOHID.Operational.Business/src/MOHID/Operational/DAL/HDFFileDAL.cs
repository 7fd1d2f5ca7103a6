/*
 * DALs for indexed HDF files and for the links between files and model runs. Both query through
 * NHibernate LINQ on the scope's session.
 */
using System.Collections.Generic;
using System.Linq;
using CalviNor.Shared.Domain;
using MOHID.Operational.Domain;
using NHibernate.Linq;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Operational.DAL
{
    public interface IHDFFileDAL : IDALBase<HDFFile>
    {
        /// <summary>The indexed file of this path (paths are unique); null if none.</summary>
        HDFFile GetByPath(string path);
    }

    public class HDFFileDAL : DALBase<HDFFile>, IHDFFileDAL
    {
        public HDFFileDAL(ISessionScope scope) : base(scope) { }

        public HDFFile GetByPath(string path)
        {
            // SingleOrDefault returns null when no file has the path, and throws if more than one
            // does, so it depends on paths being unique.
            return Scope.Session.Query<HDFFile>().SingleOrDefault(x => x.Path == path);
        }
    }

    public interface IHDFFileInModelRunDAL : IDALBase<HDFFileInModelRun>
    {
        /// <summary>The result files of every run of the domain.</summary>
        IList<HDFFileInModelRun> GetByModelDomain(ModelDomain domain);
    }

    public class HDFFileInModelRunDAL : DALBase<HDFFileInModelRun>, IHDFFileInModelRunDAL
    {
        public HDFFileInModelRunDAL(ISessionScope scope) : base(scope) { }

        public IList<HDFFileInModelRun> GetByModelDomain(ModelDomain domain)
        {
            // Domains are compared by ID through ModelRun.ModelDomain, not by entity equality. A
            // different instance of the same domain therefore matches.
            return Scope.Session.Query<HDFFileInModelRun>().Where(x => x.ModelRun.ModelDomain.ID == domain.ID).ToList();
        }
    }
}
