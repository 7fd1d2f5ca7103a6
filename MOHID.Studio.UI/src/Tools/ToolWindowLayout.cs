using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PT.FrameworkIntegration.UI.Controls;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// The layout the tool windows written in code share (the time series location, time series from the data
    /// base and named lines/polygons windows): collapsing header groups docked in the tool panel, holding rows
    /// of controls 24 pixels high across the panel's 240 pixels.
    /// </summary>
    internal static class ToolWindowLayout
    {
        public static CollapsingHeaderGroup HeaderGroup(string heading, DockStyle dock, int height, params Control[] controls)
        {
            // The group gets the panel's width before its controls are added, so that they keep their margins
            // as the group is docked.
            CollapsingHeaderGroup group = new CollapsingHeaderGroup { Dock = dock, Size = new Size(240, height), HeaderStylePrimary = HeaderStyle.HeaderSecondary, HeaderVisibleSecondary = false };
            group.ValuesPrimary.Heading = heading;
            group.Panel.Controls.AddRange(controls);
            return group;
        }

        /// <summary>Places the control at (x, y), width wide, anchored to the left and right of its panel.</summary>
        public static T At<T>(T control, int x, int y, int width) where T : Control
        {
            control.Location = new Point(x, y);
            control.Size = new Size(width, 24);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            return control;
        }

        /// <summary>
        /// A grid bound to the binding source (whose DataSource is already the type of its rows, so that the
        /// columns find their properties), one row selected at a time, columns as given.
        /// </summary>
        public static KryptonDataGridView Grid(string name, BindingSource source, int height, params DataGridViewColumn[] columns)
        {
            KryptonDataGridView grid = new KryptonDataGridView
            {
                Name = name,
                Location = new Point(4, 4),
                Size = new Size(220, height),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            grid.Columns.AddRange(columns);
            grid.DataSource = source;
            return grid;
        }

        public static KryptonDataGridViewTextBoxColumn Column(string property, string header, int width, bool readOnly)
        {
            return new KryptonDataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Width = width, ReadOnly = readOnly };
        }

        public static KryptonButton Button(string text, Image image, int x, int y, int width, AnchorStyles anchor)
        {
            KryptonButton button = new KryptonButton { Location = new Point(x, y), Size = new Size(width, 24), Anchor = anchor };
            button.Values.Text = text;
            button.Values.Image = image;
            return button;
        }
    }
}
