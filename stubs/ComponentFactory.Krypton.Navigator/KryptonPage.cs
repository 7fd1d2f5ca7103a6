// Stand-in for ComponentFactory.Krypton.Navigator (not served). The parts only import this namespace
// (029 DlgVerticalCut_v2); KryptonPage, a page panel, is the one type here so that the namespace exists.
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonPage : KryptonPanel
    {
    }
}
