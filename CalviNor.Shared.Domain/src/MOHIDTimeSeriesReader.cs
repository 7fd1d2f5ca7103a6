/*
 * Reads and writes ASCII time series files that start with a header of KEYWORD lines (coordinates,
 * name, model domain, initial date, time units, cycle flag), then a column-name line and a data
 * block between <BeginTimeSerie> and <EndTimeSerie>. Opening with FileAccess.Read loads the file
 * into an EnterData instance and reads the header into fields. Every GetTimeSeries overload then
 * parses the data block again through ReadASCIIData, turning the first column of each row into an
 * instant offset from the initial date. The static Write methods emit the same layout, and Dispose
 * releases the EnterData instance the reader holds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CalviNor.Utils;
using System.Text.RegularExpressions;

using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using System.Linq;

namespace CalviNor.Shared.Domain
{
    public class MOHIDTimeSeriesReader : IDisposable
    {
        private string myFileName;
        private double CoordX;
        private double CoordY;
        private double CoordZ;
        private string modelDomainName;
        private string monitoringStationName;
        private DateTime startDate;
        private DateTime endDate;
        private string units;
        /// <summary>
        /// Set from TIME_CYCLE and copied as IsCyclic to every series ReadASCIIData builds.
        /// </summary>
        private bool timeCycle;

        /// <summary>
        /// Only the read-mode constructor creates this. With the default constructor or
        /// FileAccess.Write it stays null, so the reading methods need a reader opened for Read.
        /// </summary>
        private EnterData myEnterData;        
        private bool _disposed;

        public string FileName
        {
            get { return myFileName; }
            set { myFileName = value; }
        }

        public double X
        {
            get { return CoordX; }
            set { CoordX = value; }
        }

        public double Y
        {
            get { return CoordY; }
            set { CoordY = value; }
        }

        public double Z
        {
            get { return CoordZ; }
            set { CoordZ = value; }
        }

        public string ModelDomainName
        {
            get { return modelDomainName; }
            set { modelDomainName = value; }
        }

        public string MonitoringStationName
        {
            get { return monitoringStationName; }
            set { monitoringStationName = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public MOHIDTimeSeriesReader()
        {
            _disposed = false;
        }

        public MOHIDTimeSeriesReader(string FileName, System.IO.FileAccess FileAccess)
            : this()
        {                         
            this.FileName = FileName;

            // Write mode only records the file name, because the static write methods open their
            // own EnterData. ReadWrite and any other value throw.
            switch (FileAccess)
            {
                case System.IO.FileAccess.Read:
                    myEnterData = new EnterData(FileName, System.IO.FileAccess.Read, false);               
                    ReadHeader();
                    break;

                case System.IO.FileAccess.ReadWrite:
                    throw (new Exception("ReadWrite access for MOHID ASCII time series not implemented"));

                case System.IO.FileAccess.Write:
                    break;

                default:
                    throw (new Exception("Invalid File access"));
            }
        }

        /// <summary>
        /// Builds a station from the header coordinates and name, with every series in the file.
        /// </summary>
        public MonitoringStation GetMonitoringStation()
        {
            return new MonitoringStation()
            {
                Location = new Point(CoordX, CoordY, CoordZ),
                Name = monitoringStationName,
                TimeSeries = GetTimeSeries()
            };
        }

        public IList<TimeSeries> GetTimeSeries()
        {
            // Reads the whole data block again on every call; results are not cached.
            return ReadASCIIData(DateTime.MinValue, DateTime.MaxValue);
        }

        public TimeSeries GetTimeSeries(Parameter Property)
        {
            // Parses every series in the file and returns the first whose parameter name matches,
            // putting the caller's Parameter object in its place. Returns null when no column
            // matches.
            IList<TimeSeries> timeSeries = GetTimeSeries();

            foreach (TimeSeries T in timeSeries)
            {
                if (T.Parameter.Name.Equals(Property.Name, StringComparison.InvariantCulture))
                {
                    T.Parameter = Property;
                    return T;
                }
            }

            return null;
        }

        public IList<TimeSeries> GetTimeSeries(DateTime StartTime, DateTime EndTime)
        {
            return ReadASCIIData(StartTime, EndTime);
        }

        public TimeSeries GetTimeSeries(DateTime StartTime, DateTime EndTime, Parameter Property)
        {
            // Uses the same name match as the unbounded overload, but keeps only rows whose
            // instant lies within [StartTime, EndTime].
            IList<TimeSeries> timeSeries = GetTimeSeries(StartTime, EndTime);

            foreach (TimeSeries T in timeSeries)
            {
                if (T.Parameter.Name.Equals(Property.Name, StringComparison.InvariantCulture))
                {
                    T.Parameter = Property;
                    return T;
                }
            }

            return null;
        }

        public TimeSeriesValue GetTimeSeriesValue(DateTime time, Parameter Property)
        {
            IList<TimeSeries> timeSeries = GetTimeSeries();

            foreach (TimeSeries T in timeSeries)
            {
                if (T.Parameter.Name.Equals(Property.Name, StringComparison.InvariantCulture))
                {
                    // Interpolates linearly between the first sample later than time and the
                    // sample before it, with ticks as the x axis. Example: before is at tick 0
                    // with 10 and current at tick 100 with 20; time at tick 50 gives m = 0.1, y0 =
                    // 10, value 15. A time before the first sample extrapolates from the first two
                    // samples. A time at or after the last sample, or a series with fewer than two
                    // samples, gives null.
                    for (int i = 1; i < T.Values.Count; i++)
                    {
                        TimeSeriesValue current = T.Values[i];
                        TimeSeriesValue before = T.Values[i - 1];

                        if (current.Instant > time)
                        {
                            TimeSeriesValue x = new TimeSeriesValue();
                            x.Instant = new DateTime(time.Ticks);

                            double m = (current.Value - before.Value) / (current.Instant.Ticks - before.Instant.Ticks);
                            double y0 = current.Value - m * current.Instant.Ticks;

                            x.Value = m * x.Instant.Ticks + y0;

                            return x;
                        }
                    }
                }
            }

            return null;
        }

        private IList<TimeSeries> ReadASCIIData(DateTime StartTime, DateTime EndTime)
        {
            List<TimeSeries> returnValue = new List<TimeSeries>();

            // Rewinds the shared EnterData buffer before searching for the block, since every
            // reading method uses this one instance.
            myEnterData.RewindBuffer();

            bool found = myEnterData.ExtractBlock("<BeginTimeSerie>", "<EndTimeSerie>");
            if (found)
            {
                EnterDataBlock DataBlock = myEnterData.GetReadingLimits();

                // The column-name line is read two lines before DataBlock.StartLine. The writers
                // below put it directly before the <BeginTimeSerie> marker.
                string line = myEnterData.GetFullLine(DataBlock.StartLine - 2);
                string[] variables = Regex.Split(line, @"\s+");                               

                // Turns underscores back into spaces, undoing the writers' replacement of spaces
                // in parameter names.
                for (int i = 0; i <= variables.GetUpperBound(0); i++)
                    variables[i] = variables[i].Replace("_", " ");

                bool columnNamesIncluded = false;                                
                // With at least eight tokens where the second to fourth are YY, MM and DD, tokens
                // one to six count as date columns and parameters start at index 7. Otherwise only
                // token 0, the time column, is skipped. Example: "Date a b" gives two series,
                // named from indices 1 and 2.
                if (variables.GetUpperBound(0) > 6)
                    if (variables[1].Trim().Equals("YY") && variables[2].Trim().Equals("MM") && variables[3].Trim().Equals("DD"))                    
                        columnNamesIncluded = true;                    

                int firstColumn = 1;
                if (columnNamesIncluded)                 
                    firstColumn = 7;                    
                
                // Creates one series per remaining column, in column order, each carrying the
                // header coordinates and model domain.
                for (int i = firstColumn; i <= variables.GetUpperBound(0); i++)                
                {
                    TimeSeries x = new TimeSeries(new Parameter(variables[i]), new Point(CoordX, CoordY, CoordZ), modelDomainName);
                    x.IsCyclic = timeCycle;
                    returnValue.Add(x);
                }                                             

                for (int L = DataBlock.StartLine; L <= DataBlock.EndLine; L++)
                {
                    line = myEnterData.GetFullLine(L);
                    string[] columnValues = Regex.Split(line, @"\s+");

                    DateTime instant = GetInstantFomLine(columnValues);

                    // Both bounds are inclusive; GetTimeSeries() passes DateTime.MinValue and
                    // DateTime.MaxValue to keep every row.
                    if (instant >= StartTime && instant <= EndTime)
                    {                        
                        IEnumerator<TimeSeries> item = returnValue.GetEnumerator();
                        item.Reset();

                        // Series are walked in creation order, so the k-th series takes column
                        // firstColumn + k. A row with fewer columns than the header throws here.
                        int cValue = firstColumn;
                        while (item.MoveNext())
                        {
                            item.Current.AddSeriesValue(new TimeSeriesValue(instant, EnterData.ConvertToDouble(columnValues[cValue])));
                            cValue = cValue + 1;
                        }                        
                    }
                }
            }

            return returnValue;
        }

        private DateTime GetInstantFomLine(string[] LineValues)
        {
            // Adds the first column to StartDate in the header's TIME_UNITS; with SECONDS, a value
            // of 3600 gives StartDate plus one hour. Unit names must match exactly, MONTHS
            // requires integer text, and any other unit or a missing one throws.
            switch (units)
            {
                case "SECONDS":
                    return StartDate.AddSeconds(EnterData.ConvertToDouble(LineValues[0]));                    
                case "MINUTES":
                    return StartDate.AddMinutes(EnterData.ConvertToDouble(LineValues[0]));                    
                case "HOURS":
                    return StartDate.AddHours(EnterData.ConvertToDouble(LineValues[0]));
                case "DAYS":
                    return StartDate.AddDays(EnterData.ConvertToDouble(LineValues[0]));
                case "MONTHS":
                    return StartDate.AddMonths(Convert.ToInt32(LineValues[0]));
                default:
                    throw (new Exception("Invalid TIME_UNITS"));
            }
        }

        /// <summary>
        /// Load an List containing the properties contained in a .dat time serie file
        /// </summary>        
        /// <returns>List containing the properties in the file</returns>
        public IList<Parameter> GetParameterList()
        {
            List<Parameter> returnValue = new List<Parameter>();

            myEnterData.RewindBuffer();

            bool found = myEnterData.ExtractBlock("<BeginTimeSerie>", "<EndTimeSerie>");
            if (found)
            {
                EnterDataBlock DataBlock = myEnterData.GetReadingLimits();

                // Parses the header by the same rules as ReadASCIIData, so both must change
                // together or parameter lists and series fall out of step.
                string line = myEnterData.GetFullLine(DataBlock.StartLine - 2);
                string [] variables = Regex.Split(line, @"\s+");                               

                for (int i = 0; i <= variables.GetUpperBound(0); i++)
                {
                    variables[i] = variables[i].Replace("_", " ");
                }

                bool columnNamesIncluded = false;

                if (variables.GetUpperBound(0) > 6)
                    if (variables[1].Trim().Equals("YY") && variables[2].Trim().Equals("MM") && variables[3].Trim().Equals("DD"))
                        columnNamesIncluded = true;

                int firstColumn = 1;

                if (columnNamesIncluded)                
                    firstColumn = 7;                    

                for (int i = firstColumn; i <= variables.GetUpperBound(0); i++)                
                    returnValue.Add(new Parameter(variables[i]));                                 

                line = myEnterData.GetFullLine(DataBlock.EndLine);
                string[] columnValues = Regex.Split(line, @"\s+");

                // EndDate is filled here from the instant of the last data line; the read-mode
                // constructor does not set it.
                endDate = GetInstantFomLine(columnValues);
            }

            return returnValue;
           
        }

        private void ReadHeader()
        {
            // Reads each keyword into its field by reference. TIME_UNITS must be present, or
            // computing instants throws.
            myEnterData.GetData("COORD_X", ref CoordX);
            myEnterData.GetData("COORD_Y", ref CoordY);
            myEnterData.GetData("DEPTH_LEVEL", ref CoordZ);
            myEnterData.GetData("NAME", ref monitoringStationName);
            myEnterData.GetData("MODEL_DOMAIN", ref modelDomainName);
            myEnterData.GetData("SERIE_INITIAL_DATA", ref startDate);
            myEnterData.GetData("TIME_UNITS", ref units);
            // timeCycle is set to false before the lookup, so it stays false wherever the lookup
            // does not assign it, also when ReadHeader runs again.
            timeCycle = false;
            myEnterData.GetData("TIME_CYCLE", ref timeCycle);
        }

        /// <summary>
        /// Write a TimeSerie to an ASCII file
        /// </summary>
        /// <param name="MonitoringStationName">Name of the station</param>
        /// <param name="Localization">Coordinates of the station</param>
        /// <param name="Parameter">Parameter</param>
        /// <param name="ModelDomain">Model domain</param>
        /// <param name="SeriesValues">Time series data</param>        
        public static void WriteTimeSeries(string MonitoringStationName, IPoint Localization, Parameter Parameter, string ModelDomain, IList<TimeSeriesValue> SeriesValues, string FileName)
        {
            // Writes a single-column file in SECONDS. The first value's instant becomes
            // SERIE_INITIAL_DATA and each row holds the seconds since it, so values at the start
            // and 90 s later give rows "0 v0" and "90 v1". SeriesValues must not be empty. No
            // DEPTH_LEVEL is written, and coordinates are left out when Localization is null.
            using (EnterData myEnterData = new EnterData(FileName, System.IO.FileAccess.Write, true))
            {
                //Write header
                myEnterData.WriteLine("TIME_UNITS", "SECONDS");
                myEnterData.WriteLine("SERIE_INITIAL_DATA", SeriesValues[0].Instant);
                myEnterData.WriteLine("NAME", MonitoringStationName);


                if (Localization != null)
                {
                    myEnterData.WriteLine("COORD_X", Localization.X);
                    myEnterData.WriteLine("COORD_Y", Localization.Y);
                }

                if (ModelDomain != null)
                    myEnterData.WriteLine("MODEL_DOMAIN", ModelDomain);

                // A blank line separates the header keywords from the column-name line.
                myEnterData.WriteLine(" ");

                // "Date" fills column 0 of the name line, which the reader skips as the time
                // column.
                if (Parameter != null)
                    myEnterData.WriteLine("Date " + Parameter.Name.Replace(" ", "_"));

                //Write Values
                myEnterData.WriteLine("<BeginTimeSerie>");

                foreach (TimeSeriesValue TSV in SeriesValues)
                {
                    TimeSpan dif = TSV.Instant - SeriesValues[0].Instant;
                    myEnterData.WriteLine(dif.TotalSeconds.ToString() + " " + TSV.Value.ToString());
                }

                myEnterData.WriteLine("<EndTimeSerie>");

                myEnterData.Save();
            }
        }

        /// <summary>
        /// Write a TimeSerie to an ASCII file
        /// </summary>
        /// <param name="MonitoringStationName">Name of the station</param>
        /// <param name="Localization">Coordinates of the station</param>
        /// <param name="ModelDomain">Model domain</param>
        /// <param name="names">Column names</param>
        /// <param name="timeSeries">Time series data</param>        
        public static void WriteTimeSeriesCyclicMonth(string MonitoringStationName, IPoint Localization, string ModelDomain, IList<string> names, IList<TimeSeries> timeSeries, string FileName)
        {            
            // Writes a monthly cyclic layout: a fixed initial date, TIME_CYCLE true and row index
            // i as the month offset, which matches the reader's MONTHS case.
            using (EnterData myEnterData = new EnterData(FileName, System.IO.FileAccess.Write, true))
            {                                
                myEnterData.WriteLine("TIME_UNITS", "MONTHS");
                myEnterData.WriteLine("TIME_CYCLE", true);
                myEnterData.WriteLine("SERIE_INITIAL_DATA", new DateTime(1900,1,1));
                myEnterData.WriteLine("NAME", MonitoringStationName);

                // A null location is written as (0, 0), so the file always carries COORD_X and
                // COORD_Y, which IsValidTimeSeriesFile requires.
                if (Localization == null)
                {
                    Localization = new Point(0, 0);
                }

                myEnterData.WriteLine("COORD_X", Localization.X);
                myEnterData.WriteLine("COORD_Y", Localization.Y);                

                if (ModelDomain != null)
                    myEnterData.WriteLine("MODEL_DOMAIN", ModelDomain);

                myEnterData.WriteLine(" ");

                // Joins the names after "Date", with spaces turned into underscores, because the
                // reader splits this line on whitespace.
                string line = "Date ";

                foreach (string name in names)
                {
                    line = line + name.Replace(" ", "_") + " ";
                }

                myEnterData.WriteLine(line);

                myEnterData.WriteLine("<BeginTimeSerie>");
                
                // The row count comes from the first series. Every other series needs at least as
                // many values, taken at the same index.
                for (int i = 0; i < timeSeries[0].Values.Count; i++)
                {
                    line = i + " ";

                    foreach (TimeSeries serie in timeSeries)
                    {
                        line = line + serie.Values[i].Value.ToString() + " ";
                    }
                    myEnterData.WriteLine(line);
                }

                myEnterData.WriteLine("<EndTimeSerie>");

                myEnterData.Save();
            }
        }


        /// <summary>
        /// Write a TimeSerie to an ASCII file
        /// </summary>
        /// <param name="MonitoringStationName">Name of the station</param>
        /// <param name="Localization">Coordinates of the station</param>
        /// <param name="ModelDomain">Model domain</param>
        /// <param name="names">Column names</param>
        /// <param name="timeSeries">Time series data</param>        
        public static void WriteTimeSeries(string MonitoringStationName, IPoint Localization, string ModelDomain, IList<string> names, IList<TimeSeries> timeSeries, string FileName)
        {
            using (EnterData myEnterData = new EnterData(FileName, System.IO.FileAccess.Write, true))
            {
                //Write header
                myEnterData.WriteLine("TIME_UNITS", "SECONDS");
                myEnterData.WriteLine("SERIE_INITIAL_DATA", timeSeries[0].Values[0].Instant);
                myEnterData.WriteLine("NAME", MonitoringStationName);

                if (Localization == null)
                {
                    Localization = new Point(0, 0);
                }                
                
                myEnterData.WriteLine("COORD_X", Localization.X);
                myEnterData.WriteLine("COORD_Y", Localization.Y);
                

                if (ModelDomain != null)
                    myEnterData.WriteLine("MODEL_DOMAIN", ModelDomain);

                myEnterData.WriteLine(" ");


                string line = "Date ";

                foreach (string name in names)
                {
                    line = line + name.Replace(" ", "_") + " ";
                }

                myEnterData.WriteLine(line);
                
                myEnterData.WriteLine("<BeginTimeSerie>");
                
                // The time column and SERIE_INITIAL_DATA both come from the first series. The
                // other series are read by index, as if sampled at the same instants.
                for (int i = 0; i < timeSeries[0].Values.Count; i++)
                {
                    var dif = timeSeries[0].Values[i].Instant - timeSeries[0].Values[0].Instant;
                    line = dif.TotalSeconds + " ";
                    
                    foreach (TimeSeries serie in timeSeries)
                    {
                        line = line + serie.Values[i].Value.ToString() + " ";
                    }
                    myEnterData.WriteLine(line);
                }

                myEnterData.WriteLine("<EndTimeSerie>");

                myEnterData.Save();
            }
        }

        public static void WriteTimeSeries(string MonitoringStationName, IPoint Localization, string ModelDomain, IList<string> names, IList<Dictionary<DateTime, double>> timeSeries, string FileName)
        {
            // Each dictionary becomes one series, filled in the order its pairs are enumerated;
            // the TimeSeries overload then writes them.
            IList<TimeSeries> tseries = new List<TimeSeries>();
            TimeSeries serie;
            foreach (Dictionary<DateTime, double> item in timeSeries)
            {
                serie = new TimeSeries();
                foreach (var valuePair in item)
                {
                    serie.AddSeriesValue(new TimeSeriesValue(valuePair.Key, valuePair.Value));
                }
                tseries.Add(serie);
            }

            WriteTimeSeries(MonitoringStationName, Localization, ModelDomain, names, tseries, FileName);
        }

        /// <summary>
        /// Guarda em ASC uma estação com todos os parâmetros que possui
        /// </summary>
        /// <param name="fileName">Ficheiro onde se irá guardar os dados</param>
        public static void WriteTimeSeries(MonitoringStation station, string modelDomainName, string fileName)
        {
            // Longitude becomes COORD_X and Latitude COORD_Y. Column names come from each series'
            // parameter name, in list order.
            WriteTimeSeries(station.Name, new Point(station.Longitude, station.Latitude), modelDomainName, station.TimeSeries.Select(x => x.Parameter.Name).ToList(), station.TimeSeries, fileName);
        }

        /// <summary>
        /// Verifica se o ficheiro é uma série
        /// </summary>
        /// <param name="file">O ficheiro a ser analisado</param>
        /// <returns></returns>
        public static bool IsValidTimeSeriesFile(string file)
        {
            // Checks that the header keywords the reader depends on are present and that a data
            // block exists. Any exception while opening or parsing counts as not a time series.
            try
            {
                using (EnterData myEnterData = new EnterData(file, System.IO.FileAccess.Read, true))
                {
                    double d = 0;
                    string s = "";
                    DateTime date = DateTime.Now;

                    if (!myEnterData.GetData("COORD_X", ref d))
                        return false;

                    if (!myEnterData.GetData("COORD_Y", ref d))
                        return false;

                    if (!myEnterData.GetData("NAME", ref s))
                        return false;

                    if (!myEnterData.GetData("NAME", ref s))
                        return false;

                    if (!myEnterData.GetData("SERIE_INITIAL_DATA", ref date))
                        return false;

                    if (!myEnterData.GetData("TIME_UNITS", ref s))
                        return false;

                    // Rewinds before searching for the block, as ReadASCIIData does.
                    myEnterData.RewindBuffer();
                    return myEnterData.ExtractBlock("<BeginTimeSerie>", "<EndTimeSerie>");
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void WriteTimeSeries(TimeSeries TimeSeries, string FileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {            
            // A second call does nothing. The EnterData instance is disposed only on an explicit
            // Dispose, not from the finalizer.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (myEnterData != null)
                    {
                        myEnterData.Dispose();
                    }
                }

                // The reference is cleared in both paths, so no disposed instance is used again.
                myEnterData = null;
                _disposed = true;
            }            
        }

        ~MOHIDTimeSeriesReader()
        {
            Dispose(false);
        }

        public void ExportToCSV(string destinationFile)
        {
            IList<TimeSeries> timeSeries = GetTimeSeries();

            StringBuilder FileContents = new StringBuilder();

            // The series are parsed with the current field values. ReadHeader then reloads the
            // fields from the file, overwriting any coordinates or name set through the
            // properties, before the header rows are written.
            ReadHeader();

            FileContents.AppendLine(string.Format("TIME_UNITS;{0}", units));
            FileContents.AppendLine(string.Format("COORD_X;{0}", CoordX));
            FileContents.AppendLine(string.Format("COORD_Y;{0}", CoordY));
            FileContents.AppendLine(string.Format("NAME;{0}", monitoringStationName));

            // Output is semicolon separated, with a trailing semicolon after each cell. Instants
            // use the round-trip "o" format, and the rows follow the first series' count and
            // instants.
            if (timeSeries.Count > 0)
            {
                FileContents.Append(string.Format("{0};", "Instant"));
                foreach (TimeSeries T in timeSeries)
                {
                    TimeSeries currentT = T;
                    FileContents.Append(string.Format("{0};", currentT.Parameter.Name));
                }
                FileContents.AppendLine();



                for (int i = 0; i < timeSeries[0].Values.Count; i++)
                {

                    FileContents.Append(string.Format("{0};", timeSeries[0].Values[i].Instant.ToString("o")));
                    foreach (TimeSeries T in timeSeries)
                    {
                        TimeSeries currentT = T;
                        FileContents.Append(string.Format("{0};", currentT.Values[i].Value));

                    }
                    FileContents.AppendLine();

                }
            }

            System.IO.File.WriteAllText(destinationFile, FileContents.ToString());
        }


    }
}
