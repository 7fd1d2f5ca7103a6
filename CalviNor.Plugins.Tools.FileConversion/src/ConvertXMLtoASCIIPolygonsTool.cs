/*
 * Registers a plug-in tool that opens the geometry conversion dialog modally in the XML-to-ASCII
 * direction for polygons. It also passes ConfigurationBase.MyConvertedData to the dialog.
 */
using CalviNor.Plugins.Tools.FileConversion.Properties;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.FileConversion
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class ConvertXMLtoASCIIPolygonsTool : BasePluginTool
    {

        public ConvertXMLtoASCIIPolygonsTool()
            : base(Resources.PoligonToASCII, "File Conversion", "File Conversion",
            "XML Polygons to MOHID","Tool to convert a XML Geometry file to a MOHID Polygon (*.xy) file.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // The dialog arguments differ from the XML lines tool only in ImportTypes.Polygons
            // instead of ImportTypes.Lines. The using block disposes the dialog once the modal
            // ShowDialog call returns.
            using (DlgImportMohidAsciiToNamedGeometry dlgXMLtoASCIInamed = new DlgImportMohidAsciiToNamedGeometry(DlgImportMohidAsciiToNamedGeometry.ImportTypes.Polygons, DlgImportMohidAsciiToNamedGeometry.ConvertDirections.XMLToASCII, ConfigurationBase.MyConvertedData))
            {
                dlgXMLtoASCIInamed.ShowDialog();
            }
        }

    }
}
