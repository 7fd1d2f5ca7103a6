using System;
using System.Diagnostics;
using System.IO;
using CalviNor.Utils;
using CalviNor.Utils.Progress;

namespace CalviNor.Models.Base
{
    /// <summary>
    /// An IModelEngine that runs the model's program (Executable, an outside program) in the working
    /// folder and keeps what it prints as the run's log, in "ModelLog_&lt;simulation id&gt;" of that folder
    /// (LogFile). The run succeeded when the program ends with exit code 0 and says so (Succeeded: by
    /// default its output holds "successfully"); then, with PostProcessResults, the model's
    /// post-processing runs. A missing folder gives INVALID_DIRECTORY, a missing program
    /// EXECUTABLE_NOT_FOUND, a missing input (PrepareRun) FILES_NOT_FOUND, a failed run or post-processing
    /// EXECUTION_FAILED.
    /// </summary>
    public abstract class ProcessModelEngine : IModelEngine
    {
        private readonly object locker = new object();
        private Process process;

        protected ProcessModelEngine(string executable, string modelName)
        {
            Executable = executable;
            Status = new ProgressStatus(modelName);
            ExitStatus = ModelEngineExitStatus.UNKNOWN_ERROR;
        }

        public IProgressStatus Status { get; set; }

        public string Executable { get; set; }

        public int ProcessID { get; set; }

        public bool PostProcessResults { get; set; }

        public string LogFile { get; set; }

        public ModelEngineExitStatus ExitStatus { get; private set; }

        /// <summary>The log of the current or last run (empty before any).</summary>
        public string ModelLog
        {
            get
            {
                if (string.IsNullOrEmpty(LogFile) || !File.Exists(LogFile))
                    return string.Empty;
                lock (locker)
                {
                    using (var stream = new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var reader = new StreamReader(stream))
                        return reader.ReadToEnd();
                }
            }
        }

        /// <summary>Runs the model in workingDirectory as simulation 0.</summary>
        public void ExecuteEngine(string workingDirectory)
        {
            ExecuteEngine(workingDirectory, 0);
        }

        public void ExecuteEngine(string workingDirectory, int simulationID)
        {
            ExitStatus = ModelEngineExitStatus.UNKNOWN_ERROR;
            if (string.IsNullOrEmpty(workingDirectory) || !Directory.Exists(workingDirectory))
            {
                ExitStatus = ModelEngineExitStatus.INVALID_DIRECTORY;
                return;
            }
            LogFile = Path.Combine(workingDirectory, "ModelLog_" + simulationID);
            File.WriteAllText(LogFile, string.Empty);
            Status.HasPercentage = false;
            Status.TaskName = "Running";
            try
            {
                if (string.IsNullOrEmpty(Executable) || !File.Exists(Executable))
                {
                    WriteLog("Model executable not found: " + Executable);
                    ExitStatus = ModelEngineExitStatus.EXECUTABLE_NOT_FOUND;
                    return;
                }
                string error = PrepareRun(workingDirectory, simulationID);
                if (!string.IsNullOrEmpty(error))
                {
                    WriteLog(error);
                    ExitStatus = ModelEngineExitStatus.FILES_NOT_FOUND;
                    return;
                }

                var output = new System.Text.StringBuilder();
                process = new Process
                {
                    StartInfo =
                    {
                        FileName = Executable,
                        WorkingDirectory = workingDirectory,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                DataReceivedEventHandler received = (sender, e) =>
                {
                    if (e.Data == null)
                        return;
                    lock (output)
                        output.AppendLine(e.Data);
                    WriteLog(e.Data);
                    // Each line the program prints moves the progress on (a model gives no percentage).
                    Status.OnStatusChanged();
                };
                process.OutputDataReceived += received;
                process.ErrorDataReceived += received;
                process.Start();
                ProcessID = process.Id;
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                process.WaitForExit();
                int exitCode = process.ExitCode;
                process.Dispose();
                process = null;
                ProcessID = 0;

                if (exitCode != 0 || !Succeeded(workingDirectory, output.ToString()))
                {
                    WriteLog("The model did not end successfully (exit code " + exitCode + ").");
                    ExitStatus = ModelEngineExitStatus.EXECUTION_FAILED;
                    return;
                }
                if (PostProcessResults)
                {
                    Status.TaskName = "Post processing";
                    error = PostProcess(workingDirectory, simulationID);
                    if (!string.IsNullOrEmpty(error))
                    {
                        WriteLog(error);
                        ExitStatus = ModelEngineExitStatus.EXECUTION_FAILED;
                        return;
                    }
                }
                ExitStatus = ModelEngineExitStatus.NO_ERRORS;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                ExitStatus = ModelEngineExitStatus.UNKNOWN_ERROR;
            }
            finally
            {
                ProcessID = 0;
                Status.TaskName = "";
            }
        }

        /// <summary>Stops the running program (nothing when none runs).</summary>
        public void ShutDownEngine()
        {
            try
            {
                if (ProcessID != 0)
                    Process.GetProcessById(ProcessID).Kill();
            }
            catch (Exception)
            {
            }
            Status.TaskName = "";
        }

        /// <summary>Makes the working folder ready for the program; returns the error text, or an empty one.</summary>
        protected virtual string PrepareRun(string workingDirectory, int simulationID)
        {
            return string.Empty;
        }

        /// <summary>Whether the program says it ended well: its output holds "successfully".</summary>
        protected virtual bool Succeeded(string workingDirectory, string output)
        {
            return output.IndexOf("successfully", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Converts the results of a run that ended well; returns the error text, or an empty one.</summary>
        protected virtual string PostProcess(string workingDirectory, int simulationID)
        {
            return string.Empty;
        }

        /// <summary>The value of a keyword of the working folder's Nomfich.dat (null without it).</summary>
        protected static string GetNomfichValue(string workingDirectory, string keyword)
        {
            string nomfich = Path.Combine(workingDirectory, "Nomfich.dat");
            if (!File.Exists(nomfich))
                return null;
            string value = null;
            using (var data = new EnterData(nomfich, FileAccess.Read, true))
                data.GetData(keyword, ref value);
            return value;
        }

        protected void WriteLog(string line)
        {
            lock (locker)
                File.AppendAllText(LogFile, line + Environment.NewLine);
        }
    }
}
