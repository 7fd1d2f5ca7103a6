using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Models.MohidWater.NumericalModel;
using CalviNor.Shared.Domain;
using MOHID.Studio.Domain;
using MOHID.Studio.UI;
using MOHID.Studio.UI.ModuleProperties;
using MOHID.UI.Studio;
using PT.FrameworkIntegration.DAL;
using Qios.DevSuite.Components.Ribbon;
using Xunit;

namespace CalviNor.Tests
{
    // The explorer (076) in MOHID Studio's main window (061): a solution opened in it shows its projects and
    // simulations; Insert Simulation copies the last simulation's modules, whose data files open in the
    // editor; the main window's Project page inserts modules into a simulation made in the explorer and runs it
    // through the model's program (the stand-in of MohidExe/x86), which writes the simulation's results; a near
    // shore simulation runs SWAN and MOHID Water (stand-ins) in turn, window by window, and merges their results.
    [Collection("Database")]
    public class ExplorerTests : IDisposable
    {
        private readonly DatabaseFixture db;
        private readonly string root = Path.Combine(Path.GetTempPath(), "calvinor-explorer-" + Guid.NewGuid().ToString("N"));

        public ExplorerTests(DatabaseFixture db)
        {
            this.db = db;
            Directory.CreateDirectory(Path.Combine(root, "data"));
        }

        public void Dispose()
        {
            // The closed window's map and clock controls stay subscribed to the process-wide display clock.
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>A new solution with a MOHID Water project in root (a 3 x 2 cell bathymetry); with modules, simulation 1 holding them.</summary>
        private string SaveSolution(params string[] modules)
        {
            return SaveSolution(new NumericalModel(NumericalModel.ModelTypes.MohidWater), modules);
        }

        private string SaveSolution(NumericalModel model, params string[] modules)
        {
            string name = "Explorer " + Guid.NewGuid().ToString("N");
            string bathymetry = Path.Combine(root, "Bathymetry.dat");
            new GridData(Grid.BuildConstantGrid(0, 0, 0, 100, 100, 3, 2, 5)).SaveAs(bathymetry);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(model);
                var project = new Project(model) { Name = "Estuary", RootDirectory = root, DTMFile = bathymetry };
                if (modules.Length > 0)
                {
                    var simulation = new Simulation(project.NextSimID);
                    project.AddSimulation(simulation);
                    foreach (var module in modules)
                    {
                        simulation.Modules.Add(new ModuleInSimulation { ModuleName = module, Simulation = simulation });
                        new MohidWaterModel().Modules.Single(m => m.Name == module).CreateDefaultFile(module, Path.Combine(root, "data", module + "_1.dat"));
                    }
                }
                var solution = new Solution(name);
                solution.Projects.Add(project);
                scope.Save(solution);
            }
            return name;
        }

        private static ExplorerWindow Open(MainForm2 studio, string solution)
        {
            studio.Show();
            Application.DoEvents();
            Assert.Equal(string.Empty, WorkSpaceManager.Instance.SetActiveSolution(solution));
            return studio.dockPanelMain.Contents.OfType<ExplorerWindow>().Single();
        }

        private static ToolStripMenuItem Item(Control control, string name)
        {
            return (ToolStripMenuItem)control.ContextMenuStrip.Items.Find(name, true).Single();
        }

        /// <summary>
        /// Inserts simulation 1 into the solution's project in the explorer and, through the Project page's Modules item,
        /// the modules into it; its Model file is set to two hours from 2024-06-01 in steps of an hour. Gives the Run item.
        /// </summary>
        private QRibbonItem InsertSimulationWithModules(MainForm2 studio, ExplorerWindow explorer, UiScript script, params string[] modules)
        {
            var tree = UiScript.Find<TreeView>(explorer, "treeView1");
            var projectNode = tree.Nodes[0].Nodes.OfType<ProjectTreeNode>().Single();
            tree.SelectedNode = projectNode;
            Item(tree, "toolStripMenuItemInsertSimulation").PerformClick();
            var simulationNode = projectNode.Nodes.OfType<SimulationTreeNode>().Single();
            Assert.Empty(simulationNode.Nodes);
            tree.SelectedNode = simulationNode;

            var page = studio.qRibbonMain.Controls.OfType<QRibbonPage>().Single(p => p.Text == "Project");
            var items = page.Items.Single(p => p.Title == "Simulation").Items.OfType<QRibbonItem>().ToList();
            script.Step(() =>
            {
                var dialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == "DlgSimulationModules" && f.Visible);
                if (dialog == null)
                    return false;
                var list = UiScript.Find<CheckedListBox>(dialog, "checkedListBoxModules");
                foreach (var name in modules)
                    list.SetItemChecked(list.Items.IndexOf(name), true);
                UiScript.Click(dialog, "buttonOK");
                return true;
            }).Step(() => !Application.OpenForms.OfType<Form>().Any(f => f.Name == "DlgSimulationModules"));
            items.Single(i => i.Title == "Modules").PerformClick();
            Assert.Null(script.Error);
            Assert.Equal(modules.OrderBy(m => m), simulationNode.Nodes.OfType<ModuleTreeNode>().Select(n => n.Module.Name).OrderBy(m => m));

