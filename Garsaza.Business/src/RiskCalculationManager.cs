/*
 * Provides one lazily built manager that owns a started Quartz scheduler and a job listener. The
 * first read of Instance creates the scheduler, registers the listener for the "Risk Calculation"
 * job group and starts the scheduler. StartRiskCalculationJob then schedules the risk job in that
 * group on a configured cron trigger, and StopRiskCalculationJob deletes every job in the group.
 */
using Quartz;
using CalviNor.VehicleTracking.Domain;
using PT.FrameworkIntegration.DAL;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using Garsaza.DAL;


namespace Garsaza.Business
{
    /// <summary>
    /// Singleton with the Job Manager for the RiskCalculationJob
    /// </summary>
    public class RiskCalculationManager
    {
        private static RiskCalculationManager instance = null;
        private IScheduler riskCalculationScheduler;

        private RiskCalculationExecutionListener riskCalculationExecutionListener = new RiskCalculationExecutionListener("RiskCalculationListener");

        /// <summary>
        /// Singleton operator
        /// </summary>
        public static RiskCalculationManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RiskCalculationManager();
                    ISchedulerFactory schedulerFactory = new StdSchedulerFactory();
                    instance.riskCalculationScheduler = schedulerFactory.GetScheduler().Result;
                    // Reading Instance here does not recurse, because instance was assigned above.
                    // The group matcher matches the job group used in StartRiskCalculationJob, so
                    // the listener sees that job.
                    instance.riskCalculationScheduler.ListenerManager.AddJobListener(Instance.riskCalculationExecutionListener, GroupMatcher<JobKey>.GroupEquals("Risk Calculation"));
                    instance.riskCalculationScheduler.Start().Wait();
                }

                return instance;
            }
        }

        /// <summary>
        /// Quartz Scheduler
        /// </summary>
        public IScheduler RiskCalculationScheduler
        {
            get
            {
                return this.riskCalculationScheduler;
            }
        }

        /// <summary>
        /// Reference to the listener
        /// </summary>
        public RiskCalculationExecutionListener RiskCalculationListener
        {
            get
            {
                return this.riskCalculationExecutionListener;
            }
        }

        /// <summary>
        /// Start the Job
        /// </summary>
        public void StartRiskCalculationJob()
        {
            // The job key is fixed, so scheduling the job again while it is still stored makes
            // Quartz throw instead of adding a second job.
            IJobDetail riskCalculationJob = JobBuilder.Create<RiskCalculationJob>().WithIdentity("Geo Location Risk Calculation", "Risk Calculation").Build();

            // The trigger uses a different group from the job. Its schedule comes from
            // RiskCalculationCronExpression in the configuration.
            ITrigger dailyTrigger = TriggerBuilder.Create().WithIdentity("triggerRC", "Risk Calculation Trigger").WithCronSchedule(Configuration.CurrentConfiguration.RiskCalculationCronExpression).Build();
            riskCalculationScheduler.ScheduleJob(riskCalculationJob, dailyTrigger).Wait();
        }

        /// <summary>
        /// Stop the Job
        /// </summary>
        public void StopRiskCalculationJob()
        {
            var names = riskCalculationScheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("Risk Calculation")).Result;
            foreach (JobKey name in names)
            {
                // Deleting a job also removes its triggers, while the scheduler itself keeps
                // running.
                riskCalculationScheduler.DeleteJob(name).Wait();
            }
        }
    }
}
