/*
 * Registers a SWAN plug-in tool that converts SWAN bathymetry to MOHID format through a modal
 * dialog rather than a docked map tool window.
 */
using DataManager = CalviNor.Studio;

using System.Windows.Forms;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using System.ComponentModel.Composition;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using MOHID.Studio.UI.Tools;
using CalviNor.Studio.API;

namespace CalviNor.Plugins.Tools.SWAN
{
    [Export(typeof(IPlugInTool))]
    public class ConvertSWANBathToMOHID : BasePluginTool
    {

        public ConvertSWANBathToMOHID() : base(
            CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute,
            "SWAN",
            "SWAN",
            "SWAN Bathymetry to MOHID",
            "Tool to convert SWAN bathymetry in MOHID format.")
        {

            
        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {

            // All four arguments are ignored; ShowDialog blocks until the dialog closes, and the
            // using block disposes the form afterwards.
            using (var form = new DlgConvertSWANBathymetryToMohid())
            {
                form.ShowDialog();
            }
        }
    }
}
