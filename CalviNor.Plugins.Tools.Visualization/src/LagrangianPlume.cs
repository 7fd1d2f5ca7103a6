/*
 * Registers a plug-in tool; on initialization the base class creates the passed dialog type and
 * shows it in the main window's dock panel.
 */
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.Visualization
{
    /// <summary>
    /// The MEF export lets composition find this class as an IPlugInTool.
    /// </summary>
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]

    public class LagrangianPlume : BasePluginTool
    {
        public LagrangianPlume()
            : base(typeof(DlgGenerateLagrangianLayers), null, "Not Used",
                      "Visualization",
                      "Lagrangian Results",
                      "Loads Lagrangian Particle and Eulerian results.")
        {
            // Empty Constructor
        }
    }
}
