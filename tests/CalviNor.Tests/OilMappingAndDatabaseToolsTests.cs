using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Plugins.Modules.OilMapping;
using CalviNor.Plugins.Tool.Database;
using CalviNor.Plugins.Tools.OilMapping;
using CalviNor.Shared.Business;
using CalviNor.Shared.Business.WindFrequency;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using MOHID.Operational.UI;
using MOHID.Studio.Domain;
using MOHID.UI.Studio;
using PT.FrameworkIntegration.DAL;
using Qios.DevSuite.Components.Ribbon;
using SharpMap.Layers;
using Xunit;

namespace CalviNor.Tests
{
    // The Oil Mapping module (015) and the tools it opens by name: the Oil Mapping tools (027, behind the Oil
    // Mapping licence, so their tests open them as the licensed module would: the Wind Analyser and the probabilistic
    // mapping's post-processing) and the database tools (031) over the operational database: indexing an HDF file, a
    // grid and a vector layer of the indexed data sets, their export to one HDF and the time series of a point.
    [Collection("Database")]
    public class OilMappingAndDatabaseToolsTests : IDisposable
    {
        private readonly DatabaseFixture db;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-t27-" + Guid.NewGuid().ToString("N"));
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public OilMappingAndDatabaseToolsTests(DatabaseFixture db)
        {
            this.db = db;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            MOHID.Studio.UI.Tools.GenericMapToolWindow.CurrentToolWindow = null;
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        [Fact]
        public void TheOilMappingModulePutsItsPageInTheStudioRibbonDisabledWithoutALicenceAndFindsItsTools()
        {
            using (var window = new MainForm2())
            {
                window.WindowState = FormWindowState.Normal;
                window.Show();
                Application.DoEvents();

                Assert.Single(window.PlugInModules.OfType<ModuleForm>());
                var page = Assert.Single(window.qRibbonMain.Controls.OfType<QRibbonPage>(), p => p.Text == "Oil Mapping");
                var panels = page.Items.OfType<QRibbonPanel>().ToList();
                Assert.Equal(new[] { "HDF Files in database", "Model Results", "Oil Mapping" }, panels.Select(p => p.Title).OrderBy(t => t));
                Assert.All(panels, p => Assert.False(p.Enabled));
                // The tools its items ask the main window for.
                Assert.IsType<WindFrequencyAnalyserTool>(window.GetToolByGroupSubGroupAndName("Simulations", "Oil Spill", "Wind Analyser"));
                Assert.IsType<OilDeterministicMappingTool>(window.GetToolByGroupSubGroupAndName("Simulations", "Oil Spill", "Deterministic Oil Mapping"));
                Assert.IsType<OilProbablisticMappingTool>(window.GetToolByGroupSubGroupAndName("Simulations", "Oil Spill", "Probablistic Oil Mapping"));
                Assert.IsType<ImportHDFFileTool>(window.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Import into data base"));
                Assert.IsType<ExportHDFFileTool>(window.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Export from data base"));
                Assert.IsType<ExtractTimeSeriesFromIndexedHDFFiles>(window.GetToolByGroupSubGroupAndName("Not Used", "Time Series", "Extract from indexed HDF"));
                Assert.IsType<HDFGridBasedFromDataBaseLayer>(window.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Database HDF Grid Data Layer"));
                Assert.IsType<HDFVectorFromDataBaseLayer>(window.GetToolByGroupSubGroupAndName("Not Used", "HDF Files", "Database HDF Vector Layer"));
            }
        }

        [Fact]
        public void TheWindAnalyserRunsTheAnalyserOnTheWindSeriesAndWritesTheRoseAndThePeriods()
        {
            // Ten days of hourly wind: from the NW (u > 0, v < 0) for the first six days, then from the S.
            string series = Path.Combine(dir, "wind.srw");
            var text = new StringBuilder("SERIE_INITIAL_DATA : 2020 1 1 0 0 0\nTIME_UNITS : HOURS\n<BeginTimeSerie>\n");
            for (int h = 0; h <= 240; h++)
                text.AppendLine(h < 144 ? h + " 0 0 3 -3" : h + " 0 0 0 4");
            text.AppendLine("<EndTimeSerie>");
            File.WriteAllText(series, text.ToString());
            string output = Path.Combine(dir, "analysis.wff");

            var script = new UiScript();
            DlgFortranTool dlg = null;
            script.Step(() => (dlg = script.Open<DlgFortranTool>()) != null)
                .Step(() =>
                {
                    var grid = UiScript.Find<PropertyGrid>(dlg, "propertyGrid1");
                    var view = (WindFrequencyAnalyserView)grid.SelectedObject;
                    Assert.Equal(4, view.WindColumnU);
                    view.TimeSeriesFile = series;
                    view.OutputFile = output;
                    view.AnalysisPeriod = 2;
                    UiScript.Click(dlg, "kryptonButtonRun");
                })
                .Step(() => UiScript.Find<KryptonLabel>(dlg, "kryptonLabelStatus").Text == "Finished.");
            Open(script, () => new WindFrequencyAnalyserTool().InitializeTool(null, null, null, null));
            Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
            Assert.Null(script.Error);

            var result = WindFrequencyOutputView.LoadFromFile(output);
            Assert.Equal(8, result.WindRoseValues.Count);
            Assert.Equal(60.0, result.WindRoseValues.Single(x => x.Direction == WindRoseValue.WindRoseDirections.NW).Precentage, 0);
            // Two-day windows of at least 50 % NW wind, one a day: those starting on 1 to 5 January.
            Assert.Equal(Enumerable.Range(1, 5).Select(d => new DateTime(2020, 1, d)), result.WindCaracteristicPeriods.Select(p => p.StartInstant));
        }

        [Fact]
        public void TheImportToolIndexesTheDataSetsOfAnHDFFileInTheDatabase()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var domain = AddDomain();
            string file = ToolTestFiles.HdfResults(Path.Combine(dir, "results.hdf5"), false);

            var script = new UiScript();
            DlgImportHDFFile dlg = null;
            script.Step(() => (dlg = script.Open<DlgImportHDFFile>()) != null)
                .Step(() =>
                {
                    UiScript.Find<KryptonListBox>(dlg, "kryptonListBox1").Items.Add(file);
                    SelectDomain(dlg, domain);
                    UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox1").Text = "0";
                    UiScript.Click(dlg, "kryptonButton1");
                })
                .Step(() => UiScript.Find<KryptonListBox>(dlg, "kryptonListBox1").Items.Count == 0);
            Open(script, () => new ImportHDFFileTool().InitializeTool(null, null, null, null));
            Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
            Assert.Empty(script.Messages);

            var datasets = ModelledHDFFileHandler.GetDataSetsByModelDomain(domain.Name);
Assert.Equal(new[] { new DateTime(2022, 6, 1, 0, 0, 0), new DateTime(2022, 6, 1, 1, 0, 0) }, datasets.Select(x => x.DataSetInstant));
            Assert.All(datasets, x => Assert.Equal("temperature", x.Parameter.Name));
        }

        [Fact]
        public void TheGridLayerToolPutsAnAnimationOfTheIndexedDataSetsOnTopOfTheMap()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var domain = AddIndexedDomain();
            var lm = new LayerManager(800, 600);

            var script = new UiScript();
            DlgLayerFromDataBase dlg = null;
            int shownBefore = 0; // what the dialog says of the first domain of the database before the selection
            script.Step(() => (dlg = script.Open<DlgLayerFromDataBase>()) != null)
                .Step(() =>
                {
                    shownBefore = script.Messages.Count;
                    SelectDomain(dlg, domain);
                    UiScript.Click(dlg, "btnOK");
                })
                .Step(() => !dlg.Visible);
            Open(script, () => new HDFGridBasedFromDataBaseLayer().InitializeTool(null, lm, null, null));
            Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
            Assert.DoesNotContain(script.Messages.Skip(shownBefore), m => m.StartsWith("Error"));

            var layer = lm.GetLayerByName(domain.Name + " [temperature]");
            Assert.NotNull(layer);
            var animation = Assert.IsType<HDFGridDataAnimationFromDataBase>(layer.Layer);
            Assert.Equal(domain.Name, animation.ModelDomain);
            Assert.Equal("temperature", animation.ParameterName);
        }

        [Fact]
        public void TheVectorLayerToolPutsAnAnimationOfTheIndexedVelocityComponentsOnTopOfTheMap()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var domain = AddDomain();
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                foreach (var parameter in new[] { "velocity", "velocity U", "velocity V" })
                    ParameterManager.Instance.CheckParameterExistenceInDb(scope, parameter);
            ParameterManager.Instance.Init();
            ModelledHDFFileHandler.InsertHDFFileIntoDB(VelocityResults(Path.Combine(dir, "velocity.hdf5")), domain, TimeSpan.Zero);
            var lm = new LayerManager(800, 600);

            var script = new UiScript();
            DlgLayerFromDataBase dlg = null;
            int shownBefore = 0; // what the dialog says of the first domain of the database before the selection
            script.Step(() => (dlg = script.Open<DlgLayerFromDataBase>()) != null)
                .Step(() =>
                {
                    shownBefore = script.Messages.Count;
                    SelectDomain(dlg, domain);
                    UiScript.Click(dlg, "btnOK");
                })
                .Step(() => !dlg.Visible);
            Open(script, () => new HDFVectorFromDataBaseLayer().InitializeTool(null, lm, null, null));
            Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
            Assert.DoesNotContain(script.Messages.Skip(shownBefore), m => m.StartsWith("Error"));

            var layer = lm.GetLayerByName(domain.Name + " [velocity]");
            Assert.NotNull(layer);
            Assert.IsType<HDFVectorAnimationFromDataBase>(layer.Layer);
        }

        [Fact]
        public void TheExportToolWritesTheIndexedDataSetsOfADomainIntoOneHDFFile()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var domain = AddIndexedDomain();
            string output = Path.Combine(dir, "export.hdf5");

            var script = new UiScript();
            DlgExtractHDFFromIndexedHDF dlg = null;
            int shownBefore = 0; // what the dialog says of the first domain of the database before the selection
            script.Step(() => (dlg = script.Open<DlgExtractHDFFromIndexedHDF>()) != null)
                .Step(() =>
                {
                    shownBefore = script.Messages.Count;
                    SelectDomain(dlg, domain);
                    UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBoxFile").Text = output;
                    UiScript.Click(dlg, "kryptonButton1");
                })
                .Step(() => File.Exists(output) && UiScript.Find<KryptonHeaderGroup>(dlg, "kryptonHeaderGroup1").Enabled);
            Open(script, () => new ExportHDFFileTool().InitializeTool(null, new LayerManager(800, 600), null, null));
            Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
            Assert.DoesNotContain(script.Messages.Skip(shownBefore), m => m.StartsWith("Error"));

            using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(output, "/Results", true))
            {
                var instants = hdf.HDFDataSets.Select(x => x.DataSetInstant).OrderBy(x => x).ToList();
                Assert.Equal(new[] { new DateTime(2022, 6, 1, 0, 0, 0), new DateTime(2022, 6, 1, 1, 0, 0) }, instants);
                var last = hdf.HDFDataSets.OrderBy(x => x.DataSetInstant).Last();
                Assert.Equal(ToolTestFiles.Temperature(2, 1, 2), hdf.GetGridData(last.FullDataSetPath, hdf.MappingElements.First()).Values[1, 2], 6);
            }
        }

