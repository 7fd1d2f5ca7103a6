using System;
using System.IO;
using CalviNor.XYGraph.UI;
using Xunit;

namespace CalviNor.Tests
{
    // 079's XY graph module, as the tools (024, 031) reach it: while loaded it is XYGraphModuleStudio.Instance,
    // and a time series file that is not there opens no graph.
    public class XYGraphTests
    {
        [Fact]
        public void TheLoadedModuleTakesOnlyExistingTimeSeriesFiles()
        {
            var module = new XYGraphModuleStudio();
            Assert.Same(module, XYGraphModuleStudio.Instance);
            string file = Path.Combine(Path.GetTempPath(), "calvinor-none-" + Guid.NewGuid().ToString("N") + ".srm");
            Assert.Throws<FileNotFoundException>(() => module.AddTimeSeriesFromFile(file));
        }
    }
}
