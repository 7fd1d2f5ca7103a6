using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CalviNor.Utils
{
    /// <summary>
    /// A BindingList that a grid can sort by clicking a column header: sorting orders the items by
    /// the column's property (nulls first), ascending or descending, and the list raises Reset.
    /// Its rows have the properties of T (ITypedList), as a typed list's rows have under .NET: Mono's
    /// binding takes them from the first row's own type, so a grid over rows of several subclasses of T
    /// read one subclass's properties on another.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>, ITypedList
    {
        bool isSorted;
        ListSortDirection sortDirection;
        PropertyDescriptor sortProperty;

        public SortableBindingList()
        {
        }

        /// <summary>Wraps list: changes made through the binding list reach it.</summary>
        public SortableBindingList(IList<T> list)
            : base(list)
        {
        }

        /// <summary>Holds the items of a query (copied into a new list).</summary>
        public SortableBindingList(IEnumerable<T> items)
            : base(items.ToList())
        {
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var sorted = Items.OrderBy(item => prop.GetValue(item), Comparer<object>.Create(CompareValues)).ToList();
            if (direction == ListSortDirection.Descending)
                sorted.Reverse();
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                Items.Clear();
                foreach (T item in sorted)
                    Items.Add(item);
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // A binding through a property of the rows (listAccessors) gets that property's type's.
            if (listAccessors != null && listAccessors.Length > 0)
                return System.Windows.Forms.ListBindingHelper.GetListItemProperties(listAccessors[listAccessors.Length - 1].PropertyType);
            return TypeDescriptor.GetProperties(typeof(T));
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }

        static int CompareValues(object x, object y)
        {
            if (x == null)
                return y == null ? 0 : -1;
            if (y == null)
                return 1;
            var comparable = x as IComparable;
            if (comparable != null && x.GetType() == y.GetType())
                return comparable.CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }
}
