/*
 * Lists the outcomes an engine run can report: success or a kind of failure.
 */
namespace CalviNor.Generic.Interfaces
{
    public enum ModelEngineExitStatus
    {
         SUCCESS,
         EXECUTION_FAILED,
         EXECUTABLE_NOT_FOUND,
         INVALID_DIRECTORY,
         UNKNOW_ERROR,
    }
}
