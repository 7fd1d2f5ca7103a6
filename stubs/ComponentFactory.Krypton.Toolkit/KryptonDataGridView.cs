// Stand-in for ComponentFactory.Krypton.Toolkit (not served): KryptonDataGridView and its column types as
// WinForms DataGridView and columns; the numeric column keeps its values within Minimum..Maximum.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonDataGridView : DataGridView
    {
        /// <summary>
        /// Mono binds a bound grid again when its handle is made, which drops the values of its unbound cells (a
        /// row's tick set before the grid is shown); .NET keeps them: they are put back on the same rows.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            List<DataGridViewColumn> unbound = Columns.Cast<DataGridViewColumn>().Where(c => string.IsNullOrEmpty(c.DataPropertyName)).ToList();
            List<object[]> values = Rows.Cast<DataGridViewRow>().Select(r => unbound.Select(c => r.Cells[c.Index].Value).ToArray()).ToList();
            base.OnHandleCreated(e);
            if (DataSource != null && Rows.Count == values.Count)
                for (int i = 0; i < values.Count; i++)
                    for (int k = 0; k < unbound.Count; k++)
                        Rows[i].Cells[unbound[k].Index].Value = values[i][k];
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
    }

    public class KryptonDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
    {
        /// <summary>
        /// DropDownStyle is only stored and copied by Clone; editing still uses the WinForms combo
        /// box editor, which allows no typed text, unlike Krypton's column, which applies this
        /// style to its editor.
        /// </summary>
        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDown;

        public override object Clone()
        {
            KryptonDataGridViewComboBoxColumn column = (KryptonDataGridViewComboBoxColumn)base.Clone();
            column.DropDownStyle = DropDownStyle;
            return column;
        }
    }

    /// <summary>A column of decimal values edited as text, kept within Minimum..Maximum and shown
    /// with DecimalPlaces decimals.</summary>
    public class KryptonDataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public KryptonDataGridViewNumericUpDownColumn() : base(new KryptonDataGridViewNumericUpDownCell())
        {
            ValueType = typeof(decimal);
        }

        public decimal Minimum { get; set; } = 0m;
        public decimal Maximum { get; set; } = 100m;
        /// <summary>
        /// Increment is only stored and copied; cells here are edited as plain text without spin
        /// buttons, unlike Krypton's column, whose up-down editor steps by this amount.
        /// </summary>
        public decimal Increment { get; set; } = 1m;
        public int DecimalPlaces { get; set; }

        public override object Clone()
        {
            KryptonDataGridViewNumericUpDownColumn column = (KryptonDataGridViewNumericUpDownColumn)base.Clone();
            column.Minimum = Minimum;
            column.Maximum = Maximum;
            column.Increment = Increment;
            column.DecimalPlaces = DecimalPlaces;
            return column;
        }
    }

    public class KryptonDataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        private KryptonDataGridViewNumericUpDownColumn Column { get { return OwningColumn as KryptonDataGridViewNumericUpDownColumn; } }

        public override Type ValueType { get { return base.ValueType ?? typeof(decimal); } set { base.ValueType = value; } }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            KryptonDataGridViewNumericUpDownColumn column = Column;
            if (column != null && value != null && value != DBNull.Value)
            {
                try
                {
                    decimal d = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                    return d.ToString("F" + column.DecimalPlaces, CultureInfo.CurrentCulture);
                }
                catch (FormatException) { }
                catch (InvalidCastException) { }
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object parsed = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            KryptonDataGridViewNumericUpDownColumn column = Column;
            if (column == null || parsed == null || parsed == DBNull.Value)
                return parsed;
            decimal d = Convert.ToDecimal(parsed, CultureInfo.CurrentCulture);
            d = Math.Round(Math.Min(column.Maximum, Math.Max(column.Minimum, d)), column.DecimalPlaces);
            return Convert.ChangeType(d, ValueType ?? typeof(decimal), CultureInfo.CurrentCulture);
        }
    }
}
