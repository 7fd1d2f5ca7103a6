using System;
using System.Collections.Generic;
using System.Linq;
using MOHID.Operational.Domain;
using NHibernate.Linq;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Operational.DAL
{
    public interface IModelRunDAL : IDALBase<ModelRun>
    {
        /// <summary>The run of the domain that starts at start and ends at end exactly; null if none.</summary>
        ModelRun GetByModelDomainAndTimeWindow(ModelDomain domain, DateTime start, DateTime end);
        /// <summary>The runs of the domain that lie inside [start, end], by start instant (the last is the latest).</summary>
        IList<ModelRun> GetByModelDomainAndInTimeWindow(ModelDomain domain, DateTime start, DateTime end);
    }

    public class ModelRunDAL : DALBase<ModelRun>, IModelRunDAL
    {
        public ModelRunDAL(ISessionScope scope) : base(scope) { }

        public ModelRun GetByModelDomainAndTimeWindow(ModelDomain domain, DateTime start, DateTime end)
        {
            return Scope.Session.Query<ModelRun>()
                .Where(x => x.ModelDomain.ID == domain.ID && x.StartInstant == start && x.EndInstant == end)
                .OrderBy(x => x.ID).FirstOrDefault();
        }

        public IList<ModelRun> GetByModelDomainAndInTimeWindow(ModelDomain domain, DateTime start, DateTime end)
        {
            return Scope.Session.Query<ModelRun>()
                .Where(x => x.ModelDomain.ID == domain.ID && x.StartInstant >= start && x.EndInstant <= end)
                .OrderBy(x => x.StartInstant).ThenBy(x => x.ID).ToList();
        }
    }
}
