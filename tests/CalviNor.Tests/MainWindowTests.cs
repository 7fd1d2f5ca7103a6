using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.LicenseManager;
using CalviNor.Utils;
using MOHID.Studio.UI.Configuration;
using MOHID.UI.Studio;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using Qios.DevSuite.Components.Ribbon;
using Xunit;

namespace CalviNor.Tests
{
    // The start of MOHID Studio (061): the main window loads (database, models, plugins through MEF in the
    // program's folder and its Plugins folder) and shows each exported tool in its ribbon under its group,
    // sub-group and name; its item opens the tool with the main window. A tool that does not construct is
    // left out, and the "Not Used" group is found by name but never shown. The tools below are exported
    // from this test assembly, which sits in the program's folder of the test run.
    [Collection("Database")]
    public class MainWindowTests
    {
        [Fact]
        public void TheMainWindowFindsTheExportedToolsAndOpensOneFromItsRibbonItem()
        {
            FixtureTool.OpenedBy = null;
            using (var window = new MainForm2())
            {
                window.WindowState = FormWindowState.Normal;
                window.Show();
                Application.DoEvents();

                var tool = window.GetToolByGroupSubGroupAndName("Test Tools", "Fixtures", "Fixture Tool");
                Assert.IsType<FixtureTool>(tool);
                Assert.Single(window.PlugInTools.OfType<FixtureTool>());
                Assert.IsType<HiddenFixtureTool>(window.GetToolByGroupSubGroupAndName(GenericMainForm.HiddenToolGroup, "Fixtures", "Hidden Fixture Tool"));
                Assert.Empty(window.PlugInTools.OfType<BrokenFixtureTool>());

                var pages = window.qRibbonMain.Controls.OfType<QRibbonPage>().ToList();
                Assert.Contains(pages, p => p.Text == "Home");
                Assert.DoesNotContain(pages, p => p.Text == GenericMainForm.HiddenToolGroup);
                var page = Assert.Single(pages, p => p.Text == "Test Tools");
                var panel = Assert.Single(page.Items, p => p.Title == "Fixtures");
                var item = Assert.Single(panel.Items.OfType<QRibbonItem>(), i => i.Title == "Fixture Tool");
                Assert.DoesNotContain(panel.Items.OfType<QRibbonItem>(), i => i.Title == "Inactive Fixture Tool");

                item.PerformClick();
                Assert.Same(window, FixtureTool.OpenedBy);
            }
            // The closed window's map and clock controls stay subscribed to the process-wide display clock;
            // drop them so that later tests' ticks do not reach disposed controls.
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
        }
    }

    // Home > Settings > Plugins, OK without a change: the plugins of the modules the main window found stay
    // loaded in StudioPlugins.cfg (the dialog switches off only the plugins that are not installed).
    [Collection("Database")]
    public class PluginSettingsTests
    {
        [Fact]
        public void OkInThePluginSettingsKeepsTheFoundModulesLoaded()
        {
            foreach (var plugin in StudioPluginManager.Instance.GetStudioPlugins())
            {
                plugin.LoadPlugin = true;
                plugin.InstalledPlugin = false;
            }
            using (var window = new MainForm2 { WindowState = FormWindowState.Normal })
            {
                window.Show();
                Application.DoEvents();
                Assert.Contains(window.PlugInModules, m => m.PluginName == "Oil Mapping Plugin");
                var item = window.qRibbonMain.Controls.OfType<QRibbonPage>().Single(p => p.Text == "Home").Items
                    .SelectMany(p => p.Items.OfType<QRibbonItem>()).Single(i => i.Title == "Plugins");
                using (var script = new UiScript(60))
                {
                    script.Step(() =>
                    {
                        var dialog = script.Open<DlgConfigureStudioPlugins>();
                        if (dialog == null)
                            return false;
                        UiScript.Click(dialog, "btnOK");
                        return true;
                    }).Step(() => script.Open<DlgConfigureStudioPlugins>() == null);
                    window.BeginInvoke(new Action(() => item.PerformClick()));
                    script.Pump(() => script.Done);
                    Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                    Assert.Null(script.Error);
                    Assert.Contains(script.Messages, m => m.Contains("Successfully written"));
                }
            }
            typeof(DateTimeManager).GetField("DisplayTimeChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(DateTimeManager.Instance, null);

            using (var data = new EnterData(StudioPluginManager.Instance.PluginsFile, FileAccess.Read, true))
            {
                foreach (var name in new[] { "Oil Mapping Plugin", "Operational Module Plugin", "Model Simulation Tools" })
                {
                    bool load = false;
                    Assert.True(data.GetData(name, ref load), name);
                    Assert.True(load, name);
                }
            }
        }
    }

    public abstract class FixtureToolBase : IPlugInTool
    {
        public Image CustomToolIcon { get { return null; } }
        public string ToolGroupName { get; protected set; }
        public string ToolSubGroupName { get { return "Fixtures"; } }
        public string ToolName { get; protected set; }
        public string ToolDescription { get { return ToolName; } }
        public virtual bool ToolActive { get { return true; } }
        public bool ToolLicensed { get; set; }
        public long PluginLicenseKey { get { return 0; } }

        public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class FixtureTool : FixtureToolBase
    {
        public static GenericMainForm OpenedBy;

        public FixtureTool()
        {
            ToolGroupName = "Test Tools";
            ToolName = "Fixture Tool";
        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            OpenedBy = mainWindow;
        }
    }

    [Export(typeof(IPlugInTool))]
    public class InactiveFixtureTool : FixtureToolBase
    {
        public InactiveFixtureTool()
        {
            ToolGroupName = "Test Tools";
            ToolName = "Inactive Fixture Tool";
        }

        public override bool ToolActive { get { return false; } }
    }

    [Export(typeof(IPlugInTool))]
    public class HiddenFixtureTool : FixtureToolBase
    {
        public HiddenFixtureTool()
        {
            ToolGroupName = GenericMainForm.HiddenToolGroup;
            ToolName = "Hidden Fixture Tool";
        }
    }

    [Export(typeof(IPlugInTool))]
    public class BrokenFixtureTool : FixtureToolBase
    {
        public BrokenFixtureTool()
        {
            throw new InvalidOperationException("does not construct");
        }
    }
}
