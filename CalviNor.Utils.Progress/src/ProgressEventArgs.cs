using System;

namespace CalviNor.Utils.Progress
{
    /// <summary>
    /// Represent the arguments for listening the progress of a process.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// The percentage of the progress.
        /// </summary>
        public double Percentage { get; set; }

        /// <summary>
        /// The name of the process.
        /// </summary>
        public string ProcessName { get; set; }

        /// <summary>
        /// The name of the currently running task.
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        public ProgressEventArgs() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="processName">The name of the process.</param>
        /// <param name="taskName">The name of the task.</param>
        /// <param name="percentage">The completion percentage.</param>
        public ProgressEventArgs(string processName, string taskName, double percentage)
        {
            // Stores the values exactly as given: the percentage is not clamped to any range, and
            // null process or task names are kept as null, so listeners must handle out-of-range
            // values and missing names themselves.
            Percentage = percentage;
            // Parameter order is process, task, percentage, while the properties are assigned in a
            // different order; callers must match the parameter order.
            ProcessName = processName;
            TaskName = taskName;
        }
    }
}
