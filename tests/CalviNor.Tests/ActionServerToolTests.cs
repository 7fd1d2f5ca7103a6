using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Plugins.Tools.ActionServer;
using CalviNor.Server.Service;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using Xunit;

namespace CalviNor.Tests
{
    // The Action Server tools (024) as the Studio opens them, against the Action Server (001) started in-process on
    // this machine (App.config's "REST API Port"), named in the database as an ActionServer row: the download of
    // indexed HDF data sets to a new HDF file, and the publication of an online demo file.
    [Collection("Database")]
    public partial class ActionServerToolTests : IDisposable, IClassFixture<ActionServerToolTests.Server>
    {
        /// <summary>
        /// The server, started once for the class's tests. Its data set query ($filter) loads System.Web, whose start
        /// under Mono puts the web configuration system in place of the process's (application sections then read
        /// as null); the process's own is put back when the server stops, as the next server process would have it.
        /// </summary>
        public sealed class Server : IDisposable
        {
            private static readonly FieldInfo ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            private readonly object configSystem = ConfigSystem?.GetValue(null);
            private readonly ActionService service = new ActionService(true);
            public readonly Exception Error;

            public Server()
            {
                // A server that an earlier test stopped may still hold the port for a moment.
                for (int i = 0; i < 50 && PortOpen(); i++)
                    System.Threading.Thread.Sleep(100);
                try { service.StartServer(new string[0]); } catch (Exception e) { Error = e; }
            }

            public void Dispose()
            {
                service.StopServer();
                service.Dispose();
                ConfigSystem?.SetValue(null, configSystem);
                // StopServer does not wait for the listener to close; the next server of the process opens the same port.
                for (int i = 0; i < 50 && PortOpen(); i++)
                    System.Threading.Thread.Sleep(100);
            }

            private static bool PortOpen()
            {
                try
                {
                    using (new System.Net.Sockets.TcpClient("localhost", int.Parse(ConfigurationManager.AppSettings["REST API Port"])))
                        return true;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    return false;
                }
            }
        }

        private const string ServerName = "Local Action Server";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-as-" + Guid.NewGuid().ToString("N"));

