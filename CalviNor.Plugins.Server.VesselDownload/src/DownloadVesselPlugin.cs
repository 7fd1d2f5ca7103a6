using CalviNor.VehicleTracking.Business;
using Common.Logging;
using Quartz;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Server.VesselDownload
{
    /// <summary>
    /// The plugin implementing the logic for downloading the vessels
    /// </summary>
    [Export(typeof(CalviNor.Server.IServerPlugin))]
    public class DownloadVesselPlugin : CalviNor.Plugins.Server.Base.ServerPluginBase
    {
        /// <summary>
        /// The name of the plugin
        /// </summary>
        public override string Name
        {
            get
            {
                return "Vessel Downloader Plugin";
            }
        }

        /// <summary>
        /// The plugins configured cron expression
        /// </summary>
        public override string CronExpression
        {
            get
            {
                // Read on every access rather than cached, so it returns whatever the current
                // configuration holds at that moment.
                return Configuration.CurrentConfiguration.VesselDownloadCronExpression;
            }
        }

        /// <summary>
        /// The created JobDetail for the plugin
        /// </summary>
        public override IJobDetail JobDetail
        {
            get
            {
                // Built once and then reused, so every read hands the scheduler the same job with
                // the same identity. The identity is derived from Name, giving "Vessel Downloader
                // Plugin Job" in "Group Download Vessel".
                if (jobDetail == null)
                    jobDetail = JobBuilder.Create<DownloadVesselJob>()
                        .WithIdentity(Name + " Job", "Group Download Vessel")
                        .Build();
                return jobDetail;
            }
        }

        /// <summary>
        /// Constructor for the plugin
        /// </summary>
        public DownloadVesselPlugin()
            : base()
        {
            //Create the logger for logging events in this plugin
            logger = LogManager.GetLogger(typeof(DownloadVesselPlugin));
            // A new plugin is always marked Stopped.
            status = CalviNor.Server.ServerPluginStatus.Stopped;

            //Log the creation of the plugin and its cron expression
            logger.Debug("Vessel Plugin Created - Job Cron Expression set to: " + CronExpression);
        }
    }
}
