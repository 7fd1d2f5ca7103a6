/*
 * Turns the three Quartz job lifecycle callbacks into one JobExecutionStatusChanged event that
 * carries the job's ProgressStatus and ModelDomain from its data map, together with the stage that
 * fired. The as casts give null for entries that are missing or of another type, and that null is
 * passed on unchanged. Handlers run synchronously before each callback returns its completed task,
 * and nothing happens when no handler is attached. The name given to the constructor is returned
 * by Name, which Quartz uses to identify the listener.
 */
namespace MOHID.Operational.Business
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	using CalviNor.Utils.Progress;
	using Domain;
	using Quartz;

	public class ModelExecutionListener : IJobListener
	{
		private string name;

		public event EventHandler<ModelExecutionListenerEventArgs> JobExecutionStatusChanged;

		public ModelExecutionListener(string name)
		{
			this.name = name;
		}

		public Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default)
		{
			ProgressStatus status = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
			ModelDomain domain = context.JobDetail.JobDataMap["ModelDomain"] as ModelDomain;
			if (this.JobExecutionStatusChanged != null)
				this.JobExecutionStatusChanged(this, new ModelExecutionListenerEventArgs(status, domain, ModelExecutionListenerEventArgs.ListerernStatuses.Vetoed));
			return Task.CompletedTask;
		}

		public Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default)
		{

			ProgressStatus status = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
			ModelDomain domain = context.JobDetail.JobDataMap["ModelDomain"] as ModelDomain;
			if (this.JobExecutionStatusChanged != null)
				this.JobExecutionStatusChanged(this,
					new ModelExecutionListenerEventArgs(status, domain, ModelExecutionListenerEventArgs.ListerernStatuses.ToBeExecuted));
			return Task.CompletedTask;
		}

		/// <summary>
		/// The jobException is not passed on, so WasExecuted is raised in the same way whether or
		/// not the job threw.
		/// </summary>
		public Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = default)
		{
			ProgressStatus status = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
			ModelDomain domain = context.JobDetail.JobDataMap["ModelDomain"] as ModelDomain;

			if (this.JobExecutionStatusChanged != null)
				this.JobExecutionStatusChanged(this, new ModelExecutionListenerEventArgs(status, domain, ModelExecutionListenerEventArgs.ListerernStatuses.WasExecuted));
			return Task.CompletedTask;
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}
	}
}
