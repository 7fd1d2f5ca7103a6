/*
 * Context menu strip carrying a settable ClickLocation point; the class never assigns it, so it
 * stays an empty point until whoever shows the menu sets it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CalviNor.GIS.UI
{
    public class MapControlContextMenuStrip : ContextMenuStrip
    {

        private Point clickLocation;

        public MapControlContextMenuStrip() : base() { }

        public Point ClickLocation
        {
            get { return clickLocation; }
            set { clickLocation = value; }
        }

    }
}
