using MOHID.Studio.UI;
using WeifenLuo.WinFormsUI.Docking;

namespace MOHID.UI.Studio
{
    /// <summary>The solution explorer of the main window (076 ExplorerWindow), a document of dockPanelMain.</summary>
    public partial class MainForm2
    {
        private ExplorerWindow explorer;

        partial void CreateExplorerWindow()
        {
            explorer = new ExplorerWindow();
            explorer.Show(dockPanelMain, DockState.Document);
            explorerWindow = explorer;
        }
    }
}
