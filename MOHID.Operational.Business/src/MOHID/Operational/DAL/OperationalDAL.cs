/*
 * Builds every operational DAL once, in the constructor, each on the same session scope. They are
 * exposed through get-only properties that cannot be replaced afterwards. Callers create one per
 * use, as in new OperationalDAL(scope).ModelDomain.GetAll(). Anything loaded through any of its
 * DALs belongs to that scope's session, so entities from one DAL can be used with another.
 */
using PT.FrameworkIntegration.DAL;

namespace MOHID.Operational.DAL
{
    /// <summary>The data access of the operational domain (MOHID.Operational.Domain): one DAL per entity, all on one session scope.</summary>
    public interface IOperationalDAL
    {
        IModelDomainDAL ModelDomain { get; }
        IModelRunDAL ModelRun { get; }
        IRestartFileDAL RestartFile { get; }
        IHDFFileDAL HDFFile { get; }
        IHDFDataSetDAL HDFDataset { get; }
        IHDFFileInModelRunDAL HDFFileInModelRun { get; }
        IImportFileFromDriveDAL ImportFileFromLocalDrive { get; }
        IImportedFileDAL ImportedFile { get; }
        IBoundaryConditionDAL BoundaryCondition { get; }
    }

    public class OperationalDAL : IOperationalDAL
    {
        /// <summary>
        /// All nine DALs receive the same scope, and a new DAL added here must be given it as well.
        /// </summary>
        public OperationalDAL(ISessionScope scope)
        {
            ModelDomain = new ModelDomainDAL(scope);
            ModelRun = new ModelRunDAL(scope);
            RestartFile = new RestartFileDAL(scope);
            HDFFile = new HDFFileDAL(scope);
            HDFDataset = new HDFDataSetDAL(scope);
            HDFFileInModelRun = new HDFFileInModelRunDAL(scope);
            ImportFileFromLocalDrive = new ImportFileFromDriveDAL(scope);
            ImportedFile = new ImportedFileDAL(scope);
            BoundaryCondition = new BoundaryConditionDAL(scope);
        }

        public IModelDomainDAL ModelDomain { get; }
        public IModelRunDAL ModelRun { get; }
        public IRestartFileDAL RestartFile { get; }
        public IHDFFileDAL HDFFile { get; }
        public IHDFDataSetDAL HDFDataset { get; }
        public IHDFFileInModelRunDAL HDFFileInModelRun { get; }
        public IImportFileFromDriveDAL ImportFileFromLocalDrive { get; }
        public IImportedFileDAL ImportedFile { get; }
        public IBoundaryConditionDAL BoundaryCondition { get; }
    }
}
