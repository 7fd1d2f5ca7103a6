using System.IO;
using CalviNor.Models.Base;

namespace CalviNor.Models.SWAN.NumericalModel
{
    /// <summary>
    /// Runs the SWAN program (an outside program) in a working folder. SWAN reads its commands from the
    /// file INPUT there: the engine copies the command file to it, SWAN.dat of the working folder when it
    /// is there (the near shore simulator prepares it), otherwise the file Nomfich.dat names with SWAN_DAT.
    /// SWAN reports errors in the file Errfile: a run without one ended well.
    /// With PostProcessResults, the SWAN tables and time series of a run that ended well become MOHID
    /// files in the results folder (Nomfich.dat ROOT_SRT, else ..\res): SWAN_&lt;simulation id&gt;.hdf5 and
    /// the .srsw series (SWANUtils.ExecutePostProcessing).
    /// </summary>
    public class SWANEngine : ProcessModelEngine
    {
        private string commandFile;

        public SWANEngine(string executable)
            : base(executable, "SWAN Model")
        {
        }

        protected override string PrepareRun(string workingDirectory, int simulationID)
        {
            commandFile = Path.Combine(workingDirectory, "SWAN.dat");
            if (!File.Exists(commandFile))
            {
                commandFile = GetNomfichValue(workingDirectory, "SWAN_DAT");
                if (!string.IsNullOrEmpty(commandFile) && !Path.IsPathRooted(commandFile))
                    commandFile = Path.Combine(workingDirectory, commandFile);
            }
            if (string.IsNullOrEmpty(commandFile) || !File.Exists(commandFile))
                return "SWAN command file not found (SWAN.dat or Nomfich.dat SWAN_DAT) in " + workingDirectory;
            File.Copy(commandFile, Path.Combine(workingDirectory, "INPUT"), true);
            File.Delete(Path.Combine(workingDirectory, "Errfile"));
            return string.Empty;
        }

        protected override bool Succeeded(string workingDirectory, string output)
        {
            return !File.Exists(Path.Combine(workingDirectory, "Errfile"));
        }

        protected override string PostProcess(string workingDirectory, int simulationID)
        {
            string resultsFolder = GetNomfichValue(workingDirectory, "ROOT_SRT");
            if (string.IsNullOrEmpty(resultsFolder))
                resultsFolder = Path.Combine(workingDirectory, "..", "res");
            else if (!Path.IsPathRooted(resultsFolder))
                resultsFolder = Path.Combine(workingDirectory, resultsFolder);
            return global::SWAN.Plugin.Model.SWANUtils.SWANUtils.ExecutePostProcessing(workingDirectory, simulationID, commandFile,
                resultsFolder, null, resultsFolder, simulationID.ToString());
        }
    }
}
