using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace CalviNor.Utils.OfficeXML
{
    /// <summary>Finds sheets and cells of an .xlsx document opened with DocumentFormat.OpenXml.</summary>
    public static class SpreadsheetHandler
    {
        /// <summary>The cell table of the sheet at sheetIndex (0 = first, in the workbook's order).</summary>
        public static SheetData GetSheetData(SpreadsheetDocument document, int sheetIndex)
        {
            WorkbookPart workbook = document.WorkbookPart;
            Sheet sheet = workbook.Workbook.Descendants<Sheet>().ElementAt(sheetIndex);
            var worksheet = (WorksheetPart)workbook.GetPartById(sheet.Id);
            return worksheet.Worksheet.GetFirstChild<SheetData>();
        }

        /// <summary>
        /// The cell at column (letters, e.g. "B") and row (from 1); an empty cell, without value,
        /// when the sheet does not hold it.
        /// </summary>
        public static Cell GetCellInSheetData(SheetData sheetData, string column, uint row)
        {
            string reference = column.ToUpperInvariant() + row;
            Row sheetRow = sheetData.Elements<Row>().FirstOrDefault(r => r.RowIndex != null && r.RowIndex.Value == row);
            Cell cell = sheetRow == null ? null
                : sheetRow.Elements<Cell>().FirstOrDefault(c => c.CellReference != null && c.CellReference.Value == reference);
            return cell ?? new Cell { CellReference = reference };
        }
    }
}
