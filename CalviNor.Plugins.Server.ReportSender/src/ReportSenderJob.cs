/*
 * Quartz job that runs risk dissemination on each trigger and reports progress as percentage and
 * message pairs through the IProgress stored under "Progress" in the job data map. A static flag
 * skips a trigger while an earlier run is still inside Execute.
 */
using Common.Logging;
using Quartz;
using System;
using CalviNor.RiskManagement.Business;


namespace CalviNor.Plugins.Server.ReportSender
{
    public class ReportSenderJob : IJob
    {
        private static bool active = false;

        private IProgress<Tuple<int, String>> progress;

        ILog logger = LogManager.GetLogger(typeof(ReportSenderPlugin));

        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            if (!active)
            {
                active = true;
                try
                {
                    progress = context.JobDetail.JobDataMap["Progress"] as IProgress<Tuple<int, String>>;
                    progress.Report(new Tuple<int, String>(5, "Starting Risk Dissimination"));
                    RiskManagementHandler.PerformRiskDissimination();
                    progress.Report(new Tuple<int, String>(95, "Finishing Risk Dissimination"));
                    progress.Report(new Tuple<int, String>(100, "Finished"));
                }
                finally
                {
                    // Cleared in finally so that a failed dissemination does not block every later
                    // trigger.
                    active = false;
                }
            }
        }
    }
}
