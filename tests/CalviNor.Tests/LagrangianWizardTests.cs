using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Models.MohidWater.NumericalModel.Modules;
using CalviNor.Plugins.Tools.ModelSimulation;
using CalviNor.Plugins.Tools.ModelSimulation.Domain;
using CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard;
using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using MOHID.Operational.Domain;
using MOHID.Studio.UI.Tools;
using WeifenLuo.WinFormsUI.Docking;
using MOHID.Studio.Business.Views;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;
using TSWizards;
using Xunit;
using static CalviNor.Tests.ToolWindowHelper;

namespace CalviNor.Tests
{
    // 026's Lagrangian spill wizard (LagrangianWizard opens DlgMOHIDLagrangianSimulationWizard): its last step
    // turns what the steps before it gathered into a MOHID Water simulation of the project (a database row and the
    // data files of its modules, with the spill origin, the constant forcing and a constant bathymetry around the
    // spill) and asks the explorer to run it; the tool wants an open solution with a MOHID Water project.
    [Collection("Database")]
    public class LagrangianWizardTests : IDisposable
    {
        private readonly DatabaseFixture db;
        private readonly string root = Path.Combine(Path.GetTempPath(), "calvinor-lagwizard-" + Guid.NewGuid().ToString("N"));

        public LagrangianWizardTests(DatabaseFixture db)
        {
            this.db = db;
            Directory.CreateDirectory(Path.Combine(root, "data"));
            Directory.CreateDirectory(Path.Combine(root, "General Data", "Digital Terrain"));
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>A MOHID Water project in the database (with a template simulation when asked); its ID.</summary>
        private int SaveProject(bool withTemplate)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var model = new NumericalModel(NumericalModel.ModelTypes.MohidWater);
                scope.Save(model);
                var project = new Project(model) { Name = "Spill project " + Guid.NewGuid().ToString("N"), RootDirectory = root };
                project.AddSimulation(new Simulation { Name = "Base run" });
                if (withTemplate)
                    project.AddSimulation(new Simulation { Name = "Lagrangian template", IsTemplateSimulation = true });
                scope.Save(project);
                return project.ID;
            }
        }

        /// <summary>
        /// Runs the last step on the project as the wizard would after its other steps: constant forcing, no
        /// template, an instantaneous passive tracer of 20 m3 in 250 particles spilled where spillAt puts it; the
        /// explorer the step asked to run the new simulation.
        /// </summary>
        private ExplorerFake RunLastStep(int projectId, string simulationName, DateTime start, Action<SpillSettings> spillAt)
        {
            var explorer = new ExplorerFake();
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var general = new GeneralSettings
                {
                    Project = new StudioDAL(scope).Project.GetByID(projectId),
                    SimulationName = simulationName,
                    StartDate = start,
                    EndDate = start.AddHours(12),
                    CoastLine = Path.Combine(root, "no coast line.xy")
                };
                var boundary = new BoundaryConditions
                {
                    CurrentsConstant = true, CurrentsVelocity = 0.5, CurrentsDirection = 90,
                    WaterPropertiesConstant = true, WaterPropertiesTemperature = 15, WaterPropertiesSalinity = 35,
                    AtmospherePropertiesConstant = true, AtmosphereWindVelocity = 8, AtmosphereWindDirection = 180,
                    AtmosphereTemperature = 14, AtmospherePressure = 1013.25, AtmosphereWindDragCoefficient = 3,
                    WavePropertiesConstant = true, WavesHeight = 1.5, WavesPeriod = 7, WavesDirection = 270, WavesLength = 60
                };
                // The substance step picks the substance the last step reads.
                var spill = new SpillSettings();
                bool ready;
                MOHIDLagrangianSimulation_Step7 substanceStep = null;
                ClosingMessageBoxes(() => substanceStep = new MOHIDLagrangianSimulation_Step7(scope, spill, general, out ready));
                spill.SpillSubstance = spill.SpillPassiveTracer;
                spill.SpillInstantaneous = true;
                spill.SpillAmountValue = 20;
                spill.SpillAmountUnits = "m3";
                spill.SpillParticles = 250;
                spillAt(spill);
                var step = new MOHIDLagrangianSimulation_Step10(scope, new AdvancedSettings { HorizontalDiffusion = 5, VerticalDiffusion = 0.0025 },
                    boundary, general, spill, explorer);
                using (var wizard = new BaseWizard { FirstStepName = "MOHIDLagrangianSimulation_Step10" })
                {
                    wizard.AddStep("MOHIDLagrangianSimulation_Step7", substanceStep);
                    wizard.AddStep("MOHIDLagrangianSimulation_Step10", step);
                    wizard.Show();
                    bool done = false;
                    IList<string> errors = ClosingMessageBoxes(() =>
                    {
                        Field<Button>(wizard, "next").PerformClick();
                        done = PumpUntil(() => explorer.Executed != null || !wizard.Visible);
                    });
                    Assert.True(errors.Count == 0, string.Join("\n", errors));
                    Assert.True(done);
                }
            }

