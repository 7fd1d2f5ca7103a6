/*
 * Exports two plug-in tools through MEF so the host can discover them as IPlugInTool
 * implementations. Both open the same oil mapping dialog in a generic map tool window, differing
 * only in the usage type given to the dialog and the icon and texts given to the base class.
 */
using System.ComponentModel.Composition;
using PT.FrameworkIntegration.UI.Forms;
using CalviNor.Plugins.Tools.OilMapping.Properties;
using CalviNor.GIS.UI;
using CalviNor.Studio.API;

namespace CalviNor.Plugins.Tools.OilMapping
{
    /// <summary>
    /// OilProbablisticMappingTool class
    /// </summary>
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class OilProbablisticMappingTool : BasePluginTool
    {
        /// <summary>
        /// Passes the icon, the Simulations and Oil Spill grouping, the display name and the
        /// description to the base tool.
        /// </summary>
        public OilProbablisticMappingTool()
            : base(Resources.SimulationRiskProbablistic, "Simulations", "Oil Spill", "Probablistic Oil Mapping", "Tool to perform an probablistic oil mapping.")
        {
        }        
        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {            
            // The host objects are cast with as, so one of another type arrives as null instead of
            // throwing; mainWindow must be non-null since its dock panel is read directly.
            MOHID.Studio.UI.Tools.GenericMapToolWindow.ShowToolWindow(new DlgProbablisticOilMapping(DlgProbablisticOilMapping.UsageTypes.Probalistic), layerManager as CalviNor.GIS.LayerManager.LayerManager, mapControl as MapControl, mainWindow.dockPanelMain, explorerWindow as IExplorerWindowAPI);                
        }
    }

    /// <summary>
    /// OilDeterministicMappingTool class
    /// </summary>
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class OilDeterministicMappingTool : BasePluginTool
    {
        public OilDeterministicMappingTool()
            : base(Resources.SimulationRiskDeterministic, "Simulations", "Oil Spill", "Deterministic Oil Mapping", "Tool to perform a deterministic oil mapping.")
        {
        }
        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // Same dialog, run in deterministic mode.
            MOHID.Studio.UI.Tools.GenericMapToolWindow.ShowToolWindow(new DlgProbablisticOilMapping(DlgProbablisticOilMapping.UsageTypes.Deterministic), layerManager as CalviNor.GIS.LayerManager.LayerManager, mapControl as MapControl, mainWindow.dockPanelMain, explorerWindow as IExplorerWindowAPI);
        }
    }
}
