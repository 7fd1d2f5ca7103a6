using System;
using System.Diagnostics;
using System.Windows.Forms;
using CalviNor.Server.RestAPIClient;

namespace MOHID.UI.Studio
{
    /// <summary>
    /// The usage reports of the main window: the licence manager's (to the Action Server stored in the database,
    /// else the REST API of appSetting DEFAULT_API_URL), once when the window has loaded and once when it closes
    /// (closeApplication), and BigBrother's periodic one every UsageReportMinutes while it runs. Each carries the
    /// minutes of use so far.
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
            CalviNor.LicenseManager.LicenseManager.Instance.ReportUsageStartup(ApplicationName);
        }

        /// <summary>The shutdown report, sent once the window closes (closeApplication, on both ways out).</summary>
        private void ReportUsageShutDown()
        {
            if (usageReportTimer == null)
                return;
            usageReportTimer.Stop();
            usageReportTimer.Dispose();
            usageReportTimer = null;
            try
            {
                CalviNor.LicenseManager.LicenseManager.Instance.ReportUsageShutDown(ApplicationName, UsageMinutes);
            }
            catch (Exception ex)
            {
                logger.Error("Error reporting the usage", ex);
            }
        }
    }
}
