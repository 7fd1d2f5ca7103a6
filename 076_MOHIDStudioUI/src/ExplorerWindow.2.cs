using CalviNor.Studio.API;
using WeifenLuo.WinFormsUI.Docking;

namespace MOHID.Studio.UI
{
    public partial class ExplorerWindow : DockContent, IExplorerWindowAPI
    {
    }
}