        public ActionServerToolTests(DatabaseFixture db, Server server)
        {
            Assert.Equal(string.Empty, db.SetupError);
            Assert.True(server.Error == null, server.Error + "");
            Directory.CreateDirectory(dir);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                if (new SharedDAL(scope).ActionServer.GetAll().All(s => s.Name != ServerName))
                    scope.Save(new CalviNor.Shared.Domain.ActionServer
                    {
                        Name = ServerName,
                        RemoteHostURL = "http://localhost:" + ConfigurationManager.AppSettings["REST API Port"] + "/"
                    });
            }
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static void Invoke(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        // The server list starts on its first row; the user's pick of ours is a committed selection.
        private static void PickServer(Form dlg)
        {
            var servers = UiScript.Find<KryptonComboBox>(dlg, "kryptonComboBoxActionServer");
            var ours = ((System.Collections.IEnumerable)servers.DataSource).Cast<CalviNor.Shared.Domain.ActionServer>().Single(s => s.Name == ServerName);
            if (servers.SelectedItem != ours)
            {
                servers.SelectedItem = ours;
                Invoke(dlg, "kryptonComboBoxActionServer_SelectedIndexChanged");
            }
        }

        [Fact]
        public void IndexedDataSetsAreDownloadedFromTheServerIntoAnHDFFile()
        {
            string tag = Guid.NewGuid().ToString("N");
            var t0 = new DateTime(2022, 6, 1);
            string results = ToolTestFiles.HdfResults(Path.Combine(dir, "results.hdf5"), false);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var temperature = new Parameter("temperature " + tag, "Temperature " + tag, "ºC");
                scope.Save(temperature);
                // First in the dialog's list (by name), which selects it on loading: the dialog takes no new choice
                // while it still loads the domain it selected itself.
                var domain = new ModelDomain("0 Remote " + tag, ModelDomain.ModelTypes.MohidWater);
                scope.Save(domain);
                var run = new ModelRun { StartInstant = t0, EndInstant = t0.AddHours(1) };
                domain.AddModelRun(run);
                var file = new HDFFile { Path = results };
                for (int n = 1; n <= 2; n++)
                    file.AddHDFDataSet(new HDFDataSet(temperature, "temperature_" + n.ToString("00000"), "/Results/temperature", n, 2, t0.AddHours(n - 1)));
                run.AddHDFFileToModelRun(new HDFFileInModelRun(run, file));
                scope.Save(run);
            }

            string output = Path.Combine(dir, "download.hdf5");
            var lm = new LayerManager(800, 600);
            DlgAddRemoteGrid dlg = null;
            KryptonDataGridView rows = null;
            DlgAddHDFPolygonLayer layerDialog = null;
            using (var script = new UiScript())
            {
                script.Step(() => (dlg = script.Open<DlgAddRemoteGrid>()) != null)
                    .Step(() => PickServer(dlg))
                    .Step(() =>
                    {
                        var domains = UiScript.Find<KryptonComboBox>(dlg, "kryptonComboBoxModelDomain");
                        if (domains.DataSource == null)
                            return false;
                        domains.SelectedItem = ((System.Collections.IEnumerable)domains.DataSource).Cast<ModelDomain>().Single(d => d.Name == "0 Remote " + tag);
                        return true;
                    })
                    .Step(() => (UiScript.Find<KryptonComboBox>(dlg, "kryptonComboBoxParameter").SelectedItem as Parameter)?.Name == "temperature " + tag
                                && UiScript.Find<KryptonDateTimePicker>(dlg, "kryptonDateTimePickerEndDate").Value == t0.AddHours(1))
                    .Step(() => Invoke(dlg, "buttonSpecHeaderFind_Click"))
                    .Step(() => (rows = UiScript.Find<KryptonDataGridView>(dlg, "kryptonDataGridView1")).SelectedRows.Count == 2)
                    .Step(() =>
                    {
                        UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox1").Text = output;
                        UiScript.Click(dlg, "btnOK");
                    })
                    // The downloaded file is then offered to the map in the HDF layer dialog.
                    .Step(() => (layerDialog = script.Open<DlgAddHDFPolygonLayer>()) != null);
                new AddRemoteGridData().InitializeTool(null, lm, null, null);
                Assert.False(script.TimedOut, "the download did not finish: " + string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
                Assert.Empty(script.Messages);
                Assert.Equal(output, layerDialog.FileName);
            }

            var parameter = ParameterManager.Instance.GetByName("temperature " + tag);
            for (int n = 1; n <= 2; n++)
            {
                var gridData = HDFFileHandler.GetGridDataFromHDFFile(output, parameter, t0.AddHours(n - 1));
                Assert.Equal(t0.AddHours(n - 1), gridData.Instant);
                Assert.Equal(ToolTestFiles.Temperature(n, 1, 2), gridData.Values[1, 2], 6);
            }
        }

        [Fact]
        public void ADemoFileIsPublishedOnTheServer()
        {
            string uri = "http://localhost/demo/" + Guid.NewGuid().ToString("N") + ".mgs";
            using (var script = new UiScript())
            {
                DlgPublishOnlineDemo dlg = null;
                script.Step(() => (dlg = script.Open<DlgPublishOnlineDemo>()) != null)
                    .Step(() =>
                    {
                        var servers = UiScript.Find<KryptonComboBox>(dlg, "kryptonComboBoxActionServer");
                        servers.SelectedItem = ((System.Collections.IEnumerable)servers.DataSource).Cast<CalviNor.Shared.Domain.ActionServer>().Single(s => s.Name == ServerName);
                        UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBoxFileUri").Text = uri;
                        UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBoxDescription").Text = "Tagus estuary";
                        UiScript.Click(dlg, "btnOK");
                    })
                    .Step(() => script.Messages.Count > 0);
                new AddOnlinDemoFile().InitializeTool(null, null, null, null);
                Assert.False(script.TimedOut);
                Assert.Null(script.Error);
                Assert.Equal("Information: The demo file was published.", script.Messages.Single());
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var stored = new SharedDAL(scope).OnlineDemoFile.GetAll().Single(f => f.FileUri == uri);
                Assert.Equal("Tagus estuary", stored.Description);
            }
        }
    }
}
