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
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace CalviNor.Tests
{
    // The camera tours of the Google Earth module (014 DlgCreatePoints beside its Google Earth window): camera
    // positions read from their file make a tour that is exported as a KML tour and saved back with them. The
    // plugin that gave the positions is gone, so they come from a positions file, as a user's saved ones would.
    public class GoogleEarthTourTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Call(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Answers the file dialog when it next shows, as a user typing the path and pressing its Open/Save
        /// button (the controls of Mono's file dialog).
        /// </summary>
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

        static XElement Child(XElement parent, string name)
        {
            return parent.Elements().Single(e => e.Name.LocalName == name);
        }

        static double Number(XElement parent, string name)
        {
            return double.Parse(Child(parent, name).Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void PositionsLoadedFromTheirFileMakeATourExportedAsKmlAndSavedBackWithThem()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tours-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var host = new Form { Width = 1000, Height = 700 };
            var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
            host.Controls.Add(dockPanel);
            try
            {
                var saved = new List<KMLCameraPositionView>
                {
                    new KMLCameraPositionView("P01", 42.20, -8.80, 1500, AltitudeMode.RelativeToGround, 45, 0, 10),
                    new KMLCameraPositionView("P02", 42.25, -8.70, 800, AltitudeMode.RelativeToGround, 60, 5, 200)
                };
                string positionsFile = Path.Combine(folder, "positions.xml");
                new KMLCameraPositionXml(saved, new List<KMLCameraTour>()).Save(positionsFile);

                host.Show();
                var earth = new DlgDockableGoogleEarthWindow_v2();
                earth.Show(dockPanel, DockState.Document);
                var dialog = new DlgCreatePoints(earth);
                dialog.Show(dockPanel, DockState.DockRight);
                Application.DoEvents();
                Assert.False(Field<KryptonGroup>(dialog, "kryptonGroupTour").Enabled);

                AnswerFileDialog(Field<OpenFileDialog>(dialog, "loadFileDialogXml"), positionsFile);
                Call(dialog, "buttonSpecHeaderGroupLoadCameraPositions_Click");
                Assert.Equal(2, Field<DataGridView>(dialog, "kryptonDataGridViewCameraPositions").Rows.Count);
                Assert.True(Field<KryptonGroup>(dialog, "kryptonGroupTour").Enabled);

                // A 7 s flight from P01 to P02 over 10:00-10:30 on 1 May 2024.
                Field<ComboBox>(dialog, "kryptonComboBoxCameraPositionFrom").SelectedIndex = 0;
                Field<ComboBox>(dialog, "kryptonComboBoxCameraPositionTo").SelectedIndex = 1;
                Field<NumericUpDown>(dialog, "kryptonNumericUpDownDuration").Value = 7;
                Field<DateTimePicker>(dialog, "kryptonDateTimePickerBeginDate").Value = new DateTime(2024, 5, 1, 10, 0, 0);
                Field<DateTimePicker>(dialog, "kryptonDateTimePickerEndDate").Value = new DateTime(2024, 5, 1, 10, 30, 0);
                Field<KryptonButton>(dialog, "kryptonButtonTourAdd").PerformClick();
                Assert.Equal(1, Field<DataGridView>(dialog, "kryptonDataGridViewToursPositions").Rows.Count);

                // Exported with data from up to 30 minutes before each camera's time.
                Field<TextBox>(dialog, "kryptonTextBoxMaxOffset").Text = "30";
                Field<TextBox>(dialog, "kryptonTextBoxTourName").Text = "Vigo";
                string kmlFile = Path.Combine(folder, "vigo.kml");
                AnswerFileDialog(Field<SaveFileDialog>(dialog, "saveFileDialogKml"), kmlFile);
                Field<KryptonButton>(dialog, "kryptonButtonSaveTour").PerformClick();

                XElement tour = XDocument.Load(kmlFile).Descendants().Single(e => e.Name.LocalName == "Tour");
                Assert.Equal("Vigo", Child(tour, "name").Value);
                List<XElement> flights = tour.Descendants().Where(e => e.Name.LocalName == "FlyTo").ToList();
                Assert.Equal(3, flights.Count);
                // Jump to P01, then fly to P02 in 7 s.
                Assert.Equal(new[] { 0.0, 0.0, 7.0 }, flights.Select(f => Number(f, "duration")));
                foreach (var (flight, position) in new[] { (flights[1], saved[0]), (flights[2], saved[1]) })
                {
                    XElement camera = Child(flight, "Camera");
                    Assert.Equal(position.Latitude, Number(camera, "latitude"), 9);
                    Assert.Equal(position.Longitude, Number(camera, "longitude"), 9);
                    Assert.Equal(position.Altitude, Number(camera, "altitude"), 9);
                    Assert.Equal(position.Heading, Number(camera, "heading"), 9);
                    Assert.Equal(position.Tilt, Number(camera, "tilt"), 9);
                    Assert.Equal(position.Roll, Number(camera, "roll"), 9);
                }
                XElement window = Child(Child(flights[2], "Camera"), "TimeSpan");
                Assert.Equal(new DateTime(2024, 5, 1, 9, 30, 0), DateTime.Parse(Child(window, "begin").Value, CultureInfo.InvariantCulture));
                Assert.Equal(new DateTime(2024, 5, 1, 10, 30, 0), DateTime.Parse(Child(window, "end").Value, CultureInfo.InvariantCulture));

                // Saved without the extension, the positions file gets ".xml"; the tour finds its positions by name.
                AnswerFileDialog(Field<SaveFileDialog>(dialog, "saveFileDialogXml"), Path.Combine(folder, "with-tour"));
                Call(dialog, "buttonSpecHeaderGroupSaveCameraPositions_Click");
                KMLCameraPositionXml read = new KMLCameraPositionXml().Load(Path.Combine(folder, "with-tour.xml"));
                Assert.Equal(new[] { "P01", "P02" }, read.Positions.Select(p => p.Name));
                KMLCameraTour readTour = Assert.Single(read.Tours);
                Assert.Equal(7, readTour.Duration);
                Assert.Same(read.Positions[1], readTour.Destination);
                Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), readTour.DateTimeBegin);
            }
            finally
            {
                host.Close();
                host.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
