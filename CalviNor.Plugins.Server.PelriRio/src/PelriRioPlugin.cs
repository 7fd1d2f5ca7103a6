using System.ComponentModel.Composition;
using CalviNor.Plugins.Server.Base;
using CalviNor.Server;
using Common.Logging;
using Quartz;

namespace CalviNor.Plugins.Server.PelriRio
{
	/// <summary>
	/// The MEF export is how the host discovers this class as an IServerPlugin; it schedules
	/// PelriRioDownloadJob on the cron of PelriRio.config.
	/// </summary>
	[Export(typeof(IServerPlugin))]
	public class PelriRioPlugin : ServerPluginBase
	{
		public PelriRioPlugin() : base()
		{
			logger = LogManager.GetLogger(typeof(PelriRioPlugin));
			status = ServerPluginStatus.Stop;
		}

		public override string Name
		{
			get
			{
				return "PelriRio Download Plugin";
			}
		}

		public override string CronExpression
		{
			get
			{
				return PelriRioConfiguration.CurrentConfiguration.CronExpression;
			}
		}

		public override IJobDetail JobDetail
		{
			get
			{
				if (jobDetail == null)
					jobDetail = JobBuilder
						.Create<PelriRioDownloadJob>()
						.WithIdentity(this.Name + " Job", "Group 1")
						.Build();
				return jobDetail;
			}
		}
	}
}
