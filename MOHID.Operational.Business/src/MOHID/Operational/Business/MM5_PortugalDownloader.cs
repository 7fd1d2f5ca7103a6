/*
 * Downloads the newest "D3_*.hdf5" file from a model's FTP folder into its storage directory,
 * then, if the model's FTP settings ask for it, loads the file into the database and optionally
 * extracts time series from it. Quartz calls Execute, which reloads the model from the database,
 * keeps its FTP settings in a field for downloadFiles, and writes run times and progress into the
 * ProgressStatus taken from the job data. A static flag stops a second run from starting while one
 * is still active. If loading into the database fails, the local file is deleted so that a later
 * run downloads it again. Load and Save turn an instance into XML and back.
 */
namespace MOHID.Operational.Business
{
    using CalviNor.Shared.Business;
    using CalviNor.Shared.DAL;
    using CalviNor.Utils;
    using CalviNor.Utils.HDF;
    using CalviNor.Utils.Progress;
    using Common.Logging;
    using MOHID.Operational.DAL;
    using MOHID.Operational.Domain;
    using PT.FrameworkIntegration.DAL;
    using Quartz;
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    [Serializable]
    public class MM5_PortugalDownloader : IJob
    {
        /// <summary>
        /// Set by Execute before downloadFiles runs, because downloadFiles reads the host,
        /// credentials and remote folder from here.
        /// </summary>
        private FTPConnectionInfo FTPInfo;
        /// <summary>
        /// Static, so it is shared by every instance of the job: while one Execute is running, any
        /// other call only logs and returns.
        /// </summary>
        private static bool running = false;
        public MM5_PortugalDownloader()
        {

        }

        public Task Execute (IJobExecutionContext context)
        {
            // The finally block below clears the flag however the body ends, including when it
            // throws.
            ILog logger = LogManager.GetLogger(typeof(MM5_PortugalDownloader));
            if (running)
            {
                logger.Info("MM5 Downloader already running");
                return Task.CompletedTask;
            }
            running = true;
            try
            {
            logger.Info("Starting MM5 Downloader");
            JobDataMap jData = context.MergedJobDataMap;
            ModelDomain model = null;
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var op = new OperationalDAL(session);
                ISharedDAL shared = new SharedDAL(session);
                // Only the ID of the model in the job data is used; the full model, with its FTP
                // settings and storage directory, is read again from the database.
                model = op.ModelDomain.GetByID(((ModelDomain)jData["ModelDomain"]).ID);
                this.FTPInfo = model.FTPConnectionInfo;
            }

            ProgressStatus pStatus = (ProgressStatus)jData["ProgressStatus"];


            pStatus.StatusDescription = String.Format("Last run at:{0}\n", context.FireTimeUtc);
            // The description is replaced on each run and then only appended to. A missing next
            // fire time (no further run scheduled) shows as DateTime.MinValue.
            pStatus.StatusDescription+= String.Format("Next run at:{0}\n", context.NextFireTimeUtc??DateTime.MinValue);

            //Download Files
            string downloadedFileName;
            // True only when a new file was actually downloaded; a file already recorded in the
            // database, or any error, gives false and skips the database step.
            bool retVal = downloadFiles(pStatus, model, out downloadedFileName);
            if (retVal)
            {
                if (this.FTPInfo.InsertIntoDataBase)
                {
                    try
                    {
                        ModelledHDFFileHandler.InsertHDFFileIntoDB(downloadedFileName, 
                            model,
                            TimeSpan.FromHours(model.SpinUpHours));


                        if (FTPInfo.ExtractTimeSeries)
                        {
                            ModelledHDFFileHandler.ExtractTimeseriesIntoDB(downloadedFileName,
                                model, TimeSpan.FromHours(model.SpinUpHours));
                        }

                        RecentEventsManager.LogEvent("Downloaded file from " + model.Name);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error inserting into DB " + downloadedFileName, ex);

                        // If there were errors inserting the data then remove the file we already hold so that it can be downloaded again
                        if (File.Exists(downloadedFileName))
                        {
                            try
                            {
                                File.Delete(downloadedFileName);
                            }
                            catch (System.Exception ex2)
                            {
                                logger.Error("Error deleting file " + downloadedFileName, ex2);
                            }
                        }
                    }
                }
            }
            logger.Info("Finishing MM5 Downloader");
            }
            finally
            {
                running = false;
            }
            return Task.CompletedTask;
        }
        
