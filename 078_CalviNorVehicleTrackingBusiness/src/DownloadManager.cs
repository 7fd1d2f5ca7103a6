using Quartz;
using Quartz.Impl;
using Quartz.Job;

using log4net;
using CalviNor.VehicleTracking.Domain;

namespace CalviNor.VehicleTracking.Business
{
    public class DownloadManager
    {
        private static DownloadManager instance = null;

        public static DownloadManager Instance
        {
            get
            {
                // Lazy creation without locking; two threads arriving together could each build a
                // scheduler.
                if (instance == null)
                {
                    instance = new DownloadManager();
                    ISchedulerFactory fact = new StdSchedulerFactory();
                    instance.downloadScheduler = fact.GetScheduler();
                    // Re-entering Instance here is safe only because instance is already assigned
                    // above, so the null check fails and no recursion occurs.
                    instance.downloadScheduler.AddJobListener(DownloadManager.Instance.downloadExecutionListener);
                    // The scheduler is started before any job is added; jobs scheduled later fire
                    // as soon as their trigger allows.
                    instance.downloadScheduler.Start();
                }

                return instance;
            }
        }

   

        private IScheduler downloadScheduler;
        public IScheduler DownloadScheduler
        {
            get { return downloadScheduler; }
        }

        private DownloadExecutionListener downloadExecutionListener = new DownloadExecutionListener("DownloadExecutionListener");
        public DownloadExecutionListener DownloadExecutionListener
        {
            get { return downloadExecutionListener; }
        }

        public DownloadManager()
        {
        }

        public void StartVesselDownloadPosition()
        {
            // The job group name must match the one used in StopVesselDownloadPosition, or
            // stopping finds no jobs.
            JobDetail jobDefinition = new JobDetail("Vehicle status download", "Vessel from Marine Traffic", typeof(DownloadVesselJob));
            // Links the job to the listener by name, so the listener must already be registered on
            // the scheduler, which Instance does.
            jobDefinition.AddJobListener(downloadExecutionListener.Name);
            CronTrigger trigger = new CronTrigger("triggerD", "Vessel Download Trigger", Configuration.CurrentConfiguration.VesselDownloadCronExpression);

            // Calling this twice reuses the same job and trigger names, which the scheduler will
            // reject as duplicates.
            downloadScheduler.ScheduleJob(jobDefinition, trigger);
        }

        public void StopVesselDownloadPosition()
        {
            // Deleting each job also removes its triggers, ending the recurring downloads.
            string[] jobs = downloadScheduler.GetJobNames("Vessel from Marine Traffic");
            foreach (string jobName in jobs)
                downloadScheduler.DeleteJob(jobName, "Vessel from Marine Traffic");
        }
    }
}
