/*
 * Reads rows of numbers from the first sheet of an Excel workbook through Excel COM automation, in
 * three layouts: plain series, profiles with depth, and boat cruises with position and depth. Each
 * public Load method calls its private Import method, which starts Excel, switches the thread to
 * en-US, opens the file and reads from row 8 until column A is empty or NULL. The Load method then
 * calls closeExcel to release the COM objects and quit Excel. Failures turn the result into null
 * rather than an exception. Two further methods ask the database which incoming series already
 * have stored counterparts.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;

using Ex = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;

using Common.Logging;
using Shared = CalviNor.Shared.Domain;
using Domain = CalviNor.EnvironmentalMonitoring.Domain;
using Views = CalviNor.EnvironmentalMonitoring.Business.Views;
using DAL = CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.Shared.Domain;
using CalviNor.Shared.DAL;
using CalviNor.EnvironmentalMonitoring.DAL;

namespace CalviNor.EnvironmentalMonitoring.Business
{
    public class ExcelHandler
    {
        /// <summary>
        /// Rows up to initialRow + 1 are left alone; every import starts reading at row 8.
        /// </summary>
        private const int initialRow = 6;

        /// <summary>
        /// The Excel application, workbook, sheet and saved culture are set by whichever import ran
        /// last and released by closeExcel, so calls on one instance must not overlap; a second
        /// load before closeExcel would overwrite these references before they are released.
        /// </summary>
        private Application ExcelApp;
        private CultureInfo oldCI;

        private Workbook Workbook;
        private Worksheet WorkSheet;
        

        public ExcelHandler()
        {
        }

        /// <summary>
        /// Returns the imported rows, an empty list when the first data row is blank, or null when
        /// Excel could not start, the file could not be opened or the sheet could not be read. The
        /// import catches its own errors and returns null instead of throwing, so closeExcel runs
        /// after failures too.
        /// </summary>
        public IList<TimeSeriesImportedFromXLSView> LoadFromXLSTimeSeriesValues(String fileNameAndPath)
        {
            ILog log = LogManager.GetLogger(typeof(ExcelHandler));
            IList<TimeSeriesImportedFromXLSView> Results = new List<TimeSeriesImportedFromXLSView>();
            log.Info("Importing values from excel: " + fileNameAndPath);
            try
            {
                Results = ImportTimeSeriesValues(fileNameAndPath);
                closeExcel(fileNameAndPath);
            }
            catch (Exception)
            {
                Results = null;
            }
            return Results;
        }

        private IList<TimeSeriesImportedFromXLSView>  ImportTimeSeriesValues(String fileNameAndPath)
        {
            ILog log = LogManager.GetLogger(typeof(ExcelHandler));
            IList<TimeSeriesImportedFromXLSView> Results = new List<TimeSeriesImportedFromXLSView>();
             
            try
            {
                // Each import starts its own Excel instance; setting DisplayAlerts to false keeps
                // Excel from showing dialogs that would block an automated session.
                ExcelApp = new ApplicationClass();
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExcelApp.DisplayAlerts = false;
                // The workbook is opened with link updating off (0), not read-only, and with any
                // read-only recommendation ignored.
                Workbook = ExcelApp.Workbooks.Open(fileNameAndPath, 0, false, 5, "", "", true, XlPlatform.xlWindows, "",
                                    true, false, 0, true, false, false);
                // Sheets is indexed from 1, so this is the first sheet in the workbook.
                WorkSheet = (Worksheet)Workbook.Sheets[1];
                try
                {
                    int row = initialRow + 2;
                    
                        while (true)
                        {
                            // One row from A to J is read at a time; get_Value on a multi-cell
                            // range returns a two-dimensional object array indexed from 1, which
                            // ConvertToStringArray flattens.
                            Range range = WorkSheet.get_Range("A" + row.ToString(), "J" + row.ToString());
                            System.Array values = (System.Array)range.get_Value();
                            String[] data = ConvertToStringArray(values);

                            // The first row whose column A is empty or holds the text NULL ends
                            // the import, so a blank row inside the data drops everything below
                            // it.
                            if (data[0] == "" || data[0]=="NULL")
                            {
                                break;
                            }

                           // A row that fails to convert is logged and skipped, and the loop goes
                           // on with the next row.
                           try
                            {
                                DateTime instant;
                                double value;

                                // Columns A to F are year, month, day, hour, minute and second, so
                                // 2010, 3, 5, 14, 30, 0 gives 5 March 2010 14:30:00. Column G is
                                // the value; only A to G feed the result.
                                instant = new DateTime(Convert.ToInt32(data[0]), Convert.ToInt32(data[1]),
                                    Convert.ToInt32(data[2]), Convert.ToInt32(data[3]),
                                    Convert.ToInt32(data[4]), Convert.ToInt32(data[5]));

                                value = Convert.ToDouble(data[6]);
                                Results.Add(new TimeSeriesImportedFromXLSView(instant, value));
                            }
                            catch (Exception ex)
                            {
                                log.Info("System Culture " + Thread.CurrentThread.CurrentCulture.ToString());
                                log.Error("Format error?", ex);
                            }

                            // Each Range wrapper is released as soon as its row is done, so
                            // Excel's reference count does not grow with every row read.
                            if (Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                            range = null;

                            row = row + 1;
                        }



                    Thread.CurrentThread.CurrentCulture = oldCI;

                    // Forcing a collection and waiting for finalizers releases COM wrappers that
                    // were never released by hand, such as the Workbooks and Sheets collections
                    // fetched above.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception e)
                {
                    log.Error("Error while reading values from excel: " + fileNameAndPath, e);
                    // Returning null here still leads the public Load method to call closeExcel.
                    return null;
                }
                return Results;
            }
            catch (Exception ex)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + ex);
                return null;
            }
        }

        /// <summary>
        /// Follows the same flow as LoadFromXLSTimeSeriesValues, for profile rows that add a depth.
        /// </summary>
        public IList<TimeSeriesImportedFromXLSView> LoadFromXLSProfileValues(String fileNameAndPath)
        {
            IList<TimeSeriesImportedFromXLSView> Results = new List<TimeSeriesImportedFromXLSView>();
            try
            {
                Results = ImportProfileValues(fileNameAndPath);
                closeExcel(fileNameAndPath);
            }
            catch (Exception)
            {
                Results = null;
            }
            return Results;
        }

        private IList<TimeSeriesImportedFromXLSView> ImportProfileValues(String fileNameAndPath)
        {
  
            ILog log = LogManager.GetLogger(typeof(ExcelHandler));
            IList<TimeSeriesImportedFromXLSView> Results = new List<TimeSeriesImportedFromXLSView>();
                 

            try
            {
                ExcelApp = new ApplicationClass();
 
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExcelApp.DisplayAlerts = false;
                Workbook = ExcelApp.Workbooks.Open(fileNameAndPath, 0, false, 5, "", "", true, XlPlatform.xlWindows, "",
                                    true, false, 0, true, false, false);
                WorkSheet = (Worksheet)Workbook.Sheets[1];
                try
                {
 
                    int row = initialRow + 2;

                    while (true)
                    {
                        // Profile rows span A to H: date and time in A to F, the value in G and
                        // the depth in H.
                        Range range = WorkSheet.get_Range("A" + row.ToString(), "H" + row.ToString());
                        System.Array values = (System.Array)range.get_Value();
                        String[] data = ConvertToStringArray(values);

                        if (data[0] == "" || data[0]=="NULL")
                        {
                            break;
                        }

                        // Unlike the series import, a row that fails here is skipped without any
                        // log entry.
                        try
                        {
                            DateTime instant;
                            double value;
                            double depth;

                            instant = new DateTime(Convert.ToInt32(data[0]), Convert.ToInt32(data[1]),
                                Convert.ToInt32(data[2]), Convert.ToInt32(data[3]),
                                Convert.ToInt32(data[4]), Convert.ToInt32(data[5]));

                            value = Convert.ToDouble(data[6]);
                            depth = Convert.ToDouble(data[7]);
                            Results.Add(new TimeSeriesImportedFromXLSView(instant, value, depth));
                        }
                        catch(Exception e)
                        {
                        }

                        if (Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                        range = null;

                        row = row + 1;
                    }


                    Thread.CurrentThread.CurrentCulture = oldCI;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception e)
                {
                    log.Error("Error while reading values from excel: " + fileNameAndPath, e);
                    return null;
                }
                return Results;
            }
            catch (Exception ex)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + ex);
                return null;
            }
        }

        /// <summary>
        /// Follows the same flow as the other loaders, for boat cruise rows that carry a position
        /// and a depth.
        /// </summary>
        public IList<TimeSeriesImportedFromXLSView> LoadFromXLSBoatCruiseValues(String fileNameAndPath)
        {
            IList<TimeSeriesImportedFromXLSView> Results = new List<TimeSeriesImportedFromXLSView>();
            try
            {
                Results = ImportBoatCruiseValues(fileNameAndPath);
                closeExcel(fileNameAndPath);
            }
            catch (Exception)
            {
                Results = null;
            }
            return Results;
        }

        private IList<TimeSeriesImportedFromXLSView> ImportBoatCruiseValues(String fileNameAndPath)
        {
  
            ILog log = LogManager.GetLogger(typeof(ExcelHandler));
            IList<TimeSeriesImportedFromXLSView> Results = new List<TimeSeriesImportedFromXLSView>();
                 

            try
            {
                ExcelApp = new ApplicationClass();
 
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExcelApp.DisplayAlerts = false;
                Workbook = ExcelApp.Workbooks.Open(fileNameAndPath, 0, false, 5, "", "", true, XlPlatform.xlWindows, "",
                                    true, false, 0, true, false, false);
                WorkSheet = (Worksheet)Workbook.Sheets[1];
                try
                {
 
                    int row = initialRow + 2;

                    while (true)
                    {
                        Range range = WorkSheet.get_Range("A" + row.ToString(), "J" + row.ToString());
                        System.Array values = (System.Array)range.get_Value();
                        String[] data = ConvertToStringArray(values);

                        if (data[0] == "" || data[0]=="NULL")
                        {
                            break;
                        }

                        try
                        {
                            DateTime instant;
                            double value;
                            double latitude;
                            double longitude;
                            double depth;

                            instant = new DateTime(Convert.ToInt32(data[0]), Convert.ToInt32(data[1]),
                                Convert.ToInt32(data[2]), Convert.ToInt32(data[3]),
                                Convert.ToInt32(data[4]), Convert.ToInt32(data[5]));

                            value = Convert.ToDouble(data[6]);
                            latitude = Convert.ToDouble(data[7]);
                            longitude = Convert.ToDouble(data[8]);
                            depth = Convert.ToDouble(data[9]);

                            Results.Add(new TimeSeriesImportedFromXLSView(instant, value, latitude, longitude, depth));
                        }
                        catch (Exception e)
                        {
                        }

                        if (Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                        range = null;

                        row = row + 1;
                    }



                    Thread.CurrentThread.CurrentCulture = oldCI;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception e)
                {
                    log.Error("Error while reading values from excel: " + fileNameAndPath, e);
                    return null;
                }
                return Results;
            }
            catch (Exception ex)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + ex);
                return null;
            }
        }


        /// <summary>
        /// Reads row 1 of the 1-based two-dimensional array from get_Value. The range is a single
        /// row, so Length equals the number of columns, for example 10 for A to J. Empty cells
        /// become "" and other cells their trimmed text, so each position in the result matches a
        /// column from A onward.
        /// </summary>
        private static String[] ConvertToStringArray(System.Array values)
        {
            string[] newArray = new string[values.Length];
            for (int i = 1; i <= values.Length; i++)
            {
                if (values.GetValue(1, i) == null)
                    newArray[i - 1] = "";
                else
                    newArray[i - 1] = values.GetValue(1, i).ToString().Trim();
            }
            return newArray;
        }
        /// <summary>
        /// Releases the sheet, the workbook and then Excel in that order, and quits Excel before
        /// its last reference is dropped. A failure is logged, not thrown, and the culture is put
        /// back even then.
        /// </summary>
        private void closeExcel(string filename)
        {
            try
            {
                if (Marshal.IsComObject(WorkSheet)) Marshal.ReleaseComObject(WorkSheet);
                WorkSheet = null;
                if (Marshal.IsComObject(Workbook)) Marshal.ReleaseComObject(Workbook);
                Workbook = null;
                ExcelApp.Quit();
                if (Marshal.IsComObject(ExcelApp)) Marshal.ReleaseComObject(ExcelApp);
                ExcelApp = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(typeof(ExcelHandler));
                log.Error("Failing closing file: " + filename + "\n Exception: \n", e);
            }
            finally
            {
                // Puts back the culture a second time, because the import returns early on errors
                // without doing so; also when a workbook that failed to open left nothing to
                // release. oldCI is null only when Excel itself could not be started.
                if (oldCI != null) System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }

        /// <summary>
        /// Maps the one-letter codes S, M, F and C to series types. The match is exact and
        /// case-sensitive, and any other text, including padded text, gives N_A.
        /// </summary>
        private TimeSeries.TimeSeriesTypes getTimeSeriesType(string xlsRead)
        {
            String helpString = xlsRead;

            switch(helpString)
            {
                case "S":
                    return TimeSeries.TimeSeriesTypes.Serie;
                case "M":
                    return TimeSeries.TimeSeriesTypes.StationaryProfile;
                case "F":
                    return TimeSeries.TimeSeriesTypes.MovingProfile;
                case "C":
                    return TimeSeries.TimeSeriesTypes.Composition;
            }
            return TimeSeries.TimeSeriesTypes.N_A;
        }

        private string removeWhiteSpace(string str)
        {
            try
            {
                // The pattern \s* also matches empty runs, but replacing those changes nothing, so
                // every whitespace character is removed; " 1 2 " gives "12". When Replace throws,
                // as on null input, the input is returned unchanged.
                return new Regex(@"\s*").Replace(str, string.Empty);

            }
            catch (Exception)
            {
                return str;
            }
        }



        /// <summary>
        /// Returns the non-empty series from the given stations for which the database lookup by
        /// parameter, station, series type, start instant and end instant finds at least one stored
        /// series. Series with no values are skipped, and each checked series gets its own session
        /// scope, which is disposed after its lookup.
        /// </summary>
        public IList<TimeSeries> SimultaneosDatesForTimeSeries (IList<MonitoringStation> monitoringStationsXLS)
        {
            IList<TimeSeries> timeSeriesList = new List<TimeSeries>();
            foreach (MonitoringStation monitoringStationIterator in monitoringStationsXLS)
            {                
                foreach (TimeSeries timeSeriesIterator in monitoringStationIterator.TimeSeries)
                {
                    if(timeSeriesIterator.Values.Count>0)
                    {
                        using (PT.FrameworkIntegration.DAL.ISessionScope session = PT.FrameworkIntegration.DAL.BDManagerBaseClass.GetInstance().NewISessionScope())
                        {
                            SharedDAL business = new SharedDAL(session);
                            if (business.TimeSeries.GetByParameterMonitoringStationAndDate(timeSeriesIterator.Parameter, monitoringStationIterator, 
                                                        timeSeriesIterator.TimeSeriesType, (DateTime) timeSeriesIterator.StartInstant,
                                                        (DateTime)timeSeriesIterator.EndInstant).Count > 0)
                            {
                                timeSeriesList.Add(timeSeriesIterator);
                            }
                        }        
                    }                
                } 
            }
            return timeSeriesList;
        }

        /// <summary>
        /// Checks only the station's first moving series, so an empty MovingTimeSeries list throws.
        /// The station is looked up in the database by name and type, and the series is matched on
        /// parameter and start instant only. The result holds that one series or is empty.
        /// </summary>
        public IList<MovingTimeSeries> SimultaneosDatesForMovingTimeSeries(MonitoringStation monitoringStation, string stationName)
        {
            IList<MovingTimeSeries> movingTimeSeriesList = new List<MovingTimeSeries>();
            MovingTimeSeries movingTimeSeries = monitoringStation.MovingTimeSeries[0];
            using (PT.FrameworkIntegration.DAL.ISessionScope session = PT.FrameworkIntegration.DAL.BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                SharedDAL business = new SharedDAL(session);
                if (business.MovingTimeSeries.GetByParameterMonitoringStationAndDate(movingTimeSeries.Parameter, business.MonitoringStation.GetByNameAndType(monitoringStation.Name, monitoringStation.StationType), (DateTime)movingTimeSeries.StartInstant).Count > 0)
                {
                    movingTimeSeriesList.Add(movingTimeSeries);
                }        
            }
            return movingTimeSeriesList;
        }

    }
}
