/*
 * Runs one vessel data refresh per Quartz trigger, all stamped with a single download time. It
 * downloads the vessel file from the configured link, updates positions from it, deletes it, then
 * updates vessel properties. A static flag makes overlapping firings return at once while a run is
 * in progress.
 */
using Common.Logging;
using Quartz;
using System;
using System.Threading.Tasks;
using CalviNor.Utils;

namespace CalviNor.VehicleTracking.Business
{
    public class DownloadVesselJob :IJob
    {
        /// <summary>
        /// Static so it is shared across job instances, since Quartz builds a new instance for each
        /// firing.
        /// </summary>
        private static bool jobInExecution = false;

        public async Task Execute(IJobExecutionContext context)
        {
            ILog logger = LogManager.GetLogger(typeof(DownloadVesselJob));
            
            if (!jobInExecution)
            {
                jobInExecution = true;
                logger.Debug("## DOWNLOAD VESSEL JOB: Start.\n\n");
                // Taken before the download so that positions and properties are stamped with the
                // same time.
                DateTime dateDownload = DateTime.Now;

                // Download
                string linkToDownload = Configuration.CurrentConfiguration.LinkToDownloadKmzFileFromWeb;

                string tempFileToRead = DownloadVehicleInfo.DownloadAndExtractVesselFileFromMarineTraffic(linkToDownload);

                // An empty path skips the position update, but the properties update below still
                // runs.
                if (tempFileToRead != String.Empty)
                {
                    try
                    {
                        logger.Debug(":: Updating Vessels Positions: Start! ");

                        DownloadVehicleInfo.UpdateVesselsPositionFromMarineTraffic(tempFileToRead, dateDownload);

                        logger.Debug(":: Updating Vessels Positions: Finish! ");

                        FileHandler.DeleteFileSafe(tempFileToRead);
                    }
                    catch (Exception e)
                    {
                        logger.Error(":: Updating Vessels Positions: Failed! \n", e);
                        // The flag is cleared on every exit path; leaving it set would make all
                        // later firings skip.
                        jobInExecution = false;
                        return;
                    }
                }

                try
                {
                    logger.Debug(":: Updating Vessels Properties: Start! ");

                    DownloadVehicleInfo.UpdateVesselsPropertiesFromMarineTraffic(dateDownload);

                    logger.Debug(":: Updating Vessels Properties: Finish! ");
                }
                catch (Exception e)
                {
                    logger.Error(":: Updating Vessels Positions: Failed! \n", e);
                    jobInExecution = false;
                    return;
                }

                GC.Collect();
                logger.Debug("## DOWNLOAD VESSEL JOB: Finish.\n\n");
                jobInExecution = false;
            }
        }
    }
}
