/*
 * Downloads one GFS forecast cycle over HTTP and converts the downloaded GRIB files into a single
 * multi-band HDF5 grid file. DownloadGfsFiles picks the cycle hour from a delay and a
 * comma-separated cycle list, builds one GfsDownloadHelper per 3-hour forecast step, and fetches
 * them in parallel passes through DownloadGfsFile. DownloadGfsFile uses WebDownload for
 * per-request timeouts and a HEAD request to confirm the size. The cycle folder it returns, named
 * yyyyMMddHH, is what ConvertGfsFileToHDF expects: that method parses the start time from the
 * folder name, extracts each variable with an external wgrib tool through getGridDataFromGFSFile,
 * and adds one band per file to a temporary HDF file before copying it to the output path. Both
 * public operations mostly report failures through returned message strings, and the download side
 * shares static state guarded by a flag.
 */
using System;
using System.Net;
using System.Collections.Generic;
using Common.Logging;
using System.IO;
using System.Threading.Tasks;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using CalviNor.Utils;
using CalviNor.Utils.HDF;

namespace MOHID.Operational.Business.GFS
{
    public static class GfsDownloadHandler
    {
        /// <summary>
        /// Shared by every method of the class, including the parallel download workers, so all log
        /// lines for one run go to the same logger.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(GfsDownloadHandler));
        /// <summary>
        /// Holds the work list of the current download run only; it is rebuilt at the start of each
        /// run and set to null once all passes end, so it is meaningful only while a run is active.
        /// </summary>
        private static IList<GfsDownloadHelper> downloadHelpers;
        /// <summary>
        /// Set at the start of a run and cleared on both the success path and the catch path, so a
        /// second call while a run is active returns at once without touching the shared list.
        /// </summary>
        private static bool downloadInProgress = false;

