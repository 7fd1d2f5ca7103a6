/*
 * Runs as a scheduled job that downloads the newest WRF HDF5 file from an FTP directory into the
 * model domain's storage folder. Once the download succeeds, it can insert the file and its time
 * series into the database. Execute reloads the domain and sets FTPInfo before downloadFiles reads
 * it. A static flag keeps a second call in the same process from overlapping one in progress. Load
 * and Save round-trip the job object through XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalviNor.Shared.Business;
using CalviNor.Utils;
using CalviNor.Utils.Progress;
using Common.Logging;
using FTP;
using System.Xml.Serialization;
using System.IO;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using Quartz;

namespace MOHID.Operational.Business
{
    [Serializable]
    public class WRF_LisboaDownloader : IJob
    {
        #region Properties

        private FTPConnectionInfo _FTPInfo;

        private FTPConnectionInfo FTPInfo
        {
            get { return _FTPInfo; }
            set { _FTPInfo = value; }
        }

        #endregion Properties

        #region Constructor

        public WRF_LisboaDownloader()
        {
        }

        #endregion Constructor

        /// <summary>
        /// Shared by every instance of this type; it is set back to false only at the end of
        /// Execute.
        /// </summary>
        private static bool running = false;

        #region IJob Members

        public Task Execute(IJobExecutionContext context)
        {
            ILog logger = LogManager.GetLogger(typeof(WRF_LisboaDownloader));
            // Returns without touching the status when another call is still in progress.
            if (running)
            {
                logger.Info("WRF Downloader already running");
                return Task.CompletedTask;
            }
            logger.Info("Starting WRF Downloader");


            JobDataMap data = context.MergedJobDataMap;
            ModelDomain md = null;
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                var shDal = new CalviNor.Shared.DAL.SharedDAL(scope);
                // Uses the job data's domain only for its ID and reloads the entity so the FTP
                // settings and storage path are current.
                md = dal.ModelDomain.GetByID(((ModelDomain) data["ModelDomain"]).ID);
                FTPInfo = md.FTPConnectionInfo;
            }

            var ps = (ProgressStatus) data["ProgressStatus"];

            ps.StatusDescription = string.Format("Last run at:{0}\n", context.FireTimeUtc);
            ps.StatusDescription += string.Format("Next run at:{0}\n", context.NextFireTimeUtc.GetValueOrDefault(DateTime.MinValue));

            string wrfFile;
            // Inserts only when a file was actually downloaded in this run and the connection
            // settings ask for database insertion.
            if (downloadFiles(ps, md, out wrfFile) && FTPInfo.InsertIntoDataBase)
            {
                try
                {

                    ModelledHDFFileHandler.InsertHDFFileIntoDB(wrfFile, md, TimeSpan.FromHours(md.SpinUpHours));

                    if (FTPInfo.ExtractTimeSeries)
                        ModelledHDFFileHandler.ExtractTimeseriesIntoDB(wrfFile, md, TimeSpan.FromHours(md.SpinUpHours));
                    RecentEventsManager.LogEvent("Downloaded file from " + md.Name);

                    
                }
                catch (Exception ex)
                {
                    logger.Error("Error inserting into DB " + wrfFile, ex);

                    // Deleting the file after a failed insert lets a later run download it again,
                    // because downloadFiles keeps an existing local file only when the database
                    // already knows its path.
                    if (File.Exists(wrfFile))
                    {
                        try
                        {
                            File.Delete(wrfFile);
                        }
                        catch (Exception ex1)
                        {
                            logger.Error("Error deleting file " + wrfFile, ex1);
                        }
                    }
                }
            }
            logger.Info("Finishing WRF Downloader");
            running = false;
            return Task.CompletedTask;
        }

        #endregion IJob Members

        #region private methods

        /// <summary>
        /// Returns true only when the newest matching server file was downloaded to targetFile in
        /// this run.
        /// </summary>
        private bool downloadFiles(ProgressStatus status,ModelDomain md, out string targetFile)
        {
            targetFile = string.Empty;
            try
            {
                status.PercentageCompleted = 0;
                var _ftp = new FTPclient(FTPInfo.FTPHost, FTPInfo.Username, FTPInfo.Password);
                _ftp.UsePassive = true;
                _ftp.CurrentDirectory = FTPInfo.FTPDirectory;
                var files = _ftp.ListDirectory(_ftp.CurrentDirectory);
                // Keeps only names that start with WRF-3km_ and end with .hdf5; the last entry in
                // the server's listing order is taken as the newest. An empty list makes the index
                // throw, which the catch turns into false.
                files = (from obj in files
                         where obj.StartsWith("WRF-3km_") && obj.EndsWith(".hdf5")
                         select obj).ToList();
                status.PercentageCompleted = 5;
                targetFile = Path.Combine(md.StorageDirectory, files[files.Count - 1]);
                status.TaskName = "Downloading File:" + targetFile;
                status.StatusDescription += status.TaskName + "\n";
                // An existing local file counts as done only if the database has a record with its
                // path; otherwise it is deleted and downloaded again.
                if (File.Exists(targetFile))
                {
                    using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
                    {
                        IOperationalDAL dal = new OperationalDAL(scope);
                        //Check if file is in DB
                        if (dal.HDFFile.GetByPath(targetFile) != null)
                            return false;
                        try
                        {
                            File.Delete(targetFile);
                        }
                        catch (Exception ex1)
                        {
                            ILog log = LogManager.GetLogger(typeof(WRF_LisboaDownloader));
                            log.Error("Error deleting file " + targetFile, ex1);
                        }
                    }
                }

                // Percentage is set to 100 whether or not the FTP client reports success; only the
                // return value tells the caller.
                if (
                   _ftp.Download(FTPInfo.FTPDirectory + "/" + files[files.Count - 1], targetFile, true))
                {
                    status.PercentageCompleted = 100;
                    return true;
                }
                else
                {
                    status.PercentageCompleted = 100;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(typeof(WRF_LisboaDownloader));
                log.Error("Error downloading", ex);
                status.StatusDescription += "Error downloading " + ex.Message + "\n";
                // Removes a partly downloaded file only when a target path had already been
                // chosen.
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

        #endregion private methods

        #region Serialisation

        /// <summary>
        /// Any failure to open or read the file, or to deserialize it, yields a new default
        /// instance instead of an exception.
        /// </summary>
        public static WRF_LisboaDownloader Load(string filename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(WRF_LisboaDownloader));
                StreamReader reader = File.OpenText(filename);
                var loaded = (WRF_LisboaDownloader)serializer.Deserialize(reader);
                reader.Close();
                
                return loaded;
            }
            catch (Exception ex)
            {
                return new WRF_LisboaDownloader();
            }
        }

        /// <summary>
        /// XmlSerializer writes only public read/write members, so the private FTP settings are not
        /// part of the saved XML.
        /// </summary>
        public void Save(string filename)
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            StreamWriter writer = File.CreateText(filename);
            serializer.Serialize(writer, this);
            writer.Flush();
            writer.Close();
        }

        #endregion Serialisation
    }
}
