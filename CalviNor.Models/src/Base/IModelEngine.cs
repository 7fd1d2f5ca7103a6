using CalviNor.Utils.Progress;

namespace CalviNor.Models.Base
{
    /// <summary>
    /// Runs a model's executable (an outside program) in a working folder and reports its progress,
    /// log and exit status.
    /// </summary>
    public interface IModelEngine
    {
        IProgressStatus Status { get; set; }

        string Executable { get; set; }

        int ProcessID { get; set; }

        /// <summary>Whether the engine converts its results after the run.</summary>
        bool PostProcessResults { get; set; }

        void ExecuteEngine(string workingDirectory, int simulationID);

        void ShutDownEngine();

        string ModelLog { get; }

        ModelEngineExitStatus ExitStatus { get; }

        string LogFile { get; set; }
    }

    /// <summary>
    /// How a run ended. The callers name success three ways (NO_ERRORS, Success, OK): one value.
    /// </summary>
    public enum ModelEngineExitStatus
    {
        NO_ERRORS = 0,
        Success = NO_ERRORS,
        OK = NO_ERRORS,
        EXECUTION_FAILED,
        EXECUTABLE_NOT_FOUND,
        FILES_NOT_FOUND,
        INVALID_DIRECTORY,
        UNKNOWN_ERROR
    }
}