        /// <summary>
        /// Returns the cycle folder path when every file arrived with the server's size, and
        /// otherwise one of the fixed messages "Download in Progress", "Maximum of retry exceeded"
        /// or "Error during download of GFS files", so callers must compare the result against
        /// these texts to tell success from failure.
        /// </summary>
        public static string DownloadGfsFiles(string storageDirectory, int forecastDays, int maxParallelThreads, bool downloadSurface, double timeOutMinutes, double delayHours, string forecastCycles)
        {

            if (downloadInProgress)
            {
                logger.Warn("Job already in execution");
                return "Download in Progress";
            }


            try
            {
                downloadInProgress = true;
                //Configurations
                int forecastHours = forecastDays * 24;

                //Consts
                int maxTries = 5;

                //get correct date, i.e. current time - delayHours
                DateTime resultCycleTime = GetResultCyleTime(delayHours, forecastCycles);
                // Two-digit cycle hour, for example "06", reused both in the folder name and in
                // every remote file name.
                string requestHour = resultCycleTime.ToString("HH");

                logger.Info("Running cycle " + resultCycleTime.ToString("yyyyMMdd") + requestHour);

                // The folder name is yyyyMMddHH, which ConvertGfsFileToHDF later parses character
                // by character to get the first band's time.
                string baseDir = Path.Combine(storageDirectory, resultCycleTime.ToString("yyyyMMdd") + requestHour);

                if (!Directory.Exists(baseDir))
                {
                    Directory.CreateDirectory(baseDir);
                }

                // The GFS server's address is the appSetting "GFS URL" (a local server here), by default the NCEP one.
                string downloadPath = (System.Configuration.ConfigurationManager.AppSettings["GFS URL"] ?? "http://nomads.ncep.noaa.gov/pub/data/nccf/com/gfs/prod/") + "gfs." + resultCycleTime.ToString("yyyyMMddHH");
                // One helper per forecast step; with forecastDays 2 the loop runs i = 0, 3, ...,
                // 48 and creates 17 helpers.
                downloadHelpers = new List<GfsDownloadHelper>();
                //Build URLs to download
                
                for (int i = 0; i <= forecastHours; i += 3)
                {
                    // Hours below 100 use two digits in surface names, so step 3 gives
                    // "sfluxgrbf03" and step 102 gives "sfluxgrbf102", while the 0.5 degree names
                    // always use three digits, as in "f003".
                    string fileName;
                    if (downloadSurface)
                    {
                        //SFLUX FILE download
                        if (i < 100)
                        {
                            fileName = "gfs.t" + requestHour + "z.sfluxgrbf" + i.ToString("D2") + ".grib2";
                        }
                        else
                        {
                            fileName = "gfs.t" + requestHour + "z.sfluxgrbf" + i.ToString("D3") + ".grib2";
                        }
                    }
                    else
                    {
                        //PGRB2 FILE 0.5 Resolution download
                        fileName = "gfs.t" + requestHour + "z.pgrb2.0p50.f" + i.ToString("D3");
                    }

                    string url = downloadPath + "/" + fileName;
                    string destinationFile = Path.Combine(baseDir, fileName);
                    // Timeout is converted from minutes to milliseconds, so 2.5 minutes gives
                    // 150000, the unit WebDownload applies to each request.
                    GfsDownloadHelper aux = new GfsDownloadHelper
                    {
                        Url = url,
                        FileName = destinationFile,
                        DownloadCompleted = false,
                        Timeout = Convert.ToInt32(timeOutMinutes * 60 * 1000)

                    };

                    downloadHelpers.Add(aux);

                }


                // Raises the per-host HTTP connection limit to match the parallel degree,
                // otherwise the parallel workers would queue behind the default connection limit.
                ServicePointManager.DefaultConnectionLimit = maxParallelThreads;
                int tries = 0;
                // Each pass retries only the files still not marked complete, because
                // DownloadGfsFile deletes any partial or failed file; after five passes the loop
                // stops even if some remain.
                while (downloadHelpers.Any(x => x.DownloadCompleted == false) && tries < maxTries)
                {
                    // Only WebException is caught inside the worker; any other exception escapes
                    // Parallel.ForEach as an AggregateException and lands in the outer catch,
                    // which ends the whole run.
                    Parallel.ForEach(downloadHelpers.Where(x => x.DownloadCompleted == false),
                        new ParallelOptions() { MaxDegreeOfParallelism = maxParallelThreads },
                        DownloadGfsFile);
                    tries++;
                }
                // Completion is read before the list is released, since the list is cleared and
                // nulled on the next lines.
                bool allCompleted = downloadHelpers.All(x => x.DownloadCompleted);
                downloadHelpers.Clear();
                downloadHelpers = null;
                downloadInProgress = false;
                // Files still incomplete after the pass limit are reported as a failure and the
                // cycle directory is removed. Directory.Delete without recursion throws
                // IOException if files remain, which the outer catch handles.
                if (!allCompleted)
                {
                    if (Directory.Exists(baseDir))
                    {
                        Directory.Delete(baseDir);
                    }
                    logger.Warn("Maximum of retry exceeded: " + baseDir);
                    return "Maximum of retry exceeded";
                }
                return baseDir;

            }
            catch (Exception e)
            {

                logger.Error("Error during download of GFS files", e);
                downloadInProgress = false;
                return "Error during download of GFS files";


            }

        }

