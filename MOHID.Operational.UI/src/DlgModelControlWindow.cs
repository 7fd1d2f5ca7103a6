/*
 * Defines a dockable panel built from a ModelExecutionListener, whose empty Load handler is the
 * one the designer layout subscribes.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MOHID.Operational.Business;

namespace MOHID.Operational.UI
{
    public partial class DlgModelControlWindow : DockContent
    {

        public DlgModelControlWindow(ModelExecutionListener modelExecutionListener)
        {

        }

        private void DlgModelControlWindow_Load(object sender, EventArgs e)
        {

        }
    }
}
