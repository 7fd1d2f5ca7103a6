// Stand-in for Qios.DevSuite.Components (not served): the composite items (menu items, buttons, separators,
// texts, images, groups) and the composite window (a drop-down menu). They are built on WinForms ToolStrip
// items, so a window is a ToolStripDropDownMenu, a sub menu window opens from its menu item, and a click on
// an item raises ItemActivated.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Qios.DevSuite.Components
{
    public delegate void QCompositeEventHandler(object sender, QCompositeEventArgs e);

    /// <summary>An item of a ribbon, menu or composite window.</summary>
    public interface IQCompositeItem
    {
        string Title { get; set; }

        /// <summary>The control that shows the item.</summary>
        Control ParentControl { get; }
    }

    public class QCompositeEventArgs : EventArgs
    {
        public QCompositeEventArgs(IQCompositeItem item)
        {
            Item = item;
        }

        public IQCompositeItem Item { get; private set; }
    }

    internal static class QIcons
    {
        /// <summary>The icon as an image of the configured size (the icon's own size when none is set).</summary>
        public static Image ToImage(Icon icon, Size size)
        {
            if (icon == null)
                return null;
            using (var bitmap = icon.ToBitmap())
                return new Bitmap(bitmap, size.Width > 0 && size.Height > 0 ? size : icon.Size);
        }
    }

    /// <summary>A menu item; CustomChildWindow is the sub menu it opens.</summary>
    public class QCompositeMenuItem : ToolStripMenuItem, IQCompositeItem
    {
        private Icon icon;

        public QCompositeMenuItem()
        {
            Configuration = new QPartConfiguration(ApplyConfiguration);
            ColorScheme = new QColorScheme(ApplyConfiguration);
            ImageScaling = ToolStripItemImageScaling.None;
        }

        public event QCompositeEventHandler ItemActivated;

        public string Title { get { return Text; } set { Text = value; } }
        public Control ParentControl { get { return Owner; } }
        public QPartConfiguration Configuration { get; private set; }
        public QColorScheme ColorScheme { get; private set; }
        public Icon Icon { get { return icon; } set { icon = value; ApplyConfiguration(); } }

        public QCompositeWindow CustomChildWindow
        {
            get { return DropDown as QCompositeWindow; }
            set { DropDown = value; }
        }

        protected virtual Size DefaultIconSize
        {
            get { return new Size(16, 16); }
        }

        private void ApplyConfiguration()
        {
            var size = Configuration.IconConfiguration.IconSize;
            if (icon != null)
                Image = QIcons.ToImage(icon, size.IsEmpty ? DefaultIconSize : size);
            var back = ColorScheme.CompositeItemBackground1.Current;
            if (!back.IsEmpty)
                BackColor = back;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ItemActivated != null)
                ItemActivated(this, new QCompositeEventArgs(this));
        }
    }

    /// <summary>A menu item with a large (32 px) icon.</summary>
    public class QCompositeLargeMenuItem : QCompositeMenuItem
    {
        protected override Size DefaultIconSize
        {
            get { return new Size(32, 32); }
        }
    }

    /// <summary>A button of a composite window (e.g. the footer buttons of a menu window).</summary>
    public class QCompositeButton : ToolStripButton, IQCompositeItem
    {
        private Icon icon;

        public QCompositeButton()
        {
            Configuration = new QPartConfiguration(ApplyConfiguration);
            ImageScaling = ToolStripItemImageScaling.None;
        }

        public event QCompositeEventHandler ItemActivated;

        public string Title { get { return Text; } set { Text = value; } }
        public Control ParentControl { get { return Owner; } }
        public QPartConfiguration Configuration { get; private set; }
        public Icon Icon { get { return icon; } set { icon = value; ApplyConfiguration(); } }

        private void ApplyConfiguration()
        {
            Image = QIcons.ToImage(icon, Configuration.IconConfiguration.IconSize.IsEmpty ? new Size(16, 16) : Configuration.IconConfiguration.IconSize);
            Alignment = Configuration.AlignmentHorizontal == QPartAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ItemActivated != null)
                ItemActivated(this, new QCompositeEventArgs(this));
        }
    }

    public class QCompositeSeparator : ToolStripSeparator
    {
        public QCompositeSeparator()
        {
            Configuration = new QPartConfiguration();
        }

        public QPartConfiguration Configuration { get; private set; }
    }

    /// <summary>A text part; FontDefinition sets its font.</summary>
    public class QCompositeText : ToolStripLabel, IQCompositeItem
    {
        public QCompositeText()
        {
            Configuration = new QPartConfiguration(ApplyConfiguration);
        }

        public string Title { get { return Text; } set { Text = value; } }
        public Control ParentControl { get { return Owner; } }
        public QPartConfiguration Configuration { get; private set; }

        private void ApplyConfiguration()
        {
            if (Configuration.FontDefinition != null)
                Font = Configuration.FontDefinition.ToFont(Font);
        }
    }

    public class QCompositeImage : ToolStripLabel
    {
        public QCompositeImage()
        {
            Configuration = new QPartConfiguration();
            ImageScaling = ToolStripItemImageScaling.None;
            DisplayStyle = ToolStripItemDisplayStyle.Image;
        }

        public QPartConfiguration Configuration { get; private set; }
    }

    /// <summary>A group of parts laid out together; it keeps its parts.</summary>
    public class QCompositeGroup : ToolStripLabel
    {
        public QCompositeGroup()
        {
            Configuration = new QPartConfiguration();
            ColorScheme = new QColorScheme();
            Items = new Collection<ToolStripItem>();
        }

        public QPartConfiguration Configuration { get; private set; }
        public QColorScheme ColorScheme { get; private set; }
        public Collection<ToolStripItem> Items { get; private set; }
    }

    /// <summary>A window of composite items, shown as a drop-down menu.</summary>
    public class QCompositeWindow : ToolStripDropDownMenu
    {
        private IQCompositeItem parentItem;

        public QCompositeWindow()
        {
            Font = QGlobalFont.Instance.Font;
            ImageScalingSize = new Size(32, 32);
        }

        /// <summary>The item that opened the window: the menu item it drops from, or the item that showed it.</summary>
        public IQCompositeItem ParentItem
        {
            get { return parentItem ?? OwnerItem as IQCompositeItem; }
            internal set { parentItem = value; }
        }
    }
}
