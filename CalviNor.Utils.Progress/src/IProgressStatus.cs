using System;

namespace CalviNor.Utils.Progress
{
    /// <summary>
    /// 	Represents a progress and provides information about the current status.
    /// </summary>
    public interface IProgressStatus
    {
        /// <summary>
        /// 	Fires when the status of the process changes.
        /// </summary>
        event EventHandler<ProgressEventArgs> StatusChanged;

        /// <summary>
        /// 	Fires the StatusChanged event.
        /// </summary>
        void OnStatusChanged();


        /// <summary>
        /// 	The percentage of used up resources spent on the operation.
        /// </summary>
        double PercentageCompleted { get; set; }

        /// <summary>
        /// 	The name of the process.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 	A simple description of the task which has just finished.
        /// </summary>
        string TaskName { get; set; }

        /// <summary>
        /// 	True/false value indicating whether we know how much of the job has been completed.
        /// </summary>
        bool HasPercentage { get; set; }
    }
}
