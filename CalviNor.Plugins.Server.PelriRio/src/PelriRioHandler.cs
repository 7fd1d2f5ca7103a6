/*
 * Fetches forecast model output files into a storage directory and can load them into the
 * operational database. The FTP methods each build a date-based file name, skip files already on
 * disk unless a refresh is forced, call downloadFromFtp, make sure a ModelDomain row exists, then
 * check the file size and insert the HDF5 file and, if configured, its time series, deleting the
 * file if insertion fails. The THREDDS path starts an asynchronous NetCDF download, blocks on a
 * static semaphore that the WebClient completion handler releases, then converts the file to HDF5
 * and inserts it. Static fields carry the logger, destination path, semaphore and progress sink
 * between these methods. Each entry point must assign the logger before anything logs, and two
 * THREDDS downloads running at once would share this state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Common.Logging;

using CalviNor.Utils;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using MOHID.Operational.Business;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Plugins.Server.PelriRio
{
    public static class PelriRioHandler
    {
        /// <summary>
        /// Path of the NetCDF file being fetched from THREDDS. downloadFileFromIstThredds writes
        /// it, and the completion handler and deleteDestinationFile read it later, since they
        /// receive no path of their own.
        /// </summary>
        private static String destinationName;
        /// <summary>
        /// Created with count 0 and maximum 1 for each THREDDS download, so the calling thread
        /// blocks on it until the completion handler releases it or the wait times out.
        /// </summary>
        static Semaphore _semaphore;
        /// <summary>
        /// Assigned at the start of every entry method. downloadFromFtp, the event handlers and
        /// deleteDestinationFile use it without assigning it, so an entry method must run first.
        /// </summary>
        static ILog logger;
        /// <summary>
        /// Progress sink for the THREDDS path. It stays null until downloadFileFromIstThredds
        /// stores its caller's argument here, which lets the static completion handler report to
        /// it.
        /// </summary>
        static IProgress<Tuple<int, string>> progress = null;
        

        #region METEO_MM5

        /// <summary>
        /// Walks four consecutive one-day windows starting today: i = 0 covers today to tomorrow
        /// and i = 3 covers today+3 to today+4. It fetches the MM5 file for each window.
        /// </summary>
        public static void DownloadMm5(PelriRio config)
        {
            logger = LogManager.GetLogger(typeof(PelriRioHandler));
            for (int i = 0; i < 4; i++)
            {
                string dirPath = config.StorageDirectory;
                // The name spans two dates, MM5_Portugal_<day i>_<day i+1>.hdf5, and the windows
                // are counted from the current date, so windows that start before today are not
                // checked or fetched again.
                string filePath = Path.Combine(dirPath, "MM5_Portugal_" + DateTime.Today.AddDays(i).ToString("yyyy-MM-dd") + "_" + DateTime.Today.AddDays(i + 1).ToString("yyyy-MM-dd") + ".hdf5");
                // Unless a server refresh is forced, an existing file that meets the minimum size
                // is kept and the window is skipped. An undersized file is deleted so it is
                // downloaded again below.
                if (!config.GetTheMostRecentFileFromFTP && File.Exists(filePath))
                {
                    if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                    {
                        logger.Debug("FTP - File Check: The file is below Minimun Size. The file will be deleted: " + filePath);
                        FileHandler.DeleteFileSafe(filePath);
                    }
                    else
                        continue;
                }

                // The remote name equals the local file name, so the local name alone decides what
                // is requested.
                string ftpAdress = "ftp://" + config.FTPHost + "/METEO-IST_MM5/" + Path.GetFileName(filePath);

                // downloadFromFtp returns false both on errors and when the local copy is already
                // current, and in either case nothing is inserted for this window.
                if (!downloadFromFtp(config, ftpAdress, filePath))
                    continue;

                ModelDomain currentModelDomain;
                // Looks up the ModelDomain by the configured name in a short session and creates
                // it with type MM5 if it is missing, so the first successful download creates the
                // domain.
                using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    IOperationalDAL dal = new OperationalDAL(scope);
                    currentModelDomain = dal.ModelDomain.GetByName(config.ModelDomainName);
                    if (currentModelDomain == null)
                    {
                        currentModelDomain = new ModelDomain(config.ModelDomainName, ModelDomain.ModelTypes.MM5);
                        scope.Save(currentModelDomain);
                    }
                }

                if (config.InsertIntoDatabase)
                {
                    try
                    {
                        // Size is checked again after the download because a finished transfer can
                        // still be under the minimum. An undersized file is deleted instead of
                        // inserted.
                        if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                        {
                            logger.Warn("HDF File is to small ( " + new System.IO.FileInfo(filePath).Length + "b)  : " + filePath);
                            FileHandler.DeleteFileSafe(filePath);
                        }
                        else
                        {
                            // Inserts with a zero TimeSpan. Time series extraction runs only after
                            // the insert succeeded, and only when configured.
                            ModelledHDFFileHandler.InsertHDFFileIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                            logger.Debug("Hdf file inserted into database: " + filePath);
                            if (config.ExtractTimeSeries)
                                ModelledHDFFileHandler.ExtractTimeseriesIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in insert or extraction deletes the file, so the next run
                        // finds it missing and downloads it again instead of skipping the window.
                        logger.Error("Error inserting hdf file into database/extract: " + filePath, ex);
                        if (File.Exists(filePath)) FileHandler.DeleteFileSafe(filePath);
                    }
                }
            }
        }
        #endregion

        #region MOHID

        /// <summary>
        /// Fetches two files per window, a hydrodynamic file and a water properties file. Each
        /// comes from a per-window folder on the server and goes into a matching local subfolder.
        /// </summary>
        public static void DownloadMohid(PelriRio config)
        {
            logger = LogManager.GetLogger(typeof(PelriRioHandler));

            for (int i = 0; i < 4; i++)
            {
                // The window label, <day i>_<day i+1>, names both the local subfolder and the
                // remote folder.
                string data = DateTime.Today.AddDays(i).ToString("yyyy-MM-dd") + "_" + DateTime.Today.AddDays(i + 1).ToString("yyyy-MM-dd");
                string filePath = Path.Combine(config.StorageDirectory, data, "Hydrodynamic_Surface.hdf5");
                string filePath2 = Path.Combine(config.StorageDirectory, data, "WaterProperties_Surface.hdf5");
                // Undersized leftovers are deleted here whether or not a refresh is forced. The
                // single-file methods check size only when they are about to skip.
                if (File.Exists(filePath) && new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                {
                    logger.Debug("FTP - File Check: The file is below Minimun Size. The file will be deleted: " + filePath);
                    FileHandler.DeleteFileSafe(filePath);
                }

                if (File.Exists(filePath2) && new System.IO.FileInfo(filePath2).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                {
                    logger.Debug("FTP - File Check: The file is below Minimun Size. The file will be deleted: " + filePath2);
                    FileHandler.DeleteFileSafe(filePath2);
                }

                // The window is skipped only when both files are present. If either is missing,
                // both downloads are tried, and downloadFromFtp decides for each file whether the
                // existing copy is current.
                if (!config.GetTheMostRecentFileFromFTP && File.Exists(Path.Combine(config.StorageDirectory, filePath)) && File.Exists(Path.Combine(config.StorageDirectory, filePath2)))
                    continue;

                // A failure to create the folder is only logged. The FileStream creation inside
                // downloadFromFtp then fails, and that file is reported as not downloaded.
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    try
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error while creating Mohid base folder: " + Path.GetDirectoryName(filePath) + "\n", ex);
                    }
                }

                string ftpAdress = "ftp://" + config.FTPHost + "/PCOMS_MOHID/" + data + "/" + Path.GetFileName(filePath);
                string ftpAdress2 = "ftp://" + config.FTPHost + "/PCOMS_MOHID/" + data + "/" + Path.GetFileName(filePath2);

                // Both downloads run whatever the other's result, and each flag gates only its own
                // insert below, so one file can be inserted while the other is not.
                bool downloadHydro = downloadFromFtp(config, ftpAdress, filePath);
                bool downloadProp = downloadFromFtp(config, ftpAdress2, filePath2);

                // Create model domain
                ModelDomain currentModelDomain;
                // Unlike the MM5 and WW3 loops, this lookup runs even when both downloads returned
                // false. It creates the domain with type MOHID if it is missing.
                using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    IOperationalDAL dal = new OperationalDAL(scope);
                    currentModelDomain = dal.ModelDomain.GetByName(config.ModelDomainName);
                    if (currentModelDomain == null)
                    {
                        currentModelDomain = new ModelDomain(config.ModelDomainName, ModelDomain.ModelTypes.MOHID);
                        scope.Save(currentModelDomain);
                    }
                }

                #region Insert file 1
                if (downloadHydro && config.InsertIntoDatabase)
                {
                    try
                    {
                        // The first file follows the same post-download size rule as the other
                        // methods: below the configured minimum it is deleted instead of inserted.
                        if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                        {
                            logger.Warn("HDF File is to small ( " + new System.IO.FileInfo(filePath).Length + "b)  : " + filePath);
                            FileHandler.DeleteFileSafe(filePath);
                        }
                        else
                        {
                            ModelledHDFFileHandler.InsertHDFFileIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                            logger.Debug("Hdf file inserted into database: " + filePath);
                            if (config.ExtractTimeSeries)
                                ModelledHDFFileHandler.ExtractTimeseriesIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error inserting hdf file into database/extract: " + filePath, ex);
                        // A failed insert removes only this file; the water properties file is
                        // handled on its own below.
                        if (File.Exists(filePath)) FileHandler.DeleteFileSafe(filePath);
                    }
                }
                #endregion

                #region Insert file 2

                if (downloadProp && config.InsertIntoDatabase)
                {
                    try
                    {
                        // The water properties file must reach three times the configured minimum.
                        // With a minimum of 1,000,000 bytes, a 2,500,000 byte file is deleted and
                        // not inserted.
                        if (new System.IO.FileInfo(filePath2).Length < 3 * config.FtpMinimumDownloadFileSizeWithoutError)
                        {
                            logger.Warn("HDF File is to small ( " + new System.IO.FileInfo(filePath2).Length + "b)  : " + filePath2);
                            FileHandler.DeleteFileSafe(filePath2);
                        }
                        else
                        {
                            ModelledHDFFileHandler.InsertHDFFileIntoDB(filePath2, currentModelDomain, new TimeSpan(0));
                            logger.Debug("Hdf file inserted into database: " + filePath2);
                            if (config.ExtractTimeSeries)
                                ModelledHDFFileHandler.ExtractTimeseriesIntoDB(filePath2, currentModelDomain, new TimeSpan(0));
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error inserting hdf file into database/extract: " + filePath2, ex);
                        // A failed insert here removes only the water properties file, leaving the
                        // hydrodynamic file in place.
                        if (File.Exists(filePath2)) FileHandler.DeleteFileSafe(filePath2);
                    }
                }

                #endregion
            }
        }

        #endregion

        #region METEO_WW3

        /// <summary>
        /// Same four-window flow as DownloadMm5, but with WW3 file names, the IST_WW3 server folder
        /// and model type WW3.
        /// </summary>
        public static void DownloadWw3(PelriRio config)
        {
            logger = LogManager.GetLogger(typeof(PelriRioHandler));
            for (int i = 0; i < 4; i++)
            {
                string dirPath = config.StorageDirectory;
                string filePath = Path.Combine(dirPath, "WW3_Portugal_" + DateTime.Today.AddDays(i).ToString("yyyy-MM-dd") + "_" + DateTime.Today.AddDays(i + 1).ToString("yyyy-MM-dd") + ".hdf5");
                // As in DownloadMm5, a present file at or above the minimum size skips this window
                // when no refresh is forced.
                if (!config.GetTheMostRecentFileFromFTP && File.Exists(filePath))
                {
                    if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                    {
                        logger.Debug("FTP - File Check: The file is below Minimun Size. The file will be deleted: " + filePath);
                        FileHandler.DeleteFileSafe(filePath);
                    }
                    else
                        continue;
                }

                string ftpAdress = "ftp://" + config.FTPHost + "/IST_WW3/" + Path.GetFileName(filePath);

                // A false result means either an error or an up-to-date local copy, and both skip
                // the database step.
                if (!downloadFromFtp(config, ftpAdress, filePath))
                    continue;

                ModelDomain currentModelDomain;
                using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    IOperationalDAL dal = new OperationalDAL(scope);
                    currentModelDomain = dal.ModelDomain.GetByName(config.ModelDomainName);
                    if (currentModelDomain == null)
                    {
                        // The domain is created with type WW3 only when no domain with the
                        // configured name exists yet.
                        currentModelDomain = new ModelDomain(config.ModelDomainName, ModelDomain.ModelTypes.WW3);
                        scope.Save(currentModelDomain);
                    }
                }

                if (config.InsertIntoDatabase)
                {
                    try
                    {
                        if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                        {
                            logger.Warn("HDF File is to small ( " + new System.IO.FileInfo(filePath).Length + "b)  : " + filePath);
                            FileHandler.DeleteFileSafe(filePath);
                        }
                        else
                        {
                            ModelledHDFFileHandler.InsertHDFFileIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                            logger.Debug("Hdf file inserted into database: " + filePath);
                            if (config.ExtractTimeSeries)
                                ModelledHDFFileHandler.ExtractTimeseriesIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error inserting hdf file into database/extract: " + filePath, ex);
                        // Deleting the file after a failed insert makes the next run treat this
                        // window as missing.
                        if (File.Exists(filePath)) FileHandler.DeleteFileSafe(filePath);
                    }
                }
            }
        }
        #endregion

        #region QCONDE

        /// <param name="config"></param>
        public static void DownloadCalmetQuintaDoConde(PelriRio config)
        {
            // Handles a single file for today only, named with yyyyMMdd and a _00 suffix, so it
            // returns where the multi-day methods would continue.
            logger = LogManager.GetLogger(typeof(PelriRioHandler));

            string filePath = Path.Combine(config.StorageDirectory, "Hydro_CalmetQuintaConde_" + DateTime.Today.ToString("yyyyMMdd") + "_00.hdf5");
            // A present file of sufficient size ends the method unless a refresh is forced.
            if (!config.GetTheMostRecentFileFromFTP && File.Exists(filePath))
            {
                if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                {
                    logger.Debug("FTP - File Check: The file is below Minimun Size. The file will be deleted: " + filePath);
                    FileHandler.DeleteFileSafe(filePath);
                }
                else
                    return;
            }

            // The file is requested from the simarsul/ToMohidLagrangian folder under the same file
            // name.
            string ftpAdress = "ftp://" + config.FTPHost + "/simarsul/ToMohidLagrangian/" + Path.GetFileName(filePath);

            if (!downloadFromFtp(config, ftpAdress, filePath))
                return;

            ModelDomain currentModelDomain;
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                currentModelDomain = dal.ModelDomain.GetByName(config.ModelDomainName);
                if (currentModelDomain == null)
                {
                    // When the configured name is not found, the domain is created with model type
                    // CalmetSimarsul.
                    currentModelDomain = new ModelDomain(config.ModelDomainName, ModelDomain.ModelTypes.CalmetSimarsul);
                    scope.Save(currentModelDomain);
                }
            }

            if (config.InsertIntoDatabase)
            {
                try
                {
                    // A file below the minimum after download is deleted and not inserted.
                    if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                    {
                        logger.Warn("HDF File is to small ( " + new System.IO.FileInfo(filePath).Length + "b)  : " + filePath);
                        FileHandler.DeleteFileSafe(filePath);
                    }
                    else
                    {
                        ModelledHDFFileHandler.InsertHDFFileIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                        logger.Debug("Hdf file inserted into database: " + filePath);
                        if (config.ExtractTimeSeries)
                            ModelledHDFFileHandler.ExtractTimeseriesIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error inserting hdf file into database/extract: " + filePath, ex);
                    // A failed insert or extraction removes the file so the next run downloads it
                    // again.
                    if (File.Exists(filePath)) FileHandler.DeleteFileSafe(filePath);
                }
            }
        }
        #endregion

        #region WRF_TEJO

        /// <param name="config"></param>
        public static void DownloadWrfTejo(PelriRio config)
        {
            // Same single-file flow as DownloadCalmetQuintaDoConde but for the Hydro_WRF_ file
            // name. It uses the same server folder and creates a missing domain with the same
            // CalmetSimarsul model type.
            logger = LogManager.GetLogger(typeof(PelriRioHandler));

            string filePath = Path.Combine(config.StorageDirectory, "Hydro_WRF_" + DateTime.Today.ToString("yyyyMMdd") + "_00.hdf5");
            if (!config.GetTheMostRecentFileFromFTP && File.Exists(filePath))
            {
                if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                {
                    logger.Debug("FTP - File Check: The file is below Minimun Size. The file will be deleted: " + filePath);
                    FileHandler.DeleteFileSafe(filePath);
                }
                else
                    return;
            }

            string ftpAdress = "ftp://" + config.FTPHost + "/simarsul/ToMohidLagrangian/" + Path.GetFileName(filePath);

            // Returns early when the download failed or the local copy is already current.
            if (!downloadFromFtp(config, ftpAdress, filePath))
                return;

            ModelDomain currentModelDomain;
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                currentModelDomain = dal.ModelDomain.GetByName(config.ModelDomainName);
                if (currentModelDomain == null)
                {
                    currentModelDomain = new ModelDomain(config.ModelDomainName, ModelDomain.ModelTypes.CalmetSimarsul);
                    scope.Save(currentModelDomain);
                }
            }

            if (config.InsertIntoDatabase)
            {
                try
                {
                    if (new System.IO.FileInfo(filePath).Length < config.FtpMinimumDownloadFileSizeWithoutError)
                    {
                        logger.Warn("HDF File is to small ( " + new System.IO.FileInfo(filePath).Length + "b)  : " + filePath);
                        FileHandler.DeleteFileSafe(filePath);
                    }
                    else
                    {
                        ModelledHDFFileHandler.InsertHDFFileIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                        logger.Debug("Hdf file inserted into database: " + filePath);
                        if (config.ExtractTimeSeries)
                            ModelledHDFFileHandler.ExtractTimeseriesIntoDB(filePath, currentModelDomain, new TimeSpan(0));
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error inserting hdf file into database/extract: " + filePath, ex);
                    // As in the other methods, removing the file after a failed insert lets the
                    // next run fetch it again.
                    if (File.Exists(filePath)) FileHandler.DeleteFileSafe(filePath);
                }
            }
        }
        #endregion




        #region AUX_FUNCTIONS

        /// <summary>
        /// Returns true only when a new copy was fully written to destinationFile. It returns false
        /// for an up-to-date local file, a failed delete, a failed file creation and every caught
        /// error, and callers use this result to decide whether to insert.
        /// </summary>
        private static bool downloadFromFtp(PelriRio config, string ftpFileAdress, string destinationFile)
        {
            try
            {
                // When a local copy exists, an MDTM request compares the server timestamp with the
                // file's last write time before anything is downloaded.
                if (File.Exists(destinationFile)) //If file exists, the data in the site will be used to confirm the
                {
                    logger.Debug("FTP: Check if the site on server is recent");

                    //Checking the site ctreation time on server
                    FtpWebRequest requestSiteTime = (FtpWebRequest)WebRequest.Create(ftpFileAdress);
                    requestSiteTime.Credentials = new NetworkCredential(config.FTPUsername, config.FTPPassword);
                    requestSiteTime.Method = WebRequestMethods.Ftp.GetDateTimestamp; //MDTM to get the creation time
                    requestSiteTime.UsePassive = config.FTPUsePassiveMode;
                    requestSiteTime.EnableSsl = config.FTPEnableSsl;
                    requestSiteTime.Timeout = config.FTPTimeOut;
                    if (config.FTPEnableProxy)
                    {
                        // Proxy credentials are set only when both login and password are given.
                        requestSiteTime.Proxy = new WebProxy(config.FTPProxyHost);
                        if (!string.IsNullOrEmpty(config.FTPProxyLogin) && !string.IsNullOrEmpty(config.FTPProxyPassword)) requestSiteTime.Proxy.Credentials = new NetworkCredential(config.FTPProxyLogin, config.FTPProxyPassword);
                    }
                    using (FtpWebResponse resSiteTime = (FtpWebResponse)requestSiteTime.GetResponse())
                    {
                        // Only a strictly newer server time triggers replacement. A server time of
                        // 10:30 against a local 10:45 returns false without downloading; 11:00
                        // deletes the local file first.
                        if (DateTime.Compare(resSiteTime.LastModified, new System.IO.FileInfo(destinationFile).LastWriteTime) > 0)
                        {
                            logger.Debug("The file on the FTP is newer. The file from disc will be replaced");
                            // If the old file cannot be deleted, the method stops here, so the
                            // stale copy stays and no insert happens.
                            if (!CalviNor.Utils.FileHandler.DeleteFileSafe(destinationFile))
                            {
                                logger.Error("The file was not deleted [1].");
                                return false;
                            }
                        }
                        else
                        {
                            logger.Debug("The file in disc is up to date.");
                            return false; // There is no need to replace the file in the disc with the one in the server
                        }
                    }

                }

                logger.Debug("FTP: (try to) Get file from FTP : " + ftpFileAdress);
                // A second request with the same credentials, passive mode, SSL, timeout and proxy
                // settings performs the actual download.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFileAdress);
                request.Credentials = new NetworkCredential(config.FTPUsername, config.FTPPassword);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UsePassive = config.FTPUsePassiveMode;
                request.EnableSsl = config.FTPEnableSsl;
                request.Timeout = config.FTPTimeOut;
                if (config.FTPEnableProxy)
                {
                    request.Proxy = new WebProxy(config.FTPProxyHost);
                    if (!string.IsNullOrEmpty(config.FTPProxyLogin) && !string.IsNullOrEmpty(config.FTPProxyPassword)) request.Proxy.Credentials = new NetworkCredential(config.FTPProxyLogin, config.FTPProxyPassword);
                }

                logger.Debug("The file will be downloaded to: " + destinationFile);
                // The response stream is disposed when the using block ends, on whichever path
                // leaves it.
                using (System.IO.Stream responseStream = request.GetResponse().GetResponseStream())
                {
                    FileStream writeStream;
                    try
                    {
                        // FileMode.Create truncates any file that is already there. If the
                        // transfer fails part way, the partial file is closed and removed below.
                        writeStream = new System.IO.FileStream(destinationFile, FileMode.Create);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error while creating the destination file.", ex);
                        return false;
                    }


                    int BytesRead;
                    // Copies in 2048-byte chunks until Read returns 0, which marks the end of the
                    // remote data.
                    byte[] buffer = new byte[2048];
                    try
                    {
                        while (true)
                        {
                            BytesRead = responseStream.Read(buffer, 0, buffer.Length);
                            if (BytesRead == 0)
                                break;
                            writeStream.Write(buffer, 0, BytesRead);
                        }
                    }
                    catch
                    {
                        // If Read or Write throws, the stream is closed and the partial file is
                        // removed before the error reaches the handlers below.
                        writeStream.Dispose();
                        CalviNor.Utils.FileHandler.DeleteFileSafe(destinationFile);
                        throw;
                    }
                    // The file is closed before success is reported, so the data is flushed before
                    // any caller reads it.
                    writeStream.Close();
                    writeStream.Dispose();
                }

            }
            catch (WebException ex)
            {
                // The error branches below match on the exact exception message text. A message
                // that matches none of them falls through to the general cleanup at the end of
                // this block.
                logger.Warn("FTP: Error downloading on server: " + ex.Message);

                if (ex.Message.Equals("The remote server returned an error: (550) File unavailable (e.g., file not found, no access)."))
                {
                    try
                    {
                        FtpWebResponse ftpResponse = (FtpWebResponse)ex.Response;
                        // When the response really carries status 550, the file is treated as
                        // absent on the server and the method gives up on it.
                        if (ftpResponse.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                        {
                            logger.Debug("FTP: File not found on server: " + Path.GetFileName(destinationFile));
                            // A local file is deleted only if it was created within the last ten
                            // minutes. A file created at 10:55 with the failure at 11:02 is
                            // removed, while one created at 10:40 is kept.
                            if (File.Exists(destinationFile) && DateTime.Compare(new System.IO.FileInfo(destinationFile).CreationTime, System.DateTime.Now.AddMinutes(-10)) >= 0)
                                CalviNor.Utils.FileHandler.DeleteFileSafe(destinationFile);
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                        // If the response cannot be read as an FTP response, the 550 message alone
                        // is taken as enough, and the same ten-minute cleanup applies.
                        logger.Debug("The remote server returned an error: (550) File unavailable (e.g., file not found, no access).\nFile: " + Path.GetFileName(destinationFile));
                        if (File.Exists(destinationFile) && DateTime.Compare(new System.IO.FileInfo(destinationFile).CreationTime, System.DateTime.Now.AddMinutes(-10)) >= 0)
                            CalviNor.Utils.FileHandler.DeleteFileSafe(destinationFile);

                        return false;
                    }
                }

                // A 530 reply is logged as an authentication problem and cleaned up by the same
                // ten-minute rule.
                if (ex.Message.Equals("The remote server returned an error: (530) Not logged in."))
                {
                    logger.Debug("FTP: Error on authentication! Possible causes:\n\t1) FTP not avaiable;\n\t2) Wrong Username/Password;\n\t3) Try to change de UsePassive to true/false.\n\n", ex);

                    if (File.Exists(destinationFile) && DateTime.Compare(new System.IO.FileInfo(destinationFile).CreationTime, System.DateTime.Now.AddMinutes(-10)) >= 0)
                        CalviNor.Utils.FileHandler.DeleteFileSafe(destinationFile);

                    return false;
                }

                // Other WebExceptions end here with the same cleanup, including a 550 message
                // whose status code differs.
                if (File.Exists(destinationFile) && DateTime.Compare(new System.IO.FileInfo(destinationFile).CreationTime, System.DateTime.Now.AddMinutes(-10)) >= 0)
                    CalviNor.Utils.FileHandler.DeleteFileSafe(destinationFile);

                return false;

            }
            catch (Exception ex)
            {
                // Non-web errors, such as a write failure rethrown from the copy loop, are logged
                // at Error level and cleaned up by the same rule.
                logger.Error("FTP: Error on fetching files! Possible causes:\n\t1) FTP not avaiable;\n\t2) Try to change de UsePassive to true/false.\n\n", ex);

                if (File.Exists(destinationFile) && DateTime.Compare(new System.IO.FileInfo(destinationFile).CreationTime, System.DateTime.Now.AddMinutes(-10)) >= 0)
                    CalviNor.Utils.FileHandler.DeleteFileSafe(destinationFile);

                return false;
            }
            // Reached only after the whole remote stream was copied and the file closed.
            return true;
        }


        #endregion


        #region MOHID NOVOS

        /// <summary>
        /// Fixed domain name and source for the Tagus forecast. The domain name also selects the X
        /// and Y values used in conversion.
        /// </summary>
        internal static void DownloadMohidTejo(PelriRio downloader, IProgress<Tuple<int, string>> progressArgument)
        {
            string modelDomainName = "MOHID_Tagus";
            string url = "http://opendap.mohid.com:8080/thredds/fileServer/IST_MOHID_BIO_DATA/TAGUSESTUARY_200M_1L_1H/FORECAST/Latest.nc";
            downloadFileFromIstThredds(downloader, modelDomainName, url, progressArgument);
        }
        /// <summary>
        /// Downloads the latest NetCDF forecast once per forecast cycle, waits for it, converts it
        /// to HDF5 and can insert it. Every exception, including a rethrown conversion failure,
        /// ends in the outer catch and is only logged.
        /// </summary>
        private static void downloadFileFromIstThredds(PelriRio downloader, string modelDomainName, string url, IProgress<Tuple<int, string>> progressArgument)
        {
            progress = progressArgument;
            logger = LogManager.GetLogger(typeof(PelriRioHandler));
            try
            {
                string day, hour;

                DateTime now = DateTime.Now;
                // Picks the cycle label from the local hour. Before 07:00 it names yesterday's
                // 1200 run, from 07:00 to 18:59 today's 0000 run, and from 19:00 today's 1200 run.
                // At 05:00 the label is <yesterday>1200; at 20:00 it is <today>1200.
                if (now.Hour < 7)
                {
                    day = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
                    hour = "1200";
                }
                else if (now.Hour < 7 + 12)
                {
                    day = DateTime.Now.ToString("yyyyMMdd");
                    hour = "0000";
                }
                else
                {
                    day = DateTime.Now.ToString("yyyyMMdd");
                    hour = "1200";
                }

                // The cycle label makes the file name unique per cycle. If the file already
                // exists, the method does nothing: it neither downloads nor reports progress.
                destinationName = Path.Combine(downloader.StorageDirectory, modelDomainName + "_" + day + hour + ".nc");
                if (!File.Exists(destinationName))
                {
                    // Each call replaces the shared semaphore, so the completion handler releases
                    // the one that belongs to the latest call.
                    _semaphore = new Semaphore(0, 1);

                    using (WebClient webClient = new WebClient())
                    {
                        // Handlers are attached before DownloadFileAsync starts, so the completion
                        // event cannot be missed.
                        webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
                        webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
                        webClient.DownloadFileAsync(new Uri(url), destinationName);

                        logger.Info("Downloading file: " + destinationName);

                        // Waits up to FTPTimeOut minutes for the completion handler. Conversion
                        // runs only if the wait succeeded and the file survived the handler's
                        // error and size checks.
                        if (_semaphore.WaitOne(TimeSpan.FromMinutes(downloader.FTPTimeOut)) && File.Exists(destinationName))
                        {
#region Convert To HDF5
                            // The HDF5 output uses the same stem as the NetCDF file, so both are
                            // keyed to the same cycle.
                            string histPath = Path.Combine(downloader.StorageDirectory, modelDomainName + "_" + day + hour + ".hdf5");
                            try
                            {
                                // Start Converting to HDF5 format
                                // CancellationToken = default(CancellationToken) will do nothing, no need to actually pass, just if we have a work around to cancel

                                var cancellationToken = default(CancellationToken);
                                Dictionary<string, Parameter> parameters = new Dictionary<string, Parameter>();
                                using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
                                {
                                    // Maps the converter's variable keys (u, v, vm, ssh,
                                    // temperature, salinity) to parameters that ParameterManager
                                    // resolves by name within one session.
                                    parameters.Add("u", ParameterManager.Instance.CheckParameterExistenceInDb(scope, "velocity U"));
                                    parameters.Add("v", ParameterManager.Instance.CheckParameterExistenceInDb(scope, "velocity V"));
                                    parameters.Add("vm", ParameterManager.Instance.CheckParameterExistenceInDb(scope, "velocity modulus"));
                                    parameters.Add("ssh", ParameterManager.Instance.CheckParameterExistenceInDb(scope, "water level"));
                                    parameters.Add("temperature", ParameterManager.Instance.CheckParameterExistenceInDb(scope, "temperature"));
                                    parameters.Add("salinity", ParameterManager.Instance.CheckParameterExistenceInDb(scope, "salinity"));
                                }

                                int X = 0, Y = 0;


                                // The X and Y values passed to the converter are fixed per domain.
                                // Any other name throws NotSupportedException, which the catch
                                // below handles like a conversion failure.
                                switch (modelDomainName)
                                {
                                    case "MOHID_Tagus":
                                        X = 351;
                                        Y = 405;
                                        break;
                                    case "MOHID_LaRochelle":
                                        X = 295;
                                        Y = 260;
                                        break;
                                    default:
                                        throw new NotSupportedException("Unknown model domain");

                                }
                                // Reads the .nc file and writes histPath, reporting through the
                                // same progress sink that the completion handler uses.
                                HDFFileHandler.ConvertMohidThreddsToHdf5(destinationName, histPath, parameters, X, Y, progress, cancellationToken);
                                // End Converting to HDF5 format

                                if (downloader.InsertIntoDatabase)
                                {
                                    #region Create model domain
                                    // Looks up the domain by the fixed name and creates it with
                                    // type MOHID when absent, as the FTP methods do.
                                    ModelDomain currentModelDomain;
                                    using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
                                    {
                                        IOperationalDAL dal = new OperationalDAL(scope);
                                        currentModelDomain = dal.ModelDomain.GetByName(modelDomainName);
                                        if (currentModelDomain == null)
                                        {
                                            currentModelDomain = new ModelDomain(modelDomainName, ModelDomain.ModelTypes.MOHID);
                                            scope.Save(currentModelDomain);
                                        }
                                    }
                                    #endregion
                                    // Inserts the converted HDF5 file, not the .nc download.
                                    ModelledHDFFileHandler.InsertHDFFileIntoDB(histPath, currentModelDomain, new TimeSpan(0));
                                    if (downloader.ExtractTimeSeries)
                                        ModelledHDFFileHandler.ExtractTimeseriesIntoDB(histPath, currentModelDomain, new TimeSpan(0));
                                }
                            }
                            catch (Exception ex)
                            {
                                // On a failed conversion or insert, both the HDF5 output and the
                                // .nc file are removed, so a later run retries this cycle.
                                logger.Warn("Error converting or inserting MOHID File: " + histPath, ex);
                                if (File.Exists(histPath))
                                    File.Delete(histPath);
                                deleteDestinationFile();
                                // Rethrowing skips the success report and lands in the outer
                                // catch, which only logs.
                                throw;
                            }
#endregion

                            // Reached only when the conversion and insert succeeded.
                            progress.Report(new Tuple<int, string>(100, "Finished - Success"));
                        }
                        else
                        {
                            // Reached after a timeout or a missing file. Any transfer still
                            // running is asked to stop, and a cancelled completion makes the
                            // handler delete the partial file and report a timeout.
                            webClient.CancelAsync();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is only logged; the caller receives no exception from this method.
                logger.Error("Unknown exception during Nordano Download", ex);
            }
        }

        /// <summary>
        /// Same flow as DownloadMohidTejo, with the La Rochelle domain name and source.
        /// </summary>
        internal static void DownloadMohidLaRochelle(PelriRio downloader, IProgress<Tuple<int, string>> progressArgument)
        {
            string modelDomainName = "MOHID_LaRochelle";

            string url = @"http://opendap.mohid.com:8080/thredds/fileServer/IST_MOHID_HYDRO_DATA/LAROCHELLEL3_0.0044DEG_30L_1H/FORECAST/Latest.nc";

            downloadFileFromIstThredds(downloader, modelDomainName, url, progressArgument);
        }

        private static void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Progress events are received but ignored. Progress is reported only on completion
            // and by the converter.
            return;
        }

        /// <summary>
        /// Completion handler for the THREDDS download; it is the only place that releases
        /// _semaphore, and it also releases it after a failed or incomplete transfer.
        /// It reads the static destinationName and progress, which the last caller of
        /// downloadFileFromIstThredds overwrote, so two downloads running at once share these
        /// fields.
        /// </summary>
        private static void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cancellation comes only from the CancelAsync call made after the wait ended, so this
            // branch does not release the semaphore. An error does release it, so the waiting
            // thread wakes at once and, finding no file, skips conversion.
            if (e.Cancelled || e.Error != null)
            {
                logger.Info("Deleting file after timeout: ");
                deleteDestinationFile();
                if (e.Cancelled)
                    progress.Report(new Tuple<int, string>(100, "Finished - Timeout"));
                else
                {
                    progress.Report(new Tuple<int, string>(100, "Finished - Error "));
                    _semaphore.Release();
                }
            }
            else
            {
                // A finished download under 30 MB (31457280 = 30 * 1024 * 1024 bytes) is taken as
                // truncated and deleted; the semaphore is released and the waiting thread, finding
                // no file, skips the conversion.
                if (new FileInfo(destinationName).Length < 31457280)    //30MB
                {
                    deleteDestinationFile();
                    progress.Report(new Tuple<int, string>(100, "Finished - File Incomplete"));
                    _semaphore.Release();
                }
                else
                {
                    // A complete download of at least 30 MB is left in place, and releasing the
                    // semaphore lets the waiting thread go on to conversion.
                    _semaphore.Release();
                }
            }
        }

        /// <summary>
        /// Deletes whatever path destinationName holds at call time. Errors are logged instead of
        /// thrown, so its callers in the completion handler and in the conversion catch carry on.
        /// </summary>
        private static void deleteDestinationFile()
        {
            try
            {
                if (File.Exists(destinationName))
                    File.Delete(destinationName);
            }
            catch (Exception ex)
            {
                logger.Error("Error deleting file: " + destinationName, ex);
            }
        }
        #endregion
    }
}
