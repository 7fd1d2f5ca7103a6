using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Studio.DAL
{
    /// <summary>Groups the DALs of the MOHID Studio workspace entities that share one session scope.</summary>
    public interface IStudioDAL
    {
        ISolutionDAL Solution { get; set; }
        IWorkSpaceDAL WorkSpace { get; set; }
        IProjectDAL Project { get; set; }
        ISimulationDAL Simulation { get; set; }
        INumericalModelDAL NumericalModel { get; set; }
    }

    public interface ISolutionDAL : IDALBase<Solution>
    {
        /// <summary>The solution with that (unique) name, or null.</summary>
        Solution GetBySolutionName(string solutionName);
    }

    public interface IWorkSpaceDAL : IDALBase<WorkSpace>
    {
        /// <summary>The workspace with that name, or null.</summary>
        WorkSpace GetByName(string name);
    }

    public interface IProjectDAL : IDALBase<Project>
    {
    }

    public interface ISimulationDAL : IDALBase<Simulation>
    {
    }

    public interface INumericalModelDAL : IDALBase<NumericalModel>
    {
        /// <summary>The numerical model of that type, or null.</summary>
        NumericalModel GetByModelType(NumericalModel.ModelTypes modelType);
    }
}
