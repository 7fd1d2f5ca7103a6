/*
 * Exports a server plugin through MEF that runs the Quartz job ImportFileFromDriveJob on a cron
 * schedule taken from the current configuration. The job detail is built once on first access and
 * then reused, so every later read returns the same job and the same progress status object.
 */
using CalviNor.Plugins.Server.Base;
using CalviNor.Server;

using Common.Logging;

using MOHID.Operational.Business;
using MOHID.Operational.Configuration;

using Quartz;

using ConfigurationClass = MOHID.Operational.Configuration.Configuration;

namespace CalviNor.Plugins.Server.FileWatcher
{
    [System.ComponentModel.Composition.Export(typeof(IServerPlugin))]
    public class FileWatcherPlugin : ServerPluginBase
    {
        public override string Name => "File Watcher Plugin";

        /// <summary>
        /// Read from CurrentConfiguration on each access instead of being stored.
        /// </summary>
        public override string CronExpression => ConfigurationClass.CurrentConfiguration.CheckAndImportFilesCronExpression;
        
        public override IJobDetail JobDetail
        {
            get
            {
                // Built lazily and cached in jobDetail, so the identity and data map are created
                // only once.
                if (jobDetail == null)
                    jobDetail = JobBuilder
                        .Create<ImportFileFromDriveJob>()
                        .WithIdentity(Name + " Job", "Group File Watcher")
                        // The job reports each time-series file's import on the status it finds under "ProgressStatus".
                        .UsingJobData(new JobDataMap { ["ProgressStatus"] = new CalviNor.Utils.Progress.ProgressStatus("Importing Files") })
                        .Build();

                return jobDetail;
            }
        }

        public FileWatcherPlugin()
        {
            logger = LogManager.GetLogger(typeof(FileWatcherPlugin));
            status = ServerPluginStatus.Unkown;

            // Reading CronExpression here needs the current configuration to be loaded before the
            // plugin is constructed.
            logger.Debug("Vessel Plugin Created. Job CRON:" + CronExpression);
        }

    }
}
