/*
 * A user control whose labelled inputs are data-bound to the properties of the layer assigned to
 * Layer, so edits go straight into that layer object. The constructor builds the rows from the top
 * down through AddRow, which moves a shared y offset down one row per call. The Layer setter drops
 * the earlier bindings and binds every input again through one BindingSource.
 */
using System;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;

namespace CalviNor.GIS.UI
{
    /// <summary>
    /// The general settings of a map layer: name, visibility, visibility range and legend entry,
    /// edited on the layer itself.
    /// </summary>
    public class UCPresistableLayer : UserControl
    {
        private PresistableLayer layer;
        private readonly BindingSource layerBindingSource = new BindingSource();
        private readonly TextBox nameTextBox = new TextBox();
        private readonly CheckBox visibleCheckBox = new CheckBox { Text = "Visible" };
        private readonly TextBox minVisibilityTextBox = new TextBox();
        private readonly TextBox maxVisibilityTextBox = new TextBox();
        private readonly CheckBox legendCheckBox = new CheckBox { Text = "Show in legend" };
        private readonly TextBox legendTextBox = new TextBox();

        /// <summary>
        /// Rows are 28 pixels apart and start at y = 6. After four text rows and two check boxes, y
        /// is 6 + 6 × 28 = 174, so the control is 180 pixels tall.
        /// </summary>
        public UCPresistableLayer()
        {
            int y = 6;
            AddRow("Layer name", nameTextBox, ref y);
            visibleCheckBox.SetBounds(130, y, 200, 22); Controls.Add(visibleCheckBox); y += 28;
            AddRow("Min. visibility", minVisibilityTextBox, ref y);
            AddRow("Max. visibility", maxVisibilityTextBox, ref y);
            legendCheckBox.SetBounds(130, y, 200, 22); Controls.Add(legendCheckBox); y += 28;
            AddRow("Legend entry", legendTextBox, ref y);
            Size = new System.Drawing.Size(361, y + 6);
        }

        /// <summary>
        /// Puts a 120-pixel label at x = 6 and the input at x = 130, then moves y to the next row.
        /// The label is set 3 pixels lower so it lines up with the input's text, and the right
        /// anchor lets the input widen with the control.
        /// </summary>
        void AddRow(string label, Control input, ref int y)
        {
            Controls.Add(new Label { Text = label, Left = 6, Top = y + 3, Width = 120 });
            input.SetBounds(130, y, 220, 22);
            input.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(input);
            y += 28;
        }

        /// <summary>The layer edited (null: nothing).</summary>
        public PresistableLayer Layer
        {
            get { return layer; }
            set
            {
                layer = value;
                // Bindings are cleared on every control before new ones are added, because a
                // second binding to the same property of one control is rejected. When the layer
                // is null, the inputs stay unbound and keep their last text.
                foreach (Control c in Controls) c.DataBindings.Clear();
                if (layer == null) return;
                layerBindingSource.DataSource = layer;
                nameTextBox.DataBindings.Add("Text", layerBindingSource, "LayerDisplayName", true);
                // The check boxes write to the layer on every click. The text boxes use the
                // default update mode, so their value reaches the layer when the box is validated.
                visibleCheckBox.DataBindings.Add("Checked", layerBindingSource, "Visible", true, DataSourceUpdateMode.OnPropertyChanged);
                minVisibilityTextBox.DataBindings.Add("Text", layerBindingSource, "MinVisibility", true);
                maxVisibilityTextBox.DataBindings.Add("Text", layerBindingSource, "MaxVisibility", true);
                legendCheckBox.DataBindings.Add("Checked", layerBindingSource, "ShowInLegend", true, DataSourceUpdateMode.OnPropertyChanged);
                legendTextBox.DataBindings.Add("Text", layerBindingSource, "LegendEntry", true);
            }
        }
    }
}
