/*
 * Registers a plug-in tool under the "Online Data" category string. It opens a parameterless NCEP
 * conversion dialog modally and passes none of the host's layer manager, map control or explorer
 * window to it.
 */
using CalviNor.Plugins.Tools.FileConversion.Properties;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.FileConversion
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class ConvertNCEPToHDF5 : BasePluginTool
    {
        public ConvertNCEPToHDF5(): 
            base(Resources.Image1, "File Conversion", "Online Data", 
            "HDF from NCEP", "Tool to create HDF files from NOAA's ESRL data sets.")
        {
                       
        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // Nothing from InitializeTool's parameters reaches the dialog. The using block
            // disposes the dialog after ShowDialog returns control when the user closes it.
            using (DlgConvertNCEPToHDF5 dlgConvertNCEPToHDF5 = new DlgConvertNCEPToHDF5())
            {
                dlgConvertNCEPToHDF5.ShowDialog();
            }
        }
    }
}