        [Fact]
        public void TheTimeSeriesToolWritesTheIndexedValuesOfTheCellOfAPointToAFile()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var domain = AddIndexedDomain();
            string output = Path.Combine(dir, "point.srh");

            using (var studio = new MainForm2 { WindowState = FormWindowState.Normal })
            using (var script = new UiScript())
            {
                studio.Show();
                Application.DoEvents();
                studio.OpenTool(new ExtractTimeSeriesFromIndexedHDFFiles());
                var window = Assert.IsType<DlgExtractTimeSeriesFromIndexedHDF>(MOHID.Studio.UI.Tools.GenericMapToolWindow.CurrentToolWindow);
                Application.DoEvents();
                SelectDomain(window, domain);
                // The centre of cell (1, 2) of the indexed file.
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxLon").Text = (-7.75).ToString(CultureInfo.CurrentCulture);
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxLat").Text = 38.375.ToString(CultureInfo.CurrentCulture);
                UiScript.Find<KryptonCheckBox>(window, "kryptonCheckBoxCreateFile").Checked = true;
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxFile").Text = output;
                UiScript.Click(window, "kryptonButtonDoWork");
                script.Pump(() => script.Messages.Count > 0);
                Assert.Equal("Info: Time series exported with success!", Assert.Single(script.Messages));
            }

