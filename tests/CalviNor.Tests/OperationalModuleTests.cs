using System.Linq;
using System.Windows.Forms;
using CalviNor.Plugins.Modules.OperationalModelling;
using MOHID.UI.Studio;
using Qios.DevSuite.Components.Ribbon;
using Xunit;

namespace CalviNor.Tests
{
    // 016's OperationalModuleV2 joins MOHID Studio as its exported module: the main window finds it (MEF, in the
    // program's folder of the test run) and gives it its ribbon page. Without a licence (the licence stand-in
    // recognises none) every panel of the page is shown disabled.
    [Collection("Database")]
    public class OperationalModuleTests
    {
        [Fact]
        public void TheOperationalModulePutsItsPageInTheStudioRibbonWithItsPanelsDisabledWithoutALicence()
        {
            using (var window = new MainForm2())
            {
                window.WindowState = FormWindowState.Normal;
                window.Show();
                Application.DoEvents();

                Assert.Single(window.PlugInModules.OfType<OperationalModuleV2>());
                var page = Assert.Single(window.qRibbonMain.Controls.OfType<QRibbonPage>(), p => p.Text == "Operational Models");
                var panels = page.Items.OfType<QRibbonPanel>().ToList();
                Assert.Equal(new[] { "Model Results", "HDF Files", "Data Import", "Numerical Models", "Database Layers" }.OrderBy(t => t), panels.Select(p => p.Title).OrderBy(t => t));
                Assert.All(panels, p => Assert.False(p.Enabled));
            }
        }
    }
}
