using System;
using System.IO;
using CalviNor.LicenseManager;
using Xunit;

namespace CalviNor.Tests
{
    // Without a valid licence file the program is unlicensed, and the unlicensed limits then hold.
    // LicenseManager classifies the licence once (on the first Instance), so every test here points
    // LicenseFile at a file that is not a licence before it asks.
    public class LicenseManagerTests : IDisposable
    {
        readonly string licenseFile = Path.Combine(Path.GetTempPath(), "LicenseManagerTests_" + Guid.NewGuid().ToString("N") + ".dat");

        public LicenseManagerTests()
        {
            File.WriteAllText(licenseFile, "MOHID-STUDIO-PROFESSIONAL-2099-12-31-0123456789ABCDEF");
            LicenseManager.LicenseManager.LicenseFile = licenseFile;
        }

        public void Dispose()
        {
            File.Delete(licenseFile);
        }

        [Fact]
        public void ALicenceFileThatIsNotALicenceLeavesTheProgramUnlicensed()
        {
            var manager = LicenseManager.LicenseManager.Instance;

            Assert.False(manager.IsLicensed);
            Assert.False(manager.IsRegistered);
            Assert.True(manager.UsageIsRestricted);
            Assert.Equal("No License", manager.LicenseStatus);
            Assert.Empty(manager.GetLicensedPlugins());
            Assert.False(manager.IsNumericalModelLicensed("MOHID Water"));
        }

        [Fact]
        public void UnlicensedTheLimitsOnProjectsAndLayersHold()
        {
            var manager = LicenseManager.LicenseManager.Instance;

            // The count is of those already open: one project open allows another, two do not.
            Assert.Equal(string.Empty, manager.CheckNumberOfProjects(1));
            Assert.Equal("Maximum Number of Domains is limited to: " + manager.getMaxValue("projects"), manager.CheckNumberOfProjects(2));
            Assert.Equal(string.Empty, manager.CheckNumberOfLayers(4));
            Assert.NotEqual(string.Empty, manager.CheckNumberOfLayers(5));
            Assert.Equal("2", manager.getMaxValue("projects"));
        }
    }
}
