/*
 * Registers a plug-in tool whose window is created on demand from the dialog type passed to the
 * base class.
 */
using System.ComponentModel.Composition;
using System.Resources;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tools.Visualization
{
    [Export(typeof(IPlugInTool))]
    public class HDFFilesVerticalCutToolAxis : BasePluginTool
    {
        /// <summary>
        /// The null icon skips the 32x32 resize, leaving no custom icon.
        /// </summary>
        public HDFFilesVerticalCutToolAxis()
            : base(typeof(DlgVerticalCut_v2), null, "MOHID Files",
                      "Visualization",
                      "Axis Vertical Cut",
                      "Tool to create a vertical cut along an axis.")
        {
            // Empty Constructor
        }
    }
}
