/*
 * Runs a derived plugin's Quartz job on its cron schedule, with Start and Stop switching the job
 * between firing and standby. The first successful Start builds a scheduler named after the
 * plugin, puts a progress reporter in the job's data map and schedules the job with a cron
 * trigger. Later Starts only resume the standby scheduler. The status field links the two: Start
 * acts only from Stop, and Stop acts only from Started.
 */
using CalviNor.Server;
using Common.Logging;
using Quartz;
using Quartz.Impl;
using System;
using System.Reflection;

namespace CalviNor.Plugins.Server.Base
{
    public abstract class ServerPluginBase : IServerPlugin
    {
        public abstract string Name { get; }
        public abstract string CronExpression { get; }

        protected IJobDetail jobDetail = null;
        public abstract IJobDetail JobDetail { get; }

        protected ServerPluginStatus status;

        protected ILog logger;
        protected IScheduler scheduler;

        public ServerPluginStatus GetStatus()
        {
            return this.status;
        }

        public bool Start()
        {
            if (this.GetStatus() == ServerPluginStatus.Stop)
            {
                // A plugin without a job returns true but leaves status unchanged.
                if (this.JobDetail == null)
                {
                    this.logger.Info("Plugin " + this.Name + " don't have any Scheduler Job!!!");
                    return true;
                }
                try
                {
                    if (this.scheduler == null)
                    {
                        // Progress
                        var progress = new Progress<Tuple<int, string>>(ReportProgressUpdate);
                        // The job can report (percent, message) tuples through this entry;
                        // Progress hands each one to ReportProgressUpdate.
                        JobDetail.JobDataMap.Add("Progress", progress);

                        // construct a scheduler factory: a scheduler of its own (named after the
                        // plugin), so that stopping this plugin leaves the others running
                        ISchedulerFactory schedulerFactory = new StdSchedulerFactory(new System.Collections.Specialized.NameValueCollection { { "quartz.scheduler.instanceName", this.Name } });
                        // get a scheduler
                        this.scheduler = schedulerFactory.GetScheduler().Result;

                        // Cron trigger fires only while the scheduler runs; a standby scheduler
                        // stays scheduled but silent.
                        this.scheduler.Start().Wait();

                        // An invalid CronExpression throws here and is caught below, returning
                        // false with status unchanged.
                        ITrigger trigger = TriggerBuilder.Create()
                            .WithIdentity("Trigger of " + this.Name, "Trigger Group")
                            .WithCronSchedule(this.CronExpression)
                            .Build();

                        this.scheduler.ScheduleJob(JobDetail, trigger).Wait();
                    }
                    else if (this.scheduler.InStandbyMode)
                    {
                        this.scheduler.Start().Wait();
                    }
                    // Status changes only after every scheduler call above has completed.
                    this.status = ServerPluginStatus.Started;
                    this.logger.Info(this.Name + " started successuflly");
                    return true;
                }
                catch (Exception ex)
                {
                    this.logger.Error("Error Starting " + this.Name, ex);
                    return false;
                }
            }
            this.logger.Error(this.Name + " is already running");
            return false;
        }

        private void ReportProgressUpdate(Tuple<int, string> update)
        {
            // For example, (42.5, "Indexing") logs "Progress of <Name>: Indexing 42.50%"; N2 uses
            // the current culture's separators.
            this.logger.Info("Progress of " + this.Name + ": " + update.Item2 + " " + update.Item1.ToString("N2") + "%");
        }

        public bool Stop()
        {
            if (this.status == ServerPluginStatus.Started)
            {
                try
                {
                    // Standby pauses the trigger firing; Start resumes it.
                    this.scheduler.Standby().Wait();
                    this.status = ServerPluginStatus.Stop;
                    this.logger.Info(this.Name + " stopped successuflly");
                    return true;
                }
                catch (Exception ex)
                {
                    this.logger.Error("Error Stopping " + this.Name, ex);
                    return false;
                }
            }
            this.logger.Error(this.Name + " is already stopped");
            return false;
        }

        public Version GetVersion()
        {
            // GetType returns the runtime type, so this is the derived plugin's assembly version.
            AssemblyName name = new AssemblyName(base.GetType().Assembly.FullName);
            return name.Version;
        }

        public PluginDetails GetPluginDetails()
        {
            return new PluginDetails
            {
                PluginName = this.Name,
                PluginStatus = ServerPluginStatusHelper.GetDescription(this.status),
                PluginVersion = this.GetVersion().ToString(),
                PluginDescription = "Description of " + Name,
            };
        }
    }
}
