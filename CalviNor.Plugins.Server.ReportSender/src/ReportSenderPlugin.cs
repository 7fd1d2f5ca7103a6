/*
 * MEF-exported server plugin that gives the host its name, a cron schedule taken from
 * ReportSenderConfiguration, and a Quartz job detail that runs ReportSenderJob.
 */
using System.ComponentModel.Composition;
using CalviNor.Plugins.Server.Base;
using CalviNor.RiskManagement.Business;
using CalviNor.Server;
using Common.Logging;
using Quartz;

namespace CalviNor.Plugins.Server.ReportSender
{
    [Export(typeof(IServerPlugin))]
    public class ReportSenderPlugin : ServerPluginBase
    {
        public override string Name
        {
            get { return "Report Sender Plugin"; }
        }

        public override string CronExpression
        {
            // The first read here loads the configuration file, or creates it if it does not
            // exist.
            get { return ReportSenderConfiguration.CurrentConfiguration.CronExpression; }
        }

        public override IJobDetail JobDetail
        {
            get
            {
                // Built once and then reused from the inherited field. Its identity is "Report
                // Sender Plugin Job" in "Group 1".
                if (jobDetail == null)
                    jobDetail = JobBuilder.Create<ReportSenderJob>().WithIdentity(Name + " Job", "Group 1").Build();
                return jobDetail;
            }
        }

        public ReportSenderPlugin()
        {
            logger = LogManager.GetLogger(typeof(ReportSenderPlugin));
            status = ServerPluginStatus.NOTRUNNING;
            // Flood and meteorologic risk setup runs when the plugin is constructed, before any
            // job is scheduled.
            RiskManagementDeploy.SetUpFloodRisk();
            RiskManagementDeploy.SetUpMeteorologicRisk();
        }
    }
}
