using System;
using CalviNor.Shared.Domain;
using Common.Logging;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Operational.Business
{
    /// <summary>
    /// Records the notable events of the operational jobs (files imported or downloaded, runs finished) as
    /// HistoryRecentEvent rows, in a session of their own. A failure to record is logged, never thrown, so it does not
    /// undo the work it reports.
    /// </summary>
    public static class RecentEventsManager
    {
        public static void LogEvent(string description)
        {
            try
            {
                using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                {
                    scope.Save(new HistoryRecentEvent(DateTime.Now, description));
                }
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(RecentEventsManager)).Error("Recent event not recorded: " + description, e);
            }
        }
    }
}
