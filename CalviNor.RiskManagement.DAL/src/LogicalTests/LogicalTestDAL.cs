using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;

using CalviNor.LogicalTests.Domain;

namespace CalviNor.LogicalTests.DAL
{
    /// <summary>
    /// The stored logical tests (kept in the RiskManagement DAL assembly beside their domain, which
    /// lives in the RiskManagement domain assembly). GetAll gives tests of every kind.
    /// </summary>
    public interface ILogicalTestDAL : IDALBase<LogicalTest>
    {
        IList<LogicalCombination> GetAllLogicalCombinations();
    }

    public class LogicalTestDAL : DALBase<LogicalTest>, ILogicalTestDAL
    {
        public LogicalTestDAL(ISessionScope sc)
            : base(sc)
        {
        }

        public IList<LogicalCombination> GetAllLogicalCombinations()
        {
            return Scope.Session.CreateCriteria(typeof(LogicalCombination)).List<LogicalCombination>();
        }
    }
}
