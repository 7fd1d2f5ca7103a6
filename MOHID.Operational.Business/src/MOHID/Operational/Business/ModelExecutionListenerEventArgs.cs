/*
 * Event data raised by ModelExecutionListener, holding the job's progress status, its model domain
 * and the lifecycle stage that fired. The constructor sets all three, and they stay settable
 * afterwards; since every handler of one event receives the same instance, a change made by one
 * handler is seen by the handlers after it.
 */
namespace MOHID.Operational.Business
{
	using System;
	using CalviNor.Utils.Progress;
	using Domain;

	public class ModelExecutionListenerEventArgs : EventArgs
	{
		private ProgressStatus progressStatus;

		private ModelDomain modelDomain;

		private ModelExecutionListenerEventArgs.ListerernStatuses listerernStatus;

		public ProgressStatus ProgressStatus
		{
			get { return this.progressStatus; }
			set { this.progressStatus = value; }
		}

		public ModelDomain ModelDomain
		{
			get { return this.modelDomain; }
			set { this.modelDomain = value; }
		}

		public ModelExecutionListenerEventArgs.ListerernStatuses ListerernStatus
		{
			get { return this.listerernStatus; }
			set { this.listerernStatus = value; }
		}

		public ModelExecutionListenerEventArgs(ProgressStatus status, ModelDomain domain, ModelExecutionListenerEventArgs.ListerernStatuses listerernStatus)
		{
			this.ProgressStatus = status;
			this.ModelDomain = domain;
			this.ListerernStatus = listerernStatus;
		}

		/// <summary>
		/// Each value matches one listener callback: JobExecutionVetoed, JobToBeExecuted and
		/// JobWasExecuted, in that order.
		/// </summary>
		public enum ListerernStatuses
		{
			Vetoed,
			ToBeExecuted,
			WasExecuted,
		}
	}
}
