/*
 * Wraps each scheduled risk-management job as an exported IServerPlugin, so the server finds it
 * through MEF and schedules it with Quartz. The generic base builds the Quartz job detail for TJob
 * once, on first access, and keeps it. The modem layer opens a GSM connection under
 * ModemHandler.ModemLocker and places it in that job detail's data before any run. Each concrete
 * plugin adds only its name and a cron expression, which is read from the current configuration on
 * every access.
 */
using System.ComponentModel.Composition;
using CalviNor.Plugins.Server.Base;
using CalviNor.RiskManagement.Business;
using CalviNor.Server;
using Common.Logging;
using GsmComm.GsmCommunication;
using Quartz;
using Configuration = CalviNor.RiskManagement.Domain.Configuration;

namespace CalviNor.Plugins.Server.ReportSender
{
    /// <summary>
    /// One job of risk management (067) on its schedule from RiskManagement.config (069 Configuration),
    /// joined to the Action Server as the Report Sender plugin joins the daily dissemination.
    /// </summary>
    public abstract class RiskManagementJobPlugin<TJob> : ServerPluginBase where TJob : IJob
    {
        protected RiskManagementJobPlugin()
        {
            // The logger is keyed by the concrete plugin type rather than this generic base, so
            // each plugin logs under its own name.
            logger = LogManager.GetLogger(GetType());
            status = ServerPluginStatus.NOTRUNNING;
        }

        public override IJobDetail JobDetail
        {
            get
            {
                // The identity is Name + " Job" in "Group 1", so each plugin's Name must be
                // distinct, for example "Receive SMS Plugin Job".
                if (jobDetail == null)
                    jobDetail = JobBuilder.Create<TJob>().WithIdentity(Name + " Job", "Group 1").Build();
                return jobDetail;
            }
        }
    }

    /// <summary>
    /// The SMS jobs read the GSM modem connection from their job data ("comm"): one connection, opened on
    /// the modem port, baud rate and time-out of the configuration, serves both.
    /// </summary>
    public abstract class ModemJobPlugin<TJob> : RiskManagementJobPlugin<TJob> where TJob : IJob
    {
        private static GsmCommMain comm;

        protected ModemJobPlugin()
        {
            // The null check runs inside the lock, so constructors running at the same time cannot
            // both create and open a connection.
            lock (ModemHandler.ModemLocker)
                if (comm == null)
                {
                    Configuration config = Configuration.CurrentConfiguration;
                    // The port name is "COM" followed by the configured value; a ModemCOM of 3
                    // gives "COM3".
                    comm = new GsmCommMain("COM" + config.ModemCOM, config.ModemBaudRate, config.ModemTimeOut);
                    comm.Open();
                }
            // This runs on every construction and relies on the JobDetail getter having built the
            // detail first; the key "comm" must match the one the jobs read.
            JobDetail.JobDataMap["comm"] = comm;
        }
    }

    [Export(typeof(IServerPlugin))]
    public class SendOutboxSMSPlugin : ModemJobPlugin<SendOutboxSMSJob>
    {
        public override string Name { get { return "Send Outbox SMS Plugin"; } }
        /// <summary>
        /// No value is cached, so a changed configuration is returned the next time the schedule is
        /// asked for.
        /// </summary>
        public override string CronExpression { get { return Configuration.CurrentConfiguration.TimeToSendSMSFromTheOutbox; } }
    }

    [Export(typeof(IServerPlugin))]
    public class ReceiveSMSPlugin : ModemJobPlugin<ReceiveSMSJob>
    {
        public override string Name { get { return "Receive SMS Plugin"; } }
        public override string CronExpression { get { return Configuration.CurrentConfiguration.TimeToReceiveSMS; } }
    }

    [Export(typeof(IServerPlugin))]
    public class SendRiskInformationPlugin : RiskManagementJobPlugin<SendRiskInformationJob>
    {
        public override string Name { get { return "Send Risk Information Plugin"; } }
        public override string CronExpression { get { return Configuration.CurrentConfiguration.TimeToSendRiskInformation; } }
    }

    [Export(typeof(IServerPlugin))]
    public class CheckOutdoorsPlugin : RiskManagementJobPlugin<CheckOutdoorsInopJob>
    {
        public override string Name { get { return "Check Outdoors Plugin"; } }
        public override string CronExpression { get { return Configuration.CurrentConfiguration.TimeToCheckOutdoors; } }
    }

    [Export(typeof(IServerPlugin))]
    public class FTPDownloadPlugin : RiskManagementJobPlugin<DownloadJob>
    {
        public override string Name { get { return "FTP Download Plugin"; } }
        public override string CronExpression { get { return Configuration.CurrentConfiguration.TimeToFetchFTPFiles; } }
    }
}
