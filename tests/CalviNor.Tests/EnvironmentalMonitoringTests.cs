using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Business;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using MOHID.UI.Studio;
using PT.FrameworkIntegration.DAL;
using Qios.DevSuite.Components.Ribbon;
using Xunit;
using MonitoringStationTypes = CalviNor.Shared.Domain.MonitoringStation.MonitoringStationTypes;

namespace CalviNor.Tests
{
    // Environmental monitoring (049, as 050's dialogs use it): a laboratory workbook read through the Excel automation
    // it was written for (here over the Excel stand-in), and the parsed values saved under their station and
    // field campaign.
    [Collection("Database")]
    public class EnvironmentalMonitoringTests : IDisposable
    {
        private static readonly DateTime Sampled = new DateTime(2021, 3, 10, 9, 30, 0);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "calvinor-em-" + Guid.NewGuid().ToString("N"));

        public EnvironmentalMonitoringTests(DatabaseFixture db)
        {
            Assert.Equal(string.Empty, db.SetupError);
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A TORRENIA chemistry workbook: a sampling row (a number in A, the date in B, "frequency - x - number" in F),
        /// a heading row under it, then one row per parameter (name in B, result in F), until B is empty.
        /// </summary>
        private string ChemistryWorkbook()
        {
            string path = Path.Combine(folder, "chemistry.xlsx");
            var workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Química");
            ICellStyle dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("dd/mm/yyyy hh:mm");
            Action<int, object[]> row = (index, cells) =>
            {
                IRow r = sheet.CreateRow(index - 1);
                for (int c = 0; c < cells.Length; c++)
                {
                    if (cells[c] is double)
                        r.CreateCell(c).SetCellValue((double)cells[c]);
                    else if (cells[c] is DateTime)
                    {
                        ICell cell = r.CreateCell(c);
                        cell.SetCellValue((DateTime)cells[c]);
                        cell.CellStyle = dateStyle;
                    }
                    else if (cells[c] != null)
                        r.CreateCell(c).SetCellValue((string)cells[c]);
                }
            };
            row(1, new object[] { "Nº", "Data / Parâmetro", null, null, null, "Resultado" });
            row(2, new object[] { 1.0, Sampled, null, null, null, "Mensal - A - 3" });
            row(3, new object[] { null, "Parâmetro", null, null, "Unidade", "Resultado" });
            row(4, new object[] { null, "ph", null, null, "-", 7.2 });
            row(5, new object[] { null, "conductivity", null, null, "uS/cm", "412.5" });
            row(6, new object[] { null, "nitrate", null, null, "mg/l", "<LQ" });
            row(7, new object[] { 2.0, Sampled.AddDays(1), null, null, null, "Trimestral - B" });
            row(8, new object[] { null, "Parâmetro", null, null, "Unidade", "Resultado" });
            row(9, new object[] { null, "ph", null, null, "-", 6.9 });
            using (var stream = File.Create(path))
                workbook.Write(stream);
            return path;
        }

        [Fact]
        public void TheTorreniaChemistryWorkbookIsReadThroughExcelIntoOneValuePerParameterAndSampling()
        {
            var campaign = new FieldCampaign("Spring", Sampled.Date, Sampled.Date.AddDays(5));

            // As DlgTorreniaImportXlsChemestry reads the file it is given, on a machine whose numbers
            // take a decimal comma: the file's "412.5", written as text, still reads with its point.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-PT");
            IList<TimeSeriesValuesParseFromExcelView> values;
            try
            {
                values = new ExcelHandlerTORRENIA().LoadChemistryFromXLS(ChemistryWorkbook(), campaign);
                Assert.Equal("pt-PT", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.NotNull(values);
            // The row under each sampling row is its heading; a result that is no number ("<LQ") is left out.
            Assert.Equal(new[] { "ph", "conductivity", "ph" }, values.Select(v => v.ParameterName));
            Assert.Equal(new[] { 7.2, 412.5, 6.9 }, values.Select(v => v.Value));
            Assert.Equal(new[] { Sampled, Sampled, Sampled.AddDays(1) }, values.Select(v => v.Date));
            // "Mensal - A - 3": the station is the frequency's first two parts, the series type its last one.
            Assert.Equal(new[] { "Mensal-A", "Mensal-A", "Trimestral-B" }, values.Select(v => v.MonitoringStationName));
            Assert.Equal(new[] { "3", "3", "B" }, values.Select(v => v.TimeSeriesTypeName));
            Assert.All(values, v => Assert.Same(campaign, v.FieldCampaign));
            Assert.Equal("412.500", values[1].ValueFiltered);

            // A file that is no workbook cannot be read: the dialog is told so by a null.
            string notAWorkbook = Path.Combine(folder, "notes.xlsx");
            File.WriteAllText(notAWorkbook, "not a workbook");
            Assert.Null(new ExcelHandlerTORRENIA().LoadChemistryFromXLS(notAWorkbook, campaign));
        }

        [Fact]
        public void ASarValueOfTheOldMatrixLayoutKeepsItsQualifier()
        {
            // The old matrix layout (first sheet, from row 4): number, station, series type, -, date, day offset, and each
            // value after its qualifier; sar's value is in column 61, its qualifier in 60.
            string path = Path.Combine(folder, "matrix.xlsx");
            var workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Matriz");
            string[][] rows = { new[] { "<LQ", "0,5" }, new[] { ">", "2" }, new[] { "", "1,5" } };
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(3 + r);
                row.CreateCell(0).SetCellValue(r + 1);
                row.CreateCell(1).SetCellValue("Ponto Norte");
                row.CreateCell(2).SetCellValue("S");
                row.CreateCell(4).SetCellValue(Sampled.AddDays(r).ToString("yyyy-MM-dd HH:mm"));
                row.CreateCell(5).SetCellValue("-");
                row.CreateCell(60).SetCellValue(rows[r][0]);
                row.CreateCell(61).SetCellValue(rows[r][1]);
            }
            using (var stream = File.Create(path))
                workbook.Write(stream);

            // The layout's columns, here sar's alone.
            FieldInfo columns = typeof(ExcelHandlerTORRENIA).GetField("parameterColumnMatrix", BindingFlags.Static | BindingFlags.NonPublic);
            object saved = columns.GetValue(null);
            columns.SetValue(null, new Dictionary<Parameter, int> { { new Parameter("sar", "SAR", "-", true, "N2"), 61 } });
            IList<TimeSeriesValuesParseFromExcelView> values;
            try
            {
                values = new ExcelHandlerTORRENIA().LoadMatrixFromXLS(path, new FieldCampaign("Spring", Sampled.Date, Sampled.Date.AddDays(5)));
            }
            finally
            {
                columns.SetValue(null, saved);
            }

            // "<LQ" 0,5 is kept as below quantification, ">" 2 as above range, and 1,5 as it reads.
            Assert.Equal(new[] { 0.5 * TimeSeriesValue.LimitOfQuantification, 2 * TimeSeriesValue.LimitAbove, 1.5 }, values.Select(v => v.Value));
        }

        [Fact]
        public void ParsedValuesAreSavedUnderTheirStationAndCampaignAndASecondImportReplacesTheValueOfTheSameInstant()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string stationName = "Ponto " + tag + " Norte";
            string parameterName = "ph " + tag;
            long stationId, campaignId;
            FieldCampaign campaign;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(new Parameter(parameterName, parameterName, "-", true, "N2"));
                var station = new MonitoringStation(stationName, MonitoringStationTypes.WaterQualityMonitoringPoint,
                    new NetTopologySuite.Geometries.Point(-8.6, 41.1));
                scope.Save(station);
                campaign = new FieldCampaign("Campaign " + tag, Sampled.Date, Sampled.Date.AddDays(5));
                scope.Save(campaign);
                stationId = station.ID;
                campaignId = campaign.ID;
            }

            // The spreadsheet writes the station without its spaces; stations are matched on that form.
            Func<double, TimeSeriesValuesParseFromExcelView> parsed = value =>
                new TimeSeriesValuesParseFromExcelView(campaign, parameterName, "Ponto" + tag + "Norte", "Superfície", Sampled, value, "N2");
            var unknownStation = new TimeSeriesValuesParseFromExcelView(campaign, parameterName, "Nowhere " + tag, "Superfície", Sampled, 1, "N2");

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                Assert.Contains("Nowhere" + tag, EnvironmentalMonitoringHandler.CheckAllDataFromMatrixXLSParse(scope, new[] { parsed(7.2), unknownStation }));
                Assert.Null(EnvironmentalMonitoringHandler.CheckAllDataFromMatrixXLSParse(scope, new[] { parsed(7.2) }));
                Assert.False(EnvironmentalMonitoringHandler.CheckParsedValuesFromExcel(scope, new List<TimeSeriesValuesParseFromExcelView> { parsed(7.2) }));
                EnvironmentalMonitoringHandler.SaveInsertedParsedValues(scope, new List<TimeSeriesValuesParseFromExcelView> { parsed(7.2) });
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var second = new List<TimeSeriesValuesParseFromExcelView> { parsed(7.5) };
                Assert.True(EnvironmentalMonitoringHandler.CheckParsedValuesFromExcel(scope, second));
                EnvironmentalMonitoringHandler.SaveInsertedParsedValues(scope, second);
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var station = new SharedDAL(scope).MonitoringStation.GetByID(stationId);
                TimeSeries series = Assert.Single(station.TimeSeries);
                Assert.Equal(parameterName, series.Parameter.Name);
                Assert.Equal(TimeSeries.TimeSeriesTypes.Surface, series.TimeSeriesType);
                TimeSeriesValue value = Assert.Single(series.Values);
                Assert.Equal(Sampled, value.Instant);
                Assert.Equal(7.5, value.Value);
                // One visited point per station and campaign, dated by the first import.
                var visited = Assert.Single(new CalviNor.EnvironmentalMonitoring.DAL.EnvironmentalMonitoringDAL(scope).FieldCampaign.GetByID(campaignId).VisitedPoints);
                Assert.Equal(stationId, visited.MonitoringPoint.ID);
                Assert.Equal(Sampled, visited.Date);
            }
        }
        [Fact]
        public void ABulkWorkbookSplitsReadingsAtSeveralDepthsIntoAProfileAndIsSavedUnderItsStations()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string stationName = "Albufeira " + tag, temperature = "temperature " + tag, oxygen = "oxygen " + tag;
            // One reading a row: station, depth, day (as Excel counts days), -, value, units, parameter.
            string path = Path.Combine(folder, "bulk.xlsx");
            var workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Dados");
            var rows = new[]
            {
                new object[] { "Estação", "Profundidade", "Data", "-", "Valor", "Unidade", "Parâmetro" },
                new object[] { stationName, 0.0, 44256.0, "-", 18.0, "ºC", temperature },
                new object[] { stationName, 5.0, 44256.0, "-", 16.0, "ºC", temperature },
                // A depth typed as text, with the Portuguese decimal comma.
                new object[] { stationName, "10,5", 44256.0, "-", 15.0, "ºC", temperature },
                new object[] { stationName, 0.0, 44257.0, "-", 17.0, "ºC", temperature },
                new object[] { stationName, 0.0, 44256.0, "-", 8.0, "mg/l", oxygen },
            };
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (rows[r][c] is double)
                        row.CreateCell(c).SetCellValue((double)rows[r][c]);
                    else
                        row.CreateCell(c).SetCellValue((string)rows[r][c]);
                }
            }
            using (var stream = File.Create(path))
                workbook.Write(stream);
            DateTime day = new DateTime(2021, 3, 1);

            // As DlgImportXlsValuesBulk reads the file it is given.
            FieldDataInBulkView view = new OpenXMLHandler().LoadFromXLSBulkValues(path);

            MonitoringStation parsed = Assert.Single(view.MonitoringSations);
            Assert.Equal(MonitoringStationTypes.Fixed, parsed.StationType);
            // The readings of one day at several depths make a profile; the series keeps the shallowest of them.
            MovingTimeSeries profile = Assert.Single(parsed.MovingTimeSeries);
            Assert.Equal(temperature, profile.Parameter.Name);
            Assert.Equal(day, profile.Date);
            Assert.Equal(new[] { 0.0, 5, 10.5 }, profile.Values.Select(v => v.Depth));
            Assert.Equal(new[] { 18.0, 16, 15 }, profile.Values.Select(v => v.Value));
            TimeSeries series = parsed.TimeSeries.Single(ts => ts.Parameter.Name == temperature);
            Assert.Equal(new[] { day, day.AddDays(1) }, series.Values.Select(v => v.Instant));
            Assert.Equal(new[] { 18.0, 17 }, series.Values.Select(v => v.Value));

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                Assert.False(EnvironmentalMonitoringHandler.CheckParsedValuesFromImportedBulkData(scope, view));
                EnvironmentalMonitoringHandler.SaveImportedValuesFromXLS(scope, view);
            }
            // The same file again: the stored values and profile are replaced, not repeated.
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var again = new OpenXMLHandler().LoadFromXLSBulkValues(path);
                Assert.True(EnvironmentalMonitoringHandler.CheckParsedValuesFromImportedBulkData(scope, again));
                EnvironmentalMonitoringHandler.SaveImportedValuesFromXLS(scope, again);
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var dal = new SharedDAL(scope);
                MonitoringStation station = dal.MonitoringStation.GetByNameAndType(stationName, MonitoringStationTypes.Fixed);
                Assert.Equal(new[] { 18.0, 17 }, station.TimeSeries.Single(ts => ts.Parameter.Name == temperature).Values.OrderBy(v => v.Instant).Select(v => v.Value));
                Assert.Equal(8.0, Assert.Single(station.TimeSeries.Single(ts => ts.Parameter.Name == oxygen).Values).Value);
                Assert.Equal("mg/l", dal.Parameter.GetByName(oxygen).Units);
                MovingTimeSeries stored = Assert.Single(station.MovingTimeSeries);
                Assert.Equal(new[] { 18.0, 16, 15 }, stored.Values.OrderBy(v => v.Depth).Select(v => v.Value));
            }
        }

        [Fact]
        public void TheStudioFindsBothEnvironmentalMonitoringModulesAndShowsTheirPages()
        {
            using (var window = new MainForm2())
            {
                window.WindowState = FormWindowState.Normal;
                window.Show();
                Application.DoEvents();

                Assert.Single(window.PlugInModules.OfType<CalviNor.Plugins.Modules.EnvironmentalMonitoring.SNIRH.EnvironmentModuleV2>());
                Assert.Single(window.PlugInModules.OfType<CalviNor.EnvironmentalMonitoring.UI.EnvironmentModuleV2>());
                var pages = window.qRibbonMain.Controls.OfType<QRibbonPage>().ToList();
                var snirh = Assert.Single(pages, p => p.Text == "SNIRH");
                Assert.Equal(4, Assert.Single(snirh.Items).Items.OfType<QRibbonItem>().Count());
                var page = Assert.Single(pages, p => p.Text == "Environmental Monitoring");
                Assert.Equal(new[] { "Field Campaigns", "Import", "TORRENIA", "Stations and Parameters", "Reports" }, page.Items.Select(p => p.Title));
            }
            // The closed window's map and clock controls stay subscribed to the display clock (as MainWindowTests).
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
        }

        [Fact]
        public void ATimeSeriesWorkbookImportedThroughItsDialogIsStoredAsTheChosenSeriesOfTheStation()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            long stationId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(new Parameter("temperature " + tag, "Temperature " + tag, "ºC", true, "N2"));
                var station = new MonitoringStation("Estação " + tag, MonitoringStationTypes.WaterQualityMonitoringPoint, new NetTopologySuite.Geometries.Point(-8.6, 41.1));
                scope.Save(station);
                stationId = station.ID;
            }
            // From row 8 on: year, month, day, hour, minute, second, value; the first empty year ends the series.
            string path = Path.Combine(folder, "series.xlsx");
            var workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Série");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Temperatura");
            for (int r = 0; r < 3; r++)
            {
                IRow row = sheet.CreateRow(7 + r);
                double[] cells = { 2021, 3, 10, 9 + r, 0, 0, 12.5 + r };
                for (int c = 0; c < cells.Length; c++)
                    row.CreateCell(c).SetCellValue(cells[c]);
            }
            using (var stream = File.Create(path))
                workbook.Write(stream);

            using (var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgImportXlsValuesTimeSeries())
            using (var script = new UiScript())
            {
                Func<string, ComboBox> combo = name => UiScript.Find<ComboBox>(dialog, name);
                script.Step(() => dialog.Visible && combo("comboBoxStation").Items.Count > 0)
                    .Step(() =>
                    {
                        combo("comboBoxParameter").SelectedItem = combo("comboBoxParameter").Items.Cast<Parameter>().Single(p => p.Name == "temperature " + tag);
                        combo("comboBoxStation").SelectedItem = combo("comboBoxStation").Items.Cast<MonitoringStation>().Single(m => m.ID == stationId);
                        combo("comboBoxType").SelectedValue = TimeSeries.TimeSeriesTypes.Bottom;
                        ToolWindowHelper.AnswerFileDialog(ToolWindowHelper.Field<OpenFileDialog>(dialog, "openFileDialog1"), path);
                        UiScript.Click(dialog, "kryptonButtonBrowse");
                    })
                    .Step(() => UiScript.Find<Button>(dialog, "kryptonButtonImport").Enabled)
                    .Step(() => UiScript.Click(dialog, "kryptonButtonImport"))
                    .Step(() => !UiScript.Find<Button>(dialog, "kryptonButtonImport").Enabled);
                dialog.ShowDialog();
                Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
                // Asked once (nothing stored yet at those instants), then told it is done.
                Assert.Equal(new[] { "Import values: Do you want to import these values?", "Task complete: Import complete" }, script.Messages);
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                TimeSeries series = Assert.Single(new SharedDAL(scope).MonitoringStation.GetByID(stationId).TimeSeries);
                Assert.Equal("temperature " + tag, series.Parameter.Name);
                Assert.Equal(TimeSeries.TimeSeriesTypes.Bottom, series.TimeSeriesType);
                var start = new DateTime(2021, 3, 10, 9, 0, 0);
                Assert.Equal(new[] { start, start.AddHours(1), start.AddHours(2) }, series.Values.OrderBy(v => v.Instant).Select(v => v.Instant));
                Assert.Equal(new[] { 12.5, 13.5, 14.5 }, series.Values.OrderBy(v => v.Instant).Select(v => v.Value));
            }
        }

        [Fact]
        public void AFieldCampaignAddedInItsListIsStoredWhenTheListIsClosedWithOK()
        {
            string name = "Campaign " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgFieldCampaign())
            using (var script = new UiScript())
            {
                Form edit = null;
                script.Step(() => dialog.Visible)
                    .Step(() =>
                    {
                        var add = dialog.Controls.Find("panel1", true).Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Add");
                        add.BeginInvoke(new Action(add.PerformClick));
                    })
                    .Step(() => (edit = script.Open<CalviNor.EnvironmentalMonitoring.UI.DlgFieldCampaignAddOrEdit>()) != null)
                    .Step(() =>
                    {
                        ToolWindowHelper.Field<TextBox>(edit, "textBoxName").Text = name;
                        ToolWindowHelper.Field<DateTimePicker>(edit, "dateTimePickerStart").Value = Sampled.Date;
                        ToolWindowHelper.Field<DateTimePicker>(edit, "dateTimePickerEnd").Value = Sampled.Date.AddDays(2);
                        ((IButtonControl)edit.AcceptButton).PerformClick();
                    })
                    .Step(() => !edit.Visible)
                    // GenericForm's OK (a Krypton button with its DialogResult) saves the rows before the form closes.
                    .Step(() => UiScript.Click(dialog, "btnOK"))
                    .Step(() => !dialog.Visible);
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
                Assert.Empty(script.Messages);
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var campaign = Assert.Single(new CalviNor.EnvironmentalMonitoring.DAL.EnvironmentalMonitoringDAL(scope).FieldCampaign.GetAll(), c => c.Name == name);
                Assert.Equal(Sampled.Date, campaign.DateTimeCampaignStart);
                Assert.Equal(Sampled.Date.AddDays(2), campaign.DateTimeCampaignEnd);
            }
        }

        [Fact]
        public void TheStationsDialogRefusesAStationWithAnExistingNameAndTheRemovalOfAVisitedStationAndClosesSavingTheRest()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string visitedName = "Visited " + tag, newName = "New " + tag;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var station = new MonitoringStation(visitedName, MonitoringStationTypes.WaterQualityMonitoringPoint, new NetTopologySuite.Geometries.Point(-8.6, 41.1));
                scope.Save(station);
                var campaign = new FieldCampaign("Campaign " + tag, Sampled.Date, Sampled.Date.AddDays(5));
                campaign.AddVisitedPoint(new VisitedPoint(Sampled, station));
                scope.Save(campaign);
            }
            // As 050's Stations button opens it: every station, in a session flushed when it closes.
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            using (var dialog = new CalviNor.Shared.UI.DlgMonitoringStation(scope, new System.ComponentModel.BindingList<MonitoringStation>(new SharedDAL(scope).MonitoringStation.GetSortByName())))
            using (var script = new UiScript())
            {
                var grid = ToolWindowHelper.Field<DataGridView>(dialog, "grid");
                Func<string, Button> button = text => dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == text);
                Form edit = null;
                script.Step(() => dialog.Visible)
                    .Step(() => button("Add").BeginInvoke(new Action(button("Add").PerformClick)))
                    .Step(() => (edit = script.Open<CalviNor.Shared.UI.DlgMonitoringStationAddOrEdit>()) != null)
                    .Step(() =>
                    {
                        ToolWindowHelper.Field<TextBox>(edit, "textBoxName").Text = visitedName;
                        edit.BeginInvoke(new Action(edit.AcceptButton.PerformClick));
                    })
                    .Step(() => script.Messages.Count == 1 && edit.Visible)
                    .Step(() =>
                    {
                        ToolWindowHelper.Field<TextBox>(edit, "textBoxName").Text = newName;
                        edit.BeginInvoke(new Action(edit.AcceptButton.PerformClick));
                    })
                    .Step(() => !edit.Visible)
                    .Step(() =>
                    {
                        grid.ClearSelection();
                        grid.Rows.Cast<DataGridViewRow>().Single(r => ((MonitoringStation)r.DataBoundItem).Name == visitedName).Selected = true;
                        button("Remove").BeginInvoke(new Action(button("Remove").PerformClick));
                    })
                    .Step(() => script.Messages.Count == 2)
                    .Step(() => button("Close").PerformClick())
                    .Step(() => !dialog.Visible);
                dialog.ShowDialog();
                Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
                Assert.Equal(new[] { "New Monitoring Station: A Monitoring Station with the same name already exists",
                    "Remove monitoring station: The station '" + visitedName + "' is used by a visited point." }, script.Messages);
            }
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var stations = new SharedDAL(scope).MonitoringStation.GetAll();
                Assert.Single(stations, s => s.Name == visitedName);
                Assert.Single(stations, s => s.Name == newName);
            }
        }

        /// <summary>Shows a SNIRH list: after the script's steps (and the messages they wait for) OK is pressed, and the list closes with no further message.</summary>
        private static void PressOKAndShow(Form dialog, UiScript script, int messages = 0)
        {
            script.Step(() => UiScript.Click(dialog, "btnOK"))
                .Step(() => !dialog.Visible || script.Messages.Count > messages);
            dialog.ShowDialog();
            Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
            Assert.Null(script.Error);
            Assert.True(script.Messages.Count == messages, string.Join(" | ", script.Messages));
        }

        [Fact]
        public void AParameterChosenInTheDropDownCellOfTheCyvolorParametersIsStoredAndAnUnpickedDropDownKeepsItsValue()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var first = new Parameter("level " + tag, "Level " + tag, "m");
                scope.Save(first);
                scope.Save(new Parameter("flow " + tag, "Flow " + tag, "m3/s"));
                scope.Save(new CyvolorParameter(1, "first " + tag) { Parameter = first });
            }
            using (var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgCyvolorParameter())
            using (var script = new UiScript())
            {
                var grid = ToolWindowHelper.Field<DataGridView>(dialog, "grid");
                var add = dialog.Controls.Find("panel1", true).Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Add");
                script.Step(() => dialog.Visible)
                    .Step(() => add.PerformClick())
                    .Step(() =>
                    {
                        DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
                        ((CyvolorParameter)row.DataBoundItem).CyvolorID = 2;
                        ((CyvolorParameter)row.DataBoundItem).CyvolorName = "second " + tag;
                        // As the user picks it: the cell's drop-down, then another row.
                        grid.CurrentCell = row.Cells[2];
                        grid.BeginEdit(true);
                        var box = (ComboBox)grid.EditingControl;
                        box.SelectedItem = box.Items.Cast<Parameter>().Single(p => p.Name == "flow " + tag);
                        // Then the first row's drop-down, left without a pick.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((CyvolorParameter)r.DataBoundItem).CyvolorName == "first " + tag).Cells[2];
                        grid.BeginEdit(true);
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        Assert.Equal(0, grid.CurrentCell.RowIndex);
                    });
                PressOKAndShow(dialog, script);
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var parameters = new CalviNor.EnvironmentalMonitoring.DAL.EnvironmentalMonitoringDAL(scope).CyvolorParameter.GetAll();
                Assert.Equal("flow " + tag, parameters.Single(c => c.CyvolorName == "second " + tag).Parameter.Name);
                Assert.Equal("level " + tag, parameters.Single(c => c.CyvolorName == "first " + tag).Parameter.Name);
            }
        }

        /// <summary>A parameter, its CYVOLOR parameter "level tag" and a periodic download of it at a new station of each name, saved.</summary>
        private static CyvolorParameter StoredDownloads(ISessionScope scope, string tag, params string[] stations)
        {
            var parameter = new Parameter("level " + tag, "Level " + tag, "m");
            scope.Save(parameter);
            var cyvolorParameter = new CyvolorParameter(1, "level " + tag) { Parameter = parameter };
            scope.Save(cyvolorParameter);
            foreach (string name in stations)
            {
                var station = new CyvolorMonitoringStation(name, 1, "1") { StationType = MonitoringStationTypes.Hidro };
                scope.Save(station);
                scope.Save(new PeriodicCyvolorDownload(station, cyvolorParameter));
            }
            return cyvolorParameter;
        }

        [Fact]
        public void TheCyvolorParametersListRefusesToRemoveAParameterADownloadUsesAndStoresTheRemovalOfAnUnusedOne()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(new CyvolorParameter(2, "unused " + tag) { Parameter = StoredDownloads(scope, tag, "station " + tag).Parameter });
            using (var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgCyvolorParameter())
            using (var script = new UiScript())
            {
                var grid = ToolWindowHelper.Field<DataGridView>(dialog, "grid");
                var remove = dialog.Controls.Find("panel1", true).Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Remove");
                Action<string> Remove = name =>
                {
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((CyvolorParameter)r.DataBoundItem).CyvolorName == name).Cells[0];
                    remove.BeginInvoke(new Action(remove.PerformClick));
                };
                script.Step(() => dialog.Visible)
                    .Step(() => Remove("level " + tag))
                    .Step(() => script.Messages.Count == 1)
                    .Step(() => Remove("unused " + tag))
                    .Step(() => script.Messages.Count == 2);
                PressOKAndShow(dialog, script, 2);
                Assert.Equal("Remove parameter: The parameter 'level " + tag + "' is used by a periodic download.", script.Messages[0]);
            }
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var names = new CalviNor.EnvironmentalMonitoring.DAL.EnvironmentalMonitoringDAL(scope).CyvolorParameter.GetAll().Select(c => c.CyvolorName).ToList();
                Assert.Contains("level " + tag, names);
                Assert.DoesNotContain("unused " + tag, names);
            }
        }

        [Fact]
        public void TheMinMaxReportWithAFirstParameterWithoutDataLetsAnotherBePickedAndShowsItsStationsMinimumAndMaximum()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                // First by display name, and no station has a series of it.
                scope.Save(new Parameter("0 empty " + tag, "0 empty " + tag, "m"));
                var parameter = new Parameter("level " + tag, "Level " + tag, "m");
                scope.Save(parameter);
                var station = new MonitoringStation("Ponte " + tag, MonitoringStationTypes.Station, new NetTopologySuite.Geometries.Point(-8.6, 41.1));
                scope.Save(station);
                var series = new TimeSeries(parameter, station.Location, TimeSeries.TimeSeriesTypes.Surface);
                foreach (double value in new[] { 3.0, 7.0, 5.0 })
                    series.AddSeriesValue(new TimeSeriesValue(Sampled.AddHours(value), value));
                station.AddTimeSeries(series);
                scope.SaveOrUpdate(series);
            }
            using (var report = new CalviNor.Plugins.Modules.EnvironmentalMonitoring.Reports.DlgMinMaxTimeSeriesReport("MOHID"))
            using (var script = new UiScript())
            {
                var parameters = ToolWindowHelper.Field<ComboBox>(report, "parameterKryptonComboBox");
                var generate = ToolWindowHelper.Field<Button>(report, "kryptonButtonGenerateReport");
                script.Step(() => report.Visible)
                    .Step(() =>
                    {
                        Assert.StartsWith("0 ", ((Parameter)parameters.Items[0]).DisplayName);
                        Assert.False(generate.Enabled);
                        Assert.True(parameters.Enabled);
                        parameters.SelectedItem = parameters.Items.Cast<Parameter>().Single(p => p.Name == "level " + tag);
                        ToolWindowHelper.Field<DataGridView>(report, "monitoringStationKryptonDataGridView").Rows[0].Selected = true;
                        report.StartInstant = Sampled;
                        report.FinalInstant = Sampled.AddDays(1);
                        generate.BeginInvoke(new Action(generate.PerformClick));
                    })
                    .Step(() => report.ReportViewer.LocalReport.DataSources.Count == 2 || script.Messages.Count > 0)
                    .Step(() => report.Close());
                report.ShowDialog();
                Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
                Assert.Empty(script.Messages);
                var row = ((IEnumerable<StationMinMaxView>)report.ReportViewer.LocalReport.DataSources.Single(d => d.Name == "CalviNor_Shared_Business_Views_StationMinMaxView").Value).Single();
                Assert.Equal(new[] { "Ponte " + tag + " [Surface]", "3.00", "7.00" }, new[] { row.StationName, row.MinValue, row.MaxValue });
            }
        }

        [Fact]
        public void TheCyvolorStationsListRefusesAnExistingNameAndSavesRemovedNamesGivenToOtherStations()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            long id = new Random().Next(1000, int.MaxValue - 10);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                foreach (string name in new[] { "Tramagal " + tag, "Abrantes " + tag, "Constancia " + tag })
                    scope.Save(new CyvolorMonitoringStation(name, id++, "1") { StationType = MonitoringStationTypes.Hidro });
            using (var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgCyvolorMonitoringStation())
            using (var script = new UiScript())
            {
                var grid = ToolWindowHelper.Field<DataGridView>(dialog, "grid");
                var buttons = dialog.Controls.Find("panel1", true).Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                CyvolorMonitoringStation added = null;
                Func<long, DataGridViewRow> Row = cyvolorId => grid.Rows.Cast<DataGridViewRow>().Single(r => ((CyvolorMonitoringStation)r.DataBoundItem).CyvolorID == cyvolorId);
                Action<long> Remove = cyvolorId =>
                {
                    grid.CurrentCell = Row(cyvolorId).Cells[0];
                    buttons.Single(b => b.Text == "Remove").BeginInvoke(new Action(buttons.Single(b => b.Text == "Remove").PerformClick));
                };
                script.Step(() => dialog.Visible)
                    .Step(() => buttons.Single(b => b.Text == "Add").PerformClick())
                    .Step(() =>
                    {
                        added = (CyvolorMonitoringStation)grid.Rows[grid.Rows.Count - 1].DataBoundItem;
                        added.Name = "Tramagal " + tag;
                        added.CyvolorID = id;
                        UiScript.Click(dialog, "btnOK");
                    })
                    .Step(() => script.Messages.Count == 1 && dialog.Visible)
                    .Step(() =>
                    {
                        added.Name = "Abrantes " + tag;
                        ((CyvolorMonitoringStation)Row(id - 3).DataBoundItem).Name = "Constancia " + tag;
                        Remove(id - 2);
                    })
                    .Step(() => script.Messages.Count == 2)
                    .Step(() => Remove(id - 1))
                    .Step(() => script.Messages.Count == 3)
                    .Step(() => UiScript.Click(dialog, "btnOK"))
                    .Step(() => !dialog.Visible);
                dialog.ShowDialog();
                Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
                Assert.Equal("CYVOLOR Monitoring Stations: A Monitoring Station with the same name already exists", script.Messages[0]);
            }
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var stations = new CalviNor.EnvironmentalMonitoring.DAL.EnvironmentalMonitoringDAL(scope).CyvolorMonitoringStation.GetAll();
                Assert.DoesNotContain(stations, s => s.Name == "Tramagal " + tag);
                Assert.Equal(id - 3, Assert.Single(stations, s => s.Name == "Constancia " + tag).CyvolorID);
                Assert.Equal(id, Assert.Single(stations, s => s.Name == "Abrantes " + tag).CyvolorID);
            }
        }

        [Fact]
        public void TheCyvolorStationsListRefusesANewRowWithAnotherRowsIdWritingNothingAndRemovesTheSelectedRowOfTwoWithOneId()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            long id = new Random().Next(1000, int.MaxValue - 10);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(new CyvolorMonitoringStation("Almourol " + tag, id, "1") { StationType = MonitoringStationTypes.Hidro });
                scope.Save(new CyvolorMonitoringStation("Pego " + tag, id + 1, "2") { StationType = MonitoringStationTypes.Hidro });
            }
            Func<string, int> Stored = name =>
            {
                using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
                    return new CalviNor.EnvironmentalMonitoring.DAL.EnvironmentalMonitoringDAL(scope).CyvolorMonitoringStation.GetAll().Count(s => s.Name == name && s.CyvolorID == (name.StartsWith("Pego") ? id + 1 : id));
            };
            using (var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgCyvolorMonitoringStation())
            using (var script = new UiScript())
            {
                var grid = ToolWindowHelper.Field<DataGridView>(dialog, "grid");
                var buttons = dialog.Controls.Find("panel1", true).Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                Action<string> Press = text => buttons.Single(b => b.Text == text).BeginInvoke(new Action(buttons.Single(b => b.Text == text).PerformClick));
                Func<string, long, CyvolorMonitoringStation> Add = (name, cyvolorId) =>
                {
                    buttons.Single(b => b.Text == "Add").PerformClick();
                    var added = (CyvolorMonitoringStation)grid.Rows[grid.Rows.Count - 1].DataBoundItem;
                    added.Name = name;
                    added.CyvolorID = cyvolorId;
                    return added;
                };
                CyvolorMonitoringStation again = null;
                script.Step(() => dialog.Visible)
                    .Step(() =>
                    {
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((CyvolorMonitoringStation)r.DataBoundItem).Name == "Pego " + tag).Cells[0];
                        Press("Remove");
                    })
                    .Step(() => script.Messages.Count == 1)
                    .Step(() =>
                    {
                        // Almourol entered again with its own id: refused at OK, and Pego's removal is not written.
                        again = Add("Almourol " + tag, id);
                        UiScript.Click(dialog, "btnOK");
                    })
                    .Step(() => script.Messages.Count == 2 && dialog.Visible)
                    .Step(() =>
                    {
                        Assert.Equal(1, Stored("Pego " + tag));
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ReferenceEquals(r.DataBoundItem, again)).Cells[0];
                        Press("Remove");
                    })
                    .Step(() => script.Messages.Count == 3)
                    .Step(() =>
                    {
                        Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => ((CyvolorMonitoringStation)r.DataBoundItem).Name == "Almourol " + tag);
                        Add("Pego " + tag, id + 1);
                    });
                PressOKAndShow(dialog, script, 3);
                Assert.Equal("CYVOLOR Monitoring Stations: A Monitoring Station with the CYVOLOR ID " + id + " already exists", script.Messages[1]);
            }
            Assert.Equal(new[] { 1, 1 }, new[] { Stored("Almourol " + tag), Stored("Pego " + tag) });
        }

        [Fact]
        public void AnEmptyDropDownCellOpenedAndLeftWithoutAPickAfterAnotherRowsPickStaysEmpty()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(new FlowConverter("first " + tag, 1, 1, 0));
                scope.Save(new FlowConverter("rating " + tag, 2, 1.5, 0.5));
                StoredDownloads(scope, tag, "picked " + tag, "unpicked " + tag);
            }
            using (var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgPeriodicCyvolorDownload())
            using (var script = new UiScript())
            {
                var grid = ToolWindowHelper.Field<DataGridView>(dialog, "grid");
                Func<string, DataGridViewCell> converterCell = name => grid.Rows.Cast<DataGridViewRow>()
                    .Single(r => ((PeriodicCyvolorDownload)r.DataBoundItem).CyvolorMonitoringStation.Name == name).Cells[5];
                script.Step(() => dialog.Visible)
                    .Step(() =>
                    {
                        // A flow converter other than the list's first picked in one row, then another row's empty cell opened, its list dropped and closed, and left.
                        grid.CurrentCell = converterCell("picked " + tag);
                        grid.BeginEdit(true);
                        var box = (ComboBox)grid.EditingControl;
                        box.SelectedItem = box.Items.Cast<FlowConverter>().Single(c => c.Name == "rating " + tag);
                        grid.CurrentCell = converterCell("unpicked " + tag);
                        grid.BeginEdit(true);
                        box = (ComboBox)grid.EditingControl;
                        box.DroppedDown = true;
                        box.DroppedDown = false;
                        grid.CurrentCell = grid.Rows[0].Cells[2];
                    });
                PressOKAndShow(dialog, script);
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var downloads = new CalviNor.EnvironmentalMonitoring.DAL.EnvironmentalMonitoringDAL(scope).PeriodicCyvolorDownload.GetAll();
                Assert.Equal("rating " + tag, downloads.Single(d => d.CyvolorMonitoringStation.Name == "picked " + tag).FlowConverter.Name);
                Assert.Null(downloads.Single(d => d.CyvolorMonitoringStation.Name == "unpicked " + tag).FlowConverter);
            }
        }

        [Fact]
        public void AProfileSavedTwiceKeepsOneValueAtEachDepth()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var stored = StoredParameterStationAndCampaign(tag);
            // As DlgTorreniaImportXlsProfile saves the rows it read: the same instant at 5 m and at the surface.
            Func<double, double, MovingTimeSeriesValuesParseFromExcelView> row = (depth, value) =>
                new MovingTimeSeriesValuesParseFromExcelView(stored.Item3, "pH " + tag, "Ponto " + tag, depth, Sampled, value, "N2");
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                EnvironmentalMonitoringHandler.SaveInsertedParsedValuesProfile(scope, new[] { row(5, 7.1), row(0, 7.4) });
            // The same profile again, with corrected values: each depth's value is replaced.
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                EnvironmentalMonitoringHandler.SaveInsertedParsedValuesProfile(scope, new[] { row(5, 7.0), row(0, 7.3) });

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var values = Assert.Single(new SharedDAL(scope).MonitoringStation.GetByID(stored.Item2.ID).MovingTimeSeries).Values.OrderBy(v => v.Depth).ToList();
                Assert.Equal(new[] { 0.0, 5 }, values.Select(v => v.Depth));
                Assert.Equal(new[] { 7.3, 7.0 }, values.Select(v => v.Value));
            }
        }

        /// <summary>A parameter, a water-quality station and a field campaign around Sampled, stored.</summary>
        private static Tuple<Parameter, MonitoringStation, FieldCampaign> StoredParameterStationAndCampaign(string tag)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var parameter = new Parameter("ph " + tag, "pH " + tag, "-", true, "N2");
                var station = new MonitoringStation("Ponto " + tag, MonitoringStationTypes.WaterQualityMonitoringPoint, new NetTopologySuite.Geometries.Point(-8.6, 41.1));
                var campaign = new FieldCampaign("Campaign " + tag, Sampled.Date, Sampled.Date.AddDays(5));
                scope.Save(parameter);
                scope.Save(station);
                scope.Save(campaign);
                return Tuple.Create(parameter, station, campaign);
            }
        }

        [Fact]
        public void ABoatCruiseSheetsPositionsAndDepthsAreStoredInTheirFields()
        {
            var stored = StoredParameterStationAndCampaign(Guid.NewGuid().ToString("N").Substring(0, 8));
            // From row 8 on: year, month, day, hour, minute, second, value, latitude, longitude, depth.
            string path = Path.Combine(folder, "cruise.xlsx");
            var workbook = new XSSFWorkbook();
            IRow row = workbook.CreateSheet("Cruzeiro").CreateRow(7);
            double[] cells = { 2021, 3, 10, 9, 30, 0, 7.2, 41.15, -8.65, 3.5 };
            for (int c = 0; c < cells.Length; c++)
                row.CreateCell(c).SetCellValue(cells[c]);
            using (var stream = File.Create(path))
                workbook.Write(stream);

            // As DlgImportXlsValuesBoatCruise reads and saves it.
            var values = new ExcelHandler().LoadFromXLSBoatCruiseValues(path);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                EnvironmentalMonitoringHandler.SaveImportedValuesFromXLS(scope, values, stored.Item1, new SharedDAL(scope).MonitoringStation.GetByID(stored.Item2.ID));

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var value = Assert.Single(Assert.Single(new SharedDAL(scope).MonitoringStation.GetByID(stored.Item2.ID).MovingTimeSeries).Values);
                Assert.Equal(new[] { 41.15, -8.65, 3.5 }, new[] { value.Latitude, value.Longitude, value.Depth });
            }
        }

        [Fact]
        public void AValueTypedByHandIsStoredAsTheChosenType()
        {
            var stored = StoredParameterStationAndCampaign(Guid.NewGuid().ToString("N").Substring(0, 8));
            using (var dialog = new CalviNor.EnvironmentalMonitoring.UI.DlgTimeSeriesValuesInsert())
            using (var script = new UiScript())
            {
                Func<string, ComboBox> combo = name => ToolWindowHelper.Field<ComboBox>(dialog, name);
                script.Step(() => dialog.Visible)
                    .Step(() =>
                    {
                        combo("fieldCampaignKryptonComboBox").SelectedItem = combo("fieldCampaignKryptonComboBox").Items.Cast<FieldCampaign>().Single(c => c.ID == stored.Item3.ID);
                        combo("parameterKryptonComboBox").SelectedItem = combo("parameterKryptonComboBox").Items.Cast<Parameter>().Single(p => p.ID == stored.Item1.ID);
                        combo("monitoringStationKryptonComboBox").SelectedItem = combo("monitoringStationKryptonComboBox").Items.Cast<MonitoringStation>().Single(m => m.ID == stored.Item2.ID);
                        var types = combo("timeSeries_TimeSeriesTypesBindingSourceKryptonComboBoxTypes");
                        types.SelectedItem = types.Items.Cast<KeyValuePair<TimeSeries.TimeSeriesTypes, string>>().Single(t => t.Key == TimeSeries.TimeSeriesTypes.Bottom);
                        ToolWindowHelper.Field<DateTimePicker>(dialog, "kryptonDateTimePickerDate").Value = Sampled.Date;
                        ToolWindowHelper.Field<TextBox>(dialog, "kryptonTextBoxValue").Text = "7.5";
                        UiScript.Click(dialog, "btnAdd");
                    })
                    .Step(() => UiScript.Click(dialog, "kryptonButtonSave"))
                    .Step(() => UiScript.Click(dialog, "btnOK"))
                    .Step(() => !dialog.Visible);
                dialog.ShowDialog();
                Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                TimeSeries series = Assert.Single(new SharedDAL(scope).MonitoringStation.GetByID(stored.Item2.ID).TimeSeries);
                Assert.Equal(TimeSeries.TimeSeriesTypes.Bottom, series.TimeSeriesType);
                Assert.Equal(7.5, Assert.Single(series.Values).Value);
            }
        }

        [Fact]
        public void TheStudioFindsTheStoredParametersOfATorreniaProfile()
        {
            // Two parameters of the profile's columns, stored under display names of their own, and the
            // water-quality point the profile is taken at.
            string point = "Ponto " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                foreach (string name in new[] { "temperature", "ph" })
                {
                    var parameter = new SharedDAL(scope).Parameter.GetByName(name) ?? new Parameter(name, name);
                    parameter.DisplayName = "TORRENIA " + name;
                    scope.SaveOrUpdate(parameter);
                }
                scope.Save(new MonitoringStation(point, MonitoringStationTypes.WaterQualityMonitoringPoint, new NetTopologySuite.Geometries.Point(-8.6, 41.1)));
            }
            // A new Studio's parameters are those its start reads.
            ParameterManager.Instance.CleanParameters();
            using (var window = new MainForm2())
            {
                window.Show();
                Application.DoEvents();
            }
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
            // The new profile layout (third sheet, from row 3): number, -, depth, date, -, temperature, pH.
            string path = Path.Combine(folder, "profile.xlsx");
            var workbook = new XSSFWorkbook();
            workbook.CreateSheet("1");
            workbook.CreateSheet("2");
            IRow row = workbook.CreateSheet("Perfil").CreateRow(2);
            row.CreateCell(0).SetCellValue(1);
            row.CreateCell(2).SetCellValue(2.5);
            row.CreateCell(3).SetCellValue(Sampled.ToString("yyyy-MM-dd HH:mm"));
            row.CreateCell(5).SetCellValue(15.5);
            row.CreateCell(6).SetCellValue(7.1);
            using (var stream = File.Create(path))
                workbook.Write(stream);

            // As DlgTorreniaImportXlsProfile reads and checks it.
            var values = new ExcelHandlerTORRENIA().LoadProfileFromXLS(path, point, new FieldCampaign("Spring", Sampled.Date, Sampled.Date.AddDays(5)));
            Assert.Equal(new[] { "TORRENIA temperature", "TORRENIA ph" }, values.Select(v => v.ParameterName));
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
                Assert.Null(EnvironmentalMonitoringHandler.CheckAllDataFromProfileXLSParse(scope, values));
        }
    }
}
