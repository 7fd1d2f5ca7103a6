// Stand-in for the java.util and java.lang types that netcdf-java hands back through IKVM:
// the list/iterator pair NetcdfFile returns and the Number an Attribute gives.
using System.Collections.Generic;

namespace java.util
{
    public interface List
    {
        Iterator iterator();
    }

    public interface Iterator
    {
        bool hasNext();
        object next();
    }

    internal class ListOf : List
    {
        private readonly IList<object> items;

        internal ListOf(IList<object> items) { this.items = items; }

        public Iterator iterator() { return new Cursor(items); }

        private class Cursor : Iterator
        {
            private readonly IList<object> items;
            private int position;

            internal Cursor(IList<object> items) { this.items = items; }

            public bool hasNext() { return position < items.Count; }

            public object next() { return items[position++]; }
        }
    }
}

namespace java.lang
{
    public class Number
    {
        private readonly double value;

        internal Number(double value) { this.value = value; }

        public double doubleValue() { return value; }
    }
}
