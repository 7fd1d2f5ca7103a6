/*
 * Reads a netCDF file through the ucar netcdf-java library, using its Java collection types
 * directly, and hands variable data, attributes and names to .NET callers. The constructor opens
 * the file once and keeps the handle in nc. Every query method finds a variable by scanning the
 * whole variable list and comparing full names. Values come either all at once as a flat list of
 * doubles, or one at a time: SelectArrayIterator must run before GetNextValue, which reads from
 * the shared iterator it stores. Only an explicit Dispose closes the handle.
 */
using System;
using System.Collections.Generic;
using java.util;
using ucar.ma2;
using ucar.nc2;

namespace CalviNor.Utils.NetCDF
{
    public class NetCDFReader : IDisposable
    {
        public string FileName { get; set; }

        private NetcdfFile nc;
        private IndexIterator currentArrayIterator;
        /// <summary>
        /// Dispose checks this flag so the handle is closed at most once.
        /// </summary>
        private bool isOpen = false;
        private bool disposed = false;

        public NetCDFReader(string fileName) {

            // This check comes before the open, so a missing path raises FileNotFoundException
            // instead of being wrapped in the generic exception below.
            if (!System.IO.File.Exists(fileName))
            {
                throw new System.IO.FileNotFoundException("File " + fileName + " not Found");
            }

            this.FileName = fileName;

            try
            {
                if (!isOpen)
                {
                    nc = NetcdfFile.open(fileName);
                    isOpen = true;
                    Console.WriteLine("Opened: " + this.FileName);
                }
            } catch (Exception e)
            {
                // Any failure from the library is rethrown with the original exception kept as the
                // inner exception.
                throw new Exception("Unable to open NetCDF File", e);
            }
        }

        /// <summary>
        /// Reads the whole variable into memory and flattens it in the order of the array's index
        /// iterator; a [2,3] array gives 6 doubles. If no name matches, the result is an empty
        /// list, not null.
        /// </summary>
        public IList<double> GetVariableVector(string variableName)
        {
            java.util.List ucarVariables = nc.getVariables();
            java.util.Iterator iter = ucarVariables.iterator();
            IList<double> variable = new List<double>();

            while (iter.hasNext()) {
                Variable thisVariable = iter.next() as Variable;
                var name = thisVariable.getFullName();

                if (name == variableName)
                {
                    ucar.ma2.Array data = thisVariable.read();
                    var shape = data.getShape();
                    int capacity = 1;
                    
                    // GetUpperBound(0) is the last index of the shape array, so every dimension
                    // length is multiplied in. A scalar with an empty shape gives capacity 1. The
                    // value only presizes the list.
                    for (int i = 0; i <= shape.GetUpperBound(0); i++)
                    {
                        capacity *= shape[i];
                    }

                    variable = new List<double>(capacity);

                    IndexIterator iterator = data.getIndexIterator();
                    while (iterator.hasNext())
                    {
                        variable.Add(iterator.getDoubleNext());
                    }
                    break;
                }
            }

            return variable;
        }

        /// <summary>
        /// If no variable matches, currentArrayIterator keeps its earlier value, which is null on a
        /// new reader, so a later GetNextValue throws NullReferenceException.
        /// </summary>
        public void SelectArrayIterator(string variableName) {
            java.util.List ucarVariables = nc.getVariables();
            java.util.Iterator iter = ucarVariables.iterator();

            while (iter.hasNext())
            {
                Variable thisVariable = iter.next() as Variable;
                var name = thisVariable.getFullName();

                if (name == variableName)
                {
                    ucar.ma2.Array data = thisVariable.read();
                    var shape = data.getShape();
                    int capacity = 1;

                    for (int i = 0; i <= shape.GetUpperBound(0); i++)
                    {
                        capacity *= shape[i];
                    }

                    currentArrayIterator = data.getIndexIterator();
                    break;
                }
            }
        }

        /// <summary>
        /// Moves the shared iterator forward by one element. No hasNext is exposed, so the caller
        /// must know the element count, for example from GetVariableVector.
        /// </summary>
        public double GetNextValue()
        {
            return currentArrayIterator.getDoubleNext();
        }

        /// <summary>
        /// Returns a boxed double for FLOAT, DOUBLE and SHORT attributes and a string for STRING.
        /// It returns null for any other type, a missing attribute or an unknown variable, so
        /// callers cannot tell these cases apart.
        /// </summary>
        public object GetAttribute(string variableName, string attributeName)
        {
            java.util.List ucarVariables = nc.getVariables();
            java.util.Iterator iter = ucarVariables.iterator();

            while (iter.hasNext())
            {
                Variable thisVariable = iter.next() as Variable;
                var name = thisVariable.getFullName();

                if (name == variableName)
                {
                    ucar.nc2.Attribute attr = thisVariable.findAttribute(attributeName);

                    if (attr != null) {
                        var attrType = attr.getDataType();
                        if (attrType == DataType.FLOAT ||
                                attr.getDataType() == DataType.DOUBLE ||
                                attr.getDataType() == DataType.SHORT)
                        {
                            java.lang.Number val = attr.getNumericValue();
                            return val.doubleValue();
                        }
                        else if (attrType == DataType.STRING)
                        {
                            return attr.getStringValue();
                        }

                        return null;
                    }

                    return null;
                }
            }

            return null;
        }

        public IList<string> GetDimensionNames() {

            IList<string> names = new List<string>();

            java.util.Iterator iter = nc.getDimensions().iterator();
            while (iter.hasNext())
            {
                Dimension dim = iter.next() as Dimension;

                names.Add(dim.getName());
            }

            return names;
        }

        /// <summary>
        /// Leaves out any variable whose full name matches a dimension name; a "time" variable next
        /// to a "time" dimension is not listed.
        /// </summary>
        public IList<string> GetVariableNames() {
            java.util.List ucarVariables = nc.getVariables();
            java.util.Iterator iter = ucarVariables.iterator();

            IList<string> dimensionNames = this.GetDimensionNames();
            IList<string> properVariableNames = new List<string>();

            while (iter.hasNext())
            {
                Variable thisVariable = iter.next() as Variable;
                var name = thisVariable.getFullName();

                bool isDimension = dimensionNames.Contains(name);

                if (!isDimension)
                    properVariableNames.Add(name);
            }

            return properVariableNames;
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, which skips the close; only Dispose() releases the file. The
        /// disposed flag makes later calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (isOpen)
                    {
                        nc.close();
                        isOpen = false;
                        Console.WriteLine("Closed: " + this.FileName);
                    }
                }

                disposed = true;
            }
        }

        ~NetCDFReader()
        {
            Dispose(false);
        }
    }
}