        /// <summary>
        /// Returns true only when a new file was fetched. targetFile is empty until a remote name
        /// is chosen and checked, so the catch block can tell whether there is a local file to
        /// clean up.
        /// </summary>
        private bool downloadFiles(ProgressStatus status, ModelDomain md, out string targetFile)
        {
            targetFile = String.Empty;

            try
            {
                status.PercentageCompleted = 0;
                //Connect to it
                var mftp = new FTP.FTPclient(FTPInfo.FTPHost, FTPInfo.Username, FTPInfo.Password);

                //Set to use an passive connection
                mftp.UsePassive = true;

                //Set the current remote directory
                mftp.CurrentDirectory = FTPInfo.FTPDirectory;

                //Get a list of everythin in there
                IList<string> files = mftp.ListDirectory(mftp.CurrentDirectory);

                //Select the hdf5 files
                files = files.Where(obj => obj.StartsWith("D3_") && obj.EndsWith(".hdf5")).ToList();
                // The listing is not sorted here, so "last" means the last entry in the order the
                // server returns it. An empty list makes the index throw, which ends in the catch
                // block and returns false.
                status.PercentageCompleted = 5;

                string candidateFile = Path.Combine(md.StorageDirectory, files[files.Count - 1]);
                // A remote name containing "..\" or a rooted path would resolve outside
                // StorageDirectory; such a name is refused before anything is written.
                if (!IsInsideDirectory(md.StorageDirectory, candidateFile))
                {
                    var pathLogger = LogManager.GetLogger(typeof (MM5_PortugalDownloader));
                    pathLogger.Error("Remote entry resolves outside the storage directory: " + files[files.Count - 1]);
                    status.StatusDescription += "Error downloading " + files[files.Count - 1] + "\n";
                    return false;
                }
                targetFile = candidateFile;
                //Set the download status text
                status.TaskName = "Downloading File:" + targetFile;
                status.StatusDescription += status.TaskName + "\n";

                //Check and see if file has already been downloaded (but was not processed)
                if (System.IO.File.Exists(targetFile))
                {
                    using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
                    {
                        //Connect to the database
                        var op = new OperationalDAL(session);

                        //See if a file for that path has already been inserted in the database (file was processed)
                        var file = op.HDFFile.GetByPath(targetFile);
                        if(file != null)
                            return false;

                        //If the file was already downloaded but has not yet been processed then delete it so it can be redownloaded
                        try
                        {
                            System.IO.File.Delete(targetFile);
                        }
                        catch (System.Exception ex)
                        {
                            var logger = LogManager.GetLogger(typeof (MM5_PortugalDownloader));
                            logger.Error("Error deleting file " + targetFile, ex);
                        }
                    }

                }

                //If everythin went well download the file
                if (mftp.Download(FTPInfo.FTPDirectory + "/" + files[files.Count - 1], targetFile, true))
                {
                    // Progress is set to 100 whether the download succeeds or not, so the status
                    // never stays at 5 after a finished attempt.
                    status.PercentageCompleted = 100;
                    return true;
                }
                status.PercentageCompleted = 100;
                return false;
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(typeof (MM5_PortugalDownloader));
                logger.Error("Error downloading", ex);
                
                status.StatusDescription += "Error downloading " + ex.Message + "\n";

                //Something wrong happened... Clean the file leftover - if it exists
                if (targetFile != String.Empty && System.IO.File.Exists(targetFile))
                {
                    try
                    {
                        System.IO.File.Delete(targetFile);
                    }
                    catch (System.Exception ex2)
                    {
                        logger.Error("Error deleting file " + targetFile, ex2);
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Resolves both paths to absolute form and checks whether one starts with the other. The
        /// trailing separator stops a sibling with the same prefix from matching: with base
        /// "D:\data", "D:\data\a.hdf5" passes but "D:\data2\a.hdf5" does not. An empty or null base
        /// is read as the current directory, and the comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Any failure while opening or reading the XML, including a missing file, gives a new
        /// default instance instead of an exception.
        /// </summary>
        public static MM5_PortugalDownloader Load(string filename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MM5_PortugalDownloader));
                StreamReader reader = System.IO.File.OpenText(filename);
                MM5_PortugalDownloader op = (MM5_PortugalDownloader)serializer.Deserialize(reader);
                reader.Close();
                return op;
            }
            catch (Exception)
            {
                return new MM5_PortugalDownloader();
            }
        }

        /// <summary>
        /// Writes the public, XML-serializable state of this instance to filename, replacing any
        /// file already there.
        /// </summary>
        public void Save(string filename)
        {
            // Use an XmlSerializer to serialize the object in memory.
            XmlSerializer mySerializer = new XmlSerializer(GetType());
            StreamWriter writer = File.CreateText(filename);
            mySerializer.Serialize(writer, this);
            writer.Flush();
            writer.Close();
        }
    }

}
