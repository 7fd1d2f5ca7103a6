using System;
using System.IO;
using System.Linq;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using MOHID.Operational.Business;
using MOHID.Operational.Domain;
using Xunit;

namespace CalviNor.Tests
{
    // 063's ModelHandler writes a run's boundary condition files (OperationalModelJob calls it for each boundary
    // condition of the domain before the engine runs).
    public class ModelHandlerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-bc-" + Guid.NewGuid().ToString("N"));

        public ModelHandlerTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ATimeSeriesBoundaryConditionIsWrittenFromTheFirstProvidersThatCoverTheRunOrReportsInsufficientData()
        {
            var domain = new ModelDomain("Estuary", ModelDomain.ModelTypes.MOHID_Water);
            var run = new ModelRun { StartInstant = new DateTime(2021, 6, 1, 0, 0, 0), EndInstant = new DateTime(2021, 6, 2, 12, 0, 0) };

            // Providers are tried in the order they were added (priorities renumbered 1, 2): holding the last value
            // gives nothing on an empty series, the constant then covers the whole run.
            var covered = new BoundaryCondition(BoundaryCondition.BoundaryConditionTypes.TimeSeries, domain)
            {
                Parameter = new Parameter("river discharge", "River discharge", "m3/s"),
                TargetFile = Path.Combine(dir, "discharge.srh")
            };
            var hold = new RemainLastValueProvider(6);
            var constant = new ConstantValueProvider(2.5);
            ModelHandler.AddBoundaryConditionProvider(null, covered, hold);
            ModelHandler.AddBoundaryConditionProvider(null, covered, constant);
            Assert.Equal(new[] { 1, 2 }, new[] { hold.PriorityNumber, constant.PriorityNumber });

            Assert.Equal(string.Empty, ModelHandler.WriteBoundaryConditionFile(covered, run));
            using (var file = new EnterData(covered.TargetFile, FileAccess.Read, true))
            {
                DateTime initial = DateTime.MinValue;
                file.GetData("SERIE_INITIAL_DATA", ref initial);
                Assert.Equal(run.StartInstant, initial);
            }
            var lines = File.ReadAllLines(covered.TargetFile).Select(l => l.Trim()).ToList();
            int begin = lines.IndexOf("<BeginTimeSerie>"), end = lines.IndexOf("<EndTimeSerie>");
            Assert.Equal(new[] { "0 2.5", "129600 2.5" }, lines.Skip(begin + 1).Take(end - begin - 1).Select(l => string.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))));

            // With only the last-value provider the run is not covered: no file, an error text naming the domain
            // and parameter.
            var uncovered = new BoundaryCondition(BoundaryCondition.BoundaryConditionTypes.TimeSeries, domain)
            {
                Parameter = new Parameter("water temperature", "Water temperature", "ºC"),
                TargetFile = Path.Combine(dir, "temperature.srh")
            };
            ModelHandler.AddBoundaryConditionProvider(null, uncovered, new RemainLastValueProvider(6));

            Assert.Equal("Insuficient data for Estuary-water temperature", ModelHandler.WriteBoundaryConditionFile(uncovered, run));
            Assert.False(File.Exists(uncovered.TargetFile));
        }
    }
}
