using System.IO;
using CalviNor.Models.Base;

namespace CalviNor.Models.MohidLand.NumericalModel
{
    /// <summary>
    /// Runs the MOHID Land program (an outside program) in a working folder, as MohidWaterEngine runs MOHID
    /// Water: the program reads Nomfich.dat there and prints "... successfully terminated" when it ends well.
    /// </summary>
    public class MohidLandEngine : ProcessModelEngine
    {
        public MohidLandEngine(string executable)
            : base(executable, "MOHID Land Model")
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
