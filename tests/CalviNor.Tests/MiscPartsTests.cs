using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalviNor.BDManager;
using CalviNor.Generic.UI.Controls;
using MOHID.Operational.Business.GFS;
using Xunit;

namespace CalviNor.Tests
{
    // 006's database setup dialog on PostgreSQL (the test database): Start sets the database up as 005 does.
    [Collection("Database")]
    public class SetupDatabaseDialogTests
    {
        public SetupDatabaseDialogTests(DatabaseFixture db)
        {
            Assert.Equal(string.Empty, db.SetupError);
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void StartBringsTheExistingDatabaseUpToDateWithoutDeployingAndReportsSuccess()
        {
            bool deployed = false;
            using (var dlg = new DlgSetupDatabase { DeployMethod = () => deployed = true })
            {
                dlg.Show();
                Field<Button>(dlg, "kryptonButton1").PerformClick();

                Assert.Equal(string.Empty, dlg.ErrorCode);
                Assert.Equal("No errors\n\nInstallation with success!", Field<RichTextBox>(dlg, "kryptonRichTextBox1").Text);
                Assert.Equal("Done!", Field<Label>(dlg, "kryptonLabelStepState3").Text);
                Assert.True(Field<Button>(dlg, "kryptonButton2").Enabled);
                Assert.False(deployed);
                Assert.True(BDManagerBaseClassNH.ValidateDatabaseExistence());
                dlg.Close();
            }
        }
    }

    /// <summary>
    /// A GFS forecast server: a folder served by python3 -m http.server on the port of App.config's "GFS URL", holding
    /// the 0.5 degree files of the current 6-hourly cycle for one forecast day (f000 to f024).
    /// </summary>
    public class GfsServer : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "gfs-server-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public GfsServer()
        {
            DateTime cycle = GfsDownloadHandler.GetResultCyleTime(0, "0,6,12,18");
            string folder = Path.Combine(Root, "gfs." + cycle.ToString("yyyyMMddHH"));
            Directory.CreateDirectory(folder);
            for (int h = 0; h <= 24; h += 3)
                File.WriteAllBytes(Path.Combine(folder, "gfs.t" + cycle.ToString("HH") + "z.pgrb2.0p50.f" + h.ToString("D3")),
                    Enumerable.Range(0, 1000 + h).Select(i => (byte)(i * 7 + h)).ToArray());
            var site = new Uri(System.Configuration.ConfigurationManager.AppSettings["GFS URL"]);
            server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + site.Port + " --bind 127.0.0.1 --directory \"" + Root + "\"")
                { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new WebClient().OpenRead(site)) return;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("the GFS server did not start");
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            server.Dispose();
            Directory.Delete(Root, true);
        }
    }

    // 063's GFS download: every 3-hourly file of the cycle fetched in parallel from the server of "GFS URL", each kept
    // only when its size matches the server's.
    public class GfsDownloadTests : IClassFixture<GfsServer>, IDisposable
    {
        private readonly GfsServer gfs;
        private readonly string storage = Path.Combine(Path.GetTempPath(), "gfs-storage-" + Guid.NewGuid().ToString("N"));

        public GfsDownloadTests(GfsServer gfs)
        {
            this.gfs = gfs;
        }

        public void Dispose()
        {
            if (Directory.Exists(storage))
                Directory.Delete(storage, true);
        }

        [Fact]
        public void TheCurrentCycleIsDownloadedIntoItsOwnFolder()
        {
            string result = GfsDownloadHandler.DownloadGfsFiles(storage, 1, 2, false, 1, 0, "0,6,12,18");

            string cycle = GfsDownloadHandler.GetResultCyleTime(0, "0,6,12,18").ToString("yyyyMMddHH");
            Assert.Equal(Path.Combine(storage, cycle), result);
            string[] served = Directory.GetFiles(Path.Combine(gfs.Root, "gfs." + cycle)).OrderBy(f => f).ToArray();
            string[] downloaded = Directory.GetFiles(result).OrderBy(f => f).ToArray();
            Assert.Equal(9, downloaded.Length);
            Assert.Equal(served.Select(Path.GetFileName), downloaded.Select(Path.GetFileName));
            for (int i = 0; i < served.Length; i++)
                Assert.Equal(File.ReadAllBytes(served[i]), File.ReadAllBytes(downloaded[i]));
        }

        [Fact]
        public void ACycleTheServerLacksFailsAfterTheRetriesAndLeavesNoFolder()
        {
            // Two days back the server has no cycle: every file fails on each of the five passes.
            string result = GfsDownloadHandler.DownloadGfsFiles(storage, 1, 2, false, 1, 48, "0,6,12,18");

            Assert.Equal("Maximum of retry exceeded", result);
            Assert.Empty(Directory.GetDirectories(storage));
        }
    }
}
