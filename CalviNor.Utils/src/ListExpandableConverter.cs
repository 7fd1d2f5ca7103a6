/*
 * A TypeConverter for PropertyGrid. A non-list object expands exactly as ExpandableObjectConverter
 * expands it. A list gets a count summary and expands into one row per element through
 * ListItemDescriptor. Each row carries this converter again, so nested lists expand the same way.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace CalviNor.Generic
{
    /// <summary>
    /// Expands an object in a PropertyGrid; a list is shown as "(n items)" and expands into one
    /// row per element ("[0]", "[1]" …), each element expandable in turn.
    /// </summary>
    public class ListExpandableConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A three-element list reads "(3 items)".
            if (destinationType == typeof(string) && value is IList list)
                return "(" + list.Count + " items)";
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (!(value is IList list))
                return base.GetProperties(context, value, attributes);
            // Descriptors are built on each call and keep the list and an index, so they read the
            // live list rather than a snapshot.
            var items = new PropertyDescriptor[list.Count];
            for (int i = 0; i < list.Count; i++)
                items[i] = new ListItemDescriptor(list, i);
            return new PropertyDescriptorCollection(items);
        }

        /// <summary>One element of a list, read and written by its index.</summary>
        class ListItemDescriptor : PropertyDescriptor
        {
            readonly IList list;
            readonly int index;

            public ListItemDescriptor(IList list, int index)
                : base("[" + index + "]", new Attribute[] { new TypeConverterAttribute(typeof(ListExpandableConverter)) })
            {
                this.list = list;
                this.index = index;
            }

            public override Type ComponentType => list.GetType();
            public override bool IsReadOnly => list.IsReadOnly;
            /// <summary>
            /// The type comes from the element currently in the slot; a null element is reported as
            /// object.
            /// </summary>
            public override Type PropertyType => list[index] == null ? typeof(object) : list[index].GetType();
            public override bool CanResetValue(object component) => false;
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;
            public override object GetValue(object component) => list[index];
            /// <summary>
            /// The component argument is ignored: the value is written straight into the captured
            /// list at the index.
            /// </summary>
            public override void SetValue(object component, object value) { list[index] = value; }
        }
    }
}
