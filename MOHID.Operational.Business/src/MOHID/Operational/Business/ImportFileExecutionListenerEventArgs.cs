/*
 * Carries the data of an import-file listener event: a progress status, the ImportFileFromDrive
 * being handled, and the stage the listener reports. The constructor fills all three, and each
 * stays settable afterward.
 */
namespace MOHID.Operational.Business
{
    using CalviNor.Utils.Progress;
    using MOHID.Operational.Domain;
    using System;

    public class ImportFileExecutionListenerEventArgs : EventArgs
    {
        private ProgressStatus progressStatus;
        private ImportFileFromDrive importFileFromDrive;
        private ListerernStatuses listerernStatus;

        /// <summary>
        /// Assigns through the property setters without checks, so null status or file values are
        /// stored as given.
        /// </summary>
        public ImportFileExecutionListenerEventArgs(ProgressStatus status, ImportFileFromDrive importFile, ListerernStatuses listerernStatus)
        {
            this.ProgressStatus = status;
            this.ImportFileFromDrive = importFile;
            this.ListerernStatus = listerernStatus;
        }

        public MOHID.Operational.Domain.ImportFileFromDrive ImportFileFromDrive
        {
            get
            {
                return this.importFileFromDrive;
            }
            set
            {
                this.importFileFromDrive = value;
            }
        }

        public ImportFileExecutionListenerEventArgs.ListerernStatuses ListerernStatus
        {
            get
            {
                return this.listerernStatus;
            }
            set
            {
                this.listerernStatus = value;
            }
        }

        public CalviNor.Utils.Progress.ProgressStatus ProgressStatus
        {
            get
            {
                return this.progressStatus;
            }
            set
            {
                this.progressStatus = value;
            }
        }

        /// <summary>
        /// With no explicit values these number Vetoed = 0, ToBeExecuted = 1 and WasExecuted = 2,
        /// which is also their order in comparisons.
        /// </summary>
        public enum ListerernStatuses
        {
            Vetoed,
            ToBeExecuted,
            WasExecuted
        }
    }
}
