using System;
using System.IO;
using CalviNor.Models.Base;
using CalviNor.Models.MohidWater.NumericalModel.Modules;
using CalviNor.Models.NearShoreSimulator.NumericalModel;
using Xunit;

namespace CalviNor.Tests
{
    // 066's near shore simulator splits the Model file's START..END into windows of SIM_INTERVAL seconds
    // (each window a SWAN run and a MOHID Water run); a Model file without SIM_INTERVAL, or whose span is no
    // whole number of windows, runs no window, the run fails and the log says why.
    public class NearShoreEngineTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "calvinor-nss-" + Guid.NewGuid().ToString("N"));

        public NearShoreEngineTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "exe"));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string Run(double? simInterval)
        {
            string modelFile = Path.Combine(folder, "Model_1.dat");
            Assert.Equal("", new ModuleModel { Start = new DateTime(2021, 3, 1), End = new DateTime(2021, 3, 1, 3, 0, 0) }.WriteToFile(modelFile));
            if (simInterval.HasValue)
                File.AppendAllText(modelFile, "SIM_INTERVAL : " + simInterval.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine);
            string exe = Path.Combine(folder, "exe");
            File.WriteAllLines(Path.Combine(exe, "Nomfich.dat"), new[] { "IN_MODEL : " + modelFile });

            var model = new NearShoreModel();
            model.ModelEngine.ExecuteEngine(exe, 1);
            Assert.Equal(ModelEngineExitStatus.EXECUTION_FAILED, model.ModelEngine.ExitStatus);
            Assert.DoesNotContain("Preparing New Simulation", model.ModelEngine.ModelLog);
            return model.ModelEngine.ModelLog;
        }

        [Fact]
        public void TheSimulationNeedsWholeWindowsOfSimInterval()
        {
            Assert.Contains("Error running NearShore Simulator: \nNot Found SIM_INTERVAL keyword in Model_X.dat file", Run(null));
            Assert.Contains("SIM_INTERVAL keyword needs to be a multiple of simulation span.", Run(7000));

            var model = new NearShoreModel();
            model.ModelEngine.ExecuteEngine(Path.Combine(folder, "none"), 1);
            Assert.NotEqual(ModelEngineExitStatus.NO_ERRORS, model.ModelEngine.ExitStatus);
        }
    }
}
