/*
 * A user control that wraps a header group and switches its own height between a fixed collapsed
 * height and a remembered full height, raising CollapsingChanged after each switch. Collapse and
 * Expand set the header group's Collapsed flag, reuse the button click handler to resize, and then
 * flip the header arrow. The full height is captured when the control loads.
 */
using System;

using System.Windows.Forms;

namespace CalviNor.Generic.UI.Controls
{
    public partial class UCCollapsingPanel : UserControl
    {
        public event EventHandler CollapsingChanged;
        public const int CollapsedHeight = 22;
        /// <summary>
        /// Only Down gets its own arrow in the setter; every other value shows an up arrow.
        /// </summary>
        public enum CollapseDirections { Down, Up, None, Off, Right, TopToBottom }

        private CollapseDirections collapseDirection;
        private int unCollapsedHeight;

        public int UncollapsedHeight
        {
            get { return unCollapsedHeight; }
            set { unCollapsedHeight = value; }
        }

        public CollapseDirections CollapseDirection
        {
            get { return collapseDirection; }
            set
            {
                collapseDirection = value;
                if (collapseDirection == CollapseDirections.Down)
                    buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
                else
                    buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            }
        }


        public UCCollapsingPanel()
        {
            InitializeComponent();
            CollapseDirection = CollapseDirections.Down;
        }


        private void UCCollapsingPanel_Load(object sender, EventArgs e)
        {
            // Load overwrites any UncollapsedHeight set earlier, and later resizes do not update
            // it.
            UncollapsedHeight = this.Height;
        }

        private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
        {
            // This reads the Collapsed flag as it stands when the handler runs. For example, if
            // the flag is true, the height becomes 22.
            if (kryptonHeaderGroup1.Collapsed)
                this.Height = CollapsedHeight;
            else
                this.Height = UncollapsedHeight;

            if (CollapsingChanged != null)
                CollapsingChanged(this, new EventArgs());
        }

        public void Collapse()
        {
            kryptonHeaderGroup1.Collapsed = true;
            // The flag must already be set, so the reused handler picks the collapsed height and
            // raises the event.
            buttonSpecHeaderGroup1_Click(this, new EventArgs());
            CollapseDirection = CollapseDirections.Up;
        }

        public void Expand()
        {
            kryptonHeaderGroup1.Collapsed = false;
            buttonSpecHeaderGroup1_Click(this, new EventArgs());
            CollapseDirection = CollapseDirections.Down;
        }
    }
}
