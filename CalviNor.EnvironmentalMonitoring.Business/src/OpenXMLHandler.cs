/*
 * Reads measurement rows from the first worksheet of a spreadsheet with the Open XML SDK and turns
 * them into flat time-series views or, for bulk uploads, into monitoring stations that carry time
 * series and per-instant depth series. It also asks the database which imported series overlap
 * stored ones. Each public Load method delegates to a private Import method. That method opens the
 * file read-only, switches the thread culture so numbers parse in a fixed format, walks rows until
 * a stop condition, and returns null when reading fails. The time-series, boat-cruise and bulk
 * wrappers then call closeExcel, which restores the culture saved in the shared oldCI field, so
 * two imports must not run interleaved on one instance. The bulk path also runs SeparateProfiles
 * on the finished view, which moves multi-depth readings into moving series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using System.Globalization;
using PT.FrameworkIntegration.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.DAL;
using System.Threading;
using Common.Logging;
using CalviNor.Utils.OfficeXML;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.ExtendedProperties;
using DocumentFormat.OpenXml;
using Parameter = CalviNor.Shared.Domain.Parameter;



namespace CalviNor.EnvironmentalMonitoring.Business{
    public class OpenXMLHandler{
        private const int initialRow = 6;
        private DocumentFormat.OpenXml.ExtendedProperties.Application ExcelApp;
        /// <summary>
        /// Thread culture saved by each import before it switches culture. The end of each row loop
        /// reads it back, and so does closeExcel, which makes this field the only link between an
        /// import and the later restore.
        /// </summary>
        CultureInfo oldCI;
        
        public OpenXMLHandler() {
            
        }
        #region TimeSeries
        /// <summary>
        /// Returns the imported date/value rows, or null when reading fails. closeExcel runs
        /// whenever the import returns, including with null, so the culture saved in oldCI is put
        /// back even when the import left its loop through an error path that skipped its own
        /// restore.
        /// </summary>
        public IList<TimeSeriesImportedFromXLSView> LoadFromXLSTimeSeriesValues(string fileNameAndPath)
        {
            ILog log = LogManager.GetLogger(typeof(OpenXMLHandler));
            IList<TimeSeriesImportedFromXLSView> ret = new List<TimeSeriesImportedFromXLSView>();
            log.Info("Importing values from excel: " + fileNameAndPath);
            try
            {
                ret = ImportTimeSeriesValues(fileNameAndPath);
                closeExcel(fileNameAndPath);
            }
            catch (Exception)
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// Reads the first sheet from row 8 downwards, one record per row, from columns A to G: six
        /// integers for year, month, day, hour, minute and second, then a number. The first row
        /// with any of the seven cells missing or empty ends the read. A row whose cells are all
        /// present but fail to convert is logged and skipped, and the read continues.
        /// </summary>
        private IList<TimeSeriesImportedFromXLSView> ImportTimeSeriesValues(string fileNameAndPath)
        {
            ILog log = LogManager.GetLogger(typeof(OpenXMLHandler));
            IList<TimeSeriesImportedFromXLSView> ret = new List<TimeSeriesImportedFromXLSView>();

            try{
                ExcelApp = new DocumentFormat.OpenXml.ExtendedProperties.Application();
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(fileNameAndPath, false)) {
                    SheetData sheetData = SpreadsheetHandler.GetSheetData(doc, 0);
                    try
                    {
                        // Data starts at row 8, so nothing in rows 1 to 7 is read.
                        uint row = 8;
                        while (true)
                        {
                            string[] values = new string[7];
                            for (int i = 0; i < 7; i++)
                            {
                                // Character code 65 is 'A', so i = 0 to 6 gives the column letters
                                // A to G.
                                char valor = (char)(65 + i);
                                CellValue cell = SpreadsheetHandler.GetCellInSheetData(sheetData, valor.ToString(), row).CellValue;
                                if (cell != null)
                                    values[i] = cell.Text;
                            }

                            // A single blank cell stops the loop, so nothing below a gap is read.
                            // For example, if row 12 has no seconds value, only rows 8 to 11 are
                            // returned.
                            if (Array.Exists(values, x => string.IsNullOrEmpty(x))){
                                break;
                            }

                            try{
                                // The DateTime constructor throws for out-of-range parts, such as
                                // month 13 or day 31 in April. The catch below then logs the row
                                // and skips it.
                                DateTime date = new DateTime(Convert.ToInt32(values[0]),
                                    Convert.ToInt32(values[1]),
                                    Convert.ToInt32(values[2]),
                                    Convert.ToInt32(values[3]),
                                    Convert.ToInt32(values[4]),
                                    Convert.ToInt32(values[5]));
                                double val = Convert.ToDouble(values[6]);
                                ret.Add(new TimeSeriesImportedFromXLSView(date, val));
                            }
                            catch (Exception parseException)
                            {
                                log.Info("System Culture " + System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
                                log.Error("Format error?", parseException);
                            }
                            // The row advances on both the success and the failure path, so a
                            // malformed row cannot make the loop spin on the same row.
                            row++;
                        }

                        // This restore runs only when the loop ends normally. An exception skips
                        // it and returns null, which leaves the restore to the caller.
                        System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                    }
                    catch (Exception ex)
                    {
                        log.Error("Error while reading values from excel: " + fileNameAndPath, ex);
                        // Rows already collected are discarded, and the caller gets null rather
                        // than a partial list.
                        return null;
                    }
                } 
                return ret;

            }
            catch (Exception ex)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + ex);
                return null;
            }
        }

        /// <summary>
        /// Read time series profile values from excel file.
        /// </summary>
        /// <param name="fileNameAndPath">The name and path of excel file</param>
        /// <returns>IList<TimeSeriesImportedFromXLSView> with values found in file</returns>
        public IList<TimeSeriesImportedFromXLSView> LoadFromXLSProfileValues(string fileNameAndPath){
            // This wrapper does not call closeExcel, so the culture is put back only by the
            // restore inside ImportProfileValues.
            IList<TimeSeriesImportedFromXLSView> ret = new List<TimeSeriesImportedFromXLSView>();
            try{
                ret = ImportProfileValues(fileNameAndPath);
            }
            catch (Exception)
            {
                ret = null;
            }
            
            return ret;
        }

        /// <summary>
        /// Same row layout and stop rule as ImportTimeSeriesValues, with an eighth column H that is
        /// parsed as a number and passed to the view as depth.
        /// </summary>
        private IList<TimeSeriesImportedFromXLSView> ImportProfileValues(string fileNameAndPath)
        {
            ILog log = LogManager.GetLogger(typeof(OpenXMLHandler));
            IList<TimeSeriesImportedFromXLSView> ret = new List<TimeSeriesImportedFromXLSView>();
            
            try{
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(fileNameAndPath, false)) {
                    SheetData sheetData = SpreadsheetHandler.GetSheetData(doc, 0);
                    try
                    {
                        uint row = 8;
                        while (true)
                        {
                            string[] values = new string[8];
                            for (int i = 0; i < 8; i++)
                            {
                                char valor = (char)(65 + i);
                                CellValue cell = SpreadsheetHandler.GetCellInSheetData(sheetData, valor.ToString(), row).CellValue;
                                if (cell != null)
                                    values[i] = cell.Text;
                            }

                            // All eight cells are required, so a row without column H ends the
                            // read even if its date and value are present.
                            if (Array.Exists(values, x => string.IsNullOrEmpty(x)))
                            {
                                break;
                            }

                            try
                            {
                                DateTime date = new DateTime(Convert.ToInt32(values[0]),
                                    Convert.ToInt32(values[1]),
                                    Convert.ToInt32(values[2]),
                                    Convert.ToInt32(values[3]),
                                    Convert.ToInt32(values[4]),
                                    Convert.ToInt32(values[5]));
                                double val = Convert.ToDouble(values[6]);
                                double depth = Convert.ToDouble(values[7]);
                                ret.Add(new TimeSeriesImportedFromXLSView(date, val, depth));
                            }
                            catch (Exception ex)
                            {
                                log.Info("System Culture " + System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
                                log.Error("Format error?", ex);
                            }
                            row++;
                        }
                        System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                    }
                    catch (Exception ex)
                    {
                        log.Error("Error while reading values from excel: " + fileNameAndPath, ex);
                        return null;
                    }
                }

                return ret;

            }
            catch (Exception ex)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + ex);
                return null;
            }
            
        }

        /// <summary>
        /// Read time series boatCruise values from excel file.
        /// </summary>
        /// <param name="fileNameAndPath">The name and path of excel file</param>
        /// <returns>IList<TimeSeriesImportedFromXLSView> with values found in file</returns>
        public IList<TimeSeriesImportedFromXLSView> LoadFromXLSBoatCruiseValues(string fileNameAndPath)
        {
            IList<TimeSeriesImportedFromXLSView> ret = new List<TimeSeriesImportedFromXLSView>();
            try
            {
                ret = ImportBoatCruiseValues(fileNameAndPath);
                closeExcel(fileNameAndPath);
            }
            catch (Exception)
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// Reads ten columns, A to J, from row 8 on: six date parts, a value, then three more
        /// numbers taken as depth, latitude and longitude. The stop rule and the per-row skip on
        /// conversion errors are the same as in the other time-series imports.
        /// </summary>
        private IList<TimeSeriesImportedFromXLSView> ImportBoatCruiseValues(string fileNameAndPath)
        {
            ILog log = LogManager.GetLogger(typeof(OpenXMLHandler));
            IList<TimeSeriesImportedFromXLSView> ret = new List<TimeSeriesImportedFromXLSView>();

            try{
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(fileNameAndPath, false)) {
                    SheetData sheetData = SpreadsheetHandler.GetSheetData(doc, 0);
                    try
                    {
                        uint row = 8;
                        while (true)
                        {
                            string[] values = new string[10];
                            for (int i = 0; i < 10; i++)
                            {
                                char valor = (char)(65 + i);
                                CellValue cell = SpreadsheetHandler.GetCellInSheetData(sheetData, valor.ToString(), row).CellValue;
                                if (cell != null)
                                    values[i] = cell.Text;
                            }

                            if (Array.Exists(values, x => string.IsNullOrEmpty(x)))
                            {
                                break;
                            }

                            try
                            {
                                DateTime date = new DateTime(Convert.ToInt32(values[0]),
                                    Convert.ToInt32(values[1]),
                                    Convert.ToInt32(values[2]),
                                    Convert.ToInt32(values[3]),
                                    Convert.ToInt32(values[4]),
                                    Convert.ToInt32(values[5]));
                                double val = Convert.ToDouble(values[6]);
                                double depth = Convert.ToDouble(values[7]);
                                double lat = Convert.ToDouble(values[8]);
                                double lon = Convert.ToDouble(values[9]);
                                // The constructor takes latitude and longitude before depth, so
                                // the argument order differs from the column order H, I, J.
                                ret.Add(new TimeSeriesImportedFromXLSView(date, val, lat, lon, depth));
                            }
                            catch (Exception ex)
                            {
                                log.Info("System Culture " + System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
                                log.Error("Format error?", ex);
                            }
                            row++;
                        }

                        System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;

                    }
                    catch (Exception ex)
                    {
                        log.Error("Error while reading values from excel: " + fileNameAndPath, ex);
                        return null;
                    }
                }
                return ret;

            }
            catch (Exception ex)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + ex);
                return null;
            }
        }
        #endregion TimeSeries

        #region Bulk upload
        /// <summary>
        /// Returns the built stations, or null when the import fails. As with the time-series
        /// wrapper, closeExcel runs after a null return too, which puts back the culture saved in
        /// oldCI.
        /// </summary>
        public FieldDataInBulkView LoadFromXLSBulkValues(string fileNameAndPath)
        {
            FieldDataInBulkView ret;
            try
            {
                ret = ImportBulkValues(fileNameAndPath);
                closeExcel(fileNameAndPath);
            }
            catch (Exception)
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// Reads columns A to G of every stored row from row 2 on. It builds one MonitoringStation
        /// per distinct name in column A and, within each station, one Profile TimeSeries per
        /// parameter name, with one value added per row. Unlike the time-series imports, a blank
        /// required cell aborts the whole import with null instead of ending the read. After the
        /// file is closed, SeparateProfiles regroups the values by instant.
        /// </summary>
        private FieldDataInBulkView ImportBulkValues(string fileNameAndPath){
            ILog log = LogManager.GetLogger(typeof(OpenXMLHandler));

            List<MonitoringStation> listMonitoringStation = new List<MonitoringStation>();
            FieldDataInBulkView ret;

            // Rows whose RowIndex is below 2 are skipped.
            uint iniRow = 2;
            int colStationIdx = 0;
            int colTimeDescriptionIdx = 1;
            int colTimeIdx = 2;
            int colDepthIdx = 3;
            int colParamIdx = 4;
            int colUnitsIdx = 5;
            int colValueIdx = 6;
            
            // values[j] holds the cell from column idxColumns[j], and this order swaps the fifth
            // and seventh entries. As a result values[4] comes from column G and values[6] from
            // column E, so the later reads of values[colParamIdx] get column G's text and
            // values[colValueIdx] get column E's.
            IList<int> idxColumns = new List<int>(new int[] { colStationIdx,
                                                        colTimeDescriptionIdx,
                                                        colTimeIdx,
                                                        colDepthIdx,
                                                        colValueIdx,
                                                        colUnitsIdx,
                                                        colParamIdx });

            try{
                ExcelApp = new DocumentFormat.OpenXml.ExtendedProperties.Application();
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Numbers are parsed under pt-PT here, so the comma is the decimal separator. The
                // culture is put back before SeparateProfiles runs, so that method parses the
                // depths under pt-PT explicitly.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-PT");
                
                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(fileNameAndPath, false)) {
                    try
                    {
                        log.Info("ImportBulkValues. Starting reading excel file " + fileNameAndPath);
                        {
                            // Cells are looked up in this sheet data from
                            // SpreadsheetHandler.GetSheetData(doc, 0). The rows to visit, however,
                            // come from the workbook's first Sheet entry below.
                            var sheetData = SpreadsheetHandler.GetSheetData(doc, 0);


                            WorkbookPart workbookPart = doc.WorkbookPart;

                            var theSheet = workbookPart.Workbook.Descendants<Sheet>().First();
                            WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(theSheet.Id);
                            Worksheet worksheet = worksheetPart.Worksheet;

                            SheetData sheetData2 = worksheet.Elements<SheetData>().First();

                            // Only rows stored in the sheet XML are visited, so a row with no
                            // element in the file is passed over rather than stopping the import.
                            foreach (Row row in sheetData2.Elements<Row>()){
                                if ((uint) row.RowIndex >= iniRow){
                                    {
                                        // Iterate for each Row's Cell we want to read the values

                                        string[] values = new string[idxColumns.Count()];

                                        for (int j = 0; j < idxColumns.Count(); j++){
                                            int colIdx = idxColumns[j];
                                            char valor = (char)(65 + colIdx);
                                            Cell cell = SpreadsheetHandler.GetCellInSheetData(sheetData, valor.ToString(), (uint) row.RowIndex);
                                            if (cell != null){
                                                
                                                // InnerText is the raw stored text: a shared-string
                                                // index, "0" or "1" for a boolean, or a number as
                                                // written.
                                                values[j] = cell.InnerText;

                                                // Cell has type
                                                if (cell.DataType != null){
                                                    switch (cell.DataType.Value){
                                                        case CellValues.SharedString:
                                                            // For shared strings, look up the value in the
                                                            //   shared strings table.
                                                            var stringTable =
                                                                workbookPart.
                                                                    GetPartsOfType<SharedStringTablePart>()
                                                                    .FirstOrDefault();

                                                            // If the shared string table is missing, keep the index found in the cell.
                                                            // Otherwise, look up the correct text in the table.
                                                            if (stringTable != null){
                                                                // The cell's text is an index into the shared string
                                                                // table. For example, "3" selects the fourth entry,
                                                                // whose text replaces the index.
                                                                values[j] =
                                                                    stringTable.SharedStringTable
                                                                        .ElementAt(int.Parse(values[j])).InnerText;
                                                            }
                                                            break;

                                                        case CellValues.Boolean :
                                                            // Any stored boolean text other than "0" becomes
                                                            // "TRUE".
                                                            switch (values[j]){
                                                                case "0" :
                                                                    values[j] = "FALSE";
                                                                    break;
                                                                default :
                                                                    values[j] = "TRUE";
                                                                    break;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                        }

                                        // The check runs per row, so a blank cell in any visited
                                        // row discards every station built so far.
                                        if (Array.Exists(values, x => string.IsNullOrEmpty(x))){
                                            log.Error("ImportBulkValues. found blank values in excel: " + fileNameAndPath + " at line " + row.RowIndex);
                                            return null;
                                        }
                                        MonitoringStation station =
                                            new MonitoringStation(values[colStationIdx],
                                                MonitoringStation.MonitoringStationTypes.Fixed);
                                        // Stations are matched by name only, and every new one is
                                        // created with type Fixed. Later rows for the same name
                                        // add to the first instance.
                                        if (!listMonitoringStation.Any(x => x.Name == station.Name)){
                                            listMonitoringStation.Add(station);
                                        }else{
                                            station = listMonitoringStation.First(x => x.Name == station.Name);
                                        }
                                        // This parse runs under pt-PT, so the text "2,5" gives
                                        // 2.5.
                                        double timeDescription = Convert.ToDouble(values[colTimeDescriptionIdx]);
                                        // Column C is read as an OLE Automation date serial.
                                        // Convert.ToInt32 on the text accepts only a whole number:
                                        // 45000 gives midnight of that day, while text with a
                                        // fractional part such as 45000.5 throws, and the import
                                        // returns null.
                                        DateTime dt = DateTime.FromOADate(Convert.ToInt32(values[colTimeIdx]));
                                        
                                        // The parameter's name and its second argument both take
                                        // the same cell, and units come from column F.
                                        Parameter param = new Parameter(values[colParamIdx],
                                            values[colParamIdx], values[colUnitsIdx]);

                                        #region SignallingMissingObjects

                                        TimeSeries timeSeries_ = null;
                                        // Series are keyed by parameter name within the station,
                                        // so repeated rows for one parameter all land in one
                                        // Profile series.
                                        if (!station.TimeSeries.Any(x => x.Parameter.Name == param.Name)){
                                            timeSeries_ = new TimeSeries(param, TimeSeries.TimeSeriesTypes.Profile);
                                            station.AddTimeSeries(timeSeries_);
                                        }else{
                                            timeSeries_ =
                                                station.TimeSeries.Where(x => x.Parameter.Name == param.Name).FirstOrDefault();
                                            if (timeSeries_ == null){
                                                throw new Exception("ImportBulkValues. TimeSerie not found but parameter " + param.Name + " already exists in Station " + station.Name);
                                            }
                                        }

                                        #endregion SignallingMissingObjects

                                        

                                        double valueMeasure = Convert.ToDouble(values[colValueIdx]);

                                        TimeSeriesValue timeSeriesValue = new TimeSeriesValue(dt, valueMeasure);
                                        // Column B's number is turned back into text under pt-PT,
                                        // so 2.5 is stored as "2,5". SeparateProfiles parses it
                                        // back with pt-PT and uses it as the depth.
                                        timeSeriesValue.Description = Convert.ToString(timeDescription);

                                        timeSeries_.AddSeriesValue(timeSeriesValue);
                                    }
                                }
                            }

                            System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;

                            ret = new FieldDataInBulkView(listMonitoringStation);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("ImportBulkValues. Error while reading values from excel: " + fileNameAndPath, ex);
                        return null;
                    }
                }

                // This runs after the document is closed and after the culture has been restored,
                // and it changes the stations inside ret in place.
                SeparateProfiles(ret);

                log.Info("ImportBulkValues. Finished reading excel file " + fileNameAndPath);

                return ret;

            }
            catch (Exception ex)
            {
                log.Error("ImportBulkValues. Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + ex);
                return null;
            }
        }

        /// <summary>
        /// Groups each series' values by Instant. Where an instant has several values whose
        /// Description numbers differ, it builds a MovingTimeSeries for that station, parameter and
        /// instant. That moving series holds all of them with Description as the depth, and the
        /// original series keeps only those at the smallest depth. A series left with no values is
        /// removed, and the remaining values are sorted by instant. Errors are logged and not
        /// rethrown, so the view can come back partly separated.
        /// </summary>
        private void SeparateProfiles(FieldDataInBulkView listView){
            ILog log = LogManager.GetLogger(typeof(OpenXMLHandler));
            try{
                log.Info("SeparateProfiles. Starting separating TimeSeriesValues from MovingTimeSeriesValues");
                foreach (MonitoringStation station in listView.MonitoringSations){
                    // Any moving series the station already had are replaced by a fresh list.
                    station.MovingTimeSeries = new List<MovingTimeSeries>();
                    
                    foreach (TimeSeries timeSereis in station.TimeSeries){
                        
                        //regroup Time Series Values by date
                        var dictTimeSeriesValueByDate = timeSereis.Values.GroupBy(x => x.Instant).ToList();

                        foreach (var timeSeriesValues in dictTimeSeriesValueByDate){
                            //if has any multiple depth measurements
                            if (timeSeriesValues.Count() > 1){
                                // but with different description
                                double minDescription = timeSeriesValues.Min(x => Convert.ToDouble(x.Description, new CultureInfo("pt-PT")));
                                double maxDescription = timeSeriesValues.Max(x => Convert.ToDouble(x.Description, new CultureInfo("pt-PT")));
                                // For example, three values at one instant with descriptions "0",
                                // "5" and "10" give a min of 0 and a max of 10. The moving series
                                // gets all three, ordered 0, 5, 10, and the original series keeps
                                // only the value at 0. If every description at the instant is
                                // equal, nothing moves.
                                if (minDescription != maxDescription){

                                    MovingTimeSeries movingTimeSeries =
                                        new MovingTimeSeries(station,
                                            timeSereis.Parameter,
                                            timeSeriesValues.Key);
                                    station.MovingTimeSeries.Add(movingTimeSeries);
                                    foreach (TimeSeriesValue tsv in timeSeriesValues){

                                        double depth = Convert.ToDouble(tsv.Description, new CultureInfo("pt-PT"));
                                        movingTimeSeries.AddSeriesValue(new MovingTimeSeriesValue(timeSeriesValues.Key, tsv.Value, depth));
                                        // Values equal to the minimum stay, so two readings both
                                        // at the smallest depth both remain in the original
                                        // series.
                                        if (depth > minDescription){
                                            timeSereis.RemoveSeriesValues(tsv);
                                        }
                                    }

                                    // Values are added in group order, so they are sorted here to
                                    // make depth ascend.
                                    movingTimeSeries.Values =
                                        movingTimeSeries.Values.OrderBy(x => x.Depth).ToList();
                                }
                            }
                        }

                        // This is checked after all groups are processed, so it removes a series
                        // only when every value it had was moved out.
                        if (timeSereis.Values.Count() == 0){
                            station.RemoveTimeSeries(timeSereis);
                        }

                        // Removals keep the remaining order, so this sort by instant fixes the
                        // final order of what is left.
                        timeSereis.Values = timeSereis.Values.OrderBy(x => x.Instant).ToList();
                    }
                }
                log.Info("SeparateProfiles. Finished separating TimeSeriesValues from MovingTimeSeriesValues");
            }
            catch (Exception ex)
            {
                log.Error("SeparateProfiles. Error while separating TimeSeriesValues from MovingTimeSeriesValues \n Exception:\n" + ex);
            }
        }
        #endregion

        /// <summary>
        /// Reads the row with index 1 of a two-dimensional array with 1-based bounds, across
        /// values.Length columns, into a 0-based string array. Null elements become "" and the
        /// others are trimmed, so column f lands at ret[f - 1].
        /// </summary>
        private static string[] ConvertToStringArray(System.Array values){
            string[] ret = new string[values.Length];

            for (int f = 1; f <= values.Length; f++)
            {
                if (values.GetValue(1, f) == null){
                    ret[f - 1] = "";
                }else{
                    ret[f - 1] = values.GetValue(1, f).ToString().Trim();
                }
            }

            return ret;
        }

        /// <summary>
        /// Forces a garbage collection and waits for pending finalizers, then puts back the culture
        /// saved in oldCI. A failure is logged with the file name and is not rethrown.
        /// </summary>
        private void closeExcel(String filename){
            try{
                GC.Collect();
                GC.WaitForPendingFinalizers();

                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
            }
            catch (Exception ex){
                ILog log = LogManager.GetLogger(typeof(OpenXMLHandler));
                log.Error("Failing closing file: " + filename + "\n Exception: \n", ex);
            }
        }

        /// <summary>
        /// Maps the letters S, M, F and C to their series types. Any other text, including null or
        /// lowercase letters, gives Profile.
        /// </summary>
        private TimeSeries.TimeSeriesTypes getTimeSeriesType(string xlsRead){
            switch (xlsRead)
            {
                case "S": return TimeSeries.TimeSeriesTypes.Spot;
                case "M": return TimeSeries.TimeSeriesTypes.Monthly;
                case "F": return TimeSeries.TimeSeriesTypes.Fixed;
                case "C": return TimeSeries.TimeSeriesTypes.Cumulative;
                default: return TimeSeries.TimeSeriesTypes.Profile;
            }
        }

        private string removeWhiteSpace(string str)
        {
            try
            {
                // The pattern \s* also matches the empty string, and replacing every match with
                // nothing removes all whitespace: " a b " becomes "ab". For a null input,
                // Regex.Replace throws and the catch returns the null unchanged.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\s*");
                return regex.Replace(str, string.Empty);
            }
            catch (Exception){
                return str;
            }
        }

        /// <summary>
        /// Returns the imported series that already have stored counterparts. For each series with
        /// at least one value, it opens its own session scope and asks the DAL for stored series
        /// matching the parameter, the station, the series type, and the series' start and end
        /// instants. A series is included when at least one match comes back. Series with no values
        /// are never checked.
        /// </summary>
        public IList<TimeSeries> SimultaneosDatesForTimeSeries(IList<MonitoringStation> monitoringStationsXLS) {
            IList<TimeSeries> ret = new List<TimeSeries>();
            foreach(MonitoringStation ms in monitoringStationsXLS){
                foreach (TimeSeries tserie in ms.TimeSeries){
                    if (tserie.Values.Count > 0){
                        using (ISessionScope s = BDManagerBaseClass.GetInstance().NewISessionScope()){
                            SharedDAL sharedDAL = new SharedDAL(s);
                            IList<TimeSeries> tseriesIds = sharedDAL.TimeSeries.GetByParameterMonitoringStationAndDate(tserie.Parameter,
                                ms, tserie.TimeSeriesType, (DateTime) tserie.StartInstant,
                                (DateTime) tserie.EndInstant);
                            if (tseriesIds.Count > 0){
                                ret.Add(tserie);
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Checks only the station's first moving series, so the station must have at least one, or
        /// the index throws. The stored station is looked up by name and type, and stored moving
        /// series are matched by parameter and start instant. The result holds that one series when
        /// a match exists, and is empty otherwise.
        /// </summary>
        public IList<MovingTimeSeries> SimultaneosDatesForMovingTimeSeries(MonitoringStation monitoringStation, string stationName) {
            IList<MovingTimeSeries> ret = new List<MovingTimeSeries>();
            MovingTimeSeries mTimeSerieValue = monitoringStation.MovingTimeSeries[0];
            using(ISessionScope s = BDManagerBaseClass.GetInstance().NewISessionScope()){
                SharedDAL  sharedDAL = new SharedDAL(s);
                IList<MovingTimeSeries> tseriesIds = sharedDAL.MovingTimeSeries.GetByParameterMonitoringStationAndDate(mTimeSerieValue.Parameter, 
                    sharedDAL.MonitoringStation.GetByNameAndType(monitoringStation.Name, monitoringStation.StationType), (DateTime) mTimeSerieValue.StartInstant);
                if (tseriesIds.Count > 0){
                    ret.Add(mTimeSerieValue);
                }
            }
            return ret;
        }
    }
}
