/*
 * Runs the periodic vessel position download on a Quartz scheduler owned by one shared instance.
 * The first read of Instance builds and starts the scheduler, and attaches the execution listener
 * to jobs in the "Vessel from Marine Traffic" group. StartVesselDownloadPosition schedules the
 * download job on a cron trigger taken from configuration. StopVesselDownloadPosition deletes
 * every job in that group. Both methods use the scheduler that Instance sets, so they need the
 * object returned by Instance.
 */
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;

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
                if (instance == null)
                {
                    // The instance is stored before the scheduler is built so that the Instance
                    // read below returns this same object rather than creating another.
                    instance = new DownloadManager();
                    ISchedulerFactory fact = new StdSchedulerFactory();
                    instance.downloadScheduler = fact.GetScheduler().Result;
                    instance.downloadScheduler.ListenerManager.AddJobListener(DownloadManager.Instance.downloadExecutionListener, GroupMatcher<JobKey>.GroupEquals("Vessel from Marine Traffic"));
                    instance.downloadScheduler.Start().Wait();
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
            IJobDetail jobDefinition = JobBuilder.Create<DownloadVesselJob>().WithIdentity("Vehicle status download", "Vessel from Marine Traffic").Build();
            // The listener is linked to the jobs of this group where Instance registers it.
            ITrigger trigger = TriggerBuilder.Create().WithIdentity("triggerD", "Vessel Download Trigger").WithCronSchedule(Configuration.CurrentConfiguration.VesselDownloadCronExpression).Build();

            downloadScheduler.ScheduleJob(jobDefinition, trigger).Wait();
        }

        public void StopVesselDownloadPosition()
        {
            var jobs = downloadScheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("Vessel from Marine Traffic")).Result;
            foreach (JobKey jobName in jobs)
                downloadScheduler.DeleteJob(jobName).Wait();
        }
    }
}
