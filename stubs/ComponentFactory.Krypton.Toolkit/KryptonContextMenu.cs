// Stand-in for ComponentFactory.Krypton.Toolkit (not served): KryptonContextMenu and its items. Showing the
// menu builds a WinForms ContextMenuStrip from the items; a menu entry press raises the item's Click.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public abstract class KryptonContextMenuItemBase : Component
    {
        /// <summary>Adds the WinForms entries that show this item.</summary>
        internal abstract void AddTo(ToolStripItemCollection items);
    }

    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items)
        {
            foreach (KryptonContextMenuItemBase item in items)
                Add(item);
        }

        internal void AddTo(ToolStripItemCollection target)
        {
            foreach (KryptonContextMenuItemBase item in this)
                item.AddTo(target);
        }
    }

    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip _strip;

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        internal void Show(Control control, Point location)
        {
            if (_strip != null)
                _strip.Dispose();
            _strip = new ContextMenuStrip();
            Items.AddTo(_strip.Items);
            _strip.Show(control, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _strip != null)
                _strip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A block of items shown in place, set off from the entries before it.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        internal override void AddTo(ToolStripItemCollection items)
        {
            if (items.Count > 0)
                items.Add(new ToolStripSeparator());
            Items.AddTo(items);
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public event EventHandler Click;

        /// <summary>Entry text (designer code sets it through ApplyResources).</summary>
        public string Text { get; set; } = "Menu Item";

        internal override void AddTo(ToolStripItemCollection items)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Text);
            item.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            items.Add(item);
        }
    }

    /// <summary>A menu entry that keeps a checked state.</summary>
    public class KryptonContextMenuCheckButton : KryptonContextMenuItemBase
    {
        /// <summary>Entry text (designer code sets it through ApplyResources).</summary>
        public string Text { get; set; } = "Check Button";

        private bool Checked { get; set; }

        internal override void AddTo(ToolStripItemCollection items)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Text) { Checked = Checked };
            item.Click += (s, e) => Checked = !Checked;
            items.Add(item);
        }
    }
}
