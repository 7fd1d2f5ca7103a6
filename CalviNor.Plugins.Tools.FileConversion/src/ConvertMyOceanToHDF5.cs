/*
 * Registers a plug-in tool that passes "Online Data" to the base constructor as its second
 * category. When started, it opens a parameterless MyOcean conversion dialog modally. None of the
 * host objects given to InitializeTool are handed to the dialog.
 */
using CalviNor.Plugins.Tools.FileConversion.Properties;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.FileConversion
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class ConvertMyOceanToHDF5 : BasePluginTool
    {
        public ConvertMyOceanToHDF5()
            : base(Resources.Image1, "File Conversion", "Online Data",
            "HDF from MyOcean", "Tool to create HDF files from MyOcean data sets.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // The dialog is built with no arguments, so no cast of the host objects happens here.
            // The using block disposes it once the modal ShowDialog call returns.
            using (DlgConvertMyOceanToHDF5 dlgConvertMyOceanToHDF5 = new DlgConvertMyOceanToHDF5())
            {
                dlgConvertMyOceanToHDF5.ShowDialog();
            }
        }
    }
}
