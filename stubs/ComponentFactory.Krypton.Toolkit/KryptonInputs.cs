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
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        private BindingContext bindingContext;

        /// <summary>
        /// The binding context of the form it is in (none while it is in none): as a container, Mono's up-down
        /// would make its own at once and check the bindings the designer adds against still empty sources.
        /// </summary>
        public override BindingContext BindingContext
        {
            get { return bindingContext ?? (Parent != null ? Parent.BindingContext : null); }
            set { bindingContext = value; base.BindingContext = value; }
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