            var module = new MohidWaterModel().Modules.Single(m => m.Name == "Model");
            var model = (CalviNor.Models.MohidWater.NumericalModel.Modules.ModuleModel)module.GetObjectFromFile(Path.Combine(root, "data", "Model_1.dat"), null);
            model.Start = new DateTime(2024, 6, 1);
            model.End = new DateTime(2024, 6, 1, 2, 0, 0);
            model.Dt = 3600;
            module.WriteObjectToFile(model, Path.Combine(root, "data", "Model_1.dat"));
            return items.Single(i => i.Title == "Run");
        }

        [Fact]
        public void AModuleFileOfASimulationInsertedInTheExplorerOpensInItsPropertyEditor()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string solution = SaveSolution("Hydrodynamic");
            using (var studio = new MainForm2 { WindowState = FormWindowState.Normal })
            {
                var explorer = Open(studio, solution);
                var tree = UiScript.Find<TreeView>(explorer, "treeView1");
                var projectNode = tree.Nodes[0].Nodes.OfType<ProjectTreeNode>().Single();
                tree.SelectedNode = projectNode;
                Item(tree, "toolStripMenuItemInsertSimulation").PerformClick();

                // The new simulation has the last one's modules, and their data files.
                var simulationNode = projectNode.Nodes.OfType<SimulationTreeNode>().Single(n => n.Simulation.SimulationID == 2);
                Assert.Equal(new[] { "Hydrodynamic" }, simulationNode.Nodes.OfType<ModuleTreeNode>().Select(n => n.Module.Name));
                tree.SelectedNode = simulationNode;
                var files = UiScript.Find<DataGridView>(explorer, "fileViewKryptonDataGridView");
                var list = (BindingSource)files.DataSource;
                list.Position = list.IndexOf(list.Cast<MOHID.Studio.Business.Views.FileView>().Single(f => f.FileName == "Hydrodynamic_2.dat"));
                Item(files, "openToolStripMenuItem").PerformClick();
                Application.DoEvents();

                var editor = Assert.Single(ModulePropertiesManager.Instance.OpenForms);
                Assert.Equal(Path.Combine(root, "data", "Hydrodynamic_2.dat"), editor.FileName);
                Assert.True(editor.IsPropertyGridEditor);
                Assert.Same(editor, ModulePropertiesManager.Instance.ActiveForm);
                ModulePropertiesManager.Instance.CloseAll();
                WorkSpaceManager.Instance.CloseCurrentSolution();
            }
        }

        [Fact]
        public void AGeneralDataFolderSelectedInTheExplorerListsItsFilesAndRaisesNoRefreshOfItsOwn()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string solution = SaveSolution();
            Directory.CreateDirectory(Path.Combine(root, "General Data", "Digital Terrain"));
            File.Copy(Path.Combine(root, "Bathymetry.dat"), Path.Combine(root, "General Data", "Digital Terrain", "Bathymetry.dat"));
            using (var studio = new MainForm2 { WindowState = FormWindowState.Normal })
            using (var script = new UiScript())
            {
                var explorer = Open(studio, solution);
                var tree = UiScript.Find<TreeView>(explorer, "treeView1");
                var generalData = tree.Nodes[0].Nodes.OfType<ProjectTreeNode>().Single().Nodes.OfType<GeneralDataFolderTreeNode>().Single();
                tree.SelectedNode = generalData.Nodes.OfType<GeneralDataFolderTreeNode>().Single(n => n.Text == "Digital Terrain");
                var list = (BindingSource)UiScript.Find<DataGridView>(explorer, "fileViewKryptonDataGridView").DataSource;
                Assert.Equal("Bathymetry.dat", list.Cast<MOHID.Studio.Business.Views.FileView>().Single().FileName);

                // Listing the folder (an access under inotify) must not start another listing (the watchers are
                // muted after a few, so that a failing run ends).
                int refreshes = 0;
                list.ListChanged += (sender, e) => explorer.FileWatchersEnabled = ++refreshes < 10;
                var until = DateTime.Now.AddSeconds(2);
                script.Pump(() => DateTime.Now > until);
                Assert.Equal(0, refreshes);
                WorkSpaceManager.Instance.CloseCurrentSolution();
            }
        }

        [Fact]
        public void TheExplorersSaveButtonWritesTheEditorShownOfTheOpenModuleFiles()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string solution = SaveSolution("Hydrodynamic", "Model");
            using (var studio = new MainForm2 { WindowState = FormWindowState.Normal })
            {
                var explorer = Open(studio, solution);
                var tree = UiScript.Find<TreeView>(explorer, "treeView1");
                tree.SelectedNode = tree.Nodes[0].Nodes.OfType<ProjectTreeNode>().Single().Nodes.OfType<SimulationTreeNode>().Single();
                var files = UiScript.Find<DataGridView>(explorer, "fileViewKryptonDataGridView");
                var list = (BindingSource)files.DataSource;
                foreach (var name in new[] { "Hydrodynamic_1.dat", "Model_1.dat" })
                {
                    list.Position = list.IndexOf(list.Cast<MOHID.Studio.Business.Views.FileView>().Single(f => f.FileName == name));
                    Item(files, "openToolStripMenuItem").PerformClick();
                    Application.DoEvents();
                }

                // The Model file's editor is shown: its object changed (as the property grid changes it) is what Save writes.
                var editor = ModulePropertiesManager.Instance.OpenForms.Single(f => f.FileName.EndsWith("Model_1.dat"));
                ((CalviNor.Models.MohidWater.NumericalModel.Modules.ModuleModel)editor.PropertyEditorObject).End = new DateTime(2024, 6, 2);
                var save = typeof(ExplorerWindow).GetField("buttonSpecHeaderGroupSave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(explorer);
                save.GetType().GetMethod("PerformClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(save, null);
                ModulePropertiesManager.Instance.CloseAll();
                WorkSpaceManager.Instance.CloseCurrentSolution();
            }
            using (var data = new CalviNor.Utils.EnterData(Path.Combine(root, "data", "Model_1.dat"), FileAccess.Read, true))
            {
                DateTime end = DateTime.MinValue;
                Assert.True(data.GetData("END", ref end));
                Assert.Equal(new DateTime(2024, 6, 2), end);
            }
        }

        [Fact]
        public void TheSampleItemImportsTheZippedSampleSolutionWithItsSimulationAndOpensIt()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var configuration = MOHID.Studio.Configuration.Configuration.CurrentConfiguration;
            string projects = configuration.StudioProjectsFolder;
            configuration.StudioProjectsFolder = root;
            try
            {
                using (var studio = new MainForm2 { WindowState = FormWindowState.Normal })
                using (var script = new UiScript())
                {
                    studio.Show();
                    Application.DoEvents();
                    var home = studio.qRibbonMain.Controls.OfType<QRibbonPage>().Single(p => p.Text == "Home");
                    home.Items.Single(p => p.Title == "Solution").Items.OfType<QRibbonItem>().Single(i => i.Title == "Sample").PerformClick();
                    script.Pump(() => script.Messages.Count == 2);
                    Assert.Equal(new[] { "MOHID Studio: Import the sample solution?", "MOHID Studio: Sample solution imported." }, script.Messages);

                    var explorer = studio.dockPanelMain.Contents.OfType<ExplorerWindow>().Single();
                    var projectNode = UiScript.Find<TreeView>(explorer, "treeView1").Nodes[0].Nodes.OfType<ProjectTreeNode>().Single();
                    Assert.Equal(Path.Combine(root, "MohidSampleWater"), projectNode.Project.RootDirectory);
                    var simulationNode = projectNode.Nodes.OfType<SimulationTreeNode>().Single();
                    // The modules come in the database's row order, which the mapping leaves open.
                    Assert.Equal(new[] { "Geometry", "Hydrodynamic", "Model" }, simulationNode.Nodes.OfType<ModuleTreeNode>().Select(n => n.Module.Name).OrderBy(n => n));
                    WorkSpaceManager.Instance.CloseCurrentSolution();
                }
            }
            finally
            {
                configuration.StudioProjectsFolder = projects;
            }
        }

        [Fact]
        public void ASimulationMadeInTheExplorerGetsItsModulesAndItsRunWritesTheResults()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string solution = SaveSolution();
            bool? succeeded = null;
            using (var studio = new MainForm2 { WindowState = FormWindowState.Normal })
            using (var script = new UiScript())
            {
                var explorer = Open(studio, solution);
                explorer.SimulationFinished += (sender, ok) => succeeded = ok;
                var run = InsertSimulationWithModules(studio, explorer, script, "Model", "Hydrodynamic");
                run.PerformClick();
                script.Pump(() => succeeded.HasValue);
                Assert.True(succeeded);
                foreach (var form in Application.OpenForms.OfType<Form>().Where(f => f.Text.StartsWith("Model log")).ToList())
                    form.Close();
                WorkSpaceManager.Instance.CloseCurrentSolution();
            }
            Assert.Contains("successfully terminated", File.ReadAllText(Path.Combine(root, "exe", "ModelLog_1")));
            Assert.True(File.Exists(Path.Combine(root, "res", "Hydrodynamic_1.fin")));
            using (var results = CalviNor.Shared.Business.HDFFileHandler.LoadGridBasedHDFFile(Path.Combine(root, "res", "Hydrodynamic_1.hdf5"), "/Results", false))
                Assert.Equal(3, results.Instants.Count);
        }

        [Fact]
        public void ANearShoreSimulationMadeInTheExplorerRunsSwanAndMohidWaterWindowByWindowAndWritesTheirResults()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string solution = SaveSolution(new NumericalModel(NumericalModel.ModelTypes.Other) { ModelName = "Near Shore Simulator" });
            bool? succeeded = null;
            using (var studio = new MainForm2 { WindowState = FormWindowState.Normal })
            using (var script = new UiScript())
            {
                var explorer = Open(studio, solution);
                explorer.SimulationFinished += (sender, ok) => succeeded = ok;
                var run = InsertSimulationWithModules(studio, explorer, script, "Model", "Hydrodynamic", "WaterProperties", "InterfaceSedimentWater", "Waves", "SWAN", "Sediment");
                // Two windows of an hour; the SWAN bottom converted from the bathymetry into the project's General Data
                // folder, as the SWAN tool converts it for the simulation's SWAN file.
                File.AppendAllText(Path.Combine(root, "data", "Model_1.dat"), "SIM_INTERVAL : 3600" + Environment.NewLine);
                string bottom = Path.Combine(root, "General Data", "Digital Terrain", "Bathymetry.bty");
                Directory.CreateDirectory(Path.GetDirectoryName(bottom));
                Assert.Equal("", SWAN.Plugin.Model.SWANUtils.SWANUtils.ConvertMOHIDBathymToSWAN(Path.Combine(root, "Bathymetry.dat"), true, bottom, Path.Combine(root, "data", "SWAN_1.dat")));

                run.PerformClick();
                script.Pump(() => succeeded.HasValue);
                foreach (var form in Application.OpenForms.OfType<Form>().Where(f => f.Text.StartsWith("Model log")).ToList())
                    form.Close();
                WorkSpaceManager.Instance.CloseCurrentSolution();
            }
            Assert.EndsWith("Successfully finished NearShore Simulator", File.ReadAllText(Path.Combine(root, "exe", "ModelLog_1")));
            // Each window's results merged into the simulation's.
            foreach (var results in new[] { "Hydrodynamic_1.hdf5", "SWAN_1.hdf5" })
                using (var merged = CalviNor.Shared.Business.HDFFileHandler.LoadGridBasedHDFFile(Path.Combine(root, "res", results), "/Results", false))
                    Assert.Equal(3, merged.Instants.Count);
        }
    }
}
