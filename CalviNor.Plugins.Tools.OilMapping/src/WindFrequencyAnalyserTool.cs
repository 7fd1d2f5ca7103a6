/*
 * Registers the wind analyser as an exported plug-in tool. When started, it writes a fresh default
 * data file to the temp folder and opens the tool dialog on that file. The host window, layer
 * manager, map and explorer arguments are not used here.
 */
using System.ComponentModel.Composition;
using System;
using System.IO;
using PT.FrameworkIntegration.UI.Interfaces;
using PT.FrameworkIntegration.UI.Forms;
using CalviNor.Utils;
using CalviNor.Plugins.Tools.OilMapping.Properties;



namespace CalviNor.Plugins.Tools.OilMapping
{
    /// <summary>
    /// Export lets the composition container find this class as an IPlugInTool.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class WindFrequencyAnalyserTool : BasePluginTool
    {
        public WindFrequencyAnalyserTool()
            : base(Resources.WindAnalyser, "Simulations", "Oil Spill", "Wind Analyser",
                   "Tool to analyse frquency of time wind time series.")
        { }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl , object explorerWindow)
        {
            var toolConfiguration = new ToolConfiguration
            {
                PathToExecutableFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory ,"MohidExe", "x86", "WindFrequencyAnalyser.exe"),
                PathToFileName = Path.Combine(ConfigurationBase.ApplicationTempFolder,
                                              "WindFrequencyAnalyser.dat"),
                NumericalModule = new WindAnalyserModule()
            };

            // Runs before the dialog opens, so each start overwrites any earlier data file at that
            // temp path with the template.
            toolConfiguration.NumericalModule.CreateDefaultFile("Wind Frequency Analyser",
                                                     toolConfiguration.PathToFileName);

            toolConfiguration.Icon = CustomToolIcon;

            // Shown modally, and the using block disposes the dialog once it closes.
            using (var dlgTool = new DlgFortranTool(toolConfiguration))
            {
                dlgTool.ShowDialog();
            }
        }
    }
}
