// Stand-in for Microsoft.Office.Interop.Excel (Excel automation over COM, which does not exist
// here): the Application/Workbooks/Workbook/Sheets/Worksheet/Range members the code calls,
// reading .xls and .xlsx files through the NPOI package instead of a running Excel.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public interface Application
    {
        bool DisplayAlerts { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public interface Workbooks
    {
        /// <summary>Opens a workbook; only the file name matters here (nothing is shown or locked).</summary>
        Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
                      object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
                      object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
                      object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null);
    }

    public interface Workbook
    {
        Sheets Sheets { get; }
    }

    public interface Sheets
    {
        /// <summary>A worksheet by 1-based position or by name.</summary>
        object this[object Index] { get; }
    }

    public interface Worksheet
    {
        /// <summary>The rectangle from Cell1 to Cell2 ("A8", "J8"), or Cell1 alone ("A8" or "A8:J8").</summary>
        Range get_Range(object Cell1, object Cell2 = null);
    }

    public interface Range
    {
        /// <summary>One cell gives its value; several give a 1-based object[rows, columns].</summary>
        object get_Value(object RangeValueDataType = null);
    }

    public class ApplicationClass : Application, Workbooks
    {
        private readonly List<IWorkbook> open = new List<IWorkbook>();

        public bool DisplayAlerts { get; set; } = true;

        public Workbooks Workbooks { get { return this; } }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
                             object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
                             object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
                             object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            IWorkbook workbook;
            using (var stream = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                workbook = WorkbookFactory.Create(stream);
            open.Add(workbook);
            return new Book(workbook);
        }

        public void Quit()
        {
            foreach (var workbook in open)
                workbook.Close();
            open.Clear();
        }

        private class Book : Workbook, Sheets
        {
            private readonly IWorkbook workbook;

            internal Book(IWorkbook workbook) { this.workbook = workbook; }

            public Sheets Sheets { get { return this; } }

            public object this[object Index]
            {
                get
                {
                    // A sheet name that is not found gives an ArgumentException here, where Excel
                    // raises a COMException.
                    ISheet sheet = Index is string name ? workbook.GetSheet(name) : workbook.GetSheetAt(Convert.ToInt32(Index) - 1);
                    if (sheet == null)
                        throw new ArgumentException("No sheet " + Index);
                    return new Sheet(sheet);
                }
            }
        }

        private class Sheet : Worksheet
        {
            private readonly ISheet sheet;

            internal Sheet(ISheet sheet) { this.sheet = sheet; }

            public Range get_Range(object Cell1, object Cell2 = null)
            {
                string[] corners = Cell2 == null || Cell2 == Type.Missing
                    ? Cell1.ToString().Split(':')
                    : new[] { Cell1.ToString(), Cell2.ToString() };
                var first = new CellReference(corners[0]);
                var last = new CellReference(corners[corners.Length - 1]);
                return new Cells(sheet, first.Row, first.Col, last.Row, last.Col);
            }
        }

        private class Cells : Range
        {
            private readonly ISheet sheet;
            private readonly int top, left, bottom, right;

            internal Cells(ISheet sheet, int top, int left, int bottom, int right)
            {
                this.sheet = sheet;
                this.top = Math.Min(top, bottom);
                this.bottom = Math.Max(top, bottom);
                this.left = Math.Min(left, right);
                this.right = Math.Max(left, right);
            }

            public object get_Value(object RangeValueDataType = null)
            {
                if (top == bottom && left == right)
                    return Value(sheet.GetRow(top)?.GetCell(left));
                var values = System.Array.CreateInstance(typeof(object), new[] { bottom - top + 1, right - left + 1 }, new[] { 1, 1 });
                for (int r = top; r <= bottom; r++)
                {
                    IRow row = sheet.GetRow(r);
                    for (int c = left; c <= right; c++)
                        values.SetValue(Value(row?.GetCell(c)), r - top + 1, c - left + 1);
                }
                return values;
            }

            // What Excel gives for a cell: double, DateTime for date-formatted numbers, string,
            // bool, the CVErr code for an error, null when empty; formulas give their last result.
            private static object Value(ICell cell)
            {
                if (cell == null)
                    return null;
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric:
                        // Currency-formatted numbers come back as double here, where Excel's Value
                        // gives decimal for them.
                        return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                    case CellType.String:
                        return cell.StringCellValue;
                    case CellType.Boolean:
                        return cell.BooleanCellValue;
                    case CellType.Error:
                        return unchecked((int)0x800A0000) + 2000 + cell.ErrorCellValue;
                    default:
                        return null;
                }
            }
        }
    }
}
