namespace MOHID.Operational.Business
{
	using System;
	using CalviNor.Utils.Progress;
	using Domain;
	using Quartz;

	/// <summary>
	/// Quartz job listener that forwards each lifecycle callback as a JobExecutionStatusChanged
	/// event.
	/// </summary>
	public class ModelExecutionListener : IJobListener
	{
		private string name;

		public event EventHandler<ModelExecutionListenerEventArgs> JobExecutionStatusChanged;

		public ModelExecutionListener(string name)
		{
			this.name = name;
		}

		public void JobExecutionVetoed(IJobExecutionContext context)
		{
			// The keys are read with 'as', so a missing or wrongly typed entry gives null fields
			// rather than an exception.
			ProgressStatus status = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
			ModelDomain domain = context.JobDetail.JobDataMap["ModelDomain"] as ModelDomain;
			// Subscribers that unsubscribe between this check and the call are not guarded
			// against.
			if (this.JobExecutionStatusChanged != null)
				this.JobExecutionStatusChanged(this, new ModelExecutionListenerEventArgs(status, domain, ModelExecutionListenerEventArgs.ListerernStatuses.Vetoed));
		}

		public void JobToBeExecuted(IJobExecutionContext context)
		{

			ProgressStatus status = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
			ModelDomain domain = context.JobDetail.JobDataMap["ModelDomain"] as ModelDomain;
			if (this.JobExecutionStatusChanged != null)
				this.JobExecutionStatusChanged(this,
					new ModelExecutionListenerEventArgs(status, domain, ModelExecutionListenerEventArgs.ListerernStatuses.ToBeExecuted));
		}

		/// <summary>
		/// jobException is not passed on, so subscribers see WasExecuted whether the job succeeded
		/// or failed.
		/// </summary>
		public void JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException)
		{
			ProgressStatus status = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
			ModelDomain domain = context.JobDetail.JobDataMap["ModelDomain"] as ModelDomain;

			if (this.JobExecutionStatusChanged != null)
				this.JobExecutionStatusChanged(this, new ModelExecutionListenerEventArgs(status, domain, ModelExecutionListenerEventArgs.ListerernStatuses.WasExecuted));
		}

		/// <summary>
		/// Quartz uses this name to tell registered listeners apart.
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
		}
	}
}
