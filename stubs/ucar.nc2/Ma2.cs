// Stand-in for netcdf-java's ucar.ma2 (Array, IndexIterator, DataType) as the code calls it:
// the values a Variable.read() returned, walked in row-major order.
using System;

namespace ucar.ma2
{
    public class Array
    {
        private readonly int[] shape;
        private readonly double[] values;

        internal Array(int[] shape, double[] values)
        {
            this.shape = shape;
            this.values = values;
        }

        public int[] getShape() { return (int[])shape.Clone(); }

        public IndexIterator getIndexIterator() { return new IndexIterator(values); }
    }

    public class IndexIterator
    {
        private readonly double[] values;
        private int next;

        internal IndexIterator(double[] values) { this.values = values; }

        public bool hasNext() { return values != null && next < values.Length; }

        public double getDoubleNext()
        {
            if (values == null)
                throw new InvalidCastException("character data cannot be read as double");
            if (next >= values.Length)
                throw new IndexOutOfRangeException("no more elements");
            return values[next++];
        }
    }

    /// <summary>The element types, compared by reference like the Java enum.</summary>
    public sealed class DataType
    {
        public static readonly DataType BYTE = new DataType("byte"), CHAR = new DataType("char"),
            SHORT = new DataType("short"), INT = new DataType("int"), LONG = new DataType("long"),
            FLOAT = new DataType("float"), DOUBLE = new DataType("double"), STRING = new DataType("String");

        private readonly string name;

        private DataType(string name) { this.name = name; }

        // libnetcdf type codes: unsigned types map to their signed Java type, as in netcdf-java 4.
        internal static DataType Of(int ncType)
        {
            switch (ncType)
            {
                case 1: case 7: return BYTE;
                case 2: return CHAR;
                case 3: case 8: return SHORT;
                case 4: case 9: return INT;
                case 5: return FLOAT;
                case 6: return DOUBLE;
                case 10: case 11: return LONG;
                default: return STRING;
            }
        }

        public override string ToString() { return name; }
    }
}
