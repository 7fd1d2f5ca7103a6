/*
 * Registers a SWAN plug-in tool that opens the dialog converting SWAN table and time-series
 * results to MOHID format as a docked map tool window tied to the host's layer manager, map
 * control and explorer window.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Studio.API;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.SWAN
{
    [Export(typeof(IPlugInTool))]
    public class ConvertSWANesultsToMOHID : BasePluginTool
    {

        #region Constructors

        public ConvertSWANesultsToMOHID() : base(
            CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute,
            "SWAN",
            "SWAN",
            "SWAN Table and TimeSeries to MOHID",
            "Tool to convert SWAN Table and TimeSeries results in MOHID format.")
        {
        }
        #endregion Constructors

        #region Methods

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // mainWindow supplies the dock panel and so must not be null; the other three arrive
            // through as casts, which give null for an object of another type.
            GenericMapToolWindow.ShowToolWindow(new DlgConvertSWANResultsToMohid(),
                        layerManager as CalviNor.GIS.LayerManager.LayerManager,
                        mapControl as CalviNor.GIS.UI.MapControl,
                        mainWindow.dockPanelMain,
                        explorerWindow as IExplorerWindowAPI);


        }

        #endregion Methods
    }
}
