using System;

namespace CalviNor.Generic.Interfaces
{
    /// <summary>
    /// Event arguments for progress-event of a ModelEngine.
    /// </summary>
    public class ProgressEventArgs : EventArgs 
    {
        private double _percentage;
        private string _processName;
        private string _taskName;


        /// <summary>
        /// Percentage of work done.
        /// </summary>
        public double Percentage
        {
            get { return _percentage; }
            set { _percentage = value; }
        }

        /// <summary>
        /// Process name. Example: Model compuation, Routing, Subcatchment Runoff, Simulation.
        /// </summary>
        public string ProcessName
        {
            get { return _processName; }
            set { _processName = value; }
        }

        /// <summary>
        /// Task name. Example: Model compuation, Routing, Surface Water, Simulation.
        /// </summary>
        public string TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }

        /// <summary>
        /// Leaves the name and task names null and the percentage at zero, so handlers must allow
        /// for a null name.
        /// </summary>
        public ProgressEventArgs()
        {
        }

        /// <summary>
        /// The percentage is stored as given, with no clamping or range check; values outside zero
        /// to one hundred pass through unchanged.
        /// </summary>
        public ProgressEventArgs(string processName, string taskName, double percentage)
        {
            this.Percentage = percentage;
            this.ProcessName = processName;
            this.TaskName = taskName;
        }
    }
}
