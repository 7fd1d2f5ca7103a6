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
    // spill) and asks the explorer to run it; its general step offers the project's template simulation; the
    // tool wants an open solution with a MOHID Water project.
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

        [Fact]
        public void TheLastStepCreatesTheSimulationWithItsModuleFilesAndAsksTheExplorerToRunIt()
        {
            Assert.Equal(string.Empty, db.SetupError);
            int projectId = SaveProject(false);
            var start = new DateTime(2024, 5, 2, 6, 0, 0);
            var explorer = new ExplorerFake();
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var general = new GeneralSettings
                {
                    Project = new StudioDAL(scope).Project.GetByID(projectId),
                    SimulationName = "Tracer spill",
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
                var spill = new SpillSettings
                {
                    SpillSubstance = new SpillPassiveTracer(),
                    SpillByPoints = true,
                    SpillCenter = new GeoAPI.Geometries.Coordinate(-9.4, 38.6),
                    SpillInstantaneous = true,
                    SpillAmountValue = 20,
                    SpillAmountUnits = "m3",
                    SpillParticles = 250
                };
                spill.SpillOrigins.Add(new NamedPoint(-9.4, 38.6, 0, "Origin 1"));
                var step = new MOHIDLagrangianSimulation_Step10(scope, new AdvancedSettings { HorizontalDiffusion = 5, VerticalDiffusion = 0.0025 },
                    boundary, general, spill, explorer);
                using (var wizard = new BaseWizard { FirstStepName = "MOHIDLagrangianSimulation_Step10" })
                {
                    wizard.AddStep("MOHIDLagrangianSimulation_Step10", step);
                    wizard.Show();
                    IList<string> errors = ClosingMessageBoxes(() =>
                    {
                        Field<Button>(wizard, "next").PerformClick();
                        Assert.True(PumpUntil(() => explorer.Executed != null || !wizard.Visible));
                    });
                    Assert.Empty(errors);
                }
            }

            Assert.Equal(new[] { "SelectNodeByProject " + explorer.Executed.Project.Name, "AddSimulationToExplorer Tracer spill", "ExecuteSimulation Tracer spill True" }, explorer.Calls);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var project = new StudioDAL(scope).Project.GetByID(projectId);
                var simulation = project.Simulations.Single(s => s.Name == "Tracer spill");
                Assert.Equal(new[] { "Atmosphere", "Geometry", "Hydrodynamic", "InterfaceSedimentWater", "InterfaceWaterAir", "Lagrangian", "Model", "WaterProperties", "Waves" },
                    simulation.Modules.Select(m => m.ModuleName).OrderBy(n => n));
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
                Assert.Equal(Path.Combine(root, "General Data", "Digital Terrain", "MultiSolution.dat"), simulation.SpecificDtmFile);
                var bathymetry = new GridData(simulation.SpecificDtmFile);
                Assert.Equal(250, bathymetry.Grid.IUB);
                Assert.Equal(250, bathymetry.Grid.JUB);
                Assert.Equal(-9.4 - 125 * 0.003, bathymetry.Grid.ConnectionX[0, 0], 6);
                Assert.True(bathymetry.Values.Cast<double>().All(v => v == 30));
            }
        }

        [Fact]
        public void TheGeneralStepOffersTheTemplateSimulationAndRefusesTheTemplateOptionWithoutOne()
        {
            Assert.Equal(string.Empty, db.SetupError);
            int withTemplate = SaveProject(true), withoutTemplate = SaveProject(false);
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var dal = new StudioDAL(scope);
                var general = new GeneralSettings();
                using (var step = new MOHIDLagrangianSimulation_Step2(scope, new List<Project> { dal.Project.GetByID(withTemplate) }, general))
                {
                    Assert.Equal("Lagrangian template", general.TemplateSimulation.Name);
                    Assert.True(Field<KryptonCheckBox>(step, "kryptonCheckBoxUseTemplate").Enabled);
                }

                general = new GeneralSettings();
                using (var step = new MOHIDLagrangianSimulation_Step2(scope, new List<Project> { dal.Project.GetByID(withoutTemplate) }, general))
                {
                    Assert.Null(general.TemplateSimulation);
                    Assert.False(Field<KryptonCheckBox>(step, "kryptonCheckBoxUseTemplate").Enabled);
                    general.UseTemplate = true;
                    bool canContinue = true;
                    Assert.Equal(new[] { "No valid template simulation selected., Please select a valid simulation first." },
                        ClosingMessageBoxes(() => step.SaveSettings(ref canContinue)));
                    Assert.False(canContinue);
                }
            }
        }

        [Fact]
        public void TheSubstanceStepOffersEachSubstanceOnceAndRefusesToStartWithoutItsDatabases()
        {
            string databases = Path.Combine(ConfigurationBase.MyDocumentsFolder, "LagrangianWizard");
            Assert.False(File.Exists(Path.Combine(databases, "GARSAZA Oil Properties Online Database.csv")));
            foreach (bool backtracking in new[] { false, true })
            {
                bool ready = true;
                MOHIDLagrangianSimulation_Step7 step = null;
                var messages = ClosingMessageBoxes(() => step = new MOHIDLagrangianSimulation_Step7(null, new SpillSettings(), new GeneralSettings { Backtracking = backtracking }, out ready));
                using (step)
                {
                    var offered = Field<BindingSource>(step, "spillSubstanceBindingSource").Cast<SpillSubstance>().Select(s => s.Type).ToList();
                    if (backtracking)
                        Assert.Equal(new[] { SpillSubstance.SubstanceType.SmallFloatingObject, SpillSubstance.SubstanceType.LargeFloatingObject,
                            SpillSubstance.SubstanceType.HumanBody, SpillSubstance.SubstanceType.PassiveTracer }, offered);
                    else
                        Assert.Equal(new[] { SpillSubstance.SubstanceType.OilSpill, SpillSubstance.SubstanceType.ChemicalSpill, SpillSubstance.SubstanceType.SmallFloatingObject,
                            SpillSubstance.SubstanceType.LargeFloatingObject, SpillSubstance.SubstanceType.HumanBody, SpillSubstance.SubstanceType.PassiveTracer,
                            SpillSubstance.SubstanceType.AirborneEmission }, offered);
                }
                Assert.False(ready);
                Assert.Contains(messages, m => m.StartsWith("Error loading substances from the file with oil database") && m.Contains("was not found"));
                Assert.StartsWith("The file with oil database \n" + Path.Combine(databases, "GARSAZA Oil Properties Online Database.csv") + "\ndoes not have standard classes", messages.Last());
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
