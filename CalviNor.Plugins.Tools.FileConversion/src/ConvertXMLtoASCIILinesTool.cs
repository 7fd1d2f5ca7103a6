/*
 * Registers a plug-in tool that opens the geometry conversion dialog modally. The dialog is set to
 * the Lines import type and the XML-to-ASCII direction, with ConfigurationBase.MyConvertedData as
 * its third argument.
 */
using CalviNor.Plugins.Tools.FileConversion.Properties;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.FileConversion
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class ConvertXMLtoASCIILinesTool : BasePluginTool
    {

        public ConvertXMLtoASCIILinesTool()
            : base(Resources.LinesToASCII, "File Conversion", "File Conversion", 
            "XML Lines to MOHID","Tool to convert a XML Geometry file to a MOHID Line (*.lin) file.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // Unlike the export tools, this dialog takes no layer manager, so none of the host
            // objects is cast here. The using block disposes the dialog after ShowDialog returns.
            using (DlgImportMohidAsciiToNamedGeometry dlgXMLtoASCIInamed = new DlgImportMohidAsciiToNamedGeometry(DlgImportMohidAsciiToNamedGeometry.ImportTypes.Lines, DlgImportMohidAsciiToNamedGeometry.ConvertDirections.XMLToASCII, ConfigurationBase.MyConvertedData))
            {
                dlgXMLtoASCIInamed.ShowDialog();
            }
        }

    }
}