        /// <summary>
        /// Marks a helper complete only when the local file length equals the Content-Length
        /// reported by a HEAD request on the same URL; on mismatch or web failure the file is
        /// deleted so the next pass in DownloadGfsFiles fetches it again.
        /// </summary>
        private static void DownloadGfsFile(GfsDownloadHelper downloadHelper)
        {

            // use a custom web download class to have more control over web request
            try
            {
                using (var client = new WebDownload(downloadHelper.Timeout))
                {
                    logger.Info("Start downloading: " + downloadHelper.FileName);
                    // Writes straight to the final destination path, so a failed or short transfer
                    // leaves a file there until it is removed below.
                    client.DownloadFile(new Uri(downloadHelper.Url), downloadHelper.FileName);
                }

                Thread.Sleep(100);
                //test if the file was downlaoded entrirely by comparing with original file size on server 
                WebRequest request = WebRequest.Create(new Uri(downloadHelper.Url));
                request.Method = "HEAD";
                using (var response = request.GetResponse())
                {
                    FileInfo fileInfo = new FileInfo(downloadHelper.FileName);
                    long LocalFileLength = fileInfo.Length;
                    // ContentLength is -1 when the server sends no length, which never matches a
                    // real file length and so counts as incomplete.
                    long serverContentLenght = response.ContentLength;
                    if (LocalFileLength == serverContentLenght)
                    {
                        downloadHelper.DownloadCompleted = true;
                        logger.Info("Finished downloading: " + downloadHelper.FileName);
                    }
                    else
                    {
                        logger.Warn("File size differs from server: " + downloadHelper.FileName + " " + serverContentLenght + " " + LocalFileLength);
                        deleteDestinationFile(downloadHelper.FileName);

                    }

                }
            }
            catch (WebException e)
            {
                logger.Error("Error downloading: " + downloadHelper.FileName, e);
                deleteDestinationFile(downloadHelper.FileName);
            }

        }

        /// <summary>
        /// Shifts the current local time back by delayHours and picks the last cycle hour in list
        /// order that is strictly below the shifted hour of day. For example, 14:30 with a delay of
        /// 4 gives 10.5; with "0,6,12,18" cycles 0 and 6 qualify and 06:00 of that day is returned.
        /// </summary>
        public static DateTime GetResultCyleTime(double delayHours, string forecastCycles)
        {
            DateTime now = DateTime.Now;
            now = now.AddHours(-delayHours);
            DateTime resultCycleTime = now.Date;

            // Fractional hours since midnight, such as 10.5 for 10:30, compared against whole
            // cycle hours.
            double hournow = (now - now.Date).TotalHours;

            foreach (int cycle in GetForecastCycleHours(forecastCycles))
            {
                // The comparison is strict, so a shifted time of exactly 06:00 does not select
                // cycle 6; when no cycle qualifies the result stays at midnight of the shifted
                // day.
                if (hournow > cycle)
                {
                    resultCycleTime = now.Date.AddHours(cycle);
                }

            }

            return resultCycleTime;
        }

        /// <summary>
        /// Splits on commas and converts each piece with Convert.ToInt32, so "0,6,12,18" gives four
        /// hours; surrounding spaces are accepted, but an empty piece such as the one in "0,,6"
        /// throws FormatException.
        /// </summary>
        public static IList<int> GetForecastCycleHours(string ForecastCycles)
        {
            List<string> ForecastCycleStrings = ForecastCycles.Split(',').ToList();


            IList<int> hours = new List<int>();
            foreach (string ct in ForecastCycleStrings)
            {
                hours.Add(Convert.ToInt32(ct));
            }

            return hours;
        }

