using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// A GenericForm listing objects: the list goes in kryptonHeaderGroup1 (left of the splitter),
    /// filters and other tools in kryptonHeaderGroup2 (right), and btnAdd, btnEdit and btnRemove
    /// sit below both. Subclasses fill the groups and handle the buttons' Click.
    /// </summary>
    public class GenericListView : GenericForm
    {
        protected KryptonSplitContainer kryptonSplitContainer1;
        protected KryptonHeaderGroup kryptonHeaderGroup1;
        protected KryptonHeaderGroup kryptonHeaderGroup2;
        protected KryptonButton btnAdd;
        protected KryptonButton btnEdit;
        protected KryptonButton btnRemove;

        public GenericListView()
        {
            kryptonHeaderGroup1 = new KryptonHeaderGroup { Name = "kryptonHeaderGroup1", Dock = DockStyle.Fill, HeaderVisibleSecondary = false };
            kryptonHeaderGroup2 = new KryptonHeaderGroup { Name = "kryptonHeaderGroup2", Dock = DockStyle.Fill, HeaderVisibleSecondary = false };
            kryptonSplitContainer1 = new KryptonSplitContainer { Name = "kryptonSplitContainer1", Dock = DockStyle.Fill };
            kryptonSplitContainer1.Panel1.Controls.Add(kryptonHeaderGroup1);
            kryptonSplitContainer1.Panel2.Controls.Add(kryptonHeaderGroup2);

            btnAdd = new KryptonButton { Name = "btnAdd", Text = "Add", Width = 90 };
            btnEdit = new KryptonButton { Name = "btnEdit", Text = "Edit", Width = 90 };
            btnRemove = new KryptonButton { Name = "btnRemove", Text = "Remove", Width = 90 };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
            buttons.Controls.AddRange(new Control[] { btnAdd, btnEdit, btnRemove });

            // The bottom strip is added last, so it is docked before the splitter fills the rest.
            panel1.Controls.Add(kryptonSplitContainer1);
            panel1.Controls.Add(buttons);
            // The tools keep their width when the form is resized; the list takes the rest.
            kryptonSplitContainer1.SplitterDistance = System.Math.Max(kryptonSplitContainer1.Width - 240, 50);
            kryptonSplitContainer1.FixedPanel = FixedPanel.Panel2;
        }
    }
}
