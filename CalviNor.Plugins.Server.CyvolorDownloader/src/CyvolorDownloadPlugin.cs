/*
 * MEF-exported server plugin that starts out idle and schedules CyvolorDownloadJob on the cron
 * expression from CyvolorDownloadConfiguration.
 */
using System.ComponentModel.Composition;
using CalviNor.Plugins.Server.Base;
using CalviNor.Server;
using Common.Logging;
using Quartz;

namespace CalviNor.Plugins.Server.CyvolorDownloader
{
    [Export(typeof(IServerPlugin))]
    public class CyvolorDownloadPlugin : ServerPluginBase
    {
        public CyvolorDownloadPlugin()
        {
            logger = LogManager.GetLogger(typeof(CyvolorDownloadPlugin));

            status = ServerPluginStatus.Idle;
        }
        #region Public Properties

        public override string Name => "Cyvolor Download Plugin";

        /// <summary>
        /// Each read goes through CurrentConfiguration, so the first read may create the
        /// configuration file.
        /// </summary>
        public override string CronExpression => CyvolorDownloadConfiguration.CurrentConfiguration.CronExpression;

        public override IJobDetail JobDetail
        {
            get
            {
                // The job detail is built once and cached, with the identity "Cyvolor Download
                // Plugin Job" in group "Group 1".
                if (jobDetail is null)
                    jobDetail = JobBuilder.Create<CyvolorDownloadJob>()
                        .WithIdentity(Name + " Job", "Group 1").Build();

                return jobDetail;
            }
        }
        #endregion //Public Properties
    }
}
