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
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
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
    /// the 0.5 degree analysis file (f000) of the current 6-hourly cycle, in GRIB2 with the fields the conversion reads.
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
            File.WriteAllBytes(Path.Combine(folder, "gfs.t" + cycle.ToString("HH") + "z.pgrb2.0p50.f000"), Grib2(cycle));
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

        public const int Cells = 720, Lines = 361;

        /// <summary>The air temperature (K) of GRIB point p (row by row from the first line): 273.15 + p % 200.</summary>
        public static double Kelvin(int p)
        {
            return 273.15f + p % 200;
        }

        // The fields as GRIB2 messages in simple packing: air temperature 8 bits a point, the others constant (0 bits):
        // wind 3 and 4 m/s, humidity 85 %, soil water 0.25, convective cloud 50 %, radiation 300 and 350 W/m2.
        // The air temperature of point p is kelvin + p % 200.
        internal static byte[] Grib2(DateTime cycle, float kelvin = 273.15f)
        {
            var file = new MemoryStream();
            Message(file, cycle, 0, 0, 0, 103, 0, 2, 255, 0, 0, kelvin, 8);
            Message(file, cycle, 0, 2, 2, 103, 0, 10, 255, 0, 0, 3, 0);
            Message(file, cycle, 0, 2, 3, 103, 0, 10, 255, 0, 0, 4, 0);
            Message(file, cycle, 0, 1, 1, 103, 0, 2, 255, 0, 0, 85, 0);
            Message(file, cycle, 2, 0, 192, 106, 0, 0, 106, 1, 1, 0.25f, 0);
            Message(file, cycle, 0, 6, 1, 244, 0, 0, 255, 0, 0, 50, 0);
            Message(file, cycle, 0, 4, 192, 1, 0, 0, 255, 0, 0, 300, 0);
            Message(file, cycle, 0, 5, 192, 1, 0, 0, 255, 0, 0, 350, 0);
            return file.ToArray();
        }

        private static void Message(Stream file, DateTime cycle, int discipline, int category, int number, int surface1, int scale1, int value1,
            int surface2, int scale2, int value2, float reference, int bits)
        {
            int points = Cells * Lines;
            var body = new MemoryStream();
            Action<long, int> put = (v, n) => { for (int k = n - 1; k >= 0; k--) body.WriteByte((byte)(v >> (8 * k))); };
            put(21, 4); put(1, 1); put(7, 2); put(0, 2); put(2, 1); put(1, 1); put(1, 1);
            put(cycle.Year, 2); put(cycle.Month, 1); put(cycle.Day, 1); put(cycle.Hour, 1); put(0, 2); put(0, 1); put(1, 1);
            put(72, 4); put(3, 1); put(0, 1); put(points, 4); put(0, 2); put(0, 2); body.Write(new byte[58], 0, 58);
            put(34, 4); put(4, 1); put(0, 2); put(0, 2); put(category, 1); put(number, 1); put(2, 1); put(0, 1); put(96, 1); put(0, 2); put(0, 1);
            put(1, 1); put(0, 4); put(surface1, 1); put(scale1, 1); put(value1, 4); put(surface2, 1); put(scale2, 1); put(value2, 4);
            byte[] r = BitConverter.GetBytes(reference);
            if (BitConverter.IsLittleEndian) Array.Reverse(r);
            put(21, 4); put(5, 1); put(points, 4); put(0, 2); body.Write(r, 0, 4); put(0, 2); put(0, 2); put(bits, 1); put(0, 1);
            put(6, 4); put(6, 1); put(255, 1);
            put(5 + points * bits / 8, 4); put(7, 1);
            for (int p = 0; bits == 8 && p < points; p++)
                put(p % 200, 1);
            byte[] head = { (byte)'G', (byte)'R', (byte)'I', (byte)'B', 0, 0, (byte)discipline, 2 };
            file.Write(head, 0, 8);
            long length = 16 + body.Length + 4;
            for (int k = 7; k >= 0; k--) file.WriteByte((byte)(length >> (8 * k)));
            body.WriteTo(file);
            file.Write(new[] { (byte)'7', (byte)'7', (byte)'7', (byte)'7' }, 0, 4);
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            server.Dispose();
            Directory.Delete(Root, true);
        }
    }

    // 063's GFS job: the files of the current cycle fetched in parallel from the server of "GFS URL" (each kept only when
    // its size matches the server's), then converted through wgrib2 (the program of the operational Configuration) into
    // one HDF5 file of the meteorological fields.
    [Collection("HDF5")]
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
        public void TheCurrentCycleIsDownloadedAndConvertedToOneHdfFileOfTheMeteorologicalFields()
        {
            string result = GfsDownloadHandler.DownloadGfsFiles(storage, 0, 2, false, 1, 0, "0,6,12,18");

            DateTime cycle = GfsDownloadHandler.GetResultCyleTime(0, "0,6,12,18");
            Assert.Equal(Path.Combine(storage, cycle.ToString("yyyyMMddHH")), result);
            string served = Directory.GetFiles(Path.Combine(gfs.Root, "gfs." + cycle.ToString("yyyyMMddHH"))).Single();
            Assert.Equal(File.ReadAllBytes(served), File.ReadAllBytes(Directory.GetFiles(result).Single()));

            string hdf = Path.Combine(storage, "hdf", "GFS.hdf5");
            Assert.Equal(string.Empty, GfsDownloadHandler.ConvertGfsFileToHDF(result, hdf, new MOHID.Operational.Configuration.Configuration().WGIRB2, false));

            using (var file = HDFFileHandler.LoadGridBasedHDFFile(hdf, "/Results", true))
            {
                Assert.Equal(new[] { cycle }, file.Instants);
                Assert.Equal(new[] { "air temperature", "cloud cover", "downward long wave radiation", "relative humidity", "relative water content",
                    "solar radiation", "wind modulus", "wind velocity X", "wind velocity Y" }, file.ParameterInFile.Select(p => p.Name).OrderBy(n => n));
                Func<string, GridData> field = name => file.GetGridData("/Results/" + name + "/" + name + "_00001", file.MappingElements[0]);
                // The GRIB rows run from 0 degrees east: the converted grid starts at 180 degrees west.
                GridData temperature = field("air temperature");
                Assert.Equal(GfsServer.Kelvin(GfsServer.Cells + 0) - 273.15, temperature.Values[1, 360], 3);
                Assert.Equal(GfsServer.Kelvin(GfsServer.Cells + 360) - 273.15, temperature.Values[1, 0], 3);
                Assert.Equal(5, field("wind modulus").Values[200, 100], 6);
                Assert.Equal(0.85, field("relative humidity").Values[10, 10], 6);
                Assert.Equal(0.5, field("cloud cover").Values[10, 10], 6);
                Assert.Equal(0.25, field("relative water content").Values[10, 10], 6);
            }
        }

        [Fact]
        public void ACycleTheServerLacksFailsAfterTheRetriesAndLeavesNoFolder()
        {
            // Two days back the server has no cycle: the file fails on each of the five passes.
            string result = GfsDownloadHandler.DownloadGfsFiles(storage, 0, 2, false, 1, 48, "0,6,12,18");

            Assert.Equal("Maximum of retry exceeded", result);
            Assert.Empty(Directory.GetDirectories(storage));
        }

        // The FTP GFS job's run folder holds the 3-hourly steps f03, f06, ...: each step is stamped with its valid
        // time (run start + forecast hour), in forecast hour order.
        [Fact]
        public void TheFtpJobsStepsAreStampedWithTheirValidTimesInForecastHourOrder()
        {
            DateTime run = new DateTime(2021, 3, 1, 6, 0, 0);
            string folder = Path.Combine(storage, "2021030106");
            Directory.CreateDirectory(folder);
            // Step h holds h degrees Celsius at the first point.
            foreach (int h in new[] { 12, 3, 9, 6 })
                File.WriteAllBytes(Path.Combine(folder, "gfs.t06z.pgrb2f" + h.ToString("00")), GfsServer.Grib2(run, 273.15f + h));
            string hdf = Path.Combine(storage, "GFS2021030106.hdf5");

            Assert.True(new MOHID.Operational.Business.GFSDownloader().convertGFSGridToHDF(folder, run, hdf));

            using (var file = HDFFileHandler.LoadGridBasedHDFFile(hdf, "/Results", true))
            {
                Assert.Equal(new[] { 3, 6, 9, 12 }.Select(h => run.AddHours(h)), file.Instants);
                Assert.Equal(new double[] { 3, 6, 9, 12 }, Enumerable.Range(1, 4).Select(n => Math.Round(file.GetGridData(
                    "/Results/air temperature/air temperature_" + n.ToString("00000"), file.MappingElements[0]).Values[0, 360], 2)));
            }
        }
    }

    // 006's shared controls: a gauge set to a percentage moves its pointer; each application has its
    // display name.
    public class GenericControlsTests
    {
        [Fact]
        public void ADashboardRefreshedWithAPercentageMovesItsPointer()
        {
            using (var dashBoard = new DashBoard())
            {
                dashBoard.RefreshDashBoard(40.0);
                // 40 % of the half circle the pointer sweeps.
                Assert.Equal(72f, (float)typeof(DashBoard).GetField("angle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dashBoard));
            }
            Assert.Equal("Action Server", ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionServer));
        }
    }
}
