/*
 * Downloads the newest dated Mercator folder from an FTP server, unpacks its .gz files, turns the
 * resulting .nc files into one HDF5 file with an external convert tool, and loads that file into
 * the database. Execute reloads the model, calls downloadFiles to fill a folder named after the
 * date, then runConvertToHDF5, and moves the HDF5 file up into the model's storage directory
 * before inserting it and deleting the dated folder. RunConvertTool writes the action file the
 * tool reads from its working folder and decides success from the log the tool writes there. A
 * static flag keeps runs from overlapping, and Load and Save give XML persistence.
 */
namespace MOHID.Operational.Business
{
    using CalviNor.Shared.Business;
    using CalviNor.Utils;
    using CalviNor.Utils.HDF;
    using CalviNor.Utils.Progress;
    using Common.Logging;
    using ICSharpCode.SharpZipLib.Core;
    using ICSharpCode.SharpZipLib.GZip;
    using MOHID.Operational.DAL;
    using MOHID.Operational.Domain;
    using PT.FrameworkIntegration.DAL;
    using Quartz;
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using MOHID.Operational.Configuration;
    using System.Collections.Generic;


    [Serializable]
    public class MercatorDownloader : IJob
    {
        /// <summary>
        /// Set from the model in Execute; downloadFiles reads host, login and remote folder from
        /// it, and Execute reads ExtractTimeSeries from it.
        /// </summary>
        private FTPConnectionInfo FTPInfo;
        /// <summary>
        /// Static and shared by every instance: a call made while another run is active returns at
        /// once without logging. It is cleared by hand on each return path of Execute.
        /// </summary>
        private static bool running = false;

        public MercatorDownloader()
        {
        }
        
        public Task Execute (IJobExecutionContext context)
        {
            if (running)
                return Task.CompletedTask;
            running = true;

            ILog logger = LogManager.GetLogger(typeof(MercatorDownloader));
            logger.Info("* Job Started: Mercator Downloader.");

            JobDataMap jData = context.MergedJobDataMap;
            ModelDomain model = null;
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var op = new OperationalDAL(session);
               // Only the ID of the job data's model is used; the model and its FTP settings are
               // read again inside a new session.
               model =  op.ModelDomain.GetByID(((ModelDomain)jData["ModelDomain"]).ID);
               FTPInfo = model.FTPConnectionInfo;
            }

            ProgressStatus pStatus = (ProgressStatus)jData["ProgressStatus"];


            pStatus.StatusDescription = String.Format("Last run at:{0}\n", context.FireTimeUtc);
            pStatus.StatusDescription+= String.Format("Next run at:{0}\n", context.NextFireTimeUtc??DateTime.MinValue);
            
            //Download Files
            string targetDir;
            // On success targetDir is StorageDirectory joined with the newest date as yyyyMMdd,
            // for example "...\20240115", holding the downloaded .gz files and their unpacked
            // copies.
            bool retVal = downloadFiles(pStatus, model, out targetDir);

            // downloadFiles has already removed the dated folder when it fails, so there is
            // nothing to clean here.
            if(!retVal)
            {
                running = false;
                return Task.CompletedTask;
            }
            
