/*
 * Registers a plug-in tool whose dialog type is created on each initialization and shown as a map
 * tool window.
 */
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.Visualization
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]

    public class RefineLagrangianGridResults : BasePluginTool
    {
        /// <summary>
        /// No icon is passed, so the base class's 32x32 resize is skipped.
        /// </summary>
        public RefineLagrangianGridResults()
            : base(typeof(DlgRefineLagrangianGridResults), null, "Not Used",
                      "Visualization",
                      "Refine Lagrangian Grid Results",
                      "Tool to refine the eulerian grid results.")
        {
            // Empty Constructor
        }
    }
}
