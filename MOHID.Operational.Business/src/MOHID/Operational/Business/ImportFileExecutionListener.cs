/*
 * Relays Quartz job lifecycle callbacks to subscribers of one event. Each of the three callbacks
 * reads the same two objects from the job's data map, a progress status and a file importer, and
 * pairs them with a status naming which callback fired. Nothing is awaited, so each callback
 * returns an already completed task and handlers run on the thread that invoked it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using MOHID.Operational.Domain;
using Quartz;
using CalviNor.Utils.Progress;

namespace MOHID.Operational.Business
{
    public class ImportFileExecutionListener : IJobListener
    {
        #region Events
        /// <summary>
        /// Raised once per callback when at least one handler is attached; with no subscribers the
        /// callbacks do nothing.
        /// </summary>
        public event EventHandler<ImportFileExecutionListenerEventArgs> JobExecutionStatusChanged;
        #endregion

        #region Private Members
        private string name;
        #endregion

        #region Construction
        public ImportFileExecutionListener(string name)
        {
            this.name = name;
        }
        #endregion

        #region IJobListner Members

        public Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The as casts yield null rather than throwing when a stored value has another type,
            // and the key spelling here must match the one used when the job data is filled.
            ProgressStatus processStatus = 
                context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
            ImportFileFromDrive importer = 
                context.JobDetail.JobDataMap["ImporFileFromDisk"] as ImportFileFromDrive;

            if (JobExecutionStatusChanged != null)
                JobExecutionStatusChanged(this, 
                    new ImportFileExecutionListenerEventArgs(
                        processStatus, 
                        importer,
                        ImportFileExecutionListenerEventArgs.ListerernStatuses.Vetoed));
            return Task.CompletedTask;
        }

        public Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default)
        {
            ProgressStatus processStatus =
                context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
            ImportFileFromDrive importer =
                context.JobDetail.JobDataMap["ImporFileFromDisk"] as ImportFileFromDrive;

            if (JobExecutionStatusChanged != null)
                JobExecutionStatusChanged(this, 
                    new ImportFileExecutionListenerEventArgs(
                        processStatus, 
                        importer,
                        ImportFileExecutionListenerEventArgs.ListerernStatuses.ToBeExecuted));
            return Task.CompletedTask;
        }

        /// <summary>
        /// The jobException argument is not passed on, so subscribers see WasExecuted whether the
        /// job succeeded or failed.
        /// </summary>
        public Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = default)
        {
            ProgressStatus processStatus =
                context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
            ImportFileFromDrive importer =
                context.JobDetail.JobDataMap["ImporFileFromDisk"] as ImportFileFromDrive;

            if (JobExecutionStatusChanged != null)
                JobExecutionStatusChanged(this, 
                    new ImportFileExecutionListenerEventArgs(
                        processStatus,
                        importer,
                        ImportFileExecutionListenerEventArgs.ListerernStatuses.WasExecuted));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Quartz uses this name to identify the listener when it is registered or removed.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        #endregion  
    }
}
