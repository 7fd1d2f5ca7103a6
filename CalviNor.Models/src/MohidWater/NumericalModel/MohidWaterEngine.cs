using System.IO;
using CalviNor.Models.Base;

namespace CalviNor.Models.MohidWater.NumericalModel
{
    /// <summary>
    /// Runs the MOHID Water program (an outside program) in a working folder. The program reads
    /// Nomfich.dat there (the data, results and final files of the run) and prints
    /// "... successfully terminated" when it ends well; see ProcessModelEngine for the log and exit status.
    /// </summary>
    public class MohidWaterEngine : ProcessModelEngine
    {
        public MohidWaterEngine(string executable)
            : base(executable, "MOHID Water Model")
        {
        }

        protected override string PrepareRun(string workingDirectory, int simulationID)
        {
            if (!File.Exists(Path.Combine(workingDirectory, "Nomfich.dat")))
                return "Nomfich.dat not found in " + workingDirectory;
            return string.Empty;
        }
    }
}
