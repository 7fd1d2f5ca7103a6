// Stand-in for ComponentFactory.Krypton.Toolkit (not served): buttons, check boxes and radio buttons as their
// WinForms twins. Values.Text/Image (and Text) are what the control shows; ButtonStyle is kept only.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonButton : Button
    {
        private readonly ContentValues _values;

        public KryptonButton()
        {
            _values = new ContentValues(OnValuesChanged);
            UseVisualStyleBackColor = true;
        }

        public ContentValues Values { get { return _values; } }

        public ButtonStyle ButtonStyle { get; set; } = ButtonStyle.Standalone;

        /// <summary>The button text is Values.Text.</summary>
        public override string Text
        {
            get { return _values == null ? base.Text : _values.Text; }
            set
            {
                if (_values == null)
                    base.Text = value;
                else
                    _values.Text = value;
            }
        }

        private static readonly FieldInfo FormDialogResult = typeof(Form).GetField("dialog_result", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// As on .NET, a button with a DialogResult gives its modal form that result, runs its Click handlers (which may set
        /// the form's result back to None to keep it open) and only then lets the form close. Mono's form closes (FormClosing)
        /// as soon as its DialogResult is set, before the handlers: so the form holds the result quietly while they run.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            DialogResult result = DialogResult;
            if (result == DialogResult.None || form == null || !form.Modal || FormDialogResult == null)
            {
                base.OnClick(e);
                return;
            }
            DialogResult = DialogResult.None;
            FormDialogResult.SetValue(form, result);
            try
            {
                base.OnClick(e);
            }
            finally
            {
                DialogResult = result;
            }
            if (form.DialogResult == result)
            {
                FormDialogResult.SetValue(form, DialogResult.None);
                form.DialogResult = result;
            }
        }

        private void OnValuesChanged()
        {
            base.Text = _values.Text;
            Image = _values.Image;
            TextImageRelation = _values.Image != null && _values.Text.Length > 0 ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
    }

    /// <summary>A button with a drop-down menu: a press raises Click and opens KryptonContextMenu below it.</summary>
    public class KryptonDropButton : KryptonButton
    {
        public KryptonContextMenu KryptonContextMenu { get; set; }

        /// <summary>Whether only an arrow part opens the menu; here the whole button does.</summary>
        public bool Splitter { get; set; } = true;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (KryptonContextMenu != null)
                KryptonContextMenu.Show(this, new Point(0, Height));
        }
    }

    /// <summary>A button that picks a colour: a press opens a colour dialog; the colour shows as a bar.</summary>
    public class KryptonColorButton : KryptonButton
    {
        private Color _selectedColor = Color.Red;

        /// <summary>Change notification for data binding of SelectedColor.</summary>
        public event EventHandler SelectedColorChanged;

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                if (_selectedColor == value)
                    return;
                _selectedColor = value;
                Invalidate();
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog { Color = _selectedColor, FullOpen = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    SelectedColor = dialog.Color;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(Enabled ? _selectedColor : SystemColors.ControlDark))
                e.Graphics.FillRectangle(brush, 5, Height - 9, Math.Max(0, Width - 10), 4);
        }
    }

    /// <summary>A button that stays pressed while Checked.</summary>
    public class KryptonCheckButton : CheckBox
    {
        private readonly ContentValues _values;

        public KryptonCheckButton()
        {
            _values = new ContentValues(OnValuesChanged);
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            ImageAlign = ContentAlignment.MiddleCenter;
        }

        public ContentValues Values { get { return _values; } }

        public override string Text
        {
            get { return _values == null ? base.Text : _values.Text; }
            set
            {
                if (_values == null)
                    base.Text = value;
                else
                    _values.Text = value;
            }
        }

        private void OnValuesChanged()
        {
            base.Text = _values.Text;
            Image = _values.Image;
            TextImageRelation = _values.Image != null && _values.Text.Length > 0 ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        private readonly ContentValues _values;
        private LabelStyle _labelStyle = LabelStyle.NormalControl;
        private bool _fontApplied;

        public KryptonCheckBox()
        {
            _values = new ContentValues(OnValuesChanged);
            AutoSize = true;
        }

        public ContentValues Values { get { return _values; } }

        /// <summary>The label style picks the font.</summary>
        public LabelStyle LabelStyle
        {
            get { return _labelStyle; }
            set
            {
                _labelStyle = value;
                Font font = Styles.FontFor(value);
                if (font != null)
                    Font = font;
                else if (_fontApplied)
                    ResetFont();
                _fontApplied = font != null;
            }
        }

        public override string Text
        {
            get { return _values == null ? base.Text : _values.Text; }
            set
            {
                if (_values == null)
                    base.Text = value;
                else
                    _values.Text = value;
            }
        }

        private void OnValuesChanged()
        {
            base.Text = _values.Text;
            Image = _values.Image;
            TextImageRelation = _values.Image != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            NestedBindings.Split(this);
            base.OnBindingContextChanged(e);
        }
    }

    public class KryptonRadioButton : RadioButton
    {
        private readonly ContentValues _values;
        private LabelStyle _labelStyle = LabelStyle.NormalControl;
        private bool _fontApplied;

        public KryptonRadioButton()
        {
            _values = new ContentValues(OnValuesChanged);
            AutoSize = true;
        }

        public ContentValues Values { get { return _values; } }

        /// <summary>The label style picks the font.</summary>
        public LabelStyle LabelStyle
        {
            get { return _labelStyle; }
            set
            {
                _labelStyle = value;
                Font font = Styles.FontFor(value);
                if (font != null)
                    Font = font;
                else if (_fontApplied)
                    ResetFont();
                _fontApplied = font != null;
            }
        }

        public override string Text
        {
            get { return _values == null ? base.Text : _values.Text; }
            set
            {
                if (_values == null)
                    base.Text = value;
                else
                    _values.Text = value;
            }
        }

        private void OnValuesChanged()
        {
            base.Text = _values.Text;
            Image = _values.Image;
            TextImageRelation = _values.Image != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
    }
}
