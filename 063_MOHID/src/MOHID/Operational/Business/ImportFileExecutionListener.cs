using System;

using MOHID.Operational.Domain;
using Quartz;
using CalviNor.Utils;

namespace MOHID.Operational.Business
{
    /// <summary>
    /// Reports each Quartz job lifecycle step as one JobExecutionStatusChanged event, passing on
    /// the job's ProgressStatus and ImportFileFromDrive from its JobDataMap.
    /// </summary>
    public class ImportFileExecutionListener : IJobListener
    {
        #region Events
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

        public void JobExecutionVetoed(JobExecutionContext context)
        {
            // The as casts give null when the stored value is of another type, so handlers may get
            // a null status or importer.
            ProgressStatus processStatus = 
                context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
            // This key must match, character for character, the key used when the job's data map
            // was filled.
            ImportFileFromDrive importer = 
                context.JobDetail.JobDataMap["ImporFileFromDisk"] as ImportFileFromDrive;

            if (JobExecutionStatusChanged != null)
                JobExecutionStatusChanged(this, 
                    new ImportFileExecutionListenerEventArgs(
                        processStatus, 
                        importer,
                        ImportFileExecutionListenerEventArgs.ListerernStatuses.Vetoed));

        }

        public void JobToBeExecuted(JobExecutionContext context)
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
        }

        /// <summary>
        /// Raised whether or not the job threw; jobException is not passed to handlers, so they
        /// cannot tell a failed run from a successful one.
        /// </summary>
        public void JobWasExecuted(JobExecutionContext context, JobExecutionException jobException)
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
        }

        /// <summary>
        /// Quartz identifies listeners by this name.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        #endregion  
    }
}
