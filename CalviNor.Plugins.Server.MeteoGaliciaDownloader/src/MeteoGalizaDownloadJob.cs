/*
 * Downloads the latest Meteo Galicia WRF forecast file, then optionally converts it to HDF5 and
 * loads it into the database. Execute picks a date and run hour from the local clock, builds the
 * source URL and local .nc path, and starts an asynchronous WebClient download. It then blocks on
 * a semaphore that the completion handler releases only when the file arrived whole. The handler
 * and Execute share destinationName, progress and the semaphore through instance fields, and a
 * static flag skips runs that start while another is active.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using Quartz;
using Common.Logging;
using CalviNor.Utils;
using System.Collections.Generic;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;
using CalviNor.Shared.Business;
using MOHID.Operational.Domain;
using MOHID.Operational.Business;

namespace CalviNor.Plugins.Server.MeteoGaliciaDownloader
{
    public class MeteoGalizaDownloadJob : IJob
    {
        /// <summary>
        /// Logs under the plugin's type, so the job's entries share the plugin's logger name.
        /// </summary>
        private ILog logger = LogManager.GetLogger(typeof(MeteoGaliciaPlugin));


        /// <summary>
        /// Set in Execute and also used by the completion handler to report how the download ended.
        /// </summary>
        private IProgress<Tuple<int, string>> progress;
        Exception error = null;
        /// <summary>
        /// Created with count 0 and maximum 1 for each download, so WaitOne blocks until the
        /// completion handler calls Release.
        /// </summary>
        Semaphore _semaphore;

        /// <summary>
        /// Static, so the flag is shared by every instance of the job in the process.
        /// </summary>
        static bool jobInExecution = false;

        /// <summary>
        /// Kept in a field so the completion handler and deleteDestinationFile can reach the path.
        /// </summary>
        private string destinationName;

        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            if (jobInExecution)
            {
                logger.Warn("Job already in execution");
                return;
            }

            jobInExecution = true;

            try
            {
                // The "as" cast yields null when the entry is not an IProgress<Tuple<int,
                // string>>.
                progress = context.JobDetail.JobDataMap["Progress"] as IProgress<Tuple<int, string>>;

                // The thresholds match the default 07:00 and 19:00 schedule: at 05:30 the previous
                // day's 1200 run is chosen, at 10:00 the current day's 0000 run, and at 20:00 the
                // current day's 1200 run.
                string date;
                string hour;

                //Get the most recent time
                if (DateTime.Now.Hour < 7)
                {
                    //Download 12:00 h of the last day
                    date = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
                    hour = "1200";
                }
                else if (DateTime.Now.Hour < 19)
                {
                    //Download 00:00 h of the current day
                    date = DateTime.Now.ToString("yyyyMMdd");
                    hour = "0000";
                }
                else
                {
                    //Download 12:00 h of the current day
                    date = DateTime.Now.ToString("yyyyMMdd");
                    hour = "1200";
                }

                // SourceURL is joined by plain concatenation, so it needs a trailing slash; for
                // example SourceURL + "yyyyMMdd/wrf_arw_det_history_d02_yyyyMMdd_1200.nc4".
                String sourceURI = MeteoGaliciaDownloadConfiguration.CurrentConfiguration.SourceURL +
                                    date + "/wrf_arw_det_history_d02_" +
                                    date + "_" +
                                    hour + ".nc4";

                destinationName = Path.Combine(MeteoGaliciaDownloadConfiguration.CurrentConfiguration.StorageDirectory,
                                                    "WRF_MeteoGaliza_" + date + hour + ".nc" );

                // A slot whose .nc file already exists is skipped; failed downloads and
                // conversions delete it so a later run retries.
                if (!File.Exists(destinationName))
                {
                    _semaphore = new Semaphore(0, 1);

                    using (var webClient = new WebClient())
                    {
                        webClient.DownloadFileCompleted += webClient_DownloadFileCompleted;
                        webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
                        // Returns at once; the completed and progress events are raised later,
                        // while Execute waits on the semaphore.
                        webClient.DownloadFileAsync(new Uri(sourceURI), destinationName);
                        logger.Info("Downloading file: " + destinationName);

                        //Waits for file download completed (only 1 concurrent download is possible)
                        if (_semaphore.WaitOne(TimeSpan.FromMinutes(MeteoGaliciaDownloadConfiguration.CurrentConfiguration.TimeOutMinutes)))
                        {
                            // Reached only after the handler released the semaphore: not
                            // cancelled, no error, and at least 104857600 bytes (100 MiB).
                            if (MeteoGaliciaDownloadConfiguration.CurrentConfiguration.ConvertToHDF5)
                            {
                                var destinationNameHDF5 = Path.Combine(MeteoGaliciaDownloadConfiguration.CurrentConfiguration.StorageDirectory,
                                                                        "WRF_MeteoGaliza_" + date + hour + ".hdf5");
                                try
                                {
                                    // A default CancellationToken can never be cancelled, so the
                                    // conversion runs to its end.
                                    var cancelToken = new System.Threading.CancellationToken();
                                    // Each key is a short variable name passed to the converter
                                    // with its matching database parameter.
                                    var parameters = new Dictionary<string, Parameter>();
                                    //Forcing the insertion of these parameters in case they don't exist before the conversion
                                    using (var session = BDManagerBaseClass.Instance.NewISessionScope(false))
                                    {
                                        parameters.Add("prec", ParameterManager.Instance.CheckParameterExistenceInDb(session, "precipitation"));
                                        parameters.Add("wind_gust", ParameterManager.Instance.CheckParameterExistenceInDb(session, "wind gust"));
                                        parameters.Add("mod", ParameterManager.Instance.CheckParameterExistenceInDb(session, "wind modulus"));
                                        parameters.Add("dir", ParameterManager.Instance.CheckParameterExistenceInDb(session, "wind direction"));
                                        parameters.Add("u", ParameterManager.Instance.CheckParameterExistenceInDb(session, "wind velocity X"));
                                        parameters.Add("v", ParameterManager.Instance.CheckParameterExistenceInDb(session, "wind velocity Y"));
                                        parameters.Add("temp", ParameterManager.Instance.CheckParameterExistenceInDb(session, "air temperature"));
                                        parameters.Add("sst", ParameterManager.Instance.CheckParameterExistenceInDb(session, "sea surface temperature"));
                                        parameters.Add("rh", ParameterManager.Instance.CheckParameterExistenceInDb(session, "relative humidity"));
                                    }

                                    // Reports its progress through the same progress object the
                                    // job received.
                                    HDFFileHandler.ConvertMeteoGalizaToHDF5(destinationName, destinationNameHDF5, parameters, progress, cancelToken);
                                    
                                    if(MeteoGaliciaDownloadConfiguration.CurrentConfiguration.InsertIntoDataBase)
                                    {
                                        // The model domain is looked up by name and created if
                                        // absent, inside its own session scope that ends before
                                        // the insert.
                                        ModelDomain md;
                                        using (var session = BDManagerBaseClass.Instance.NewISessionScope(false))
                                        {
                                            var dao = new MOHID.Operational.DAL.OperationalDAL(session);
                                            md = dao.ModelDomain.GetByName("WRF_MeteoGalicia_12km");
                                            if(md == null)
                                            {
                                                md = new ModelDomain("WRF_MeteoGalicia_12km", ModelDomain.ModelTypes.HDFStructured);
                                                session.Save(md);
                                            }
                                        }

                                        // new TimeSpan() is a zero offset.
                                        ModelledHDFFileHandler.InsertHDFFileIntoDB(destinationNameHDF5, md, new TimeSpan() );

                                        if(MeteoGaliciaDownloadConfiguration.CurrentConfiguration.ExtractTimeSeries)
                                            ModelledHDFFileHandler.ExtractTimeseriesIntoDB(destinationNameHDF5, md, new TimeSpan() );
                                    }

                                }
                                catch (Exception e)
                                {
                                    // Both the HDF5 file and the .nc file are removed, so a later
                                    // run for the same slot downloads and converts again.
                                    logger.Warn("Error converting or inserting Meteo Galicia File: " + destinationNameHDF5, e);
                                    if (File.Exists(destinationNameHDF5))
                                        File.Delete(destinationNameHDF5);
                                    deleteDestinationFile();
                                    // Rethrowing skips the success report below; the outer catch
                                    // logs the exception and keeps it in error.
                                    throw;
                                }
                            }

                            // Reached after every completed download whose conversion, when
                            // enabled, succeeded.
                            progress.Report(new Tuple<int, string>(100, "Finished - Success"));
                        }
                        else
                        {
                            // On timeout the cancel makes the completion handler run with
                            // Cancelled set, which deletes the partial file and reports a timeout.
                            webClient.CancelAsync();
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Swallowed here, so the flag below is also reset after failures.
                error = e;
                logger.Error("Unknown exception during MeteoGaliza Download", e);

            }

            jobInExecution = false;

        }


        /// <summary>
        /// Progress events are subscribed but not forwarded anywhere.
        /// </summary>
        void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Releases the semaphore only on success; on error, cancellation or a short file it does
        /// not, so Execute waits for the whole timeout before moving on.
        /// </summary>
        void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            //Check for timeout
            if (e.Cancelled || e.Error != null)
            {
                logger.Info("Deleting file after timeout: ");
                deleteDestinationFile();

                if (e.Cancelled)
                    progress.Report(new Tuple<int, string>(100, "Finished - Timeout"));
                else
                    progress.Report(new Tuple<int, string>(100, "Finished - Error "+e.Error));

            }
            else if (new FileInfo(destinationName).Length < 104857600)
            {
                // A completed file smaller than 100 MiB is treated as truncated and removed so the
                // slot is downloaded again.
                deleteDestinationFile();
                progress.Report(new Tuple<int, string>(100, "Finished - File Incomplete"));
            }
            else
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Failures are logged instead of thrown, so cleanup does not replace the exception or
        /// result being handled.
        /// </summary>
        private void deleteDestinationFile()
        {
            try
            {
                if (File.Exists(destinationName))
                    File.Delete(destinationName);
            }
            catch (Exception e)
            {
                logger.Error("Error deleting file: " + destinationName, e);
            }
        }
    }
}