            //If all went well continue to running convert and then insert/add to DB
            if (runConvertToHDF5(targetDir))
            {
                // The convert tool is expected to leave exactly one .hdf5 file in the dated
                // folder; if there are several, SingleOrDefault throws and the catch below logs
                // it, and the folder is kept.
                try
                {
                    
                    //Get the generated hdf5 file
                    string hdf5FileName = Directory.GetFiles(targetDir, "*.hdf5").SingleOrDefault();

                    //Move the hdf5 file from its current output location to the parent directory
                    string destHdfFile = Path.Combine(model.StorageDirectory, Path.GetFileName(hdf5FileName));
                    // The dated folder sits directly under StorageDirectory, so this moves the
                    // HDF5 file up one level, out of the folder about to be deleted.
                    System.IO.File.Move(hdf5FileName, destHdfFile);

                    //Insert the grid into the DB and do any pre-processing necessary at the same time
                    ModelledHDFFileHandler.InsertHDFFileIntoDB(destHdfFile, model, TimeSpan.FromHours(model.SpinUpHours));

                    //Extract time series for all stations in the database
                    if (FTPInfo.ExtractTimeSeries)
                        ModelledHDFFileHandler.ExtractTimeseriesIntoDB(destHdfFile, model, TimeSpan.FromHours(model.SpinUpHours));

                    //Inform the RecentEventList that a new file was downloaded
                    RecentEventsManager.LogEvent("Downloaded file from " + model.Name);

                    //Update progress window.
                    pStatus.StatusDescription += "Downloaded file from " + model.Name + "\n";

                    //Cleanup, delete the .nc files
                    string[] files = Directory.GetFiles(targetDir);
                    // Directory.Delete without the recursive flag only succeeds on an empty
                    // folder, which is why every file is deleted first.
                    foreach (var file in files)
                        File.Delete(file);
                    //And the directory
                    Directory.Delete(targetDir);
                    
                }
                catch (Exception ex)
                {
                    logger.Error("Error inserting into Mercator into Data Base", ex);
                }
            }
            else
            {
                //Cleanup incase of failure
                try
                {
                    // The recursive delete removes the .gz and .nc files and anything the convert
                    // tool wrote, so a later run starts with no dated folder.
                    if (Directory.Exists(targetDir))
                        Directory.Delete(targetDir, true); //Remove directory and stored .nc files

                }
                catch (Exception ex)
                {
                    logger.Error("Error after convert failure", ex);
                }
            }

