using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Shared.Domain;
using MOHID.Operational.Domain;
using NHibernate.Linq;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Operational.DAL
{
    /// <summary>
    /// A dataset belongs to a domain through its file: HDFDataSet.HDFFile is linked to a ModelRun of the domain by an
    /// HDFFileInModelRun. Lists come in time order, with their Parameter and HDFFile loaded, so they stay usable after
    /// the scope closes.
    /// </summary>
    public interface IHDFDataSetDAL : IDALBase<HDFDataSet>
    {
        IList<HDFDataSet> GetByModelDomain(ModelDomain domain);
        /// <summary>The datasets of the domain with start &lt;= instant &lt;= end.</summary>
        IList<HDFDataSet> GetByModelDomainAndTime(ModelDomain domain, DateTime start, DateTime end);
        /// <summary>The datasets of the domain and parameter with start &lt;= instant &lt;= end.</summary>
        IList<HDFDataSet> GetByModelDomainParameterAndTime(ModelDomain domain, Parameter parameter, DateTime start, DateTime end);
        /// <summary>
        /// The dataset of the domain and parameter nearest to instant on one side: the first at or after it (after true),
        /// or the last at or before it (after false); null if none.
        /// </summary>
        HDFDataSet GetHDFDataSet(ModelDomain domain, Parameter parameter, DateTime instant, bool after);
    }

    public class HDFDataSetDAL : DALBase<HDFDataSet>, IHDFDataSetDAL
    {
        public HDFDataSetDAL(ISessionScope scope) : base(scope) { }

        private IQueryable<HDFDataSet> OfDomain(ModelDomain domain)
        {
            var files = Scope.Session.Query<HDFFileInModelRun>().Where(x => x.ModelRun.ModelDomain.ID == domain.ID).Select(x => x.HDFFile.ID);
            return Scope.Session.Query<HDFDataSet>().Where(x => files.Contains(x.HDFFile.ID));
        }

        private static IList<HDFDataSet> List(IQueryable<HDFDataSet> query)
        {
            return query.OrderBy(x => x.DataSetInstant).ThenBy(x => x.ID).Fetch(x => x.Parameter).Fetch(x => x.HDFFile).ToList();
        }

        public IList<HDFDataSet> GetByModelDomain(ModelDomain domain)
        {
            return List(OfDomain(domain));
        }

        public IList<HDFDataSet> GetByModelDomainAndTime(ModelDomain domain, DateTime start, DateTime end)
        {
            return List(OfDomain(domain).Where(x => x.DataSetInstant >= start && x.DataSetInstant <= end));
        }

        public IList<HDFDataSet> GetByModelDomainParameterAndTime(ModelDomain domain, Parameter parameter, DateTime start, DateTime end)
        {
            return List(OfDomain(domain).Where(x => x.Parameter.ID == parameter.ID && x.DataSetInstant >= start && x.DataSetInstant <= end));
        }

        public HDFDataSet GetHDFDataSet(ModelDomain domain, Parameter parameter, DateTime instant, bool after)
        {
            var query = OfDomain(domain).Where(x => x.Parameter.ID == parameter.ID);
            query = after
                ? query.Where(x => x.DataSetInstant >= instant).OrderBy(x => x.DataSetInstant).ThenByDescending(x => x.ID)
                : query.Where(x => x.DataSetInstant <= instant).OrderByDescending(x => x.DataSetInstant).ThenByDescending(x => x.ID);
            return query.Fetch(x => x.Parameter).Fetch(x => x.HDFFile).FirstOrDefault();
        }
    }
}
