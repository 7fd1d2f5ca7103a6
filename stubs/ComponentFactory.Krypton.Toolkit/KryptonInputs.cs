// Stand-in for ComponentFactory.Krypton.Toolkit (not served): the input controls as their WinForms twins, with
// the few Krypton members the parts set (a rich text box takes the Content font of its states).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonTextBox : TextBox
    {
        protected override void OnBindingContextChanged(EventArgs e)
        {
            NestedBindings.Split(this);
            base.OnBindingContextChanged(e);
        }
    }

    public class KryptonRichTextBox : RichTextBox
    {
        public KryptonRichTextBox()
        {
            StateCommon = new PaletteTriple();
            StateNormal = new PaletteTriple();
            StateCommon.Changed += (s, e) => ApplyFont();
            StateNormal.Changed += (s, e) => ApplyFont();
        }

        public PaletteTriple StateCommon { get; }

        public PaletteTriple StateNormal { get; }

        private void ApplyFont()
        {
            Font font = StateNormal.Content.Font ?? StateCommon.Content.Font;
            if (font != null)
                Font = font;
        }
    }

    /// <summary>A combo box; like the other Krypton controls it takes BeginInit/EndInit from designer code.</summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        private bool picking, committed;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// A pick by the user (in the drop-down list or with the keys) raises SelectionChangeCommitted before
        /// SelectedIndexChanged, as .NET does, so that what its handlers write (a binding's WriteValue) is there for
        /// the SelectedIndexChanged handlers and the bound list's CurrentChanged: Mono raised it after them for a pick
        /// in the list and not at all for one with the keys, and a panel chosen by the pick showed the one before.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if ((picking || DroppedDown) && !committed)
            {
                committed = true;
                base.OnSelectionChangeCommitted(e);
            }
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>Mono's own call after a pick in the list, once the pick has raised it, is dropped.</summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if (!committed)
                base.OnSelectionChangeCommitted(e);
            committed = DroppedDown;
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            committed = false;
            base.OnDropDownClosed(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            picking = true;
            try { base.OnKeyDown(e); }
            finally { picking = false; committed = false; }
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            NestedBindings.Split(this);
            base.OnBindingContextChanged(e);
        }

        /// <summary>
        /// The items of a data source's new list, selected at the list's position as .NET selects them (Mono
        /// selects only a list of one, and a longer list's current item then shows as a blank box).
        /// </summary>
        protected override void SetItemsCore(System.Collections.IList value)
        {
            base.SetItemsCore(value);
            if (DataManager != null && SelectedIndex == -1)
                SelectedIndex = DataManager.Position;
        }

        /// <summary>
        /// The selected item's ValueMember property, or the item itself where it has none (as .NET reads it); a
        /// Binding to SelectedValue of a combo filled with plain values then works under Mono too, whose own fails.
        /// </summary>
        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object SelectedValue
        {
            get
            {
                object item = SelectedItem;
                PropertyDescriptor member = item == null || string.IsNullOrEmpty(ValueMember) ? null : TypeDescriptor.GetProperties(item).Find(ValueMember, true);
                return member != null ? member.GetValue(item) : item;
            }
            set
            {
                object first = Items.Count > 0 ? Items[0] : null;
                if (first == null || string.IsNullOrEmpty(ValueMember) || TypeDescriptor.GetProperties(first).Find(ValueMember, true) == null)
                    SelectedItem = value;
                else
                    base.SelectedValue = value;
            }
        }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        private BindingContext bindingContext;

        /// <summary>
        /// The text box (Mono adds it after the spin buttons) is brought to the front, so that Mono docks it last,
        /// into the room beside the buttons, as .NET lays it out: docked first, it filled the whole up-down under the
        /// buttons, and a right-aligned number was drawn under them and never seen (the Curvilinear Grid's four).
        /// </summary>
        public KryptonNumericUpDown()
        {
            Controls[1].BringToFront();
        }

        /// <summary>
        /// The binding context of the form it is in (none while it is in none): as a container, Mono's up-down
        /// would make its own at once and check the bindings the designer adds against still empty sources. It is
        /// asked of the nearest container: Mono's Parent.BindingContext keeps the context it read in every control
        /// on the way up, and a control holding one passes none on to its children when their container (a wizard
        /// step shown in its form) is created, so their bindings never attached.
        /// </summary>
        public override BindingContext BindingContext
        {
            get
            {
                Control container = Parent;
                while (container != null && !(container is ContainerControl))
                    container = container.Parent;
                return bindingContext ?? (container != null ? container.BindingContext : null);
            }
            set { bindingContext = value; base.BindingContext = value; }
        }

        /// <summary>
        /// A click on the spin buttons takes the focus, as in .NET: Mono's buttons left it where it was, so the
        /// up-down never validated and a binding written then (the default) never got a value set with the arrows
        /// alone (a Map image's Height, the Lagrangian wizard's Waxes).
        /// </summary>
        public override void UpButton()
        {
            Focus();
            base.UpButton();
        }

        public override void DownButton()
        {
            Focus();
            base.DownButton();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            NestedBindings.Split(this);
            base.OnBindingContextChanged(e);
        }

        /// <summary>
        /// Setting the text ends the up-down's own change of it, as in .NET, also when the text stays the same (no
        /// TextChanged): Mono kept the change open and took the user's next edit for it, so a single typed digit
        /// (a wind speed of 8 over 5) was never read into Value.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                ChangingText = false;
            }
        }
    }

    /// <summary>
    /// A Krypton control's binding to a nested member of a binding source ("A.B" or "A.B.C"): Mono's BindingSource
    /// gives no currency manager for a member of two or more nested properties, and the one it makes for a single
    /// property keeps the first item it saw, where .NET's binding context walks the path on the source's current
    /// item. Before its check such a binding is bound to the last property ("C") of a binding source that holds the
    /// object at the rest of the path ("A.B"), taken again from the source's current item whenever that changes.
    /// </summary>
    internal static class NestedBindings
    {
        public static void Split(Control control)
        {
            foreach (Binding binding in new System.Collections.ArrayList(control.DataBindings))
            {
                var parent = binding.DataSource as BindingSource;
                string member = binding.BindingMemberInfo.BindingMember;
                int last = member.LastIndexOf('.');
                if (parent == null || last < 0)
                    continue;
                string path = member.Substring(0, last);
                var source = new BindingSource(Resolve(parent, path), string.Empty);
                parent.CurrentItemChanged += (s, e) => source.DataSource = Resolve(parent, path);
                control.DataBindings.Remove(binding);
                control.DataBindings.Add(new Binding(binding.PropertyName, source, member.Substring(last + 1), binding.FormattingEnabled,
                    binding.DataSourceUpdateMode, binding.NullValue, binding.FormatString, binding.FormatInfo));
            }
        }

        /// <summary>The object at the path of properties from the source's current item (null where the path breaks off).</summary>
        private static object Resolve(BindingSource parent, string path)
        {
            object value = parent.Count > 0 ? parent.Current : null;
            foreach (string name in path.Split('.'))
            {
                PropertyDescriptor property = value == null ? null : TypeDescriptor.GetProperties(value).Find(name, true);
                value = property == null ? null : property.GetValue(value);
            }
            return value;
        }
    }

    public class KryptonDomainUpDown : DomainUpDown
    {
    }

    /// <summary>A date/time picker; ValueNullable maps "no value" to an unticked check box.</summary>
    public class KryptonDateTimePicker : DateTimePicker
    {
        /// <summary>Kept only: the WinForms drop-down calendar marks the real today.</summary>
        public DateTime CalendarTodayDate { get; set; } = DateTime.Today;

        /// <summary>Limits outside the WinForms picker's range (DateTime.MinValue/MaxValue) are brought into it, as Krypton does.</summary>
        public new DateTime MinDate
        {
            get { return base.MinDate; }
            set { base.MinDate = value < MinimumDateTime ? MinimumDateTime : value > MaximumDateTime ? MaximumDateTime : value; }
        }

        public new DateTime MaxDate
        {
            get { return base.MaxDate; }
            set { base.MaxDate = value > MaximumDateTime ? MaximumDateTime : value < MinimumDateTime ? MinimumDateTime : value; }
        }

        /// <summary>Value, or DBNull when the check box is shown and unticked.</summary>
        public object ValueNullable
        {
            get { return ShowCheckBox && !Checked ? (object)DBNull.Value : Value; }
            set
            {
                if (value is DateTime)
                {
                    Value = (DateTime)value;
                    if (ShowCheckBox)
                        Checked = true;
                }
                else if (ShowCheckBox)
                {
                    Checked = false;
                }
            }
        }
    }

    public class KryptonListBox : ListBox
    {
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
    }
}
