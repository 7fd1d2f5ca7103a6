/*
 * Runs as a scheduled job that downloads one GFS forecast run over FTP and turns it into a single
 * HDF5 file of gridded meteorological fields. Execute reloads the model domain from the database
 * and stores its FTP settings in FTPInfo, which downloadFiles then reads, so that order is
 * required. downloadFiles picks the run from the current hour, fetches 24 forecast files into a
 * temporary folder and calls convertGFSGridToHDF. That method extracts each field with the
 * external wgrib2 tool through getGridDataFromGFSFile. A static flag keeps a second call in the
 * same process from overlapping one already in progress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Utils.HDF;
using CalviNor.Utils.Progress;
using Common.Logging;
using FTP;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using Quartz;

namespace MOHID.Operational.Business
{
    public class GFSDownloader : IJob
    {
        /// <summary>
        /// Set in Execute from the reloaded model domain and read by downloadFiles for host,
        /// credentials, directory and the database flags.
        /// </summary>
        private FTPConnectionInfo _FTPInfo;
        #region Properties

        private FTPConnectionInfo FTPInfo
        {
            get { return _FTPInfo; }
            set { _FTPInfo = value; }
        }

        #endregion Properties

        #region Constructor

        public GFSDownloader()
        {
        }

        #endregion Constructor

        /// <summary>
        /// Static, so it is shared by every instance of this job type; the Execute that sets it is
        /// the one that clears it.
        /// </summary>
        private static bool running = false;

        #region IJob Members

        /// <summary>
        /// Returns an already completed task: all the work runs synchronously on the scheduler's
        /// thread before returning.
        /// </summary>
        public Task Execute(IJobExecutionContext context)
        {
            ILog logger = LogManager.GetLogger(typeof (GFSDownloader));
            if (running)
            {
                logger.Info("GFS Downloader already running");
                return Task.CompletedTask;
            }
            logger.Info("Starting GFS Downloader");
            // Set only after the already-running check; the finally below resets it, also when
            // anything throws.
            running = true;
            try
            {

            JobDataMap data = context.MergedJobDataMap;
            ModelDomain md = null;
            // The domain passed in the job data is used only for its ID; the entity is fetched
            // again inside a fresh session so its FTP settings and storage directory are current.
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                var shDal = new CalviNor.Shared.DAL.SharedDAL(scope);
                md = dal.ModelDomain.GetByID(((ModelDomain) data["ModelDomain"]).ID);
                FTPInfo = md.FTPConnectionInfo;
            }

            var ps = (ProgressStatus) data["ProgressStatus"];
            // Replaces the previous run's text; downloadFiles and its catch block append lines to
            // it afterwards.
            ps.StatusDescription = string.Format("Last run at:{0}\n", context.FireTimeUtc);
            ps.StatusDescription += string.Format("Next run at:{0}\n", context.NextFireTimeUtc.GetValueOrDefault(DateTime.MinValue));


            logger.Info("Starting GFS file download");
            string gfsFile;
            // The database step runs only when a new HDF5 file was produced; downloadFiles returns
            // false when the file already exists, so a finished run is not inserted twice.
            if (downloadFiles(ps, md, out gfsFile) && FTPInfo.InsertIntoDataBase)
            {
                try
                {
                
                    ModelledHDFFileHandler.InsertHDFFileIntoDB(gfsFile, md, TimeSpan.FromHours(md.SpinUpHours));

                    if (FTPInfo.ExtractTimeSeries)
                        ModelledHDFFileHandler.ExtractTimeseriesIntoDB(gfsFile, md, TimeSpan.FromHours(md.SpinUpHours));
                    RecentEventsManager.LogEvent("Downloaded file from " + md.Name);
                }
                catch (Exception ex)
                {
                    logger.Error("Error inserting into DB " + gfsFile, ex);

                    // Removing the HDF5 file after a failed insert means the next run no longer
                    // finds it and rebuilds it from the server.
                    if (File.Exists(gfsFile))
                    {
                        try
                        {
                            File.Delete(gfsFile);
                        }
                        catch (Exception ex1)
                        {
                            logger.Error("Error deleting file " + gfsFile, ex1);
                        }
                    }
                }
            }
            logger.Info("Finishing GFS Downloader");
            }
            finally
            {
                running = false;
            }
            return Task.CompletedTask;
        }

        #endregion IJob Members

        #region private methods


        /// <summary>
        /// Returns true only when a new HDF5 file was written to targetFile; false covers an
        /// existing file, a missing run folder, a file that failed three times, a failed conversion
        /// and any exception.
        /// </summary>
        private bool downloadFiles(ProgressStatus status, ModelDomain md, out string targetFile)
        {
            // Kept empty until the path is known, so the catch block can tell whether there is a
            // file to remove.
            targetFile = string.Empty;
            try
            {
                ILog log = LogManager.GetLogger(typeof (GFSDownloader));
                status.PercentageCompleted = 0;
                status.TaskName = "Downloading File";
                log.Info("Starting FTP Client");
                FTPclient _ftp = new FTPclient(FTPInfo.FTPHost, FTPInfo.Username, FTPInfo.Password);
                _ftp.UsePassive = true;
                _ftp.CurrentDirectory = FTPInfo.FTPDirectory;
                log.Info("Current FTP Directory" + _ftp.CurrentDirectory);
                // Check the current time to select the right folder to download
                DateTime forecastStart;
                // Maps the clock hour to the newest run expected to be available: before 05 the
                // previous day's 18 run, before 11 the 00 run, before 17 the 06 run, before 23 the
                // 12 run, otherwise the same day's 18 run. For example, at 14:30 forecastStart is
                // today at 06:00, so fileEnd is "06".
                if (DateTimeManager.Instance.Now.Hour < 5)
                    forecastStart = DateTimeManager.Instance.Now.Date.AddDays(-1).AddHours(18);
                else if (DateTimeManager.Instance.Now.Hour < 11) forecastStart = DateTimeManager.Instance.Now.Date;
                else if (DateTimeManager.Instance.Now.Hour < 17) forecastStart = DateTimeManager.Instance.Now.Date.AddHours(6);
                else if (DateTimeManager.Instance.Now.Hour < 23) forecastStart = DateTimeManager.Instance.Now.Date.AddHours(12);
                else forecastStart = DateTimeManager.Instance.Now.Date.AddHours(18);

                string fileEnd = forecastStart.ToString("HH");
                // The output name encodes the run date and hour, as in GFS<yyyyMMdd>06.hdf5, and
                // is the key used to decide whether this run was already processed.
                targetFile = Path.Combine(md.StorageDirectory,
                "GFS" + forecastStart.ToString("yyyyMMdd") + fileEnd + ".hdf5");

                if (!File.Exists(targetFile))
                {
                    // Temporary folder for the raw forecast files; it is deleted after conversion,
                    // whether the conversion succeeds or fails.
                    string target = Path.Combine(md.StorageDirectory,forecastStart.ToString("yyyyMMdd") + fileEnd);
                    if (!Directory.Exists(target)) Directory.CreateDirectory(target);

                    string currentDir = FTPInfo.FTPDirectory + "gfs." + forecastStart.ToString("yyyyMMdd") + fileEnd;

                    //GFS should have started at the current time select most recent one
                    if (_ftp.FtpDirectoryExists(currentDir))
                        _ftp.CurrentDirectory = currentDir;
                    else return false;

                    // Fetches forecast hours 3 to 72 in steps of 3, giving 24 files named with a
                    // two-digit hour such as pgrb2f03 and pgrb2f72.
                    for (int i = 3; i < 73; i += 3)
                    {
                        string fileNameHourZ = "gfs.t" + fileEnd + "z.pgrb2f" + String.Format("{0:00}", i);
                        log.Info("Start downloading " + fileNameHourZ);

                        int tryes = 0;
                        bool fileExists = false;

                        // Each file gets at most three attempts. Any exception counts as a failed
                        // attempt, and a file that still fails after the third attempt ends the
                        // whole run with false.
                        while (!fileExists && tryes < 3)
                        {
                            try
                            {
                                status.TaskName = "Downloading File: " + fileNameHourZ;
                                status.StatusDescription += status.TaskName + "\n";
                                _ftp.Download(currentDir +"/"+ fileNameHourZ, Path.Combine(target,fileNameHourZ), true);
                                fileExists = true;
                            }
                            catch (Exception ex1)
                            {
                                log.Warn("Trying again :" + fileNameHourZ, ex1);
                                ++tryes;
                            }
                        }

                        if (fileExists) Console.WriteLine("Downloaded " + fileNameHourZ);
                        else
                            return false;
                    }
                    // Drops the FTP connection before the conversion step, which needs only the
                    // local files.
                    _ftp.KeepAlive = false;
                    _ftp = null;

                    // Convert the files to HDF
                    status.TaskName = "Converting File";
                    // When conversion fails, the partly written HDF5 file is removed as well, so
                    // the next run does not mistake it for a finished one.
                    if (convertGFSGridToHDF(target, forecastStart, targetFile))
                    {
                        Directory.Delete(target, true);
                        return true;
                    }
                    else
                    {
                        Directory.Delete(target, true);
                        if (File.Exists(targetFile)) File.Delete(targetFile);
                        return false;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(typeof (GFSDownloader));
                log.Error("Error downloading", ex);
                status.StatusDescription += "Error downloading " + ex.Message + "\n";
                // Only an HDF5 file is removed here; a partly filled temporary folder from the
                // failed step is left in place.
                if (targetFile != string.Empty && File.Exists(targetFile))
                {
                    try
                    {
                        File.Delete(targetFile);
                    }
                    catch (Exception ex1)
                    {
                        log.Error("Error deleting file " + targetFile, ex1);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Builds one HDF5 time step per downloaded file. The step index starts at 1; dt is the run
        /// start, so the instant starts at dt + 3 hours (the first file is the 3-hour step),
        /// advancing by 3 hours per file.
        /// </summary>
        public bool convertGFSGridToHDF(string dir, DateTime dt, string targetFile)
        {
            HDFWriter writer = null;
            try
            {
                // Each pattern is wrapped in double quotes so that a pattern containing spaces
                // reaches wgrib2's -match option as a single argument.
                char c = '"';
                
                string sATMP = c + "TMP:2 m above" + c; //AirTemperature
                string sUGRD = c + "UGRD:10 m above" + c; // WindU
                string sVGRD = c + "VGRD:10 m above" + c; //WindV
                string sRH = c + "RH:2 m above" + c; //RelHum
                string sSOILW = c + "SOILW:0-0.1 m below ground" + c; // ThetaF
                string sTCDC = c + "TCDC:convective cloud layer" + c; //CloudCover
                string sDSWRF = c + "DSWRF" + c; //SolarRadiation

                // HDF5 time index for the current file, starting at 1 and rising by one per file,
                // matching the Instant that advances 3 hours per file.
                int time = 1;
                dt = dt.AddHours(3);
                // The files are taken in name order, which is ascending by forecast hour (f03 to
                // f72, two digits each), as the time index assumes.
                string[] files = Directory.GetFiles(dir,"gfs.t*").OrderBy(x => x).ToArray();
                foreach (string file in files)
                {
                    // Air Temperature
                    GridData airTemp = getGridDataFromGFSFile(file, sATMP, GFSProperties.AirTemperature);
                    airTemp.Instant = dt;
                    // The writer is created from the first grid read, so every later field and
                    // file must share that grid. With an empty folder it stays null, Close throws,
                    // and the catch returns false.
                    if (writer == null)
                        writer = HDFFileHandler.StartGridBasedHDFFile(targetFile, airTemp);
                    HDFFileHandler.AddGridDataToGridBaseHDFFile(writer, airTemp,
                        ParameterManager.Instance.GetByName("air temperature"),time);
                    // Wind U
                    GridData windU = getGridDataFromGFSFile(file, sUGRD, GFSProperties.WindU);
                    windU.Instant = dt;
                    HDFFileHandler.AddGridDataToGridBaseHDFFile(writer, windU,
                        ParameterManager.Instance.GetByName("wind velocity X"),time);
                    // Wind V
                    GridData windV = getGridDataFromGFSFile(file, sVGRD, GFSProperties.WindV);
                    windV.Instant = dt;
                    HDFFileHandler.AddGridDataToGridBaseHDFFile(writer, windV,
                        ParameterManager.Instance.GetByName("wind velocity Y"),time);
                    // Wind Modulus
                    GridVectorField vec = new GridVectorField(airTemp.Grid);
                    vec.Mapping = airTemp.Mapping;
                    vec.X = windU.Values;
                    vec.Y = windV.Values;
                    GridData windMod = new GridData(airTemp.Grid);
                    windMod.Mapping = airTemp.Mapping;
                    windMod.Values = vec.GetModulusArray();
                    windMod.Instant = dt;
                    HDFFileHandler.AddGridDataToGridBaseHDFFile(writer, windMod,
                        ParameterManager.Instance.GetByName("wind modulus"),time);
                    // Cloud Cover
                    GridData cloudC = getGridDataFromGFSFile(file, sTCDC, GFSProperties.CloudCover);
                    cloudC.Instant = dt;
                    HDFFileHandler.AddGridDataToGridBaseHDFFile(writer, cloudC,
                        ParameterManager.Instance.GetByName("cloud cover"),time);
                    // Rel Hum
                    GridData relHum = getGridDataFromGFSFile(file, sRH, GFSProperties.RelHum);
                    relHum.Instant = dt;
                    HDFFileHandler.AddGridDataToGridBaseHDFFile(writer, relHum,
                        ParameterManager.Instance.GetByName("relative humidity"),time);
                    // Solar Radiation
                    GridData sw = getGridDataFromGFSFile(file, sDSWRF, GFSProperties.SolarRadiation);
                    sw.Instant = dt;
                    HDFFileHandler.AddGridDataToGridBaseHDFFile(writer, sw,
                        ParameterManager.Instance.GetByName("solar radiation"),time);

                    // Moves to the next forecast step: with the start at 06:00, the first file is
                    // stamped 09:00 with index 1, the second 12:00 with index 2.
                    dt = dt.AddHours(3);
                    ++time;
                }

                writer.Close();
                return true;
            }
            catch (Exception ex1)
            {
                // Closes a partly written file so the caller can delete it; the exception itself
                // is not logged.
                if (writer != null) writer.Close();
                return false;
            }
        }

        /// <summary>
        /// ThetaF and Precipitation have no case in the conversion switch, so values read for them
        /// would be kept unchanged.
        /// </summary>
        private enum GFSProperties { AirTemperature, WindU, WindV, RelHum, ThetaF, CloudCover, SolarRadiation, Precipitation };
        /// <summary>
        /// Runs wgrib2 on one forecast file to dump the records matching regex as raw little-endian
        /// 4-byte floats with no headers into Temp.bin, then reads them into a 720 × 361 grid.
        /// </summary>
        private GridData getGridDataFromGFSFile(string gfsFile, string regex, GFSProperties gfsProp)
        {
            // Extract gfs to .bin with wgrib2
            Process proc = new Process();
            
            proc.StartInfo.FileName = Configuration.Configuration.CurrentConfiguration.WGIRB2;
            // wgrib2 runs in the forecast file's folder, so the relative Temp.bin it writes lands
            // next to that file, where gfsBin looks for it.
            proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(gfsFile);
            proc.StartInfo.Arguments = "\"" + gfsFile + "\"  -bin Temp.bin -no_header -little_endian -match " + regex;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            
            string gfsBin = Path.Combine(proc.StartInfo.WorkingDirectory, "Temp.bin");
            // Removes any dump left by an earlier field so a failed extraction cannot be read as
            // this one.
            if (File.Exists(gfsBin)) File.Delete(gfsBin);
            
            proc.Start();
            // Blocks until wgrib2 exits. Its exit code and redirected output are not checked, so a
            // failed extraction shows up only when Temp.bin is missing or short.
            proc.WaitForExit();
            
            // Read the temp.bin to GridData
            double[] values = new double[259920];
            using (var br = new BinaryReader(File.Open(gfsBin, FileMode.Open)))
            {
                int i = 0;
                int lenght = (int)br.BaseStream.Length;
                int nVal = 0;
                // Advances 4 bytes per ReadSingle, so a file length of 1039680 bytes yields
                // exactly 259920 values.
                while (i < lenght)
                {
                    double tmp = br.ReadSingle();
                    // Temperature goes from kelvin to degrees Celsius, for example 288.15 to 15.0.
                    // Relative humidity and cloud cover are divided by 100, for example 85 to
                    // 0.85; wind and radiation are kept as read.
                    switch (gfsProp)
                    {
                        case GFSProperties.AirTemperature:                            
                            tmp -= 273.15;
                            break;
                        case GFSProperties.RelHum:                            
                            tmp /= 100;
                            break;                        
                        case GFSProperties.CloudCover:
                            tmp /= 100;
                            break;
                    }
                    values[nVal] = tmp;
                    ++nVal;
                    i += 4;
                }
            }
            // Builds a constant 0.5-degree grid of 720 columns and 361 rows whose origin is at
            // -180.25, -90.25.
            Grid grid = Grid.BuildConstantGrid(-180.25,-90.25,0.0,0.5,0.5,720,361,4,-999);
            GridData gfsGridData = new GridData(grid);

            int val = 0;
            for (int nl = 0; nl < 361; ++nl)
                for (int nc = 0; nc < 720; ++nc)
                {
                    int nnc;
                    // Swaps the two halves of each row: source columns 0 to 359 go to 360 to 719
                    // and columns 360 to 719 go to 0 to 359. For example, nc 0 becomes 360 and nc
                    // 400 becomes 40. Every cell is then marked valid in Mapping.
                    if (nc > 359) nnc = nc - 360;
                    else nnc = 360 + nc;
                    gfsGridData.Values[nl, nnc] = values[val];
                    gfsGridData.Mapping[nl, nnc] = true;
                    ++val;
                }
            // Removes the dump so the next field starts without a stale Temp.bin.
            if (File.Exists(gfsBin)) File.Delete(gfsBin);
            return gfsGridData;
        }

        #endregion private methods
    }
}
