/*
 * Declares how to run an external model executable in a given working directory for a simulation
 * ID, and expose its progress, process ID, log and outcome.
 */
namespace CalviNor.Generic.Interfaces
{
    public interface IModelEngine
    {
        IProgressStatus Status { get; set; }

        string Executable { get; set; }

        int ProcessID { get; set; }
        
        void ExecuteEngine(string workingDirectory, int simulationID);

        void ShutDownEngine();

        string ModelLog
        {
            get;
        }

        /// <summary>
        /// Reports the run's outcome as a ModelEngineExitStatus value.
        /// </summary>
        ModelEngineExitStatus ExitStatus
        {
            get;
        }

        string LogFile { get; set; }
    }
}