            var rows = File.ReadAllLines(output).SkipWhile(l => !l.StartsWith("<BeginTimeSerie>")).Skip(1).TakeWhile(l => !l.StartsWith("<EndTimeSerie>"))
                .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToList();
            Assert.Equal(new[] { 0.0, 3600.0 }, rows.Select(r => r[0]));
            Assert.Equal(new[] { ToolTestFiles.Temperature(1, 1, 2), ToolTestFiles.Temperature(2, 1, 2) }, rows.Select(r => r[r.Length - 1]));
        }

        [Fact]
        public void TheProbabilisticOilMappingCombinesTheArrivalAndBeachingTimesOfTheRunsOfTheSimulation()
        {
            Assert.Equal(string.Empty, db.SetupError);
            Simulation simulation;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var model = new NumericalModel(NumericalModel.ModelTypes.MohidWater);
                scope.Save(model);
                var project = new Project(model) { Name = "Oil " + tag, RootDirectory = dir };
                simulation = new Simulation(3) { Name = "spill" };
                project.AddSimulation(simulation);
                scope.Save(project);
            }
            // Two runs: the arrival (and beaching) times of cell (0, 0) are 1 and 3 hours, of cell (1, 0) 2 hours in
            // the first run only.
            string runs = Path.Combine(dir, "res", "Run3");
            Directory.CreateDirectory(runs);
            var grid = Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 2, 2, 4);
            foreach (var run in new[] { new[] { 1.0, 2.0 }, new[] { 3.0, 0.0 } })
            {
                var times = new GridData(grid);
                times.Values[0, 0] = run[0];
                times.Values[1, 0] = run[1];
                int n = run[0] == 1 ? 1 : 2;
                times.SaveAs(Path.Combine(runs, "OilArrivalTimes_1.dat." + n));
                times.SaveAs(Path.Combine(runs, "OilBeachingTimes_1.dat." + n));
            }
            var explorer = new Explorer { CurrentSimulation = simulation, CurrentProject = simulation.Project };
            // A reanalysis domain, offered as the wind's and as the ocean's.
            var reanalysis = AddIndexedDomain();
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var domain = scope.Session.Get<ModelDomain>(reanalysis.ID);
                domain.ModelType = ModelDomain.ModelTypes.ERA;
                scope.SaveOrUpdate(domain);
            }

            using (var studio = new MainForm2 { WindowState = FormWindowState.Normal })
            using (var script = new UiScript())
            {
                studio.Show();
                Application.DoEvents();
                var map = studio.dockPanelMain.Contents.OfType<MapWindow3>().Single();
                var lm = map.LayerManager;
                new OilProbablisticMappingTool().InitializeTool(studio, lm, map.MapControl, explorer);
                var window = Assert.IsType<DlgProbablisticOilMapping>(MOHID.Studio.UI.Tools.GenericMapToolWindow.CurrentToolWindow);
                Application.DoEvents();
                foreach (var box in new[] { "MinArr", "MinBeach", "Flag", "Probability" })
                    UiScript.Find<KryptonTextBox>(window, "kryptonTextBox" + box).Text = Path.Combine(dir, box + ".dat");
                UiScript.Click(window, "kryptonButton7");
                script.Pump(() => script.Messages.Count > 1);
                Assert.Equal(new[] { "Information: Found outputs from 2 simulation(s) in folder : \n" + runs, "Info: Tool finished." }, script.Messages);
                Assert.NotNull(lm.GetLayerByName("Probability"));

                // A run with one domain for both the wind and the ocean is refused before it starts.
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxWFF").Text = Path.Combine(dir, "periods.wff");
                var periods = new WindFrequencyOutputView();
                periods.WindCaracteristicPeriods.Add(new WindCaracteristicPeriod(new DateTime(2022, 6, 1, 0, 10, 0), new DateTime(2022, 6, 1, 0, 50, 0), 50) { UseForAnalysis = true });
                typeof(DlgProbablisticOilMapping).GetField("windFrequencies", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(window, periods);
                foreach (var name in new[] { "modelDomainBindingSourceATM", "modelDomainBindingSource1" })
                {
                    var domains = ToolWindowHelper.Field<BindingSource>(window, name);
                    domains.Position = domains.List.Cast<ModelDomain>().ToList().FindIndex(d => d.ID == reanalysis.ID);
                }
                UiScript.Click(window, "kryptonButton4");
                script.Pump(() => script.Messages.Count > 2);
                Assert.Equal("Data status: Choose different domains for the meteo and the ocean data", script.Messages[2]);
                Assert.True(UiScript.Find<KryptonHeaderGroup>(window, "kryptonHeaderGroup1").Enabled);
            }

            var probability = new GridData(Path.Combine(dir, "Probability.dat"));
            Assert.Equal(new[] { 100.0, 50.0 }, new[] { probability.Values[0, 0], probability.Values[1, 0] });
            var arrival = new GridData(Path.Combine(dir, "MinArr.dat"));
            Assert.Equal(new[] { 1.0, 2.0 }, new[] { arrival.Values[0, 0], arrival.Values[1, 0] });
            var flag = new GridData(Path.Combine(dir, "Flag.dat"));
            Assert.Equal(new[] { 1.0, 1.0 }, new[] { flag.Values[0, 0], flag.Values[1, 0] });
            Assert.True(File.Exists(Path.Combine(dir, "MinBeach.dat")));
        }

        private class Explorer : CalviNor.Studio.API.IExplorerWindowAPI
        {
            public event EventHandler<EventArgs> CurrentNodeChanged { add { } remove { } }
            public Simulation CurrentSimulation { get; set; }
            public Project CurrentProject { get; set; }
            public void SelectNodeByProject(Project project) { }
            public void AddSimulationToExplorer(Simulation simulation) { }
            public void ExecuteSimulation(Simulation simulation, bool showModelFeedBack) { }
        }

        /// <summary>Opens the tool; an error of the script's steps is thrown rather than what it left behind.</summary>
        private static void Open(UiScript script, Action open)
        {
            try
            {
                open();
            }
            catch (Exception ex) when (script.Error == null)
            {
                throw new Exception(string.Join(" | ", script.Messages), ex);
            }
            catch (Exception)
            {
            }
            script.Dispose();
            if (script.Error != null)
                throw new Exception("step failed", script.Error);
        }

        /// <summary>Selects the domain in the dialog's domain list (its binding source, as the domain combo box does).</summary>
        private static void SelectDomain(Form dlg, ModelDomain domain)
        {
            var domains = (BindingSource)dlg.GetType().GetField("modelDomainBindingSource", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
            domains.Position = domains.List.Cast<ModelDomain>().ToList().FindIndex(d => d.ID == domain.ID);
        }

        /// <summary>The results file of ToolTestFiles.HdfResults with velocity U and V (1 and 2 m/s) beside the temperature.</summary>
        private static string VelocityResults(string path)
        {
            ToolTestFiles.HdfResults(path, false);
            lock (CalviNor.Utils.HDFReader.HdfLocker)
            {
                HDF5DotNet.H5.Open();
                var file = HDF5DotNet.H5F.open(path, HDF5DotNet.H5F.OpenMode.ACC_RDWR);
                var results = HDF5DotNet.H5G.open(file, "/Results");
                foreach (var component in new[] { "U", "V" })
                {
                    var group = HDF5DotNet.H5G.create(results, "velocity " + component);
                    for (int n = 1; n <= 2; n++)
                    {
                        var values = new double[3, 2];
                        for (int j = 0; j < 3; j++)
                            for (int i = 0; i < 2; i++)
                                values[j, i] = component == "U" ? 1 : 2;
                        var space = HDF5DotNet.H5S.create_simple(2, new long[] { 3, 2 });
                        var dataSet = HDF5DotNet.H5D.create(group, "velocity " + component + "_" + n.ToString("00000"), HDF5DotNet.H5T.H5Type.NATIVE_DOUBLE, space);
                        HDF5DotNet.H5D.write(dataSet, new HDF5DotNet.H5DataTypeId(HDF5DotNet.H5T.H5Type.NATIVE_DOUBLE), new HDF5DotNet.H5Array<double>(values));
                        HDF5DotNet.H5D.close(dataSet);
                        HDF5DotNet.H5S.close(space);
                    }
                    HDF5DotNet.H5G.close(group);
                }
                HDF5DotNet.H5G.close(results);
                HDF5DotNet.H5F.close(file);
            }
            return path;
        }

        private ModelDomain AddDomain()
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                ParameterManager.Instance.CheckParameterExistenceInDb(scope, "temperature");
            ParameterManager.Instance.Init();
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var domain = new ModelDomain("Oil " + tag, ModelDomain.ModelTypes.SEA);
                scope.Save(domain);
                return domain;
            }
        }

        private ModelDomain AddIndexedDomain()
        {
            var domain = AddDomain();
            ModelledHDFFileHandler.InsertHDFFileIntoDB(ToolTestFiles.HdfResults(Path.Combine(dir, "indexed.hdf5"), false), domain, TimeSpan.Zero);
            return domain;
        }
    }
}
