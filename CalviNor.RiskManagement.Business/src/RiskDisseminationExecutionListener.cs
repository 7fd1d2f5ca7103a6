/*
 * Relays Quartz job lifecycle callbacks to subscribers of a single event. Each callback reads the
 * job's progress status and risk information from its data map under the keys "ProgressStatus" and
 * "RiskDissemination". It then raises the event with a status that names the stage reached:
 * vetoed, about to run, or finished. Handlers are invoked inline, and every callback returns an
 * already completed task.
 */
using System;
using Quartz;
using CalviNor.RiskManagement.Domain;
using CalviNor.Utils.Progress;

namespace CalviNor.RiskManagement.Business
{

        /// <summary>
        /// RiskDisseminationExecutionListener class 
        /// </summary>
        public class RiskDisseminationExecutionListener : IJobListener
        {
            #region Events

            /// <summary>
            /// Raised once per callback, carrying the progress and risk objects along with the
            /// lifecycle stage.
            /// </summary>
            public event EventHandler<RiskDisseminationExecutionListenerEventArgs> JobExecutionStatusChanged;

              #endregion

            #region Fields 

            /// <summary>
            /// Set once in the constructor and exposed through Name.
            /// </summary>
            private string name;

             #endregion
            
            #region Methods 


            public RiskDisseminationExecutionListener(string name)
        	{
            this.name = name;
             }

            #region IJobListener Members

            public System.Threading.Tasks.Task JobExecutionVetoed(IJobExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            {
                // The as cast yields null when the stored value has another type, so subscribers
                // must tolerate null status or risk data.
                ProgressStatus aProgressStatus = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
                RiskInformation aRiskInformation = context.JobDetail.JobDataMap["RiskDissemination"] as RiskInformation;
                // With no subscribers, the callback does nothing beyond completing.
                if (JobExecutionStatusChanged != null)
                    JobExecutionStatusChanged(this, new RiskDisseminationExecutionListenerEventArgs(aProgressStatus, aRiskInformation, RiskDisseminationExecutionListenerEventArgs.ListerernStatuses.Vetoed));
                // Handlers have already run synchronously by the time this returns, so a slow
                // handler delays the scheduler's call.
                return System.Threading.Tasks.Task.CompletedTask;
            }

            public System.Threading.Tasks.Task JobToBeExecuted(IJobExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            {
                ProgressStatus aProgressStatus = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
                RiskInformation aRiskInformation = context.JobDetail.JobDataMap["RiskDissemination"] as RiskInformation;
                if (JobExecutionStatusChanged != null)
                    JobExecutionStatusChanged(this, new RiskDisseminationExecutionListenerEventArgs(aProgressStatus, aRiskInformation, RiskDisseminationExecutionListenerEventArgs.ListerernStatuses.ToBeExecuted));
                return System.Threading.Tasks.Task.CompletedTask;
               
            }

            /// <summary>
            /// Reports WasExecuted regardless of whether jobException is set; the exception itself
            /// is not forwarded in the event arguments.
            /// </summary>
            public System.Threading.Tasks.Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, System.Threading.CancellationToken cancellationToken = default)
            {
                ProgressStatus aProgressStatus = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
                RiskInformation aRiskInformation = context.JobDetail.JobDataMap["RiskDissemination"] as RiskInformation;
                if (JobExecutionStatusChanged != null)
                    JobExecutionStatusChanged(this, new RiskDisseminationExecutionListenerEventArgs(aProgressStatus, aRiskInformation, RiskDisseminationExecutionListenerEventArgs.ListerernStatuses.WasExecuted));
                return System.Threading.Tasks.Task.CompletedTask;
                
            }

            /// <summary>
            /// Quartz identifies the listener by this value.
            /// </summary>
            public string Name
            {
                get
                {
                    return name;
                }
            }

            #endregion

             #endregion


        }
}