            return explorer;
        }

        [Fact]
        public void TheLastStepCreatesTheSimulationWithItsModuleFilesAndAsksTheExplorerToRunIt()
        {
            Assert.Equal(string.Empty, db.SetupError);
            int projectId = SaveProject(false);
            var start = new DateTime(2024, 5, 2, 6, 0, 0);
            var explorer = RunLastStep(projectId, "Tracer spill", start, spill =>
            {
                spill.SpillByPoints = true;
                spill.SpillCenter = new GeoAPI.Geometries.Coordinate(-9.4, 38.6);
                spill.SpillOrigins.Add(new NamedPoint(-9.4, 38.6, 0, "Origin 1"));
            });

            Assert.Equal(new[] { "SelectNodeByProject " + explorer.Executed.Project.Name, "AddSimulationToExplorer Tracer spill", "ExecuteSimulation Tracer spill True" }, explorer.Calls);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var project = new StudioDAL(scope).Project.GetByID(projectId);
                var simulation = project.Simulations.Single(s => s.Name == "Tracer spill");
                Assert.Subset(new HashSet<string>(simulation.Modules.Select(m => m.ModuleName)), new HashSet<string> { "Atmosphere", "Lagrangian", "Model" });
                Func<string, string> file = name => simulation.Modules.Single(m => m.ModuleName == name).DataFileName;

                var model = new ModuleModel();
                model.ReadFromFile(file("Model"));
                Assert.Equal(start, model.Start);
                Assert.Equal(start.AddHours(12), model.End);
                Assert.True(model.Lagrangian);

                var lagrangian = new ModuleLagrangian();
                lagrangian.ReadFromFile(file("Lagrangian"));
                var origin = Assert.Single(lagrangian.Origins);
                Assert.Equal("Origin 1", origin.OriginName);
                Assert.Equal(new[] { -9.4, 38.6 }, origin.PositionCoordinates);
                Assert.Equal("Point", origin.EmissionSpatial);
                Assert.Equal("Instantaneous", origin.EmissionTemporal);
                Assert.Equal(20, origin.PointVolume);
                Assert.Equal(250, origin.NumberParticles);

                using (var atmosphere = new EnterData(file("Atmosphere"), FileAccess.Read, true))
                {
                    var names = new List<string>();
                    while (atmosphere.ExtractBlock("<beginproperty>", "<endproperty>"))
                    {
                        string name = null;
                        double value = 0;
                        atmosphere.GetData("NAME", ref name);
                        atmosphere.GetData("DEFAULTVALUE", ref value);
                        if (name == "wind modulus")
                            Assert.Equal(8, value);
                        names.Add(name);
                    }
                    Assert.Contains("wind modulus", names);
                }

                // Without a model domain the bathymetry is 30 m everywhere on 250 x 250 cells of 0.003 degrees around the spill.
                Assert.True(simulation.UseSpecificDtm);
                Assert.Equal(Path.Combine(root, "General Data", "Digital Terrain", "MultiSolution_" + simulation.SimulationID + ".dat"), simulation.SpecificDtmFile);
                var bathymetry = new GridData(simulation.SpecificDtmFile);
                Assert.Equal(250, bathymetry.Grid.IUB);
                Assert.Equal(250, bathymetry.Grid.JUB);
                Assert.Equal(-9.4 - 125 * 0.003, bathymetry.Grid.ConnectionX[0, 0], 6);
                Assert.True(bathymetry.Values.Cast<double>().All(v => v == 30));
            }
        }

        /// <summary>A spill by one area, the square from (west, south) to (east, north), centred on the square.</summary>
        private static void SpillByArea(SpillSettings spill, double west, double south, double east, double north)
        {
            spill.SpillByPoints = false;
            spill.SpillCenter = new GeoAPI.Geometries.Coordinate((west + east) / 2, (south + north) / 2);
            spill.SpillAreas.Add(new NamedPolygon(NetTopologySuite.Geometries.GeometryFactory.Default.CreatePolygon(new[]
            {
                new GeoAPI.Geometries.Coordinate(west, south), new GeoAPI.Geometries.Coordinate(east, south), new GeoAPI.Geometries.Coordinate(east, north),
                new GeoAPI.Geometries.Coordinate(west, north), new GeoAPI.Geometries.Coordinate(west, south)
            }), "Area 1"));
        }

        /// <summary>The vertices of the first polygon in the box file the simulation's Lagrangian module names, read as the model reads numbers.</summary>
        private static List<double> BoxVertices(Simulation simulation)
        {
            string lagrangian = File.ReadAllText(simulation.Modules.Single(m => m.ModuleName == "Lagrangian").DataFileName);
            string box = System.Text.RegularExpressions.Regex.Match(lagrangian, @"PARTIC_BOX\s*:\s*(.+?)\s*$", System.Text.RegularExpressions.RegexOptions.Multiline).Groups[1].Value;
            return File.ReadAllLines(box).Select(l => l.Trim()).SkipWhile(l => l != "<<beginvertix>>").Skip(1).TakeWhile(l => l != "<<endvertix>>")
                .SelectMany(l => l.Split(' ')).Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToList();
        }

        // Two spills by areas in one project: the second simulation leaves the first its bathymetry around the first
        // spill and its box file of the first spill's area.
        [Fact]
        public void EachSimulationOfAProjectKeepsTheBathymetryAndBoxFileOfItsOwnSpill()
        {
            Assert.Equal(string.Empty, db.SetupError);
            int projectId = SaveProject(false);
            var start = new DateTime(2024, 5, 2, 6, 0, 0);
            RunLastStep(projectId, "North spill", start, spill => SpillByArea(spill, -9.5, 38.5, -9.3, 38.7));
            RunLastStep(projectId, "South spill", start, spill => SpillByArea(spill, -9.5, 36.9, -9.3, 37.1));

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var north = new StudioDAL(scope).Project.GetByID(projectId).Simulations.Single(s => s.Name == "North spill");
                var bathymetry = new GridData(north.SpecificDtmFile);
                Assert.Equal(-9.4 - 125 * 0.003, bathymetry.Grid.ConnectionX[0, 0], 6);
                Assert.Equal(38.6 - 125 * 0.003, bathymetry.Grid.ConnectionY[0, 0], 6);
                Assert.Equal(new[] { -9.5, 38.5, -9.3, 38.5, -9.3, 38.7, -9.5, 38.7, -9.5, 38.5 }, BoxVertices(north));
            }
        }

        // On a system whose numbers take a decimal comma (the Studio sets en-us on its own thread only, not on the
        // worker that writes the simulation) the spill area still reaches the box file with decimal points.
        [Fact]
        public void TheSpillAreaReachesTheBoxFileWithDecimalPointsOnACommaLocale()
        {
            Assert.Equal(string.Empty, db.SetupError);
            int projectId = SaveProject(false);
            var culture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("pt-PT");
            try
            {
                RunLastStep(projectId, "Area spill", new DateTime(2024, 5, 2, 6, 0, 0), spill => SpillByArea(spill, -9.45, 38.55, -9.35, 38.65));
            }
            finally
            {
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = culture;
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var simulation = new StudioDAL(scope).Project.GetByID(projectId).Simulations.Single(s => s.Name == "Area spill");
                Assert.Equal(new[] { -9.45, 38.55, -9.35, 38.55, -9.35, 38.65, -9.45, 38.65, -9.45, 38.55 }, BoxVertices(simulation));
            }
        }

        /// <summary>A MOHID Water domain on the grid file whose hourly results from t0 to 5 h later hold the parameters.</summary>
        private static void SaveDomain(ISessionScope scope, string name, string gridFile, DateTime t0, params Parameter[] parameters)
        {
            var domain = new ModelDomain(name, ModelDomain.ModelTypes.MohidWater) { GridFile = gridFile };
            scope.Save(domain);
            var run = new ModelRun { StartInstant = t0, EndInstant = t0.AddHours(5) };
            domain.AddModelRun(run);
            var file = new HDFFile { Path = Path.Combine(Path.GetDirectoryName(gridFile), name + ".hdf5") };
            for (int h = 0; h <= 5; h++)
                foreach (var parameter in parameters)
                    file.AddHDFDataSet(new HDFDataSet(parameter, parameter.Name + "_" + (h + 1).ToString("00000"), "/Results/" + parameter.Name, h + 1, 2, t0.AddHours(h)));
            run.AddHDFFileToModelRun(new HDFFileInModelRun(run, file));
            scope.Save(run);
        }

        // The waves, currents and water properties steps offer a model domain only when its results over the spill
        // period hold every parameter the simulation reads from it (four wave parameters, velocity U and V,
        // temperature and salinity); a domain with one of them alone is left out.
        [Fact]
        public void TheForcingStepsOfferOnlyDomainsWithEveryParameterTheSimulationReads()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string tag = Guid.NewGuid().ToString("N");
            var t0 = new DateTime(2024, 5, 2, 0, 0, 0);
            string gridFile = Path.Combine(root, "waves grid.dat");
            new GridData(CalviNor.Shared.Domain.Grid.BuildConstantGrid(-10, 38, 0, 0.01, 0.01, 100, 100, 4), 30).SaveAs(gridFile);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var waves = new[] { "significant wave height", "mean wave period", "mean wave direction", "mean wave length" }
                    .Select(name => CalviNor.Shared.Business.ParameterManager.Instance.CheckParameterExistenceInDb(scope, name)).ToArray();
                SaveDomain(scope, "All waves " + tag, gridFile, t0, waves);
                SaveDomain(scope, "Wave height only " + tag, gridFile, t0, waves[0]);
                var velocityU = CalviNor.Shared.Business.ParameterManager.Instance.CheckParameterExistenceInDb(scope, "velocity U");
                SaveDomain(scope, "Currents " + tag, gridFile, t0, velocityU, CalviNor.Shared.Business.ParameterManager.Instance.CheckParameterExistenceInDb(scope, "velocity V"));
                SaveDomain(scope, "Velocity U only " + tag, gridFile, t0, velocityU);
                var temperature = CalviNor.Shared.Business.ParameterManager.Instance.CheckParameterExistenceInDb(scope, "temperature");
                SaveDomain(scope, "Properties " + tag, gridFile, t0, temperature, CalviNor.Shared.Business.ParameterManager.Instance.CheckParameterExistenceInDb(scope, "salinity"));
                SaveDomain(scope, "Temperature only " + tag, gridFile, t0, temperature);
            }
            var general = new GeneralSettings { StartDate = t0.AddHours(1), EndDate = t0.AddHours(4) };
            var spill = new SpillSettings { SpillCenter = new GeoAPI.Geometries.Coordinate(-9.5, 38.5) };

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                using (var step = new MOHIDLagrangianSimulation_Step6(scope, new BoundaryConditions(), general, spill))
                    Assert.Equal(new[] { "All waves " + tag }, step.GetAvailableDomains().Select(d => d.Name).Where(n => n.EndsWith(tag)));
                using (var step = new MOHIDLagrangianSimulation_Step3(scope, new BoundaryConditions(), general, spill))
                    Assert.Equal(new[] { "Currents " + tag }, step.GetAvailableDomains().Select(d => d.Name).Where(n => n.EndsWith(tag)));
                using (var step = new MOHIDLagrangianSimulation_Step4(scope, new BoundaryConditions(), general, spill))
                    Assert.Equal(new[] { "Properties " + tag }, step.GetAvailableDomains().Select(d => d.Name).Where(n => n.EndsWith(tag)));
            }
        }

        // The wizard as its ribbon item opens it (behind the item's licence check): the tool with a MOHID Water project
        // of the open solution and a map layer. It walks its steps forward with the Next button; the substance step
        // reads the oil and chemical lists shipped with the program (put in the user's LagrangianWizard folder on the
        // first run), offers their standard oil classes and takes the one the user ticks; the last step writes the
        // simulation from the shipped templates and coast line.
        [Fact]
        public void TheWizardWalksItsStepsWithTheShippedSubstanceListsAndWritesTheSimulation()
        {
            Assert.Equal(string.Empty, db.SetupError);
            string solutionName = "Spill solution " + Guid.NewGuid().ToString("N");
            int projectId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var model = new NumericalModel(NumericalModel.ModelTypes.MohidWater);
                scope.Save(model);
                var project = new Project(model) { Name = "Spill project " + Guid.NewGuid().ToString("N"), RootDirectory = root };
                project.AddSimulation(new Simulation { Name = "Base run" });
                var solution = new Solution(solutionName);
                solution.Projects.Add(project);
                scope.Save(project);
                scope.Save(solution);
                projectId = project.ID;
            }
            // The Studio windows other tests closed stay subscribed to the process-wide workspace: drop them (as the
            // display clock in GoogleEarthTests).
            foreach (string name in new[] { "SolutionChanging", "SolutionChanged" })
                typeof(MOHID.Studio.UI.WorkSpaceManager).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(MOHID.Studio.UI.WorkSpaceManager.Instance, null);
            // A new install: the user's wizard folder is made from the files shipped beside the program.
            string userFolder = Path.Combine(ConfigurationBase.MyDocumentsFolder, "LagrangianWizard");
            if (Directory.Exists(userFolder))
                Directory.Delete(userFolder, true);
            var explorer = new ExplorerFake();
            var layerManager = new LayerManager(800, 600);
            layerManager.InsertTopLayer(LayerFactory.GeometryLayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LagrangianWizard", "Land.xy"), null));
            var walked = new List<string>();
            List<string> offered = null;
            try
            {
                Assert.Equal(string.Empty, MOHID.Studio.UI.WorkSpaceManager.Instance.SetActiveSolution(solutionName));
                using (var script = new UiScript(120))
                {
                    DlgMOHIDLagrangianSimulationWizard wizard = null;
                    Func<string, Func<bool>> next = name => () =>
                    {
                        if (wizard.GetCurrentStep.GetType().Name != name)
                            return false;
                        walked.Add(name);
                        UiScript.Click(wizard, "next");
                        return true;
                    };
                    script.Step(() => (wizard = script.Open<DlgMOHIDLagrangianSimulationWizard>()) != null)
                        .Step(next("MOHIDLagrangianSimulation_Step1"))
                        .Step(next("MOHIDLagrangianSimulation_Step2"))
                        .Step(() =>
                        {
                            // The oil standard classes are offered; the user ticks the medium oils.
                            var substance = wizard.GetCurrentStep as MOHIDLagrangianSimulation_Step7;
                            if (substance == null)
                                return false;
                            var grid = Field<KryptonDataGridView>(substance, "kryptonDataGridViewOil");
                            offered = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["NameOil"].Value).ToList();
                            int medium = offered.IndexOf("Medium Oils (Most Crude Oils)");
                            typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, medium) });
                            return true;
                        })
                        .Step(next("MOHIDLagrangianSimulation_Step7"))
                        .Step(() =>
                        {
                            var step8 = wizard.GetCurrentStep as MOHIDLagrangianSimulation_Step8;
                            if (step8 == null)
                                return false;
                            UiScript.Click(step8, "kryptonButtonAddOrigin");
                            return true;
                        })
                        .Step(() =>
                        {
                            var step8 = (MOHIDLagrangianSimulation_Step8)wizard.GetCurrentStep;
                            if (step8.MapBox.ActiveTool != SharpMap.Forms.MapBox.Tools.DrawPoint)
                                return false;
                            // The user zooms to the Lisbon coast and clicks the spill point at sea.
                            step8.MapBox.Map.ZoomToBox(new GeoAPI.Geometries.Envelope(-10.2, -9.2, 38.2, 39));
                            var p = step8.MapBox.Map.WorldToImage(new GeoAPI.Geometries.Coordinate(-9.7, 38.6), true);
                            typeof(SharpMap.Forms.MapBox).GetMethod("OnMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Invoke(step8.MapBox, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0) });
                            // The amount of 1000 is in tons.
                            var units = Field<KryptonComboBox>(step8, "kryptonComboBoxAmountUnits");
                            units.SelectedItem = "tons";
                            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Invoke(units, new object[] { EventArgs.Empty });
                            return true;
                        })
                        .Step(next("MOHIDLagrangianSimulation_Step8"))
                        .Step(next("MOHIDLagrangianSimulation_Step3"))
                        .Step(next("MOHIDLagrangianSimulation_Step4"))
                        .Step(() =>
                        {
                            // The user types a wind speed of 8 over the 5 shown and leaves the field for Next.
                            var step5 = wizard.GetCurrentStep as MOHIDLagrangianSimulation_Step5;
                            if (step5 == null)
                                return false;
                            TextBox speed = Field<KryptonNumericUpDown>(step5, "kryptonNumericUpDownIntensity").Controls.OfType<TextBox>().Single();
                            speed.Focus();
                            speed.Text = "8";
                            UiScript.Find<Button>(wizard, "next").Focus();
                            return true;
                        })
                        .Step(next("MOHIDLagrangianSimulation_Step5"))
                        .Step(next("MOHIDLagrangianSimulation_Step6"))
                        .Step(() =>
                        {
                            var step9 = wizard.GetCurrentStep as MOHIDLagrangianSimulation_Step9;
                            if (step9 != null)
                                Field<KryptonCheckBox>(step9, "kryptonCheckBoxSedimentation").Checked = false;
                            return step9 != null;
                        })
                        .Step(next("MOHIDLagrangianSimulation_Step9"))
                        .Step(next("MOHIDLagrangianSimulation_Step10"))
                        .Step(() => explorer.Executed != null);
                    new LagrangianWizard().InitializeTool(null, layerManager, null, explorer);
                    Assert.True(script.Error == null, script.Error?.ToString());
                    Assert.False(script.TimedOut, string.Join(", ", walked) + "\n" + string.Join("\n", script.Messages));
                }
            }
            finally
            {
                MOHID.Studio.UI.WorkSpaceManager.Instance.CloseCurrentSolution();
            }

            Assert.Equal(new[] { "Heavy Oils (Heavy Crude Oils, No. 6 Fuel Oil, Bunker C)", "Light Oils (Diesel, No. 2 Fuel Oil, Light Crudes)",
                "Medium Oils (Most Crude Oils)", "Very Light Oils (Jet Fuels, Gasoline)" }, offered);
            Assert.Equal(new[] { "SelectNodeByProject " + explorer.Executed.Project.Name, "AddSimulationToExplorer <New Simulation>", "ExecuteSimulation <New Simulation> True" }, explorer.Calls);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var simulation = new StudioDAL(scope).Project.GetByID(projectId).Simulations.Single(s => s.Name == "<New Simulation>");
                Func<string, string> file = name => simulation.Modules.Single(m => m.ModuleName == name).DataFileName;
                // The Lagrangian template's particle step, the user's coast line and the medium oil class's properties.
                var lagrangian = new ModuleLagrangian();
                Assert.Equal("", lagrangian.ReadFromFile(file("Lagrangian")));
                Assert.Equal(600, lagrangian.DtParticle);
                Assert.Equal(Path.Combine(userFolder, "Land.xy"), lagrangian.CoastlineFile);
                var origin = Assert.Single(lagrangian.Origins);
                Assert.Equal("Accident", origin.EmissionSpatial);
                Assert.Equal(-9.7, origin.PositionCoordinates[0], 2);
                Assert.Equal(38.6, origin.PositionCoordinates[1], 2);
                Assert.Equal(28, origin.LagrangianOil.API);
                Assert.Equal(40, origin.LagrangianOil.ViscCinRef);
                Assert.Equal(70, origin.LagrangianOil.MaxWaterContent);
                // The typed wind speed, the unticked sedimentation and 1000 t of the oil (145320.5 / (API + 131.5) kg/m3) in m3.
                Assert.False(origin.LagrangianOil.OilSedimentation);
                Assert.Equal(1000 * 1000 / (145320.5 / (28 + 131.5)), origin.PointVolume, 6);
                Assert.Matches(@"NAME\s*:\s*wind modulus[^<]*DEFAULTVALUE\s*:\s*8\s", File.ReadAllText(file("Atmosphere")));
                // The shipped coast line marks the land of the Lisbon coast in the bathymetry around the spill.
                var bathymetry = new GridData(simulation.SpecificDtmFile);
                var depths = bathymetry.Values.Cast<double>().ToList();
                Assert.Contains(-99.0, depths);
                Assert.True(depths.All(v => v == 30 || v == -99));
            }
        }

        [Fact]
        public void TheDispersionToolCopiesTheTemplateWithItsPeriodAndOdourOrigins()
        {
            Assert.Equal(string.Empty, db.SetupError);
            int projectId;
            Simulation template;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(new ModelDomain("Dispersion WRF " + Guid.NewGuid().ToString("N"), ModelDomain.ModelTypes.WRF));
                var model = new NumericalModel(NumericalModel.ModelTypes.MohidWater);
                scope.Save(model);
                var project = new Project(model) { Name = "Odour project " + Guid.NewGuid().ToString("N"), RootDirectory = root };
                template = new Simulation(project.NextSimID) { Name = "Odour template", IsTemplateSimulation = true };
                project.AddSimulation(template);
                foreach (string name in new[] { "Model", "Lagrangian", "Hydrodynamic" })
                    template.Modules.Add(new ModuleInSimulation { ModuleName = name, Simulation = template });
                scope.Save(project);
                projectId = project.ID;
                File.WriteAllText(template.Modules[0].DataFileName, "START : 2020 1 1 0 0 0\nEND : 2020 1 2 0 0 0\n");
                File.WriteAllText(template.Modules[1].DataFileName, "DT_PARTIC : 30\n<BeginOrigin>\nNBR_PARTIC : 80\nMOVEMENT : NotRandom\n<EndOrigin>\n");
                File.WriteAllText(template.Modules[2].DataFileName, "FILENAME : ../General Data/Boundary Conditions/hydro.hdf5\n");
            }

            var explorer = new ExplorerFake();
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
                explorer.Select(new StudioDAL(scope).Project.GetByID(projectId), null);
            var layerManager = new LayerManager(800, 600);
            IList<string> messages;
            using (var host = new Form { Width = 1000, Height = 700 })
            {
                var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
                host.Controls.Add(dockPanel);
                host.Show();
                var window = new DlgCreateAtmosphericDispersionSimulation();
                messages = ClosingMessageBoxes(() =>
                {
                    GenericMapToolWindow.ShowToolWindow(window, layerManager, new MapControl { LayerManager = layerManager }, dockPanel, explorer);
                    Application.DoEvents();
                    Field<KryptonButton>(window, "kryptonButtonAddOrigin").PerformClick();
                    Field<KryptonButton>(window, "kryptonButtonStartProcess").PerformClick();
                    Assert.True(PumpUntil(() => window.IsDisposed || !window.Visible));
                });
                GenericMapToolWindow.CurrentToolWindow = null;
            }

            Assert.Equal(new[] { "Simulation data files sucessfully created!" }, messages);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var simulation = new StudioDAL(scope).Project.GetByID(projectId).Simulations.Single(s => !s.IsTemplateSimulation);
                Assert.Equal(new[] { "AddSimulationToExplorer " + simulation.Name }, explorer.Calls.Skip(1));
                Func<string, string> file = name => simulation.Modules.Single(m => m.ModuleName == name).DataFileName;
                var model = new ModuleModel();
                model.ReadFromFile(file("Model"));
                Assert.Equal(DateTime.Now.Date, model.Start);
                Assert.Equal(DateTime.Now.Date.AddDays(1), model.End);
                string lagrangian = File.ReadAllText(file("Lagrangian"));
                Assert.Contains("NBR_PARTIC", lagrangian);
                Assert.Matches(@"NBR_PARTIC\s*:\s*80", lagrangian);
                Assert.Matches(@"ORIGIN_NAME\s*:\s*New Origin", lagrangian);
                Assert.Matches(@"NAME\s*:\s*hydrogen sulfide", lagrangian);
                Assert.Contains("hydro_" + simulation.SimulationID + ".hdf5", File.ReadAllText(file("Hydrodynamic")));
            }
        }

        [Fact]
        public void TheWizardNeedsAnOpenSolutionWithAMohidWaterProject()
        {
            Assert.Null(MOHID.Studio.UI.WorkSpaceManager.Instance.CurrentSolution);
            var messages = ClosingMessageBoxes(() => new LagrangianWizard().InitializeTool(null, new CalviNor.GIS.LayerManager.LayerManager(800, 600), null, new ExplorerFake()));
            Assert.Equal(new[] { "Can't use the lagrangian Wizard without solution open with MOHID Water project. \nPlease open a solution with MOHID Water project(s) first." }, messages);
        }
    }
}
