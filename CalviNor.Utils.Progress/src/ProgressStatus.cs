/*
 * Holds a named progress state and raises StatusChanged whenever the name, task name, percentage
 * or percentage flag is set. Each of those setters stores its value and then calls
 * OnStatusChanged, which builds ProgressEventArgs from the current state.
 */
namespace CalviNor.Utils.Progress
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class ProgressStatus : IProgressStatus
    {
        public event EventHandler<ProgressEventArgs> StatusChanged;

        /// <summary>
        /// No handler can be attached yet, so setting Name here raises no event.
        /// </summary>
        public ProgressStatus(string name)
        {
            Name = name;
            this.hasPercentage = false;
        }

        /// <summary>
        /// Name of status
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return name;

            }
            set
            {
                name = value;
                OnStatusChanged();
            }
        }


        [DataMember]
        public bool HasPercentage
        {
            get
            {

                return hasPercentage;
            }
            set
            {
                hasPercentage = value;
                // Toggling the flag either way resets the percentage to 0, so set HasPercentage
                // before PercentageCompleted.
                percentageCompleted = 0;
                OnStatusChanged();

            }
        }

        /// <summary>
        /// 0 -100
        /// </summary>
        [DataMember]
        public double PercentageCompleted
        {
            get
            {

                return percentageCompleted;
            }
            set
            {
                // The value is stored as given, with no clamping to 0–100.
                percentageCompleted = value;
                OnStatusChanged();

            }
        }

        [DataMember]
        public string StatusDescription
        {
            get
            {
                return statusDescription;
            }
            set
            {
                // Unlike the other setters, this one raises no StatusChanged event.
                statusDescription = value;
            }
        }

        /// <summary>
        /// Description of task
        /// </summary>
        [DataMember]
        public string TaskName
        {
            get
            {
                return taskName;
            }
            set
            {
                taskName = value;
                OnStatusChanged();
            }
        }

        public void OnStatusChanged()
        {
            if (StatusChanged != null)
            {
                // Without a percentage, subscribers get -1 instead of the stored value, e.g. a
                // stored 40 arrives as -1.
                if (hasPercentage)
                    StatusChanged(this, new ProgressEventArgs(this.Name, this.TaskName, this.percentageCompleted));
                else
                    StatusChanged(this, new ProgressEventArgs(this.Name, this.TaskName, -1));
            }
        }

        public void WriteStatusToConsole()
        {
            // Prints the stored percentage with two decimals even when HasPercentage is false.
            Console.WriteLine(Name + " " + percentageCompleted.ToString("N2"));
        }

        private double percentageCompleted;
        private bool hasPercentage;

        private string name;
        private string taskName;
        private string statusDescription;
    }
}
