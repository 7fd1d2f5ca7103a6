/*
 * Declares DALs for action servers, online demo files and usage reports, each bound to the session
 * scope passed in and adding nothing to the generic DALBase operations, plus an IPatternDal
 * contract for Pattern.
 */
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.DAL
{
    public interface IActionServerDAL : IDALBase<ActionServer> { }

    public class ActionServerDAL : DALBase<ActionServer>, IActionServerDAL
    {
        public ActionServerDAL(ISessionScope scope) : base(scope) { }
    }

    public interface IOnlineDemoFileDAL : IDALBase<OnlineDemoFile> { }

    public class OnlineDemoFileDAL : DALBase<OnlineDemoFile>, IOnlineDemoFileDAL
    {
        public OnlineDemoFileDAL(ISessionScope scope) : base(scope) { }
    }

    public interface IUsageReportDAL : IDALBase<UsageReport> { }

    public class UsageReportDAL : DALBase<UsageReport>, IUsageReportDAL
    {
        public UsageReportDAL(ISessionScope scope) : base(scope) { }
    }

    /// <summary>
    /// Unlike the other DALs here, this one is not reachable through SharedDAL.
    /// </summary>
    public interface IPatternDal : IDALBase<Pattern> { }
}
