/*
 * Bundles what the tool dialog needs: the data file path, the executable path, the module that
 * reads and writes that file, and the icon.
 */
using System.Drawing;
using CalviNor.Models.Base;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tools.OilMapping
{
    public class ToolConfiguration
    {
        public string PathToFileName { get; set; }
        public string PathToExecutableFile { get; set; }
        public INumericalModule NumericalModule { get; set; }
        public Image Icon { get; set; }
    }
}
