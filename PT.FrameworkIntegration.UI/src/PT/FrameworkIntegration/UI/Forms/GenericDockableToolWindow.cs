/*
 * Dockable tool window whose designer adds a fill-docked main panel for subclasses to populate.
 */
namespace PT.FrameworkIntegration.UI.Forms
{
    using System.Windows.Forms;

    using WeifenLuo.WinFormsUI.Docking;

    public partial class GenericDockableToolWindow : DockContent
    {
        public GenericDockableToolWindow()
        {
            this.InitializeComponent();
        }
    }
}
