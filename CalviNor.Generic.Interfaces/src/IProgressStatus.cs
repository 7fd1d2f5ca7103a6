/*
 * Declares a progress holder with a name, a task name and an optional percentage, plus a
 * StatusChanged event that carries ProgressEventArgs.
 */
using System;

namespace CalviNor.Generic.Interfaces
{
    public interface IProgressStatus
    {

        bool HasPercentage { get; set; }


        string Name { get; set; }


        void OnStatusChanged();


        double PercentageCompleted { get; set; }


        event EventHandler<ProgressEventArgs> StatusChanged;

        string TaskName { get; set; }
    }
}
