using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GoogleEarth.UI;
using CalviNor.Plugins.Modules.GoogleEarth;
using ComponentFactory.Krypton.Toolkit;
using FC.GEPluginCtrls;
using MOHID.UI.Studio;
using Qios.DevSuite.Components.Ribbon;
using Xunit;

namespace CalviNor.Tests
{
    // 014's Google Earth module joins MOHID Studio as its exported module: its ribbon page opens the camera tours
    // (DlgCreatePoints) beside the Google Earth window. Camera positions saved earlier are loaded (the plugin
    // that gave them is gone), a tour between them is written as a KML tour and handed to the window, which takes
    // it from the module's web root. The window's Layers menu runs on the stand-in plugin: Play and record asks
    // for the screen shot settings and records (the tour player has nothing to play, so it ends at once).
    [Collection("Database")]
    public class GoogleEarthTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Answers the file dialog when it next shows, as a user typing the path and pressing Open (Mono's dialog).</summary>
        static void AnswerFileDialog(FileDialog dialog, string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = (Form)typeof(FileDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                timer.Dispose();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            };
            timer.Start();
        }

        static double Number(XElement parent, string name)
        {
            return double.Parse(parent.Elements().Single(e => e.Name.LocalName == name).Value, CultureInfo.InvariantCulture);
        }

        // The camera positions dialog saves its lists even when they are empty; such a file reads back as empty lists
        // (the dialog keeps them and adds to them), not as none.
        [Fact]
        public void APositionsFileSavedWithoutPositionsLoadsAsEmptyLists()
        {
            string positionsFile = Path.Combine(Path.GetTempPath(), "positions-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                new KMLCameraPositionXml(new List<KMLCameraPositionView>(), new List<KMLCameraTour>()).Save(positionsFile);
                var loaded = new KMLCameraPositionXml().Load(positionsFile);
                Assert.Empty(loaded.Positions);
                Assert.Empty(loaded.Tours);
            }
            finally
            {
                File.Delete(positionsFile);
            }
        }

        [Fact]
        public void ATourOfTheStudiosGoogleEarthPageIsWrittenAsKmlAndHandedToTheGoogleEarthWindow()
        {
            string positionsFile = Path.Combine(Path.GetTempPath(), "positions-" + Guid.NewGuid().ToString("N") + ".xml");
            var saved = new List<KMLCameraPositionView>
            {
                new KMLCameraPositionView("P01", 42.20, -8.80, 1500, AltitudeMode.RelativeToGround, 45, 0, 10),
                new KMLCameraPositionView("P02", 42.25, -8.70, 800, AltitudeMode.Absolute, 60, 5, 200),
                new KMLCameraPositionView("P03", 42.30, -8.60, 900, AltitudeMode.Absolute, 60, 5, 200)
            };
            new KMLCameraPositionXml(saved, new List<KMLCameraTour>()).Save(positionsFile);
            var before = new HashSet<string>(Directory.GetFiles(ModuleForm.ServerRootFolder));
            try
            {
                using (var window = new MainForm2())
                {
                    var dialog = OpenCameraTours(window);
                    Assert.Single(window.dockPanelMain.Contents.OfType<DlgDockableGoogleEarthWindow_v2>());

                    AnswerFileDialog(Field<OpenFileDialog>(dialog, "loadFileDialogXml"), positionsFile);
                    dialog.GetType().GetMethod("buttonSpecHeaderGroupLoadCameraPositions_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    // Delete takes the selected loaded position out of the grid (it left a blank row) and the tour's lists.
                    Field<BindingSource>(dialog, "cameraPositionBindingSource").Position = 2;
                    Field<KryptonButton>(dialog, "kryptonButtonDeletePosition").PerformClick();
                    Assert.Equal(new[] { "P01", "P02" }, Field<DataGridView>(dialog, "kryptonDataGridViewCameraPositions").Rows.Cast<DataGridViewRow>()
                        .Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));
                    Assert.Equal(new[] { "P01", "P02" }, Field<ComboBox>(dialog, "kryptonComboBoxCameraPositionTo").Items.Cast<KMLCameraPositionView>().Select(p => p.Name));
                    // A camera added after the load (as Add does with the plugin's view) joins the tour's positions once.
                    dialog.GetType().GetMethod("addPosition", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(dialog, new object[] { new KMLCameraPositionView("P04", 42.35, -8.50, 700, AltitudeMode.Absolute, 50, 0, 90) });
                    Assert.Equal(new[] { "P01", "P02", "P04" }, Field<IList<KMLCameraPositionView>>(dialog, "pointsForTour").Select(p => p.Name));

                    // A 7 s flight from P01 to P02 over 10:00-10:30 on 1 May 2024.
                    Field<ComboBox>(dialog, "kryptonComboBoxCameraPositionFrom").SelectedIndex = 0;
                    Field<ComboBox>(dialog, "kryptonComboBoxCameraPositionTo").SelectedIndex = 1;
                    Field<NumericUpDown>(dialog, "kryptonNumericUpDownDuration").Value = 7;
                    Field<DateTimePicker>(dialog, "kryptonDateTimePickerBeginDate").Value = new DateTime(2024, 5, 1, 10, 0, 0);
                    Field<DateTimePicker>(dialog, "kryptonDateTimePickerEndDate").Value = new DateTime(2024, 5, 1, 10, 30, 0);
                    Field<KryptonButton>(dialog, "kryptonButtonTourAdd").PerformClick();
                    Field<KryptonButton>(dialog, "kryptonButtonPreviewTour").PerformClick();
                    Field<KryptonButton>(dialog, "kryptonButtonDeleteTour").PerformClick();
                    Assert.Empty(Field<DataGridView>(dialog, "kryptonDataGridViewToursPositions").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
                }
                // The closed windows stay subscribed to the process-wide display clock: drop them (as MainWindowTests).
                typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);

                string handedOn = Assert.Single(Directory.GetFiles(ModuleForm.ServerRootFolder).Where(f => !before.Contains(f)));
                XElement tour = XDocument.Load(handedOn).Descendants().Single(e => e.Name.LocalName == "Tour");
                Assert.StartsWith("Tour preview @", tour.Elements().Single(e => e.Name.LocalName == "name").Value);
                XElement last = tour.Descendants().Last(e => e.Name.LocalName == "FlyTo");
                Assert.Equal(7.0, Number(last, "duration"));
                XElement camera = last.Elements().Single(e => e.Name.LocalName == "Camera");
                Assert.Equal(42.25, Number(camera, "latitude"), 9);
                Assert.Equal(-8.70, Number(camera, "longitude"), 9);
                // Each camera keeps its position's altitude mode.
                Assert.Equal("absolute", camera.Elements().Single(e => e.Name.LocalName == "altitudeMode").Value);
                Assert.Equal("relativeToGround", tour.Descendants().First(e => e.Name.LocalName == "Camera").Elements().Single(e => e.Name.LocalName == "altitudeMode").Value);
            }
            finally
            {
                File.Delete(positionsFile);
                foreach (var file in Directory.GetFiles(ModuleForm.ServerRootFolder).Where(f => !before.Contains(f)))
                    File.Delete(file);
            }
        }

        // A renamed position takes its new name in the tours made of it (loaded ones too) and in the lists of the tour
        // grid's From and To columns, which after a load list the loaded positions.
        [Fact]
        public void ARenamedCameraPositionKeepsItsToursAndIsListedByItsNewName()
        {
            string positionsFile = Path.Combine(Path.GetTempPath(), "positions-" + Guid.NewGuid().ToString("N") + ".xml");
            var saved = new List<KMLCameraPositionView>
            {
                new KMLCameraPositionView("P01", 42.20, -8.80, 1500, AltitudeMode.RelativeToGround, 45, 0, 10),
                new KMLCameraPositionView("P02", 42.25, -8.70, 800, AltitudeMode.Absolute, 60, 5, 200)
            };
            var date = new DateTime(2024, 5, 1, 10, 0, 0);
            new KMLCameraPositionXml(saved, new List<KMLCameraTour> { new KMLCameraTour(saved[0], saved[1], 5, date, date) }).Save(positionsFile);
            try
            {
                using (var window = new MainForm2())
                {
                    var dialog = OpenCameraTours(window);
                    Action<string, object> handle = (name, args) =>
                        dialog.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new[] { null, args });
                    var from = Field<DataGridViewComboBoxColumn>(dialog, "OriginString");
                    var to = Field<DataGridViewComboBoxColumn>(dialog, "DestinationString");

                    AnswerFileDialog(Field<OpenFileDialog>(dialog, "loadFileDialogXml"), positionsFile);
                    handle("buttonSpecHeaderGroupLoadCameraPositions_Click", EventArgs.Empty);
                    Assert.Equal(new[] { "P01", "P02" }, from.Items.Cast<string>());

                    // P01 is renamed in the grid (where Mono raises no RowValidating).
                    var home = Field<IList<KMLCameraPositionView>>(dialog, "points")[0];
                    var grid = Field<DataGridView>(dialog, "kryptonDataGridViewCameraPositions");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "Home";
                    grid.EndEdit();
                    Assert.Equal("Home", home.Name);
                    Assert.Equal(new[] { "Home", "P02" }, from.Items.Cast<string>());
                    Assert.Equal(new[] { "Home", "P02" }, to.Items.Cast<string>());

                    // The tour's row is validated as the user leaves it, twice.
                    var tour = (KMLCameraTour)Field<BindingSource>(dialog, "cameraTourBindingSource").Current;
                    handle("kryptonDataGridViewToursPositions_RowValidating", new DataGridViewCellCancelEventArgs(0, 0));
                    handle("kryptonDataGridViewToursPositions_RowValidating", new DataGridViewCellCancelEventArgs(0, 0));
                    Assert.Same(home, tour.Origin);
                    Assert.Equal("Home", tour.OriginString);
                }
                typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
            }
            finally
            {
                File.Delete(positionsFile);
            }
        }

        // The Studio's window shown, its Google Earth page's Camera Tours item clicked: the dialog it docks.
        private static DlgCreatePoints OpenCameraTours(MainForm2 window)
        {
            window.WindowState = FormWindowState.Normal;
            window.Show();
            Application.DoEvents();
            var page = Assert.Single(window.qRibbonMain.Controls.OfType<QRibbonPage>(), p => p.Text == "Google Earth");
            page.Items.OfType<QRibbonPanel>().SelectMany(p => p.Items.OfType<QRibbonItem>()).Single(i => i.Title == "Camera Tours").PerformClick();
            Application.DoEvents();
            return Assert.Single(window.dockPanelMain.Contents.OfType<DlgCreatePoints>());
        }

        // An empty or non-numeric max offset is told to the user; the preview is not made.
        [Fact]
        public void ATourPreviewWithAMaxOffsetThatIsNoNumberIsRefusedWithAMessage()
        {
            using (var dialog = new DlgCreatePoints(null))
            {
                var preview = dialog.GetType().GetMethod("kryptonButtonTourPreview_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (string offset in new[] { "", "ten" })
                {
                    Field<Control>(dialog, "kryptonTextBoxMaxOffset").Text = offset;
                    Assert.Equal(new[] { "The max offset must be a number of minutes" },
                        ToolWindowHelper.ClosingMessageBoxes(() => preview.Invoke(dialog, new object[] { null, EventArgs.Empty })));
                }
            }
        }

        [Fact]
        public void PlayAndRecordOfTheGoogleEarthWindowAsksForTheScreenShotSettingsAndRecords()
        {
            using (var window = new MainForm2())
            {
                window.WindowState = FormWindowState.Normal;
                window.Show();
                Application.DoEvents();
                var page = Assert.Single(window.qRibbonMain.Controls.OfType<QRibbonPage>(), p => p.Text == "Google Earth");
                page.Items.OfType<QRibbonPanel>().SelectMany(p => p.Items.OfType<QRibbonItem>()).Single(i => i.Title == "Google Earth").PerformClick();
                Application.DoEvents();
                var earth = Assert.Single(window.dockPanelMain.Contents.OfType<DlgDockableGoogleEarthWindow_v2>());
                bool started = false, finished = false;
                earth.RecordingStarted += (s, e) => started = true;
                earth.RecordingFinished += (s, e) => finished = true;

                using (var script = new UiScript(60))
                {
                    script.Step(() =>
                    {
                        var settings = script.Open<DlgSaveScreenShot>();
                        if (settings == null)
                            return false;
                        ((IButtonControl)settings.AcceptButton).PerformClick();
                        return true;
                    }).Step(() => finished);
                    var item = Field<ToolStripMenuItem>(earth, "toolStripMenuItemPlayAndRecord");
                    window.BeginInvoke(new Action(() => item.PerformClick()));
                    script.Pump(() => script.Done);
                    Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                    Assert.Null(script.Error);
                    Assert.Empty(script.Messages);
                }
                Assert.True(started);
            }
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
        }
    }
}
