/*
 * Exports, through MEF, a server plugin that names the Meteo Galicia download job, takes its
 * schedule from the shared download configuration, and builds the Quartz job detail for
 * MeteoGalizaDownloadJob.
 */
using System.ComponentModel.Composition;
using CalviNor.Plugins.Server.Base;
using CalviNor.Server;
using Common.Logging;
using Quartz;

namespace CalviNor.Plugins.Server.MeteoGaliciaDownloader
{
	[Export(typeof(IServerPlugin))]
	public class MeteoGaliciaPlugin : ServerPluginBase
	{
		public MeteoGaliciaPlugin() : base()
		{
			logger = LogManager.GetLogger(typeof(MeteoGaliciaPlugin));
			status = ServerPluginStatus.Unknown;
		}

		/// <summary>
		/// Must be implemented since we are going to provide new scheduler. 
		/// </summary>
		public override string Name
		{
			get
			{
				return "Meteo Galicia Download Plugin";
			}
		}

		/// <summary>
		/// CronExpression implementation
		/// </summary>
		public override string CronExpression
		{
			get
			{
                // The configuration is loaded once and cached, so this returns the schedule read
                // on first access.
                return MeteoGaliciaDownloadConfiguration.CurrentConfiguration.CronExpression;
			}
		}

		
		public override IJobDetail JobDetail
		{
			get
			{
				// Built once and cached in the base-class field, giving the identity "Meteo
				// Galicia Download Plugin Job" in "Group 1".
				if (jobDetail == null)
					jobDetail = JobBuilder
						.Create<MeteoGalizaDownloadJob>()
						.WithIdentity(this.Name + " Job", "Group 1")
						.Build();
				return jobDetail;

			}
		}

	}
}