        /// <summary>
        /// Used to clear partial downloads; errors while deleting are logged and swallowed so a
        /// locked file does not abort the parallel pass.
        /// </summary>
        private static void deleteDestinationFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception e)
            {
                logger.Error("Error deleting file: " + fileName, e);
                // nothing to do
            }
        }

        /// <summary>
        /// Chooses the unit conversion applied to each value read in getGridDataFromGFSFile.
        /// </summary>
        enum GFSProperties
        {
            AirTemperature,
            WindU,
            WindV,
            RelHum,
            ThetaF,
            CloudCover,
            SolarRadiation,
            Precipitation,
            LongWaveRadiation
        }

        /// <summary>
        /// Returns an empty string on success and an error text otherwise. The folder name of
        /// storageDirectory must begin with yyyyMMddHH, as produced by DownloadGfsFiles, because
        /// the first band's time is parsed from it. Each gfs.* file becomes one band number shared
        /// by all its variables, written to AuxGfsFile.hdf5 inside storageDirectory and then copied
        /// to outputFileName.
        /// </summary>
        public static string ConvertGfsFileToHDF(string storageDirectory, string outputFileName, string pathToWgribTool, bool surfaceGrid)
        {
            string res = string.Empty;
            // create HDF file with grid for atmos properties
            // get each variable and create band
            string tempHDFFile = Path.Combine(storageDirectory, "AuxGfsFile.hdf5");

            //delete existing files
            if (File.Exists(tempHDFFile))
            {
                File.Delete(tempHDFFile);
            }

            try
            {
                if (!Directory.Exists(Path.GetDirectoryName((outputFileName))))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(outputFileName));
                }



                // Each match expression is wrapped in double quotes so that its spaces stay within
                // a single argument on the wgrib command line.
                char quote = '\"';
                string airTemp = quote.ToString() + "TMP:2 m above" + quote.ToString();
                string windU = quote.ToString() + "UGRD:10 m above" + quote.ToString();
                string windV = quote.ToString() + "VGRD:10 m above" + quote.ToString();
                string relhum = quote.ToString() + "RH:2 m above" + quote.ToString();
                string thetaF = quote.ToString() + "SOILW:0-0.1 m below ground" + quote.ToString();
                string clouds = quote.ToString() + "TCDC:convective cloud layer" + quote.ToString();
                string solarRadiation = quote.ToString() + "DSWRF" + quote.ToString();
                string longWaveRadiation = quote.ToString() + "DLWRF" + quote.ToString();



                // open output file HDF for each file
                HDFWriter hdfWriter = null;
                try
                {
                    int bandCounter = 1;
                    string atmosPath = Path.GetFileName(storageDirectory);
                    // Characters 0-3, 4-5, 6-7 and 8-9 of the folder name give year, month, day
                    // and hour, so a name whose characters 8-9 are "12" starts the first band at
                    // 12:00; a shorter or non-numeric name throws and falls to the outer catch.
                    int year = Convert.ToInt32(atmosPath.Substring(0, 4));
                    int month = Convert.ToInt32(atmosPath.Substring(4, 2));
                    int day = Convert.ToInt32(atmosPath.Substring(6, 2));
                    int hour = Convert.ToInt32(atmosPath.Substring(8, 2));
                    // Length-then-name order places "...sfluxgrbf99.grib2" before
                    // "...sfluxgrbf102.grib2", which a plain name sort would reverse.
                    DateTime instant = new DateTime(year, month, day, hour, 0, 0);
                    // Files are taken in forecast hour order (shorter names first, then name
                    // order). Each file advances the time by 3 hours, which
                    // matches the download spacing.
                    foreach (string file in Directory.GetFiles(storageDirectory, "gfs.*")
                         .OrderBy(x => x.Length).ThenBy(x => x))
                    {
                        // air temperature
                        GridData airTemperatureData = getGridDataFromGFSFile(file, airTemp, GFSProperties.AirTemperature, pathToWgribTool, surfaceGrid);
                        // Every variable from one file is stamped with the same instant, so all
                        // bands of one index share a time.
                        airTemperatureData.Instant = instant;
                        if (hdfWriter == null)
                        {
                            // The HDF file is created lazily from the first file's air temperature
                            // grid, so the grid of that first variable fixes the layout for all
                            // later bands.
                            hdfWriter = HDFFileHandler.StartGridBasedHDFFile(tempHDFFile, airTemperatureData, null);
                        }

                        // add band
                        HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, airTemperatureData, ParameterManager.Instance.GetByName("air temperature"), bandCounter);

                        // windU
                        GridData windUData = getGridDataFromGFSFile(file, windU, GFSProperties.WindU, pathToWgribTool, surfaceGrid);
                        windUData.Instant = instant;
                        // add band
                        HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, windUData, ParameterManager.Instance.GetByName("wind velocity X"), bandCounter);

                        // windV
                        GridData windVData = getGridDataFromGFSFile(file, windV, GFSProperties.WindV, pathToWgribTool, surfaceGrid);
                        windVData.Instant = instant;
                        // add band
                        HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, windVData, ParameterManager.Instance.GetByName("wind velocity Y"), bandCounter);

                        // wind modulus
                        GridVectorField vectorField = new GridVectorField(airTemperatureData.Grid, windUData, windVData);
                        vectorField.Mapping = airTemperatureData.Mapping;
                        GridData windModulusData = new GridData(airTemperatureData.Grid);
                        windModulusData.Mapping = airTemperatureData.Mapping;

                        windModulusData.Values = vectorField.GetModulusArray();
                        windModulusData.Instant = instant;
                        // add band
                        HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, windModulusData, ParameterManager.Instance.GetByName("wind modulus"), bandCounter);

                        // cloud
                        GridData cloudData = getGridDataFromGFSFile(file, clouds, GFSProperties.CloudCover, pathToWgribTool, surfaceGrid);
                        cloudData.Instant = instant;
                        // add band
                        HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, cloudData, ParameterManager.Instance.GetByName("cloud cover"), bandCounter);

                        // relHum
                        GridData relHumData = getGridDataFromGFSFile(file, relhum, GFSProperties.RelHum, pathToWgribTool, surfaceGrid);
                        relHumData.Instant = instant;
                        // add band
                        HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, relHumData, ParameterManager.Instance.GetByName("relative humidity"), bandCounter);

                        // optional solar and long wave
                        if (!surfaceGrid)
                        {
                            // solarRadiation
                            GridData solarRadiationData = getGridDataFromGFSFile(file, solarRadiation, GFSProperties.SolarRadiation, pathToWgribTool, surfaceGrid);
                            solarRadiationData.Instant = instant;
                            // add band
                            HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, solarRadiationData, ParameterManager.Instance.GetByName("solar radiation"), bandCounter);

                            // longWaveRadiation
                            GridData longWaveRadiationData = getGridDataFromGFSFile(file, longWaveRadiation, GFSProperties.LongWaveRadiation, pathToWgribTool, surfaceGrid);
                            longWaveRadiationData.Instant = instant;
                            // add band
                            HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, longWaveRadiationData, ParameterManager.Instance.GetByName("downward long wave radiation"), bandCounter);

                        }

                        // theta F
                        GridData thetaFData = getGridDataFromGFSFile(file, thetaF, GFSProperties.ThetaF, pathToWgribTool, surfaceGrid);
                        thetaFData.Instant = instant;
                        // add band
                        HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, thetaFData, ParameterManager.Instance.GetByName("relative water content"), bandCounter);

                        // Bands are assumed 3 hours apart, so band 1 at 00:00 makes band 2 03:00
                        // and band 3 06:00.
                        instant = instant.AddHours(3);
                        bandCounter++;
                    }






                }
                catch (InvalidDataException e)
                {
                    // Raised by getGridDataFromGFSFile when wgrib reports it can't read its
                    // tables; the partly written temporary file is closed and removed before
                    // returning the message.
                    logger.Warn("Invalid Grib File found.", e);
                    if (hdfWriter != null)
                    {
                        HDFFileHandler.CloseWriter(hdfWriter);
                        hdfWriter = null;
                    }
                    //delete auxiliary file
                    try
                    {
                        if (File.Exists(tempHDFFile))
                        {
                            File.Delete(tempHDFFile);
                        }
                    }
                    catch (Exception)
                    {

                        logger.Error("Error deleting temp file after exception", e);
                    }

                    res = "Invalid Grib File found.";
                    return res;

                }
                finally
                {
                    // Closes the writer on every exit from the band loop, including the early
                    // return above, so the temporary file is released before the copy.
                    if (hdfWriter != null)
                    {
                        HDFFileHandler.CloseWriter(hdfWriter);
                        hdfWriter = null;
                    }
                }

                if (hdfWriter != null)
                {
                    HDFFileHandler.CloseWriter(hdfWriter);
                    hdfWriter = null;
                }

                //Copy file

                try
                {

                    logger.Info(string.Format("Starting move file from {0} to {1}", tempHDFFile, outputFileName));

                    // Copy does not overwrite, so an existing output file raises IOException and
                    // is reported as a copy error. If no gfs.* files were found the temporary file
                    // was never created, and the resulting FileNotFoundException is also an
                    // IOException handled the same way.
                    File.Copy(tempHDFFile, outputFileName);

                    logger.Info(string.Format("Finished copy file from {0} to {1}", tempHDFFile, outputFileName));

                    logger.Info(string.Format("Deleting temp file from {0}",tempHDFFile));
                    try
                    {
                        File.Delete(tempHDFFile);
                    }
                    catch (Exception)
                    {
                        logger.Error(string.Format("Error deleting file from {0}.", tempHDFFile));
                        
                    }
                    


                }
                catch (IOException e)
                {

                    logger.Error(string.Format("Error copying file from {0} to {1}.", tempHDFFile, outputFileName), e);
                    res = "Error Copying GFS file";
                    

                }
            }
            catch (Exception e)
            {

                // Any other failure, such as a bad folder name or a missing parameter, ends here
                // with the temporary file removed.
                logger.Error("Error while converting GFS file", e);
                res = "Error while converting GFS file";
                //delete auxiliary file
                try
                {
                    if (File.Exists(tempHDFFile))
                    {
                        File.Delete(tempHDFFile);
                    }
                }
                catch (Exception)
                {
                    logger.Error("Error deleting temp file after exception", e);
                }

            }

            return res;
        }

        /// <summary>
        /// Runs the wgrib tool to dump the records matching regex to Temp.bin in the application
        /// temp folder as raw little-endian floats, reads them with unit conversion, and places
        /// them on a global grid whose halves are swapped column-wise. Because every call uses the
        /// same Temp.bin path, calls must not overlap.
        /// </summary>
        private static GridData getGridDataFromGFSFile(string gfsFile, string regex, GFSProperties gfsProp, string pathToWgribTool, bool surfaceGrid)
        {
            // convert atmos file to temp file bin file
            string tempFilePath = Path.Combine(ConfigurationBase.ApplicationTempFolder, "Temp.bin");
            // delete temp file
            if (File.Exists(tempFilePath))
            {
                File.Delete(tempFilePath);
            }

            // execute te command
            using (Process p = new Process())
            {
                p.StartInfo.FileName = pathToWgribTool;
                p.StartInfo.WorkingDirectory = ConfigurationBase.ApplicationTempFolder;
                string quotationUNCS="";
                // A path that starts with a backslash gets one extra backslash placed before it
                // inside the quotes.
                if (gfsFile.StartsWith("\\"))
                {
                    quotationUNCS = "\\";
                }
                char quote = '\"';
                p.StartInfo.Arguments = quote + quotationUNCS+ gfsFile + quote + " -bin Temp.bin -no_header -little_endian -match " + regex;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;


                
                p.Start();
                p.WaitForExit();
                // test errors
                string errorTxt = p.StandardError.ReadToEnd();
                // Any text on standard error is logged, but only the "Can't read NCEP tables"
                // message aborts with InvalidDataException; other errors continue and read
                // whatever Temp.bin contains.
                if (!string.IsNullOrEmpty(errorTxt))
                {
                    logger.Error("Error converting file 1  " + gfsFile);
                    logger.Error(errorTxt);
                    if (errorTxt.Contains("Can't read NCEP tables"))
                    {
                        throw new InvalidDataException("Invalid file. Not possible to convert!");
                    }
                }


            }

            // read bin file
            int nCells = 0;
            int nLines = 0;
            if (surfaceGrid)
            {
                // The surface grid has 3072 by 1536 values and the 0.5 degree grid 720 by 361,
                // which is 360/0.5 columns and 180/0.5 + 1 rows.
                nCells = 3072;
                nLines = 1536;
            }
            else
            {
                nCells = 720;
                nLines = 361;

            }

            double[] values = new double[nCells * nLines];
            try
            {
                using (var fs = File.Open(tempFilePath, FileMode.Open))
                using (var br = new BinaryReader(fs))
                {
                    // The file is read as 4-byte floats, so its length divided by 4 gives the
                    // number of values, filled into the array in file order.
                    int fLength = (int)br.BaseStream.Length;
                    int counter = 0;
                    for (int i = 0; i < fLength; i += 4)
                    {

                        double val = br.ReadSingle();

                        switch (gfsProp)
                        {

                            case GFSProperties.AirTemperature:
                                {
                                    // de Kelvin para Cº
                                    val = val - 273.15;
                                    break;
                                }


                            case GFSProperties.RelHum:
                                {
                                    // Percent to fraction, so 85 becomes 0.85; CloudCover below
                                    // uses the same scaling.
                                    val = val / 100.0;
                                    break;

                                }
                            case GFSProperties.ThetaF:
                                {
                                    // Values above 100 are replaced by -99; values up to 100 pass
                                    // through unchanged.
                                    if (val > 100)
                                    {
                                        val = -99;
                                    }

                                    break;
                                }
                            case GFSProperties.CloudCover:
                                {
                                    val = val / 100.0;
                                    break;
                                }
                            case GFSProperties.SolarRadiation:
                                {
                                    break;
                                }
                            case GFSProperties.Precipitation:
                                {
                                    break;
                                }
                            case GFSProperties.LongWaveRadiation:
                                {
                                    break;
                                }

                        }

                        values[counter] = val;
                        
                        counter++;

                        

                    }
                    
                    
                }
            }
            catch (Exception e)
            {
                // A read failure is only logged; the array keeps the values read so far and zeros
                // after them, and the grid is still built.
                logger.Error(string.Concat("Error converting file 2 ",gfsFile), e);
            }

            double gridStep = 0;
            if (surfaceGrid)
            {
                gridStep = 360.0 / 3072.0;
            }
            else
            {
                gridStep = 0.5;
            }
            // convert to grid data
            GridData res = new GridData(Grid.BuildConstantGrid(-180 - gridStep / 2, -90 - gridStep / 2, 0, gridStep, gridStep, nCells, nLines, 4));
            int index = 0;
            for (int i = 0; i < nLines; i++)
            {
                for (int j = 0; j < nCells; j++)
                {
                    int Iindex;
                    // Swaps the two halves of each row: with 720 cells, source column 0 goes to
                    // 360, column 359 to 719, and column 360 to 0, so the column order matches a
                    // grid that starts at -180.
                    if (j < nCells / 2)
                    {
                        Iindex = (nCells / 2) + j;
                    }
                    else
                    {
                        Iindex = j - (nCells / 2);
                    }
                    res.Values[i, Iindex] = values[index];
                    // Every cell is marked as mapped, including any left at zero after a short
                    // read.
                    res.Mapping[i, Iindex] = true;
                    index++;
                }
            }

            if (File.Exists(tempFilePath))
            {
                File.Delete(tempFilePath);
            }

            return res;
        }
    }
    #region AUX CLASSES
    /// <summary>
    /// Tracks one remote file of a download run: its URL, local destination path, whether it passed
    /// the size check, and the per-request timeout in milliseconds used by WebDownload.
    /// </summary>
    public class GfsDownloadHelper
    {
        public string Url
        {
            get;

            set;
        }

        public string FileName
        {
            get;

            set;
        }


        public bool DownloadCompleted
        {
            get;

            set;
        }

        public int Timeout
        {
            get;

            set;
        }

    }

    /// <summary>
    /// WebClient variant that applies its Timeout to each request it creates, which plain WebClient
    /// does not expose.
    /// </summary>
    public class WebDownload : WebClient
    {
        /// <summary>
        /// Time in milliseconds
        /// </summary>
        public int Timeout { get; set; }

        public WebDownload(int timeout)
        {
            this.Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            // The base implementation creates the request, so headers and settings WebClient adds
            // are kept and only the timeout is overridden.
            var request = base.GetWebRequest(address);
            if (request != null)
            {
                request.Timeout = this.Timeout;
            }
            return request;
        }
    }

    #endregion

}
