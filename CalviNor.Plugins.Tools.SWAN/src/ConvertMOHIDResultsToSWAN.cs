/*
 * Registers a SWAN plug-in tool that, when started, opens the dialog converting MOHID HDF results
 * to SWAN format as a docked map tool window, handing it the host's layer manager, map control,
 * dock panel and explorer window.
 */
using DataManager = CalviNor.Studio;
using CalviNor.Studio.API;

using System.Windows.Forms;

using MOHID.Studio.UI.Tools;

using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using PT.FrameworkIntegration.UI.Interfaces;
using System.ComponentModel.Composition;
using PT.FrameworkIntegration.UI.Forms;

namespace CalviNor.Plugins.Tools.SWAN
{
    [Export(typeof(IPlugInTool))]
    public class ConvertMOHIDResultsToSWAN : BasePluginTool
    {

        #region Constructors

        public ConvertMOHIDResultsToSWAN() : base(
            CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute,
            "SWAN",
            "SWAN",
            "MOHID HDF to SWAN",
            "Tool to convert MOHID HDF results in SWAN format.")
        {
        }
        #endregion Constructors

        #region Methods

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // Each call builds a fresh dialog; layerManager, mapControl and explorerWindow are
            // cast with as, so a mismatched type arrives as null rather than raising an error.
            GenericMapToolWindow.ShowToolWindow(new DlgConvertMohidResultsToSWAN(),
                        layerManager as CalviNor.GIS.LayerManager.LayerManager,
                        mapControl as CalviNor.GIS.UI.MapControl,
                        mainWindow.dockPanelMain,
                        explorerWindow as IExplorerWindowAPI);

            
        }

        #endregion Methods
    }
}
