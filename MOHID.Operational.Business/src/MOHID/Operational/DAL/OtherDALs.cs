/*
 * DALs for restart files, folder watchers, imported files and boundary conditions, querying
 * through NHibernate LINQ. Restart files are selected by domain and an inclusive time range.
 * Watchers are split by whether they have a model domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MOHID.Operational.Domain;
using NHibernate.Linq;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Operational.DAL
{
    public interface IRestartFileDAL : IDALBase<RestartFile>
    {
        /// <summary>The restart files of the domain with start &lt;= instant &lt;= end, by instant.</summary>
        IList<RestartFile> GetByModelDomainAndTime(ModelDomain domain, DateTime start, DateTime end);
    }

    public class RestartFileDAL : DALBase<RestartFile>, IRestartFileDAL
    {
        public RestartFileDAL(ISessionScope scope) : base(scope) { }

        public IList<RestartFile> GetByModelDomainAndTime(ModelDomain domain, DateTime start, DateTime end)
        {
            // Both bounds are included and results are sorted by Instant, ascending. For example,
            // a range from 00:00 to 12:00 keeps files stamped exactly 00:00 and exactly 12:00. The
            // domain is matched by ID.
            return Scope.Session.Query<RestartFile>()
                .Where(x => x.ModelDomain.ID == domain.ID && x.Instant >= start && x.Instant <= end)
                .OrderBy(x => x.Instant).ToList();
        }
    }

    /// <summary>Folder watchers: an HDF watcher imports model results into a domain, a time-series watcher (no domain) imports station series.</summary>
    public interface IImportFileFromDriveDAL : IDALBase<ImportFileFromDrive>
    {
        IList<ImportFileFromDrive> GetAllHDF();
        IList<ImportFileFromDrive> GetAllTimeSeries();
    }

    public class ImportFileFromDriveDAL : DALBase<ImportFileFromDrive>, IImportFileFromDriveDAL
    {
        public ImportFileFromDriveDAL(ISessionScope scope) : base(scope) { }

        public IList<ImportFileFromDrive> GetAllHDF()
        {
            // Only watchers with a domain. Fetch joins ModelDomain into the same query, so each
            // watcher comes back with its domain loaded.
            return Scope.Session.Query<ImportFileFromDrive>().Where(x => x.ModelDomain != null).Fetch(x => x.ModelDomain).ToList();
        }

        public IList<ImportFileFromDrive> GetAllTimeSeries()
        {
            // The exact complement of GetAllHDF, so the two lists together contain every watcher
            // exactly once.
            return Scope.Session.Query<ImportFileFromDrive>().Where(x => x.ModelDomain == null).ToList();
        }
    }

    public interface IImportedFileDAL : IDALBase<ImportedFile>
    {
    }

    public class ImportedFileDAL : DALBase<ImportedFile>, IImportedFileDAL
    {
        public ImportedFileDAL(ISessionScope scope) : base(scope) { }
    }

    public interface IBoundaryConditionDAL : IDALBase<BoundaryCondition>
    {
    }

    public class BoundaryConditionDAL : DALBase<BoundaryCondition>, IBoundaryConditionDAL
    {
        public BoundaryConditionDAL(ISessionScope scope) : base(scope) { }
    }
}
