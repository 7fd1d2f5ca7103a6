using System.Windows.Forms;

namespace CalviNor.Generic
{
    /// <summary>
    /// The property grid ModulePropertiesForm shows a module's data file in (when the module reads the
    /// file into an object): a PropertyGrid with the toolbar and the help box the editor needs.
    /// </summary>
    public class PropertyGridControl : PropertyGrid
    {
        public PropertyGridControl()
        {
            ToolbarVisible = false;
            HelpVisible = true;
        }
    }
}
