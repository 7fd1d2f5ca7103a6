using System.Linq;
using MOHID.Studio.Domain;
using NHibernate.Linq;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Studio.DAL
{
    /// <summary>The MOHID Studio DALs over one session scope (they share its session).</summary>
    public class StudioDAL : IStudioDAL
    {
        public ISolutionDAL Solution { get; set; }
        public IWorkSpaceDAL WorkSpace { get; set; }
        public IProjectDAL Project { get; set; }
        public ISimulationDAL Simulation { get; set; }
        public INumericalModelDAL NumericalModel { get; set; }

        public StudioDAL(ISessionScope scope)
        {
            Solution = new SolutionDAL(scope);
            WorkSpace = new WorkSpaceDAL(scope);
            Project = new ProjectDAL(scope);
            Simulation = new SimulationDAL(scope);
            NumericalModel = new NumericalModelDAL(scope);
        }
    }

    public class SolutionDAL : DALBase<Solution>, ISolutionDAL
    {
        public SolutionDAL(ISessionScope scope) : base(scope) { }

        public Solution GetBySolutionName(string solutionName)
        {
            return Scope.Session.Query<Solution>().FirstOrDefault(s => s.SolutionName == solutionName);
        }
    }

    public class WorkSpaceDAL : DALBase<WorkSpace>, IWorkSpaceDAL
    {
        public WorkSpaceDAL(ISessionScope scope) : base(scope) { }

        public WorkSpace GetByName(string name)
        {
            return Scope.Session.Query<WorkSpace>().FirstOrDefault(w => w.Name == name);
        }
    }

    public class ProjectDAL : DALBase<Project>, IProjectDAL
    {
        public ProjectDAL(ISessionScope scope) : base(scope) { }
    }

    public class SimulationDAL : DALBase<Simulation>, ISimulationDAL
    {
        public SimulationDAL(ISessionScope scope) : base(scope) { }
    }

    public class NumericalModelDAL : DALBase<NumericalModel>, INumericalModelDAL
    {
        public NumericalModelDAL(ISessionScope scope) : base(scope) { }

        public NumericalModel GetByModelType(NumericalModel.ModelTypes modelType)
        {
            return Scope.Session.Query<NumericalModel>().FirstOrDefault(m => m.ModelType == modelType);
        }
    }
}
