/*
 * Registers a SWAN plug-in tool that, when started, opens the dialog converting MOHID bathymetry
 * to SWAN format as a docked map tool window, passing along the host's layer manager, map control,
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
using PT.FrameworkIntegration.UI;

namespace CalviNor.Plugins.Tools.SWAN
{
    [Export(typeof(IPlugInTool))]
    public class ConvertMOHIDBathToSWAN : BasePluginTool
    {

        #region Constructors

        public ConvertMOHIDBathToSWAN() : base(
            CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute,
            "SWAN",
            "SWAN",
            "MOHID Bathymetry to SWAN",
            "Tool to convert MOHID bathymetry in SWAN format.")
        {
        }
        #endregion Constructors

        #region Methods

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {

            // The as casts yield null instead of throwing when an argument has another type, while
            // mainWindow is dereferenced and must not be null; a new dialog is created on every
            // call.
            GenericMapToolWindow.ShowToolWindow(new DlgConvertMohidBathymetryToSWAN(),
                        layerManager as CalviNor.GIS.LayerManager.LayerManager,
                        mapControl as CalviNor.GIS.UI.MapControl,
                        mainWindow.dockPanelMain,
                        explorerWindow as IExplorerWindowAPI);
        }

        #endregion Methods
    }
}
