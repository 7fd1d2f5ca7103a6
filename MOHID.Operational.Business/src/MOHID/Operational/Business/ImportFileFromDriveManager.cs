/*
 * Runs a recurring drive-import job on one shared Quartz scheduler. The Instance property builds
 * the manager once, creates and starts the scheduler, and registers the manager's listener for the
 * job group "ImportFileFromDisk". Starting schedules ImportFileFromDriveJob in that group on a
 * cron trigger, with a fresh progress status in its job data map, and stopping deletes every job
 * in that group. The scheduler field is set only inside Instance, so start and stop need a manager
 * obtained there rather than from the public constructor.
 */
namespace MOHID.Operational.Business
{
    using MOHID.Operational.Configuration;
    using Quartz;
    using Quartz.Impl;
    using Quartz.Impl.Matchers;

    public sealed class ImportFileFromDriveManager
    {
        private static ImportFileFromDriveManager instance;
        private IScheduler importScheduler;
        private ImportFileExecutionListener importFileExecutionListener;

        public ImportFileFromDriveManager()
        {
            // The listener exists from construction, before any scheduler, so Instance can
            // register it right after creating the scheduler.
            this.importFileExecutionListener = new ImportFileExecutionListener("ImportFileExecutionListener");
        }

        public ImportFileExecutionListener ImportFileExecutionListener
        {
            get
            {
                return this.importFileExecutionListener;
            }
        }

        public IScheduler ImportFileScheduler
        {
            get
            {
                return this.importScheduler;
            }
        }

        public static ImportFileFromDriveManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ImportFileFromDriveManager();
                    ISchedulerFactory factory = new StdSchedulerFactory();
                    // GetScheduler is asynchronous in this Quartz API, and Result blocks until the
                    // scheduler exists.
                    instance.importScheduler = factory.GetScheduler().Result;
                    // The listener hears the jobs of the group StartCheckAndImportFileFromDrive
                    // schedules its job in.
                    instance.importScheduler.ListenerManager.AddJobListener(ImportFileFromDriveManager.Instance.importFileExecutionListener, GroupMatcher<JobKey>.GroupEquals("ImportFileFromDisk"));
                    // Jobs fire only once the scheduler is started, and Wait blocks until that
                    // completes.
                    instance.importScheduler.Start().Wait();
                }
                return instance;
            }
        }

        public void StartCheckAndImportFileFromDrive()
        {
            IJobDetail jobDetail = JobBuilder.Create<ImportFileFromDriveJob>().WithIdentity("Check for files to import Job", "ImportFileFromDisk").Build();
            CalviNor.Utils.Progress.IProgressStatus status = new CalviNor.Utils.Progress.ProgressStatus("Importing Files");
            jobDetail.JobDataMap["ProgressStatus"] = status;
            // The cron expression is read from the current configuration at each start, so a
            // changed expression applies on the next start.
            ITrigger trigger = TriggerBuilder.Create().WithIdentity("trigger", "Import File Trigger").WithCronSchedule(MOHID.Operational.Configuration.Configuration.CurrentConfiguration.CheckAndImportFilesCronExpression).Build();
            this.importScheduler.ScheduleJob(jobDetail, trigger).Wait();
        }

        public void StopCheckAndImportFileFromDrive()
        {
            // DeleteJob also removes the job's triggers, so a later start can schedule the same
            // job key again.
            foreach (JobKey str in this.importScheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("ImportFileFromDisk")).Result)
            {
                this.importScheduler.DeleteJob(str).Wait();
            }
        }
    }
}
