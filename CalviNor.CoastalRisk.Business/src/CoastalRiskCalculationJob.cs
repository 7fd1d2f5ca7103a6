/*
 * Runs one coastal risk calculation pass for the scheduler, and does nothing if a previous pass is
 * still marked as running. A single timestamp is taken once and passed to every stage, so all
 * results share one reference time. When the Lagrangian option is on, a new temporary folder is
 * stored in the shared configuration and saved before the model runs, then deleted after the
 * vessel and geo-location stages. Each stage has its own catch, so a failure is logged and the
 * later stages still run.
 */
using System;
using CalviNor.Utils;
using Common.Logging;
using Quartz;
using System.Threading;

namespace CalviNor.CoastalRisk.Business
{
    public class CoastalRiskCalculationJob : IJob {
        /// <summary>
        /// Static, so it is shared by every instance of the job; it is set at the start of a pass
        /// and cleared at its end.
        /// </summary>
        private static bool jobInExecution = false;

        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context) {
            // A trigger that arrives while the flag is set returns at once and logs nothing.
            if (!jobInExecution) {
                jobInExecution = true;

                ILog log = LogManager.GetLogger(typeof(CoastalRiskCalculationJob));

                DateTime now = DateTime.Now;
                
                log.Info("Coastal Risk Calculation Service Job - Start: " + now.ToString("yyyy-MM-dd HH:mm:ss"));

                if (Configuration.CurrentConfiguration.DetermineRiskUsingLagrangian) {
                    Configuration.CurrentConfiguration.WorkingModelRootDirectory = FileHandler.GetTempDirectory();
                    
                    log.Debug("Coastal Risk Calculation Service Job - Created folder: " + Configuration.CurrentConfiguration.WorkingModelRootDirectory);

                    // Saved after the new folder is assigned, so the stored configuration holds
                    // the new working directory.
                    Configuration.CurrentConfiguration.Save();

                    log.Debug("Coastal Risk Calculation Service Job - Run Lagrangian");
                    string outputPath;
                    // A failure here is logged so the flag is still reset and the folder removed.
                    try {
                        // The progress reporter has no handler, and a default CancellationToken
                        // can never be cancelled, so the model runs until it finishes.
                        CoastalRiskHandler.RunLagrangianModel(now, Configuration.CurrentConfiguration, new System.Progress<Tuple<int,string>>(), new CancellationToken(), out outputPath);
                    }
                    catch (Exception ex) {
                        log.Error("Coastal Risk Calculation Service Job - Error #0!\n", ex);
                    }
                }
                try {
                    log.Debug("Coastal Risk Calculation Service Job - Determine Vessel Risk");

                    CoastalRiskHandler.DetermineVesselRiskService(now);
                }
                catch (Exception ex) {
                    log.Error("Coastal Risk Calculation Service Job - Error #1!\n", ex);
                }
                try {
                    log.Debug("Coastal Risk Calculation Service Job - Determine Geo Location Risk");
                    CoastalRiskHandler.DetermineRiskForGeoLocationWithService(now, false);
                }
                catch (Exception ex) {
                    log.Error("Coastal Risk Calculation Service Job - Error #2!\n", ex);
                }

                // The option is read again here, and the folder removed is whichever directory the
                // configuration holds at this point.
                if (Configuration.CurrentConfiguration.DetermineRiskUsingLagrangian) {
                    log.Debug("Coastal Risk Calculation Service Job - Deleting folder: " + Configuration.CurrentConfiguration.WorkingModelRootDirectory);

                    FileHandler.DeleteDirectory(Configuration.CurrentConfiguration.WorkingModelRootDirectory);
                }

                log.Info("Coastal Risk Calculation Service Job - Finish");

                jobInExecution = false;
            }
        }
    }
}
