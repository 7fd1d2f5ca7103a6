using System;
using System.ComponentModel.Composition;
using CalviNor.Plugins;
using CalviNor.Plugins.Server.Base;
using CalviNor.Server;
using Common.Logging;
using CalviNor.CoastalRisk.Business;
using Quartz;

namespace CalviNor.Plugins.Server.CoastalRiskCalculator
{
    /// <summary>
    /// MEF discovers this class through the IServerPlugin export, so the host creates it with the
    /// parameterless constructor and any failure here happens during composition.
    /// </summary>
    [Export(typeof(IServerPlugin))]
    public class CoastalRiskCalculatorPlugin : ServerPluginBase
    {
        #region Constructor

        public CoastalRiskCalculatorPlugin()
        {
            // Initialize Logger
            this.logger = LogManager.GetLogger(typeof(CoastalRiskCalculatorPlugin));
            this.status = ServerPluginStatus.Idle;

            // CronExpression reads the current configuration, so the logged value is the schedule
            // in effect when the plugin is constructed.
            this.logger.Debug("Coastal Risk Plugin - Job Cron Expression set to: " + this.CronExpression);

            // A new configuration folder gets the coast zones and the three-mile zone shipped in Storage beside the
            // server (019's build puts them there), in the folder its KML path names.
            string shipped = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Storage");
            if (!System.IO.File.Exists(Configuration.CurrentConfiguration.PathToFileKml) && System.IO.Directory.Exists(shipped))
                CalviNor.Utils.FileHandler.CopyDirectories(shipped, System.IO.Path.GetDirectoryName(Configuration.CurrentConfiguration.PathToFileKml));

            // Load List of Active Locations from kml File.
            if (System.IO.File.Exists(Configuration.CurrentConfiguration.PathToFileKml))
            {
                try
                {
                    GeoLocationHandler.ActivateGeoLocations();
                }
                catch (Exception ex)
                {
                    // A failure while activating locations is logged and swallowed, so the plugin
                    // is still created and scheduled even when no locations were loaded.
                    this.logger.Error("Coastal Risk Plugin - Initializing Plugin", ex);

                    return;
                }
            }
            else
            {
                // A missing file is only logged; construction continues.
                this.logger.Error("Coastal Risk Plugin - ERROR: File with Active Geo Locations was not found.");
            }
        }

        #endregion

        #region ServerPluginBase Overrides

        public override string Name
        {
            get
            {
                return "Coastal Risk Calculator Plugin";
            }
        }

        /// <summary>
        /// Gets the cron expression used by the plugin to schedule the job
        /// </summary>
        public override string CronExpression
        {
            get
            {
                return Configuration.CurrentConfiguration.RiskCalculationCronExpression;
            }
        }

        /// <summary>
        /// Gets the quartz job detail for the plugin
        /// </summary>
        public override IJobDetail JobDetail
        {
            get
            {
                // The job detail is built once and reused, so its identity stays the same for
                // every later read.
                if (this.jobDetail == null)
                {
                    this.jobDetail = JobBuilder.Create<CoastalRiskCalculationJob>()
                        .WithIdentity(this.Name + " Job", "Group CoastalRiskCalculationJob")
                        .Build();
                }

                return this.jobDetail;
            }
        }
        #endregion
    }
}
