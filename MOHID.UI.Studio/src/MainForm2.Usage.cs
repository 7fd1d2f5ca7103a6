using System;
using System.Diagnostics;
using System.Windows.Forms;
using CalviNor.Server.RestAPIClient;

namespace MOHID.UI.Studio
{
    /// <summary>
    /// The usage reports of the main window, all sent through BigBrother to the REST API of appSetting
    /// DEFAULT_API_URL: once when the window has loaded, once when it closes (closeApplication) and periodically
    /// every UsageReportMinutes while it runs. Each carries the minutes of use so far.
    /// </summary>
    public partial class MainForm2
    {
        /// <summary>Minutes between two periodic usage reports.</summary>
        public const int UsageReportMinutes = 30;

        private readonly Stopwatch usageTime = new Stopwatch();
        private Timer usageReportTimer;

        private long UsageMinutes
        {
            get { return (long)usageTime.Elapsed.TotalMinutes; }
        }

        private void StartUsageReports()
        {
            usageTime.Start();
            usageReportTimer = new Timer { Interval = UsageReportMinutes * 60 * 1000 };
            usageReportTimer.Tick += (sender, e) => BigBrother.ReportUsagePeriodic(ApplicationName, UsageMinutes);
            usageReportTimer.Start();
            BigBrother.ReportUsageStartup(ApplicationName);
        }

        /// <summary>
        /// The shutdown report, sent once the window closes (closeApplication, on both ways out). It is sent before
        /// this returns, so Home > Exit's Environment.Exit that follows cannot cut it off.
        /// </summary>
        private void ReportUsageShutDown()
        {
            if (usageReportTimer == null)
                return;
            usageReportTimer.Stop();
            usageReportTimer.Dispose();
            usageReportTimer = null;
            try
            {
                BigBrother.ReportUsageShutDown(ApplicationName, UsageMinutes);
            }
            catch (Exception ex)
            {
                logger.Error("Error reporting the usage", ex);
            }
        }
    }
}
