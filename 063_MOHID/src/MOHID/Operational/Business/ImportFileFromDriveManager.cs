namespace MOHID.Operational.Business
{
    using MOHID.Operational.Configuration;
    using Quartz;
    using Quartz.Impl;

    /// <summary>
    /// Owns the one scheduler that runs the file import job, and the listener that reports on its
    /// runs.
    /// </summary>
    public sealed class ImportFileFromDriveManager
    {
        private static ImportFileFromDriveManager instance;
        private IScheduler importScheduler;
        private ImportFileExecutionListener importFileExecutionListener;

        public ImportFileFromDriveManager()
        {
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
                // The field is set before the scheduler is built, so the nested Instance lookup on
                // the listener line returns this object rather than recursing.
                if (instance == null)
                {
                    instance = new ImportFileFromDriveManager();
                    ISchedulerFactory factory = new StdSchedulerFactory();
                    instance.importScheduler = factory.GetScheduler();
                    // The listener must be registered by name before
                    // StartCheckAndImportFileFromDrive attaches it to the job by that name.
                    instance.importScheduler.AddJobListener(ImportFileFromDriveManager.Instance.importFileExecutionListener);
                    instance.importScheduler.Start();
                }
                return instance;
            }
        }

        public void StartCheckAndImportFileFromDrive()
        {
            JobDetail jobDetail = new JobDetail("Check for files to import Job", "ImportFileFromDisk", typeof(ImportFileFromDriveJob));
            CalviNor.Generic.Interfaces.IProgressStatus status = new CalviNor.Utils.ProgressStatus("Importing Files");
            // One status object is shared by every run of this job.
            jobDetail.JobDataMap["ProgressStatus"] = status;
            jobDetail.AddJobListener(this.importFileExecutionListener.Name);
            // Job and trigger names are fixed, so only one such schedule can exist at a time.
            Trigger trigger = new CronTrigger("trigger", "Import File Trigger", MOHID.Operational.Configuration.Configuration.CurrentConfiguration.CheckAndImportFilesCronExpression);
            this.importScheduler.ScheduleJob(jobDetail, trigger);
        }

        public void StopCheckAndImportFileFromDrive()
        {
            // Deletes every job in the group along with its triggers; the scheduler itself keeps
            // running.
            foreach (string str in this.importScheduler.GetJobNames("ImportFileFromDisk"))
            {
                this.importScheduler.DeleteJob(str, "ImportFileFromDisk");
            }
        }
    }
}