            running = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns true once every .gz file of the newest dated remote folder is downloaded and
        /// unpacked. Any failure outside the retry loop, such as a bad listing or a folder name
        /// that is not a date, is caught, removes the dated folder if one was set, and returns
        /// false.
        /// </summary>
        private bool downloadFiles(ProgressStatus status, ModelDomain md, out string targetDir)
        {
            targetDir = String.Empty;

            try
            {
                //Connect to it
                FTP.FTPclient mftp = new FTP.FTPclient(FTPInfo.FTPHost, FTPInfo.Username, FTPInfo.Password);

                //Set to use an passive connection
                mftp.UsePassive = true;

                //Set the current remote directory
                mftp.CurrentDirectory = FTPInfo.FTPDirectory;

                //Get a list of everythin in there
                IList<string> files = mftp.ListDirectory(mftp.CurrentDirectory);

                //Select the directories that start with 2 (so that it is a year)
                files = files.Where(obj => obj.StartsWith("20")).ToList();

                //Get a list of dates for all the directories
                IList<DateTime> dates = new List<DateTime>();
                // Every entry starting with "20" must match yyyyMMdd exactly; one that does not,
                // such as "2024_old", makes ParseExact throw and ends the whole download in the
                // catch block.
                foreach (var dir in files)
                {
                    dates.Add(DateTime.ParseExact(dir, "yyyyMMdd", null));
                }

                //Get the last one
                DateTime lastDate = dates[0];
                // Picks the latest date regardless of listing order: from 20240110, 20240115,
                // 20240112 it keeps 20240115.
                foreach (var d in dates)
                {
                    if (d > lastDate)
                        lastDate = d;
                }

                string strDate = lastDate.ToString("yyyyMMdd");

                //Construct the target directory to download the file into
                targetDir = Path.Combine(md.StorageDirectory, strDate);

                //Make sure that the target directory exists
                if (!Directory.Exists(targetDir))
                    Directory.CreateDirectory(targetDir);

                //Now download the new files form the new directory from the new directory
                IList<string> fileList = mftp.ListDirectory(FTPInfo.FTPDirectory + "/" + strDate);
                // Counts entries already handled, skipped ones included, so the percentage below
                // moves through the whole listing.
                int progress = 0;
                // The part up to and including the first "/" is cut off: "20240115/sal.nc.gz"
                // gives "sal.nc.gz", and a name with no "/" stays whole, because IndexOf returns
                // -1 and the cut starts at 0.
                foreach (var file in fileList)
                {
                    //Some lines come from the ftp file server as a path (most of the time they are simple file nemes...)
                    string fileName = file.Substring(file.IndexOf("/") + 1);
                    //Only accept entries that resolve to a file inside the target directory
                    if (!IsInsideDirectory(targetDir, Path.Combine(targetDir, fileName)))
                    {
                        // A name that resolves outside the dated folder is logged and passed over,
                        // but still counted for progress.
                        ILog skipLogger = LogManager.GetLogger(typeof(MercatorDownloader));
                        skipLogger.Error("Skipping remote entry outside the target directory: " + file);
                        progress++;
                        continue;
                    }
                    //Only download the .gz files
                    if (file.Contains(".gz"))
                    {
                        // Each .gz file gets up to three tries; a try counts as done only after
                        // both the download and the unpacking finish.
                        bool downloaded = false;
                        int attempts = 0;
                        //Try up to three times
                        while (!downloaded && attempts < 3)
                        {
                            Console.WriteLine("Start downloading " + fileName);
                            status.TaskName = "Downloading File:" + fileName;
                            status.StatusDescription += status.TaskName + "\n";
                            try
                            {
                                mftp.Download(FTPInfo.FTPDirectory + "/" + file, Path.Combine(targetDir, fileName), true);

                                //Uncompress the gz files
                                using (Stream inStream = new GZipInputStream(File.OpenRead(Path.Combine(targetDir, fileName))))
                                {
                                    byte[] buffer = new byte[4096];
                                    // The unpacked file has the same path minus its last three
                                    // characters, so "sal.nc.gz" becomes "sal.nc", the .nc file
                                    // RunConvertTool later lists.
                                    using (Stream outStream =
                                        File.Create(Path.Combine(targetDir, fileName).Substring(0, Path.Combine(targetDir, fileName).Length - 3)))
                                    {
                                        StreamUtils.Copy(inStream, outStream, buffer);
                                    }
                                }
                                downloaded = true;

                                // Uses the count before this file is added: on the third of ten
                                // entries progress is still 2, giving 20 percent.
                                status.PercentageCompleted = ((double)progress / fileList.Count) * 100;
                            }
                            catch (Exception downloadEx)
                            {
                                // Deleting both partial files lets the next try start from scratch
                                // rather than writing over half a file.
                                attempts++;

                                //Remove the partial compressed and uncompressed files
                                string compressedFile = Path.Combine(targetDir, fileName);
                                string uncompressedFile = compressedFile.Substring(0, compressedFile.Length - 3);
                                if (File.Exists(compressedFile))
                                    File.Delete(compressedFile);
                                if (File.Exists(uncompressedFile))
                                    File.Delete(uncompressedFile);

                                ILog logger = LogManager.GetLogger(typeof(MercatorDownloader));
                                logger.Error("Error Downloading Mercator", downloadEx);
                                status.StatusDescription += "Error downloading\n";
                            }
                        }

                        // After three failed tries the whole dated folder is removed, so no
                        // partial set of files is left for the convert tool.
                        if (!downloaded)
                        {
                            Directory.Delete(targetDir, true);
                            return false;
                        }
                    }
                    progress++;
                }
            }
            catch (Exception ex)
            {
                //Something wrong happened...
                //Clean the target directory
                if (targetDir != String.Empty)
                    if (Directory.Exists(targetDir))
                        Directory.Delete(targetDir, true);

                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Resolves both paths and tests whether the candidate starts with the base plus a trailing
        /// separator, so "D:\m\20240115\a.gz" passes while "D:\m\20240115x\a.gz" and anything
        /// reached through ".." fail. A null or empty base is read as the current directory, and
        /// case is ignored.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True only when RunConvertTool reports success; any exception from writing the action
        /// file, starting the tool or reading its log is logged and gives false.
        /// </summary>
        private bool runConvertToHDF5(string targetDir)
        {
            // The last part of the dated folder path is the yyyyMMdd string, used in the output
            // file names.
            string date = Path.GetFileName(targetDir);

            //Run the convert tool
            try
            {
                if (RunConvertTool(date, Path.Combine(targetDir, "Mercator_" + date + ".hdf5"), targetDir))
                    return true;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(MercatorDownloader)).Error("Error running convert tool", ex);
            }

            return false;

        }

        /// <summary>
        /// Only the .nc files found in targetDir at this point go into the action file, so they
        /// must all be unpacked before this is called.
        /// </summary>
        private bool RunConvertTool(string Date,string OutputFileName, string targetDir)
        {
            string[] gbFiles = System.IO.Directory.GetFiles(targetDir, "*.nc");

            EnterData ED = new EnterData(Path.Combine(targetDir, "ConvertToHDF5Action.dat"), FileAccess.Write, true);

            ED.WriteLine("<begin_file>");
            ED.WriteLine("ACTION", "CONVERT MERCATOR FORMAT");
            ED.WriteLine("OUTPUTFILENAME", OutputFileName);
            ED.WriteLine("OUTPUT_GRID_FILENAME", "Mercator_Grid_" + Date + ".dat");
            // These relative paths are resolved from the tool's working directory, which is
            // targetDir, so they point to a Grid folder next to the dated folders inside
            // StorageDirectory.
            ED.WriteLine("INPUT_GRID_FILENAME", "..\\Grid\\ist_meteog-meshmask.ncdf");
            ED.WriteLine("INPUT_BATHY_FILENAME", "..\\Grid\\ist_meteog-bathy.ncdf");
            ED.WriteLine("INPUT_MESH_ZGRID_FILENAME", "..\\Grid\\ext-float_mesh_zgr_ATL12.ncdf");
            ED.WriteLine("OUTPUT_GEOMETRY_FILENAME", "Mercator_Geometry_" + Date + ".dat");
            ED.WriteLine("CALC_BAROTROPIC_VEL", 1);
            ED.WriteLine("<<begin_input_files>>");
            foreach (string F in gbFiles)
                ED.WriteLine(F);

            ED.WriteLine("<<end_input_files>>");
            ED.WriteLine("<end_file>");
            ED.Save();

            // The executable path comes from the application configuration; the tool reads
            // ConvertToHDF5Action.dat from its working directory.
            string path = MOHID.Operational.Configuration.Configuration.CurrentConfiguration.ConvertToHDF5;
            System.Diagnostics.Process P = new System.Diagnostics.Process();
            P.StartInfo.WorkingDirectory = targetDir;
            P.StartInfo.FileName =path;
            P.StartInfo.RedirectStandardOutput = true;
            P.StartInfo.UseShellExecute = false;
            P.StartInfo.CreateNoWindow = true;
            P.Start();

            // Reading the whole output before waiting keeps the tool from stalling on a full
            // output pipe. ReadToEnd only returns when the tool closes its output, so the
            // ten-minute limit on WaitForExit applies only after that.
            Console.WriteLine(P.StandardOutput.ReadToEnd());
            //wait to terminate
            P.WaitForExit(1000 * 60 * 10); //10 minutes timeout

            // The tool writes this log into the working directory, and its SUCCESSFUL key is the
            // only signal of success.
            EnterData ED2 = new EnterData(Path.Combine(targetDir, "Error_and_Messages_1.log"), FileAccess.Read, true);
            bool Sucessfull = false;
            // Sucessfull starts as false, so a log without the SUCCESSFUL key counts as a failed
            // conversion.
            ED2.GetData("SUCCESSFUL", ref Sucessfull);
            return Sucessfull;
        }


        /// <summary>
        /// Any error while opening or reading the XML, including a missing file, gives a new
        /// default instance instead of an exception.
        /// </summary>
        public static MercatorDownloader Load(string filename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MercatorDownloader));
                StreamReader reader = System.IO.File.OpenText(filename);
                MercatorDownloader op = (MercatorDownloader)serializer.Deserialize(reader);
                reader.Close();
                return op;
            }
            catch (Exception)
            {
                return new MercatorDownloader();
            }
        }

        /// <summary>
        /// Writes the XML-serializable public state of this instance to filename, overwriting any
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
