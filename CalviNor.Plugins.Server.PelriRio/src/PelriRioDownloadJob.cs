/*
 * Runs as a Quartz job that walks the domain entries of PelriRioConfiguration.CurrentConfiguration
 * whose DownloadResults is true, in list order. It hands each entry to the PelriRioHandler method
 * chosen by its ModelDomainName. Progress goes through an IProgress taken from the job data map:
 * 10 on start and 100 on finish. A static flag stops overlapping runs.
 */
using CalviNor.Plugins.Server.PelriRio;
using System;
using System.Linq;
using System.Threading;
using Quartz;
using Common.Logging;
using System.IO;
using System.Xml.Serialization;
using QuartzJob = Quartz.IJob;

namespace CalviNor.Plugins.Server.PelriRio {
    public class PelriRioDownloadJob : QuartzJob {
        private readonly ILog logger = LogManager.GetLogger(typeof(PelriRioDownloadJob));
        IProgress<Tuple<int, string>> progress;
        Semaphore _semaphore;
        /// <summary>
        /// Static, so it is shared by every instance in the process. A run that starts while
        /// another is active returns at once, without any progress report.
        /// </summary>
        static bool jobInExecution = false;

        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context) {
            if (jobInExecution)
                return;

            jobInExecution = true;
            try {
                // Read with as, so a missing key or a value of another type gives null. That null
                // is logged before the early return, and the finally block still clears the flag.
                progress = context.JobDetail.JobDataMap["Progress"] as IProgress<Tuple<int, string>>;
                logger.Debug("FTP Job: Start");
                if (progress == null) {
                    logger.Error("FTP: Progress = NULL");
                    return;
                }
                progress.Report(new Tuple<int, string>(10, "Started"));

                foreach (PelriRio downloader in from x in PelriRioConfiguration.CurrentConfiguration.PelriRios where x.DownloadResults select x) {
                    logger.Debug("FTP Job: Downloading " + downloader.ModelDomainName);
                    // Matched exactly and case-sensitively. A name with no matching label falls
                    // through with only the debug line above.
                    switch (downloader.ModelDomainName) {
                        case "MM5_Portugal":
                            PelriRioHandler.DownloadMm5(downloader);
                            break;
                        case "MOHID_Portugal":
                            PelriRioHandler.DownloadMohid(downloader);
                            break;
                        case "WW3_Portugal":
                            PelriRioHandler.DownloadWw3(downloader);
                            break;
                        case "Calmet_QuintaDoConde":
                            PelriRioHandler.DownloadCalmetQuintaDoConde(downloader);
                            break;
                        case "WRF_Tejo_3Km":
                            PelriRioHandler.DownloadWrfTejo(downloader);
                            break;
                        case "MOHID_Tagus":
                            PelriRioHandler.DownloadMohidTejo(downloader, progress);
                            break;
                        case "MOHID_LaRochelle":
                            PelriRioHandler.DownloadMohidLaRochelle(downloader, progress);
                            break;
                    }
                }

                progress.Report(new Tuple<int, string>(100, "Finished"));
            }
            catch (Exception ex) {
                logger.Error("Error downloading Nordano Data File", ex);
            }
            finally {
                jobInExecution = false;
            }
        }
    }
}
