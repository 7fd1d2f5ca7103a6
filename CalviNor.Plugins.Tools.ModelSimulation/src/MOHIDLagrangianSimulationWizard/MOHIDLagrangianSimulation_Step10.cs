/*
 * Final page of the Lagrangian simulation wizard: when Finish is pressed it turns the settings
 * gathered by earlier steps into a new simulation in the chosen project, writes one data file per
 * numerical module, and hands the result to the explorer window to run. OnFinish disables the
 * wizard buttons and calls StartProgress to create the progress bar, the cancellation source and
 * the Progress object. It then runs SimulationProcess on a worker task and awaits its error
 * string. SimulationProcess builds a 250 by 250 grid around the spill centre and a bathymetry
 * taken from a model domain or a fallback grid with coastline cells marked. It then fills the
 * Model, Atmosphere, Hydrodynamic, WaterProperties, Waves, interface, Geometry, Turbulence and
 * Lagrangian files in that order and commits the session scope last. Progress reports from the
 * worker reach the bar and the status label on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using System.IO;
using CalviNor.GIS.UI;
using CalviNor.Plugins.Tools.ModelSimulation.Views;
using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
using CalviNor.Utils;
using DotSpatial.Projections;
using MOHID.Operational.Business;
using MOHID.Operational.Domain;
using MOHID.Studio.Business;
using MOHID.Studio.Business.Views;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using CalviNor.Models.Base;
using CalviNor.Models.MohidWater.NumericalModel.Modules;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using GeoAPI.Geometries;
using CalviNor.GIS.LayerManager;
using NetTopologySuite.Geometries;
using PT.FrameworkIntegration.DAL;
using CalviNor.Plugins.Tools.ModelSimulation.Domain;
using CalviNor.Studio.API;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    /// <summary>
    /// Simulation Wizard Step 10 - Create Simulation and Process all GUI Information into MOHID Studio Objects and MOHID Files.
    /// </summary>
    public class MOHIDLagrangianSimulation_Step10 : TSWizards.BaseStep
    {

        #region Private Variables

        /// <summary>
        /// Session scope shared by the DAL that loads the project and template, by the simulation
        /// creation call and by the single commit at the end of SimulationProcess.
        /// </summary>
        private ISessionScope scope;

        /// <summary>
        /// Returns/Sets the MOHID Lagrangian Simulation Advanced Settings - dispersion, emulsification, ...
        /// </summary>
        public AdvancedSettings SimulationAdvancedSettings { get; set; }

        /// <summary>
        /// Returns/Sets State of Wizard Step : if it is finished (true) or not (false).
        /// </summary>
        public bool StepSaved { get; set; }
        /// <summary>
        /// Returns/Sets the MOHID Lagrangian Simulation General Settings - Start/End Date, ...
        /// </summary>
        public GeneralSettings SimulationGeneralSettings { get; set; }

        /// <summary>
        /// Returns/Sets the MOHID Lagrangian Simulation Boundary Conditions - constant values, local domain, hyhdroweb, ...
        /// </summary>
        public BoundaryConditions SimulationBoundaryConditions { get; set; }

        /// <summary>
        /// Returns/Sets the MOHID Lagrangian Simulation Spill Settings - Spill Area, Origings, Particles, ...
        /// </summary>
        public SpillSettings SimulationSpillSettings { get; set; }

        /// <summary>
        /// Used only after SimulationProcess succeeds, to select the project node, add the new
        /// simulation to the tree and start it.
        /// </summary>
        public IExplorerWindowAPI ExplorerWindow { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// MOHID Lagrangian Simulation Wizard -Step 10 - Finishing the simulation
        /// </summary>
        /// <param name="scope">DAL session scope</param>
        /// <param name="advancedSettings">MOHID Lagrangian Simulation Advanced Settings - dispersion, emulsification, ...</param>
        /// <param name="boundaryConditions">MOHID Lagrangian Simulation Boundary Conditions - constant values, local domain, hyhdroweb, ...</param>
        /// <param name="generalSettings">MOHID Lagrangian Simulation General Settings - Start/End Date, ...</param>
        /// <param name="spillSettings">MOHID Lagrangian Simulation Spill Settings - Spill Area, Origings, Particles, ...</param>
        public MOHIDLagrangianSimulation_Step10(ISessionScope scope, AdvancedSettings advancedSettings, BoundaryConditions boundaryConditions, GeneralSettings generalSettings, SpillSettings spillSettings, IExplorerWindowAPI explorerWindow)
        {
            // The settings objects from the earlier wizard steps are only stored here; nothing is
            // read from them until Finish, so values replaced later through the properties are the
            // ones SimulationProcess uses.
            this.scope = scope;
            this.SimulationAdvancedSettings = advancedSettings;
            this.SimulationBoundaryConditions = boundaryConditions;
            this.SimulationGeneralSettings = generalSettings;
            this.SimulationSpillSettings = spillSettings;
            this.ExplorerWindow = explorerWindow;

            InitializeComponent();
        }

        #endregion


        #region Class Functions
        /// <summary>
        /// Reset the labels shown in the window. 
        /// </summary>
        public void LoadSettings()
        {
            // Hides every label on the panel, including the progress label and any ready message
            // left from an earlier run, before only the two starting labels are shown again.
            foreach (var item in kryptonHeaderGroupFinishing.Panel.Controls)
            {
                if (item is ComponentFactory.Krypton.Toolkit.KryptonLabel)
                {
                    ComponentFactory.Krypton.Toolkit.KryptonLabel label = (ComponentFactory.Krypton.Toolkit.KryptonLabel)item;
                    label.Visible = false;
                }
            }
            kryptonLabelPressFinish.Visible = true;
            kryptonLabelStatus.Visible = true;
        }

        /// <summary>
        /// Check if this step is the current step and update GUI if so. 
        /// </summary>
        /// <param name="e">step direction</param>
        protected override void OnShowStep(TSWizards.ShowStepEventArgs e)
        {
            // Labels are reset only when arriving from the previous step, so going back and then
            // forward clears a stale ready message; other directions leave the panel as it was.
            if (e.Direction == TSWizards.BaseWizard.StepDirection.Forwards)
                LoadSettings();

            base.OnShowStep(e);
        }


        /// <summary>
        /// Finish Lagrangian Simulation Wizard and call Simulation Processing Function. 
        /// </summary>
        protected override async void OnFinish()
        {
            // All three wizard buttons stay disabled for the whole run; they are turned back on
            // only on failure, while success goes on to base.OnFinish.
            this.Wizard.NextEnabled = false;
            this.Wizard.BackEnabled = false;
            this.Wizard.CancelEnabled = false;

            // Stays true only if nothing below fails; SaveSettings leaves it unchanged.
            bool canContinue = true;
            // runningBackgroundTask is set by StartProgress and cleared by EndProgress, so a
            // Finish press while the worker runs skips the body and only disables the buttons
            // again.
            if (!runningBackgroundTask)
            {
                kryptonLabelPressFinish.Visible = false;
                // The status label is emptied so the progress text fragments build a fresh log for
                // this run.
                kryptonLabelStatus.Text = "";

                try
                {
                    //Save wizard step
                    SaveSettings(ref canContinue);

                    //Create MOHID Simulation from User Data

                    Project project = null;
                    Simulation sim = null;
                    // Must come before the next two lines: StartProgress creates cts and
                    // progressIndicator, and before it progressIndicator is null.
                    StartProgress(100);

                    // The Progress object already calls ReportProgressUpdate, so this handler
                    // mainly adds the status text; the bar receives the same value twice per
                    // report.
                    progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;
                    var token = this.cts.Token;
                    // SimulationProcess runs on a thread-pool thread; project and sim are filled
                    // through the out parameters and read here only after the await. StartNew
                    // observes the token only before the delegate begins. An empty result means
                    // every module file was written and the scope committed.
                    string errorString = await Task.Factory.StartNew<string>(() => SimulationProcess(out project, out sim, this.progressIndicator), token);

                    // Hides the bar and clears progressIndicator whether or not the worker
                    // reported an error.
                    EndProgress();
                    // On success both sim and project are set, since SimulationProcess assigns
                    // them before any module file is written.
                    if (string.IsNullOrEmpty(errorString))
                    {
                        kryptonLabelSimulationReady.Visible = true;
                        kryptonLabelSimulationReady.Text = string.Format("Simulation {0} in Project {1} is ready to Run.", sim.Name, project.Name);

                        // The project node is selected first so the new simulation can be added
                        // under it; the simulation is then started.
                        this.ExplorerWindow.SelectNodeByProject(project);
                        this.ExplorerWindow.AddSimulationToExplorer(sim);
                        this.ExplorerWindow.ExecuteSimulation(sim, true);
                    }
                    else
                    {
                        // No message is shown here, because SimulationProcess has already
                        // displayed the exception text it returned.
                        canContinue = false;
                    }
                }
                catch (Exception ee)
                {
                    // Cancellation is swallowed without a message; any other exception thrown on
                    // this thread, such as one from the explorer calls, is shown in full.
                    if (!(ee is OperationCanceledException))
                        MessageBoxHandler.ShowErrorMessage("Error ocurred!\n" + ee.ToString(), "ERROR");
                    canContinue = false;
                }

                // Only a complete run closes the wizard; on any failure the buttons come back, so
                // the user can go back, change settings and press Finish again.
                if (canContinue)
                    base.OnFinish();
                else
                {
                    this.Wizard.NextEnabled = true;
                    this.Wizard.BackEnabled = true;
                    this.Wizard.CancelEnabled = true;
                }
            }
        }

        #region Background Task

        /// <summary>
        /// Runs on the UI thread, because the Progress object was created there. Item1 is a
        /// percentage and Item2 a text fragment; fragments are appended, so the status label grows
        /// into a log running from Initializing... to Finished Preparing Simulation!.
        /// </summary>
        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
            kryptonLabelStatus.Text += value.Item2;
        }

        #endregion

        /// <summary>
        /// Save window values. This step has no values to save. 
        /// </summary>
        /// <param name="canContinue">bool for the Finish Wizard that even after saving we want to use the window</param>
        public void SaveSettings(ref bool canContinue)
        {

        }


#endregion


        #region Simulation Processing

        /// <summary>
        /// Does all file and database work off the UI thread and returns an empty string on success
        /// or the exception text on failure; every exception thrown in the try is caught at the
        /// bottom. Steps run in a fixed order: project and template lookup, simulation creation,
        /// grid, bathymetry, one data file per module, and the commit last. Progress is reported at
        /// 0, 10, 20, 30, 60 and 100.
        /// </summary>
        private string SimulationProcess(out Project projectOut, out Simulation simOut, IProgress<Tuple<int, string>> progress)
        {
            // Outputs start null, so a failure before the simulation exists leaves OnFinish with
            // null values; projectOut is set as soon as the project is loaded.
            projectOut = null;
            simOut = null;

            string error = "";

            progress.Report(new Tuple<int, string>(0, "Initializing..."));
            try
            {
                // The DAL uses the same scope that CreateSimulation_v2 receives and that is
                // committed at the end.
                IStudioDAL studioDAL = new StudioDAL(scope);


                // Get Project by ID
                if (SimulationGeneralSettings.Project == null)
                    throw new Exception("Project not valid.");

                // A null project in the settings stops the run before this lookup; otherwise the
                // project is loaded by ID through the DAL.
                Project project = studioDAL.Project.GetByID(SimulationGeneralSettings.Project.ID);

                projectOut = project;

                // Get Model Simulation Object from World Collection as template - optional
                Simulation templateSim = null;
                // A template is used only when the flag is on and a template was picked. Otherwise
                // templateSim stays null, and each module below falls back to its default file in
                // the documents folder or to values set in code.
                if (SimulationGeneralSettings.UseTemplate && SimulationGeneralSettings.TemplateSimulation != null)
                {
                    templateSim = studioDAL.Simulation.GetByID(SimulationGeneralSettings.TemplateSimulation.ID);
                }

                progress.Report(new Tuple<int, string>(10, "\nDone! \n \nCreating new Simulation..."));
                // A null parent is passed to the creation call; a null result is turned into an
                // exception so the catch reports it.
                Simulation sim = SolutionHandler.CreateSimulation_v2(this.scope, project, null);

                if (sim == null)
                    throw new Exception("Unable to create simulation.");

                sim.Name = SimulationGeneralSettings.SimulationName;
                simOut = sim;

                // Working folders writable
                if (!FileHandler.IsDirectoryWritable(sim.Project.DataDirectory) ||
                    !FileHandler.IsDirectoryWritable(sim.Project.GeneralDataDirectory))
                    throw new Exception("Work folders not writable.");

                // A Tide module that comes with the new simulation is removed; SingleOrDefault
                // throws if there is more than one, which the catch reports as an error.
                ModuleInSimulation tideModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Tide");
                if (tideModule != null)
                    sim.Modules.Remove(tideModule);


                progress.Report(new Tuple<int, string>(20, "\nDone! \n \nCreating Model Grid..."));

                double minLon, minLat;
                double lonStepInDegrees = 0.003;    //300 meters resolution
                double latStepInDegrees = 0.003;
                // The grid is fixed at 250 by 250 cells of 0.003 degrees, which is 0.75 degrees on
                // each side, centred on the spill centre.
                int numCellsX = 250;
                int numCellsY = 250;

                // numCellsX / 2 is integer division, 125 here, so the corner lies 0.375 degrees
                // west and south of the centre. For a centre at (-9.0, 38.7) the grid runs from
                // (-9.375, 38.325) to (-8.625, 39.075).
                minLon = SimulationSpillSettings.SpillCenter.X - ((numCellsX / 2) * lonStepInDegrees);
                minLat = SimulationSpillSettings.SpillCenter.Y - ((numCellsY / 2) * latStepInDegrees);
                // The 4 and -999 are passed through to BuildConstantGrid unchanged; gridData is
                // both the target of the bathymetry reinterpolation and the extent used for
                // coastline clipping.
                CalviNor.Shared.Domain.Grid gridData = Grid.BuildConstantGrid(minLon, minLat, 0, lonStepInDegrees, latStepInDegrees, numCellsX, numCellsY, 4, -999);

                progress.Report(new Tuple<int, string>(30, "\nDone! \n \nCreating Bathymetry..."));
                // Bathymetry to Used in Lagrangian Simulation
                GridData wbathymetry = null;

                // A model bathymetry is looked for only when currents or water properties come
                // from model domains; atmosphere and wave domains are not used here.
                if (this.SimulationBoundaryConditions.CurrentsModelDomains != null && this.SimulationBoundaryConditions.CurrentsModelDomains.Count > 0 ||
                    this.SimulationBoundaryConditions.WaterPropertiesModelDomains != null && this.SimulationBoundaryConditions.WaterPropertiesModelDomains.Count > 0)
                {

                    IList<ModelDomain> models = new List<ModelDomain>();
                    // Currents domains take priority; water property domains are used only when
                    // there are no currents domains.
                    if (this.SimulationBoundaryConditions.CurrentsModelDomains != null && this.SimulationBoundaryConditions.CurrentsModelDomains.Count > 0)
                        models = this.SimulationBoundaryConditions.CurrentsModelDomains;
                    else if (this.SimulationBoundaryConditions.WaterPropertiesModelDomains.Count > 0)
                        models = this.SimulationBoundaryConditions.WaterPropertiesModelDomains;

                    // mbath keeps the grid of the domain that ended the loop, which the warning
                    // check below reads.
                    GridData mbath = null;
                    int count = 1;

                    // Takes the first domain whose grid covers the whole Lagrangian grid, and if
                    // none does, the last domain anyway. count is the 1-based position, so with
                    // three domains the third is taken on arrival even if it is smaller. Domains
                    // without grid data are skipped, and if the last one has none, no model
                    // bathymetry is built.
                    foreach (ModelDomain mod in models)
                    {
                        mbath = mod.ModelGridData;

                        if (mbath != null)
                        {
                            if (mbath.Grid.Envelope.Covers(gridData.Envelope) || count == models.Count)
                            {
                                wbathymetry = GridDataHandler.ReinterpolateToNewGrid(mbath, gridData, 3);// interpolation method set to 3=Average - increment this number to assume a more conservative bathymetry
                                break;
                            }
                        }
                        count++;
                    }

                    // After the break mbath is the domain actually used; if it does not cover the
                    // grid, it was taken only as the last domain, and the user is warned that part
                    // of the grid lies outside it.
                    if (wbathymetry != null)
                        if (!mbath.Grid.Envelope.Covers(gridData.Envelope))
                            MessageBoxHandler.ShowWarningMessage("The MOHID model domains selected have smaller extent than Lagrangian grid\n The model bathymetry from the last domain chosen will be used.", "Bathymery Construction");
                    
                }

                // Fallback when no domain gave a bathymetry: GridData is built from the Lagrangian
                // grid and 30, and land cells are marked only when the coastline file exists and
                // carries a projection string.
                if (wbathymetry == null)
                {
                    wbathymetry = new GridData(gridData, 30);
                    if (File.Exists(SimulationGeneralSettings.CoastLine))
                    {
                        var coast = NamedGeometryCollection.Load(SimulationGeneralSettings.CoastLine);
                        // Without a projection string the coastline is not used, and the fallback
                        // grid is saved without marked cells.
                        if (!string.IsNullOrEmpty(coast.Proj4String))
                        {
                            var transformer = new CoordinateTransformation();
                            transformer.Source = ProjectionInfo.FromProj4String(coast.Proj4String);
                            transformer.Target = KnownCoordinateSystems.Geographic.World.WGS1984;

                            IGeometryCollection newGeom = coast.Geometry;

                            // Reprojection to WGS84 is skipped when source and target compare
                            // equal; the grid itself is in geographic degrees.
                            if (transformer.Source != transformer.Target)
                                newGeom = GeometryTransform.TransformGeometryCollection(coast.Geometry, transformer.Source, transformer.Target, GeometryFactory.Default);

                            // Clipping to the grid envelope keeps only the coastline parts that
                            // fall on this grid.
                            newGeom = GeometryHandler.ClipGeometryCollection(newGeom, wbathymetry.Grid.Envelope);

                            // Grid cells under the clipped coastline geometry are set to -99 by
                            // SetNonComputePoints.
                            GridDataHandler.SetNonComputePoints(wbathymetry, newGeom, -99);
                        }
                    }
                }

                // The bathymetry is saved in the project's terrain folder under the simulation's
                // number, so a new simulation in the same project keeps the file of the previous one.
                string outputGridData = Path.Combine(sim.Project.DigitalTerrainDirectory, "MultiSolution_" + sim.SimulationID + ".dat");

                // wbathymetry is always set by this point, by a model domain or by the fallback
                // above.
                if(wbathymetry != null)
                    wbathymetry.SaveAs(outputGridData);

                // The simulation is pointed at this file and no longer at the project-wide
                // terrain.
                sim.UseSpecificDtm = true;
                sim.SpecificDtmFile = outputGridData;


                progress.Report(new Tuple<int, string>(60, "\nDone! \n \nFilling Model Data Files with User Info..."));
                // The numerical model named by the project supplies the module descriptors
                // inserted whenever the new simulation lacks a module.
                INumericalModel model = SolutionHandler.GetModelByName(project.NumericalModelName);


                // Get Model Module -  on MOHID Studio
                ModuleInSimulation module = sim.Modules.SingleOrDefault(x => x.ModuleName == "Model");
                // Every module below follows the same pattern: find it by name, and if it is
                // missing insert it from the model's descriptor and look it up again with Single,
                // which throws unless exactly one module of that name exists.
                if (module == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "Model");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    module = sim.Modules.Single(x => x.ModuleName == "Model");
                }

                // Get Model Module from World Collection - if exists
                ModuleModel modNew = new ModuleModel();

                // Source of the Model settings, in order: the template simulation's Model file,
                // then Model_1.dat under LagrangianWizard in the documents folder, then a new
                // object with only a time step of 1800.
                bool isFromCollection = templateSim != null && templateSim.Modules.SingleOrDefault(x => x.ModuleName == "Model") != null;
                string defaultWorldDataFile = Path.Combine(ConfigurationBase.MyDocumentsFolder, "LagrangianWizard", "Model_1.dat");
                bool hasDefaultWorld = File.Exists(defaultWorldDataFile);

                if (isFromCollection || hasDefaultWorld)
                {
                    if (isFromCollection)
                    {
                        // The module was already found when isFromCollection was computed, so
                        // Single here can fail only on duplicates.
                        ModuleInSimulation templateModule = templateSim.Modules.Single(x => x.ModuleName == "Model");
                        modNew.ReadFromFile(templateModule.DataFileName);
                    }
                    else
                    {
                        modNew.ReadFromFile(defaultWorldDataFile);
                    }
                }
                else
                {
                    modNew.Dt = 1800;
                }

                // These fields overwrite whatever was read, so template dates, backtracking and
                // the Lagrangian and Waves switches never carry over.
                modNew.Start = SimulationGeneralSettings.StartDate;
                modNew.End = SimulationGeneralSettings.EndDate;
                modNew.Waves = true;
                modNew.Lagrangian = true;
                modNew.Backtracking = SimulationGeneralSettings.Backtracking;
                modNew.StopOnBathymetryChanged = false;


                // Delete old Model data file if it exists
                if (File.Exists(module.DataFileName))
                    File.Delete(module.DataFileName);

                // WriteToFile returns a non-empty string on failure; throwing it ends the run
                // here, with earlier module files left on disk and the scope uncommitted. The same
                // check follows each module write below.
                string errorString = modNew.WriteToFile(module.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);

                // Get Atmosphere Module - on MOHID Studio
                ModuleInSimulation atmModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Atmosphere");
                if (atmModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "Atmosphere");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    atmModule = sim.Modules.Single(x => x.ModuleName == "Atmosphere");
                }

                // Create Atmosphere Module
                ModuleAtmosphere atmNew = new ModuleAtmosphere(false, true);
                // Temperature and pressure are always written as constants, whatever the source of
                // the wind.
                atmNew.AddNewPropertyConstant("air temperature", "ºC", SimulationBoundaryConditions.AtmosphereTemperature);
                // Pressure is divided by 1013.25 and written in atm: an input of 1013.25 becomes 1
                // and 1000 becomes about 0.987.
                atmNew.AddNewPropertyConstant("atmospheric pressure", "atm", SimulationBoundaryConditions.AtmospherePressure/1013.25);


                // Check to account for when local domain is chosen for this property
                if (SimulationBoundaryConditions.AtmospherePropertiesConstant)
                {
                    // With constant wind, modulus and direction are written as constants, and X
                    // and Y are added through AddNewPropertyCompute instead of as constants.
                    atmNew.AddNewPropertyConstant("wind modulus", "m/s", SimulationBoundaryConditions.AtmosphereWindVelocity);
                    atmNew.AddNewPropertyConstant("wind direction", "º", SimulationBoundaryConditions.AtmosphereWindDirection);

                    atmNew.AddNewPropertyCompute("wind velocity X", "m/s");
                    atmNew.AddNewPropertyCompute("wind velocity Y", "m/s");
                }
                else
                {
                    // Otherwise X and Y are zero constants here; when wind comes from model
                    // domains, the Lagrangian file below lists the extracted files for them.
                    atmNew.AddNewPropertyConstant("wind velocity X", "m/s", 0);
                    atmNew.AddNewPropertyConstant("wind velocity Y", "m/s", 0);
                }
                // Delete old Atmosphere data file if it exists
                if (File.Exists(atmModule.DataFileName))
                    File.Delete(atmModule.DataFileName);

                errorString = atmNew.WriteToFile(atmModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);


                // Get Hydrodynamic Module - on MOHID Studio
                ModuleInSimulation hydrodynamicModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Hydrodynamic");
                if (hydrodynamicModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "Hydrodynamic");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    hydrodynamicModule = sim.Modules.Single(x => x.ModuleName == "Hydrodynamic");
                }

                // Create Hydrodynamic Module
                ModuleHydrodynamic hyrdoNew = new ModuleHydrodynamic();

                // Constant currents are imposed as a zero water level and a U/V pair; otherwise
                // hydrodynamics are set to No_hydrodynamic in this file, and currents can come
                // only from the Lagrangian meteo-ocean list.
                if (SimulationBoundaryConditions.CurrentsConstant) // Check to account for when local domain is chosen for this property
                {
                    hyrdoNew.Evolution = "Imposed Solution";
                    hyrdoNew.AddNewPropertyConstant("water level", "m", 0);
                    // 90 minus the direction gives the trigonometric angle, so direction 0 puts
                    // all speed in V and 90 all in U. Speed 0.5 at direction 45 gives angle 45 and
                    // U = V = 0.354 m/s; direction 180 gives angle -90, U about 0 and V -0.5.
                    double angle = 90 - SimulationBoundaryConditions.CurrentsDirection;
                    double velU = SimulationBoundaryConditions.CurrentsVelocity * Math.Cos(angle * Math.PI / 180);
                    double velV = SimulationBoundaryConditions.CurrentsVelocity * Math.Sin(angle * Math.PI / 180);
                    hyrdoNew.AddNewPropertyConstant("velocity U", "m/s", velU);
                    hyrdoNew.AddNewPropertyConstant("velocity V", "m/s", velV);
                }
                else
                {
                    hyrdoNew.Evolution = "No_hydrodynamic";
                }

                // Delete old Hydrodynamic data file if it exists
                if (File.Exists(hydrodynamicModule.DataFileName))
                    File.Delete(hydrodynamicModule.DataFileName);

                errorString = hyrdoNew.WriteToFile(hydrodynamicModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);


                // Get Water Properties Module - on MOHID Studio
                ModuleInSimulation waterPropertiesModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "WaterProperties");
                if (waterPropertiesModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "WaterProperties");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    waterPropertiesModule = sim.Modules.Single(x => x.ModuleName == "WaterProperties");
                }

                // Create Water Properties Module
                ModuleWaterProperties waterPropertiesNew = new ModuleWaterProperties(false);

                // Otherwise both are zero constants; model-domain temperature and salinity are
                // listed in the Lagrangian file instead when WaterPropertiesFromLocalModelDomain
                // is set.
                if (SimulationBoundaryConditions.WaterPropertiesConstant) // Check to account for when local domain is chosen for this property
                {
                    waterPropertiesNew.AddNewPropertyConstant("salinity", "psu", SimulationBoundaryConditions.WaterPropertiesSalinity);
                    waterPropertiesNew.AddNewPropertyConstant("temperature", "ºC", SimulationBoundaryConditions.WaterPropertiesTemperature);
                }
                else
                {
                    waterPropertiesNew.AddNewPropertyConstant("salinity", "psu", 0);
                    waterPropertiesNew.AddNewPropertyConstant("temperature", "ºC", 0);
                }

                // Add the sediment concentration only for oil & chemical spills
                if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.Oil ||
                    SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.ChemicalSpill)
                {
                    // Needs both an oil or chemical spill and the Sedimentation switch; the
                    // concentration comes from WaterPropertiesSPM.
                    if (SimulationAdvancedSettings.Sedimentation)
                    {
                        waterPropertiesNew.AddNewPropertyConstant("cohesive sediment", "mg/L", SimulationBoundaryConditions.WaterPropertiesSPM);
                    }
                }
              
                // Delete old WaterProperties data file if it exists
                if (File.Exists(waterPropertiesModule.DataFileName))
                    File.Delete(waterPropertiesModule.DataFileName);

                errorString = waterPropertiesNew.WriteToFile(waterPropertiesModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);


                // Get Waves Module - on MOHID Studio
                ModuleInSimulation waveModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Waves");
                if (waveModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "Waves");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    waveModule = sim.Modules.Single(x => x.ModuleName == "Waves");
                }

                // Create Waves Module
                ModuleWaves wavesNew = new ModuleWaves(false);
                // When waves are not constant only height and period are written, both zero;
                // direction and length are left out.
                if (SimulationBoundaryConditions.WavePropertiesConstant) // Check to account for when local domain is chosen for this property
                {
                    wavesNew.AddNewPropertyConstant("wave direction", "º", SimulationBoundaryConditions.WavesDirection);
                    wavesNew.AddNewPropertyConstant("wave height", "m", SimulationBoundaryConditions.WavesHeight);
                    wavesNew.AddNewPropertyConstant("wave length", "m", SimulationBoundaryConditions.WavesLength);
                    wavesNew.AddNewPropertyConstant("wave period", "s", SimulationBoundaryConditions.WavesPeriod);
                }
               else
               {
                    wavesNew.AddNewPropertyConstant("wave height", "m", 0);
                    wavesNew.AddNewPropertyConstant("wave period", "s", 0);

                }
             
                // Delete old Waves data file if it exists
                if (File.Exists(waveModule.DataFileName))
                    File.Delete(waveModule.DataFileName);

                errorString = wavesNew.WriteToFile(waveModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);


                // Get Interface Sediment Water Module - on MOHID Studio
                ModuleInSimulation interfaceSedimentWaterModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "InterfaceSedimentWater");
                if (interfaceSedimentWaterModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "InterfaceSedimentWater");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    interfaceSedimentWaterModule = sim.Modules.Single(x => x.ModuleName == "InterfaceSedimentWater");
                }

                // Create Interface Sediment Water Module
                ModuleInterfaceSedimentWater interfaceSedimentWaterNew = new ModuleInterfaceSedimentWater(false);


                // Delete old Interface Sediment Water data file if it exists
                if (File.Exists(interfaceSedimentWaterModule.DataFileName))
                    File.Delete(interfaceSedimentWaterModule.DataFileName);

                // Both interface modules are written with nothing set after construction.
                errorString = interfaceSedimentWaterNew.WriteToFile(interfaceSedimentWaterModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);


                // Get Interface Water Air Module - on MOHID Studio
                ModuleInSimulation waterAirModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "InterfaceWaterAir");
                if (waterAirModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "InterfaceWaterAir");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    waterAirModule = sim.Modules.Single(x => x.ModuleName == "InterfaceWaterAir");
                }

                // Create Interface Water Air Module
                ModuleInterfaceWaterAir waterAirNew = new ModuleInterfaceWaterAir(false);

                // Delete old Interface Water Air data file if it exists
                if (File.Exists(waterAirModule.DataFileName))
                    File.Delete(waterAirModule.DataFileName);

                errorString = waterAirNew.WriteToFile(waterAirModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);

                
                // Get Geometry Module - on MOHID Studio
                ModuleInSimulation geometryModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Geometry");
                if (geometryModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "Geometry");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    geometryModule = sim.Modules.Single(x => x.ModuleName == "Geometry");
                }

                // Get Geometry Module from World Collection - if exists
                ModuleGeometry geometryNew;

                // Geometry uses the same three-way choice as Model: template file, then
                // Geometry_1.dat, then a new object built with true instead of false.
                bool isFromCollectionGeometry = templateSim != null && templateSim.Modules.SingleOrDefault(x => x.ModuleName == "Geometry") != null;
                string defaultWorldDataFileGeo = Path.Combine(ConfigurationBase.MyDocumentsFolder, "LagrangianWizard", "Geometry_1.dat");
                bool hasDefaultWorldGeo = File.Exists(defaultWorldDataFileGeo);

                if (isFromCollectionGeometry || hasDefaultWorldGeo)
                {
                    geometryNew = new ModuleGeometry(false);
                    if (isFromCollectionGeometry)
                    {
                        ModuleInSimulation templateModule = templateSim.Modules.Single(x => x.ModuleName == "Geometry");
                        geometryNew.ReadFromFile(templateModule.DataFileName);
                    }
                    else
                    {
                        geometryNew.ReadFromFile(defaultWorldDataFileGeo);
                    }
                }
                else
                {
                    geometryNew = new ModuleGeometry(true);
                }
                
                // Delete old Geometry data file if it exists
                if (File.Exists(geometryModule.DataFileName))
                    File.Delete(geometryModule.DataFileName);

                errorString = geometryNew.WriteToFile(geometryModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);
           

                // Get Turbulence Module - on MOHID Studio
                ModuleInSimulation turbulenceModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Turbulence");
                if (turbulenceModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "Turbulence");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    turbulenceModule = sim.Modules.Single(x => x.ModuleName == "Turbulence");
                }

                // Create Turbulence Module
                ModuleTurbulence turbulenceNew = new ModuleTurbulence(false);  // No default values are used
                // Horizontal and vertical diffusion from the advanced settings become the
                // horizontal and vertical viscosities; nothing else is set on this module.
                turbulenceNew.ViscosityH = SimulationAdvancedSettings.HorizontalDiffusion;
                turbulenceNew.ViscosityV = SimulationAdvancedSettings.VerticalDiffusion;

                // Delete old Turbulence data file if it exists
                if (File.Exists(turbulenceModule.DataFileName))
                    File.Delete(turbulenceModule.DataFileName);

                errorString = turbulenceNew.WriteToFile(turbulenceModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);

                // Step 7 is looked up by its step name; the as cast gives null if the name or type
                // does not match, and the next call then throws into the catch.
                MOHIDLagrangianSimulation_Step7 step7Wizard = Wizard.GetStep("MOHIDLagrangianSimulation_Step7") as MOHIDLagrangianSimulation_Step7;
                step7Wizard.GetSelectedSubstance();


                // Get Lagrangian Module - on MOHID Studio
                ModuleInSimulation lagrangianModule = sim.Modules.SingleOrDefault(x => x.ModuleName == "Lagrangian");
                if (lagrangianModule == null)
                {
                    INumericalModule moduleDescriptor = SolutionHandler.GetModuleByName(model, "Lagrangian");
                    SolutionHandler.InsertModuleIntoSimulation(sim, moduleDescriptor);

                    lagrangianModule = sim.Modules.Single(x => x.ModuleName == "Lagrangian");
                }

                // Get Lagrangian Module from World Collection - if exists
                ModuleLagrangian lagrangianNew = new ModuleLagrangian();

                // Holds the first origin read from a template or default file, used below as the
                // pattern cloned for each new origin; it stays null when there is no such file or
                // the file has no origins.
                LagrangianOrigin step7Origin = null;

                bool isFromCollectionLagrangian = templateSim != null && templateSim.Modules.SingleOrDefault(x => x.ModuleName == "Lagrangian") != null;
                string defaultWorldDataFileLag = Path.Combine(ConfigurationBase.MyDocumentsFolder, "LagrangianWizard", "Lagrangian_1.dat");
                bool hasDefaultWorldLag = File.Exists(defaultWorldDataFileLag);

                if (isFromCollectionLagrangian || hasDefaultWorldLag)
                {
                    if (isFromCollectionLagrangian)
                    {
                        ModuleInSimulation templateModule = templateSim.Modules.Single(x => x.ModuleName == "Lagrangian");
                        lagrangianNew.ReadFromFile(templateModule.DataFileName);
                    }
                    else
                    {
                        lagrangianNew.ReadFromFile(defaultWorldDataFileLag);
                    }

                    // Meteo-ocean properties and the model priority list from the file are
                    // dropped; the meteo-ocean list is rebuilt below from this wizard's boundary
                    // conditions.
                    if (lagrangianNew.MeteoOceanProperties.Any())
                        lagrangianNew.MeteoOceanProperties.Clear();

                    if (lagrangianNew.ModelPriorityList.Any())
                        lagrangianNew.ModelPriorityList.Clear();

                    // Only the first origin is kept as a pattern. Properties named for another
                    // substance type are stripped from it, so an oil template reused for a human
                    // body keeps no oil property.
                    if (lagrangianNew.Origins.Any())
                    {
                        step7Origin = lagrangianNew.Origins.First();
                        if (step7Origin.LagrangianProperties.Any(x => x.Name == "oil") && SimulationSpillSettings.SpillSubstance.Type != SpillSubstance.SubstanceType.Oil)
                            step7Origin.LagrangianProperties.Remove(step7Origin.LagrangianProperties.First(x => x.Name == "oil"));

                        if (step7Origin.LagrangianProperties.Any(x => x.Name == "hns") && SimulationSpillSettings.SpillSubstance.Type != SpillSubstance.SubstanceType.ChemicalSpill)
                            step7Origin.LagrangianProperties.Remove(step7Origin.LagrangianProperties.First(x => x.Name == "hns"));

                        if (step7Origin.LagrangianProperties.Any(x => x.Name == "floating object"))
                        {
                            if (!(SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.LargeFloatingObject || SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.SmallFloatingObject))
                                step7Origin.LagrangianProperties.Remove(step7Origin.LagrangianProperties.First(x => x.Name == "floating object"));
                        }

                        if (step7Origin.LagrangianProperties.Any(x => x.Name == "human body") && SimulationSpillSettings.SpillSubstance.Type != SpillSubstance.SubstanceType.HumanBody)
                            step7Origin.LagrangianProperties.Remove(step7Origin.LagrangianProperties.First(x => x.Name == "human body"));

                        // The oil and chemical blocks are cleared in the same way when the spill
                        // is of another type.
                        if (step7Origin.LagrangianOil != null && SimulationSpillSettings.SpillSubstance.Type != SpillSubstance.SubstanceType.Oil)
                            step7Origin.LagrangianOil = null;

                        if (step7Origin.LagrangianHNS != null && SimulationSpillSettings.SpillSubstance.Type != SpillSubstance.SubstanceType.ChemicalSpill)
                            step7Origin.LagrangianHNS = null;

                        // Clearing lets the loops below add one origin per point or area without
                        // also keeping the pattern itself.
                        lagrangianNew.Origins.Clear();
                    }
                }
                else
                {
                    // Without any file, only the particle time step of 600 and output times of 0
                    // and 1800 are set.
                    lagrangianNew.DtParticle = 600;
                    lagrangianNew.OutputTime = new List<double>() { 0, 1800 };
                }

                // A coastline from the template file is kept; the wizard's coastline is used only
                // when the file had none and that path exists.
                if (String.IsNullOrEmpty(lagrangianNew.CoastlineFile) && File.Exists(SimulationGeneralSettings.CoastLine))
                    lagrangianNew.CoastlineFile = SimulationGeneralSettings.CoastLine;

                // The bathymetry entry is added with an empty file list, unlike the model-domain
                // entries below.
                lagrangianNew.AddNewMeteoOceanProperty("bathymetry", "-", 2, new List<string>());

                // Each source switch extracts one HDF5 file per selected domain and lists the same
                // files for every property of that group; the -99 or 2 passed goes unchanged to
                // AddNewMeteoOceanProperty.
                if (SimulationBoundaryConditions.CurrentsFromLocalModelDomain)
                {
                    IList<string> modFiles = new List<string>();
                    List<Parameter> parameterList = new List<Parameter>() { ParameterManager.Instance.GetByName("velocity U"), ParameterManager.Instance.GetByName("velocity V") };

                    // The extraction runs synchronously on this worker thread, so progress does
                    // not move while it lasts.
                    GetHDFFromDatabase(sim, this.SimulationBoundaryConditions.CurrentsModelDomains, ref modFiles, parameterList, "Currents");

                    lagrangianNew.AddNewMeteoOceanProperty("velocity U", "m/s", -99, modFiles);
                    lagrangianNew.AddNewMeteoOceanProperty("velocity V", "m/s", -99, modFiles);

                }

                if (SimulationBoundaryConditions.WaterPropertiesFromLocalModelDomain)
                {
                    IList<string> modFiles = new List<string>();
                    List<Parameter> parameterList = new List<Parameter>() { ParameterManager.Instance.GetByName("temperature"), ParameterManager.Instance.GetByName("salinity") };

                    GetHDFFromDatabase(sim, this.SimulationBoundaryConditions.WaterPropertiesModelDomains, ref modFiles, parameterList, "Properties");

                    lagrangianNew.AddNewMeteoOceanProperty("temperature", "ºC", -99, modFiles);
                    lagrangianNew.AddNewMeteoOceanProperty("salinity", "psu", -99, modFiles);
                }

                if (SimulationBoundaryConditions.AtmospherePropertiesFromLocalModelDomain)
                {
                    IList<string> modFiles = new List<string>();
                    List<Parameter> parameterList = new List<Parameter>() { ParameterManager.Instance.GetByName("wind velocity X"), ParameterManager.Instance.GetByName("wind velocity Y") };

                    GetHDFFromDatabase(sim, this.SimulationBoundaryConditions.AtmospherePropertiesModelDomains, ref modFiles, parameterList, "Atmosphere");

                    lagrangianNew.AddNewMeteoOceanProperty("wind velocity X", "m/s", 2, modFiles);
                    lagrangianNew.AddNewMeteoOceanProperty("wind velocity Y", "m/s", 2, modFiles);
                }

                if (SimulationBoundaryConditions.WavePropertiesFromLocalModelDomain)
                {
                    IList<string> modFiles = new List<string>();
                    List<Parameter> parameterList = new List<Parameter>() { ParameterManager.Instance.GetByName("significant wave height"), ParameterManager.Instance.GetByName("mean wave period"), ParameterManager.Instance.GetByName("mean wave direction"), ParameterManager.Instance.GetByName("mean wave length") };

                    GetHDFFromDatabase(sim, this.SimulationBoundaryConditions.WavesPropertiesModelDomains, ref modFiles, parameterList, "Waves");

                    // The last argument maps each Lagrangian wave name to the database parameter
                    // name, for example wave amplitude to significant wave height.
                    lagrangianNew.AddNewMeteoOceanProperty("wave amplitude", "m", 2, modFiles, "significant wave height");
                    lagrangianNew.AddNewMeteoOceanProperty("wave period", "s", 2, modFiles, "mean wave period");
                    lagrangianNew.AddNewMeteoOceanProperty("wave direction", "º", 2, modFiles, "mean wave direction");
                    lagrangianNew.AddNewMeteoOceanProperty("wave length", "m", 2, modFiles, "mean wave length");
                }

                
                // One origin per spill point or per spill area; each starts as a clone of the
                // pattern origin, so template properties carry over, or as a new origin when there
                // is no pattern.
                if (SimulationSpillSettings.SpillByPoints)
                {
                    foreach (NamedPoint p in SimulationSpillSettings.SpillOrigins)
                    {
                        LagrangianOrigin step10Origin;

                        if (step7Origin == null)
                        {
                            step10Origin = new LagrangianOrigin();
                        }
                        else
                        {
                            step10Origin = (LagrangianOrigin)step7Origin.Clone();
                        }

                        // Point emission covers continuous spills and every substance other than
                        // oil and chemicals; only an instantaneous oil or chemical spill uses
                        // Accident. A continuous oil spill thus gets Point and an instantaneous
                        // one Accident.
                        if (SimulationSpillSettings.SpillContinuous || (SimulationSpillSettings.SpillSubstance.Type != SpillSubstance.SubstanceType.Oil && SimulationSpillSettings.SpillSubstance.Type != SpillSubstance.SubstanceType.ChemicalSpill))
                            step10Origin.EmissionSpatial = "Point";
                        else
                            step10Origin.EmissionSpatial = "Accident";

                        step10Origin.OriginName = p.Name;
                        step10Origin.PositionCoordinates = new List<double>() { p.X, p.Y };
                        
                        lagrangianNew.Origins.Add(step10Origin);
                    }
                }
                else
                {
                    var geoCol = new NamedGeometryCollection();
                    // All spill polygons are written together into one box file of the simulation
                    // in the project folder. Each origin is positioned at the centroid of its polygon.
                    string outputBoxXml = Path.Combine(project.GeneralDataDirectory, "PartcileBox_" + sim.SimulationID + ".xml");

                    // Each polygon is added to the box collection under its own name, in the same
                    // order as the origins.
                    foreach (NamedPolygon p in SimulationSpillSettings.SpillAreas)
                    {
                        LagrangianOrigin step10Origin;

                        if (step7Origin == null)
                        {
                            step10Origin = new LagrangianOrigin();
                        }
                        else
                        {
                            step10Origin = (LagrangianOrigin)step7Origin.Clone();
                        }

                        step10Origin.EmissionSpatial = "Box";
                        step10Origin.OriginName = p.Name;

                        geoCol.AddNamedGeometry(new NamedGeometry(p.Name, p.Polygon));
                        // The centroid only positions the origin; the polygon shape reaches the
                        // model through the box file set in ParticBox.
                        step10Origin.PositionCoordinates = new List<double>() { p.Polygon.Centroid.X, p.Polygon.Centroid.Y };

                        lagrangianNew.Origins.Add(step10Origin);
                    }
                    
                    // Written once after the loop so one file holds every area; the module's
                    // ParticBox points at it.
                    this.saveBoxFile(geoCol, outputBoxXml);
                    lagrangianNew.ParticBox = outputBoxXml;
                }

                // Second pass over all origins, from points or areas alike, setting emission
                // timing, depth, wind and substance fields.
                foreach (LagrangianOrigin origin in lagrangianNew.Origins)
                {
                    // Continuous spills get a flow and particles per time step; instantaneous ones
                    // get a total volume and a particle count.
                    if (SimulationSpillSettings.SpillContinuous)
                    {
                        origin.EmissionTemporal = "Continuous";
                        origin.Flow = SimulationSpillSettings.SpillFlowRate;
                        origin.NumberParticlesPerTimeStep = SimulationSpillSettings.SpillParticlesPerTimeStep;
                    }
                    else
                    {
                        origin.EmissionTemporal = "Instantaneous";

                        // A volume in m3 is used as entered. For oil and chemicals in other units
                        // the amount is multiplied by 1000 and divided by density in kg/m3: 10
                        // with density 900 gives 11.1 m3. Other substances in other units, and oil
                        // density units other than API or Kg/m3, leave PointVolume unset.
                        if (SimulationSpillSettings.SpillAmountUnits == "m3")
                            origin.PointVolume = SimulationSpillSettings.SpillAmountValue;
                        else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.Oil)
                        {
                            if (SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyUnits == "API")
                            {
                                // ConvertDensity with API turns API degrees into kg/m3: 30 API
                                // gives 145320.5 / 161.5 = 899.8 kg/m3.
                                double apiDensity = ConvertDensity(SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyValue, "API");
                                origin.PointVolume = SimulationSpillSettings.SpillAmountValue * 1000 / apiDensity;
                            }
                            else if (SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyUnits == "Kg/m3")
                            {
                                origin.PointVolume = SimulationSpillSettings.SpillAmountValue * 1000 / SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyValue;
                            }
                        }
                        else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.ChemicalSpill)
                        {
                            origin.PointVolume = SimulationSpillSettings.SpillAmountValue * 1000 / SimulationSpillSettings.SpillChemicalSubstance.ProductDensity.PropertyValue;
                        }

                        // The particle count is set only for instantaneous spills.
                        origin.NumberParticles = SimulationSpillSettings.SpillParticles;
                    }

                    // A depth of exactly 0 means surface emission; any other value is set as the
                    // depth below the free surface.
                    if (SimulationSpillSettings.SpillDepth == 0)
                    {
                        origin.SurfaceEmission = true;
                    }
                    else
                    {
                        origin.DepthFromFreeSurface = SimulationSpillSettings.SpillDepth;
                    }

                    // The drag coefficient is entered in percent: 3 becomes 0.03.
                    origin.WindCoef = SimulationBoundaryConditions.AtmosphereWindDragCoefficient/100;

                    // A constant drift angle sets correction mode 1 with the angle, a computed one
                    // sets mode 2, and if neither flag is set the cloned origin's values are kept.
                    if (SimulationBoundaryConditions.AtmosphereWindDriftAngleConstant)
                    {
                        origin.WindDriftCorrection = 1;
                        origin.WindDriftAngle = SimulationBoundaryConditions.AtmosphereWindDriftAngleValue;
                    }
                    else if (SimulationBoundaryConditions.AtmosphereWindDriftAngleComputed)
                    {
                        origin.WindDriftCorrection = 2;
                    }

                    origin.StokesDrift = SimulationBoundaryConditions.WavesUseStokesDrift;

                    // Float and MantainDepth are reset on every origin; oil and floating objects
                    // set Float back to true below.
                    origin.Float = false;
                    origin.MantainDepth = false;

                    // Temperature 16 and salinity 36 are added only when the cloned pattern lacks
                    // them, so template values take precedence.
                    if (!origin.LagrangianProperties.Any(x => x.Name == "temperature"))
                    {
                        origin.AddNewPropertyConstant("temperature", "ºC", 16, -99, true);
                    }

                    if (!origin.LagrangianProperties.Any(x => x.Name == "salinity"))
                    {
                        origin.AddNewPropertyConstant("salinity", "psu", 36, -99, true);
                    }

                    // Each substance branch creates its block if the clone lacks it, fills it from
                    // the spill and advanced settings, and adds a property named for the substance
                    // if missing; these names match the ones stripped from the pattern above.
                    if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.Oil)
                    {
                        if (origin.LagrangianOil == null)
                        {
                            origin.LagrangianOil = new LagrangianOil();
                        }
                        origin.Float = true;

                        // LagrangianOil.API is always held in API degrees, as entered or converted
                        // from kg/m3: 900 kg/m3 gives 900 / 1027 = 0.8763, then 141.5 / 0.8763 -
                        // 131.5 = 29.97 API. Other unit strings leave the clone's value.
                        if (SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyUnits == "API")
                        {
                            origin.LagrangianOil.API = SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyValue;
                        }
                        else if (SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyUnits == "Kg/m3")
                        {
                            origin.LagrangianOil.API = ConvertDensity(SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyValue, "Kg/m3");
                        }

                        // Reference viscosity is stored both ways. Kinematic input fills
                        // ViscCinRef in cSt and then ViscRef in cP from it, and dynamic input
                        // works the other way round. An unrecognised unit leaves the first field
                        // as cloned before the second is derived from it; an unrecognised type
                        // leaves both.
                        if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyType == "kinematic")
                        {
                            if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits == "cSt")
                            {
                                origin.LagrangianOil.ViscCinRef = SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyValue;
                            }
                            else if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits == "m2/s")
                            {
                                origin.LagrangianOil.ViscCinRef = ConvertViscosity(SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyValue, SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits);
                            }
                            // With an API density, ConvertViscosity turns cSt into cP: 100 cSt at
                            // 30 API gives 100e-6 * 899.8 / 0.001 = 90.0 cP.
                            origin.LagrangianOil.ViscRef = ConvertViscosity(origin.LagrangianOil.ViscCinRef, "cSt", origin.LagrangianOil.API);

                        }
                        else if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyType == "dynamic")
                        {
                            if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits == "cP")
                            {
                                origin.LagrangianOil.ViscRef = SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyValue;
                            }
                            else if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits == "Kg/m.s")
                            {
                                origin.LagrangianOil.ViscRef = ConvertViscosity(SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyValue, SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits);
                            }

                            // The reverse conversion: 90 cP at 30 API gives 0.09 / 899.8 / 1e-6,
                            // about 100 cSt.
                            origin.LagrangianOil.ViscCinRef = ConvertViscosity(origin.LagrangianOil.ViscRef, "cP", origin.LagrangianOil.API);

                        }

                        origin.LagrangianOil.TempViscRef = SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyRefTemperature;
                        origin.LagrangianOil.OWInterfacialTension = SimulationSpillSettings.SpillOilSubstance.ProductOilSaltWaterInterfacialTension;
                        origin.LagrangianOil.PourPoint = SimulationSpillSettings.SpillOilSubstance.ProductPourPoint;
                        origin.LagrangianOil.MaxWaterContent = SimulationSpillSettings.SpillOilSubstance.ProductMaximumWaterContent;

                        origin.LagrangianOil.WaxContent = SimulationSpillSettings.SpillOilSubstance.ProductWaxContent;
                        origin.LagrangianOil.ResinContent = SimulationSpillSettings.SpillOilSubstance.ProductResinContent;
                        origin.LagrangianOil.SaturateContent = SimulationSpillSettings.SpillOilSubstance.ProductSaturateContent;
                        origin.LagrangianOil.AsphalteneContent = SimulationSpillSettings.SpillOilSubstance.ProductAsphalteneContent;

                        origin.LagrangianOil.EmulsParameter = SimulationSpillSettings.SpillOilSubstance.ProductEmulsificationConstant;

                        origin.LagrangianOil.OilDispersion = SimulationAdvancedSettings.NaturalDispersion;
                        origin.LagrangianOil.OilDissolution = SimulationAdvancedSettings.Dissolution;
                        origin.LagrangianOil.OilEmulsification = SimulationAdvancedSettings.Emulsification;
                        origin.LagrangianOil.OilEvaporation = SimulationAdvancedSettings.Evaporation;
                        origin.LagrangianOil.OilSedimentation = SimulationAdvancedSettings.Sedimentation;
                        origin.LagrangianOil.OilSpreading = SimulationAdvancedSettings.Spreading;

                        // The substance property is a constant of 1 in m3; hns, floating object
                        // and human body are added below with the same arguments.
                        if (!origin.LagrangianProperties.Any(x => x.Name == "oil"))
                        {
                            origin.AddNewPropertyConstant("oil", "m3", 1, 0, false);
                        }

                    }
                    else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.ChemicalSpill)
                    {
                        if (origin.LagrangianHNS == null)
                        {
                            origin.LagrangianHNS = new LagrangianHNS();
                        }

                        // Chemical density is copied as entered, with no conversion.
                        origin.LagrangianHNS.Density = SimulationSpillSettings.SpillChemicalSubstance.ProductDensity.PropertyValue;

                        // Viscosity is set only when given in cP; other units keep the clone's
                        // value.
                        if (SimulationSpillSettings.SpillChemicalSubstance.ProductViscosity.PropertyUnits == "cP")
                        {
                            origin.LagrangianHNS.Viscosity = SimulationSpillSettings.SpillChemicalSubstance.ProductViscosity.PropertyValue;

                        }

                        // Solubility in mg/L is used as is; any other unit is passed to
                        // ConvertSolubility as mol/cm3 together with the molecular weight.
                        if (SimulationSpillSettings.SpillChemicalSubstance.ProductWaterSolubility.PropertyUnits == "mg/L")
                        {
                            origin.LagrangianHNS.WaterSolubility = SimulationSpillSettings.SpillChemicalSubstance.ProductWaterSolubility.PropertyValue;
                        }
                        else
                        {
                            origin.LagrangianHNS.WaterSolubility = ConvertSolubility(SimulationSpillSettings.SpillChemicalSubstance.ProductWaterSolubility.PropertyValue, "mol/cm3", SimulationSpillSettings.SpillChemicalSubstance.ProductMolecularWeight);
                        }

                        origin.LagrangianHNS.OrganicCompound = SimulationSpillSettings.SpillChemicalSubstance.ProductOrganicCompound;
                        origin.LagrangianHNS.VaporPressure = SimulationSpillSettings.SpillChemicalSubstance.ProductVapourPresure;
                        origin.LagrangianHNS.MolecularWeight = SimulationSpillSettings.SpillChemicalSubstance.ProductMolecularWeight;
                        origin.LagrangianHNS.OWPartitionCoef = SimulationSpillSettings.SpillChemicalSubstance.ProductKow;
                        origin.LagrangianHNS.InterfacialTension = SimulationSpillSettings.SpillChemicalSubstance.ProductInterfacialTension;

                        origin.LagrangianHNS.AirDegradationRate = SimulationSpillSettings.SpillChemicalSubstance.ProductAirDegradation;
                        origin.LagrangianHNS.WaterDegradationRate = SimulationSpillSettings.SpillChemicalSubstance.ProductWaterDegradation;
                        origin.LagrangianHNS.SedimentDegradationRate = SimulationSpillSettings.SpillChemicalSubstance.ProductSedimentDegradation;

                        origin.LagrangianHNS.HNSDegradation = SimulationAdvancedSettings.Degradation;
                        origin.LagrangianHNS.HNSDissolution = SimulationAdvancedSettings.Dissolution;
                        origin.LagrangianHNS.HNSEntrainment = SimulationAdvancedSettings.Entrainment;
                        origin.LagrangianHNS.HNSEvaporation = SimulationAdvancedSettings.Evaporation;
                        origin.LagrangianHNS.HNSSedimentation = SimulationAdvancedSettings.Sedimentation;
                        origin.LagrangianHNS.HNSSpreading = SimulationAdvancedSettings.Spreading;
                        origin.LagrangianHNS.HNSVolatilization = SimulationAdvancedSettings.Volatilization;

                        if (!origin.LagrangianProperties.Any(x => x.Name == "hns"))
                        {
                            origin.AddNewPropertyConstant("hns", "m3", 1, 0, false);
                        }

                        origin.MethodBwDropletsDiameter = 3;
                    }
                    else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.SmallFloatingObject || SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.LargeFloatingObject)
                    {
                        origin.Float = true;

                        if (!origin.LagrangianProperties.Any(x => x.Name == "floating object"))
                        {
                            origin.AddNewPropertyConstant("floating object", "m3", 1, 0, false);
                        }

                        // The immersion ratio is set only for large objects; small ones keep the
                        // cloned value.
                        if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.LargeFloatingObject)
                        {
                            origin.ImmersionRatio = SimulationSpillSettings.SpillLargeFloatingObject.ImmersionRatio;
                        }
                    }
                    else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.HumanBody)
                    {
                        if (!origin.LagrangianProperties.Any(x => x.Name == "human body"))
                        {
                            origin.AddNewPropertyConstant("human body", "m3", 1, 0, false);
                        }

                        origin.Drowned = SimulationSpillSettings.SpillHumanBody.Drowned;
                    }
                }

                // Delete old Lagrangian data file if it exists
                if (File.Exists(lagrangianModule.DataFileName))
                    File.Delete(lagrangianModule.DataFileName);

                errorString = lagrangianNew.WriteToFile(lagrangianModule.DataFileName);
                if (errorString != "")
                    throw new Exception(errorString);

                // Database changes are committed only here, after every module file is written; an
                // exception before this point skips the commit and lands in the catch.
                scope.CommitWithoutClose();

                progress.Report(new Tuple<int, string>(100, "\nDone! \n \nFinished Preparing Simulation!"));
            }
            catch (Exception e)
            {
                // The full exception text is both shown and returned, and OnFinish treats any
                // non-empty return as failure.
                MessageBoxHandler.ShowErrorMessage("Error ocurred!\n" + e.ToString(), "ERROR");
                error = e.ToString();
            }

            return error;
        }

        /// <summary>
        /// Converts between kg/m3 and API degrees with 1027 as the reference density: kg/m3 becomes
        /// API through 141.5 / (density / 1027) - 131.5, and API becomes kg/m3 through 145320.5 /
        /// (API + 131.5), where 145320.5 is 1027 * 141.5. An unknown unit leaves -99 and throws,
        /// and so does kg/m3 above about 1105, where the API result turns negative.
        /// </summary>
        public double ConvertDensity(double density, string units)
        {
            double apiDensity = -99;
            if (units == "Kg/m3")
            {
                double densr = density / 1027.0;
                apiDensity = 141.5 / densr - 131.5;
            }
            else if (units == "API")
            {
                apiDensity = 145320.5 / (density + 131.5);
            }

            if (apiDensity < 0)
            {
                throw new Exception("Can not convert Density - verify Input");
            }
            return apiDensity;
        }


        /// <summary>
        /// Converts viscosity by unit string, taking density in API degrees when given: m2/s to cSt
        /// (1e-4 gives 100), Kg/m.s to cP (0.09 gives 90), cSt without density to m2/s, cSt with
        /// density to cP, and cP with density to cSt. The result's unit depends on the branch. Any
        /// other combination, such as cP without density, leaves -99 and throws; zero passes.
        /// </summary>
        public double ConvertViscosity(double viscosity, string units, double? density = null)
        {
            double cStViscosity = -99;

            if (units == "m2/s")
            {
                cStViscosity = viscosity / 1.0e-6;
            }
            else if (units == "Kg/m.s")
            {
                cStViscosity = viscosity / 0.001;
            }
            else if (units == "cSt" && density == null)
            {
                cStViscosity = viscosity * 1.0e-6;
            }
            else if (units == "cSt" && density != null)
            {
                cStViscosity = viscosity * 1.0e-6 * ConvertDensity((double)density, "API") / 0.001;
            }
            else if (units == "cP" && density != null)
            {
                cStViscosity = viscosity * 0.001 / ConvertDensity((double)density, "API") / 1.0e-6;
            }

            if (cStViscosity < 0)
            {
                throw new Exception("Can not convert Viscosity - verify Input");
            }

            return cStViscosity;
        }

        /// <summary>
        /// mol/cm3 is multiplied by 1e6 and the molecular weight: 1e-6 mol/cm3 at 100 g/mol gives
        /// 100. mg/L is multiplied by the molecular weight and divided by 1e6. Unlike the other
        /// converters, an unknown unit returns -99 without throwing.
        /// </summary>
        public double ConvertSolubility(double solubility, string units, double molecularWeight)
        {
            double waterSolubility = -99;
            if (units == "mol/cm3")
            {
                waterSolubility = solubility * 1e6 * molecularWeight;
            }
            else if (units == "mg/L")
            {
                waterSolubility = solubility * molecularWeight / 1e6;
            }
            return waterSolubility;
        }

        /// <summary>
        /// Extracts each domain's data for the simulation period, widened by two hours on each
        /// side, into an HDF5 file in the project's boundary conditions folder, and appends every
        /// path to modelFiles in domain order. An empty domain list adds no files, and the caller
        /// still adds its properties with an empty list.
        /// </summary>
        private void GetHDFFromDatabase(Simulation sim, IList<ModelDomain> modelDomains, ref IList<string> modelFiles, IList<Parameter> parameterList, string type)
        {
            DateTime start = this.SimulationGeneralSettings.StartDate - new TimeSpan(2, 0, 0);
            DateTime end = this.SimulationGeneralSettings.EndDate + new TimeSpan(2, 0, 0);

            string finalFile;
            IProgress<Tuple<int, string>> prog;

            foreach (ModelDomain model in modelDomains)
            {
                // Names follow domain_type_yyyyMMddHHmm_yyyyMMddHHmm.hdf5 for the widened start
                // and end; month, day, hour and minute are padded to two digits, and the year is
                // written as is.
                finalFile = Path.Combine(sim.Project.BoundaryConditionsConditionsDirectory, model.Name + "_" + type + "_" + start.Year + start.Month.ToString("00") + start.Day.ToString("00") + start.Hour.ToString("00") + start.Minute.ToString("00") + "_" + end.Year + end.Month.ToString("00") + end.Day.ToString("00") + end.Hour.ToString("00") + end.Minute.ToString("00") + ".hdf5");
                modelFiles.Add(finalFile);

                prog = new Progress<Tuple<int, string>>();
                // Each extraction completes before the next domain starts, and it uses the widened
                // times, not the raw settings.
                ModelledHDFFileHandler.ExtractHdfFileFromDataBase(model, start, end, finalFile, prog, default(CancellationToken), parameterList);
            }
        }

        /// <summary>
        /// Writes the spill polygons as a box file. Only the exterior ring of each polygon is
        /// written, so holes are not carried over. The output path for grid data is derived from
        /// the box file name, for example PartcileBox_2_GridData.dat.
        /// </summary>
        private void saveBoxFile(NamedGeometryCollection ngc, string outputFile)
        {
            using (var dataWrite = new EnterData(outputFile, FileAccess.Write, true))
            {
                // Header keys come first: type 2, an output interval of 60 and box writing on,
                // then a grid-data output path in the same folder as the box file.
                dataWrite.WriteLine("TYPE", 2);
                dataWrite.WriteLine("DT_OUTPUT_TIME", 60);
                dataWrite.WriteLine("WRITE_BOXES", true);
                dataWrite.WriteLine("OUTPUT_FILE", Path.Combine(Path.GetDirectoryName(outputFile), Path.GetFileNameWithoutExtension(outputFile) + "_GridData.dat"));
                foreach (var geom in ngc.NamedGeometries)
                {
                    // Each polygon becomes one beginpolygon block holding one vertex list;
                    // SimulationProcess puts only spill polygons into this collection.
                    dataWrite.WriteLine("<beginpolygon>");
                    dataWrite.WriteLine("<<beginvertix>>");

                    var polyg = geom.Geometry as IPolygon;

                    foreach (var coord in polyg.ExteriorRing.Coordinates)
                    {
                        // The invariant culture keeps a point as the decimal separator under any
                        // system locale; each vertex is one X Y pair per line.
                        dataWrite.WriteLine(coord.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + coord.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }

                    dataWrite.WriteLine("<<endvertix>>");

                    dataWrite.WriteLine("<endpolygon>");
                }
                // The content is saved explicitly before the using block disposes the writer.
                dataWrite.Save();
            }
        }


        #region Background Task

        /// <summary>
        /// Prepares one background run: a bar from 0 to max, a new cancellation source and a new
        /// Progress bound to ReportProgressUpdate. A Progress captures the synchronization context
        /// of the thread that creates it, so calling this on the UI thread makes every report
        /// arrive there.
        /// </summary>
        protected virtual void StartProgress(int max)
        {
            this.progressBarForTools.Style = ProgressBarStyle.Continuous;
            this.progressBarForTools.Maximum = max;
            this.progressBarForTools.Value = 0;
            this.kryptonLabelProgress.Text = "0%";

            this.progressBarForTools.Visible = true;
            this.kryptonLabelProgress.Visible = true;
            this.runningBackgroundTask = true;

            this.cts = new CancellationTokenSource();

            // OnFinish attaches its ProgressChanged handler to this object right after this method
            // returns.
            this.progressIndicator = new Progress<Tuple<int, string>>(this.ReportProgressUpdate);
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it re-enters itself through Invoke, which
        /// blocks the caller until the UI thread has run it.
        /// </summary>
        protected virtual void ReportProgressUpdate(Tuple<int, string> update)
        {
            MethodInvoker method = null;
            if (base.InvokeRequired)
            {
                if (method == null)
                {
                    method = delegate
                    {
                        this.ReportProgressUpdate(update);
                    };
                }

                base.Invoke(method);
            }
            else
            {
                // The label shows the percentage even when SetProgessValue ignored it as out of
                // range.
                this.SetProgessValue(update.Item1);
                this.kryptonLabelProgress.Text = update.Item1.ToString() + "%";
            }
        }

        /// <summary>
        /// Out-of-range values are ignored, so a report of 150 against a maximum of 100 leaves the
        /// bar where it was.
        /// </summary>
        protected virtual void SetProgessValue(int value)
        {
            // Make sure the value is within our progress bar's range
            if (value >= this.progressBarForTools.Minimum && value <= this.progressBarForTools.Maximum)
            {
                // Update our progress bar's value, then refresh it
                this.progressBarForTools.Value = value;
                this.progressBarForTools.Invalidate();
            }
        }

        /// <summary>
        /// There is no range check here; at the maximum, raising Value by one makes the ProgressBar
        /// throw.
        /// </summary>
        protected virtual void PerformProgress()
        {
            // Increment our progress bar by 1, then refresh it
            this.progressBarForTools.Value++;
            this.progressBarForTools.Invalidate();
        }

        /// <summary>
        /// Clearing progressIndicator drops the Progress object together with the handler OnFinish
        /// attached; the next StartProgress creates a new one, so handlers do not pile up across
        /// runs.
        /// </summary>
        protected virtual void EndProgress()
        {
            // Set our progress bar to invisible and clear our reference
            progressBarForTools.Visible = false;
            kryptonLabelProgress.Visible = false;
            runningBackgroundTask = false;
            progressIndicator = null;
        }

        /// <summary>
        /// Marquee style for work of unknown length; the maximum, the running flag and the
        /// cancellation source are left untouched.
        /// </summary>
        protected virtual void StartProgressWithoutMax()
        {
            this.progressBarForTools.Style = ProgressBarStyle.Marquee;
            this.progressBarForTools.Visible = true;
        }

        #endregion

        /// <summary>
        /// Cancels only while a run is active, since cts is null before the first StartProgress;
        /// the button starts hidden.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (this.runningBackgroundTask)
                this.cts.Cancel();
        }
        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupFinishing;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelSimulationReady;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPressFinish;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelProgress;
        protected System.Windows.Forms.ProgressBar progressBarForTools;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonCancel;
        /// <summary>
        /// Set by StartProgress and cleared by EndProgress; OnFinish and the cancel button read it.
        /// </summary>
        protected bool runningBackgroundTask;
        /// <summary>
        /// Replaced on every StartProgress; OnFinish reads its token right after.
        /// </summary>
        protected CancellationTokenSource cts;
        /// <summary>
        /// Null outside a run; StartProgress creates it and EndProgress clears it.
        /// </summary>
        protected Progress<Tuple<int, string>> progressIndicator;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonHeaderGroupFinishing = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelProgress = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelPressFinish = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelSimulationReady = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progressBarForTools = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupFinishing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupFinishing.Panel)).BeginInit();
            this.kryptonHeaderGroupFinishing.Panel.SuspendLayout();
            this.kryptonHeaderGroupFinishing.SuspendLayout();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(984, 33);
            this.Description.Text = "Simulation Prepare and Run";
            // 
            // kryptonHeaderGroupFinishing
            // 
            this.kryptonHeaderGroupFinishing.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupFinishing.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupFinishing.Location = new System.Drawing.Point(5, 0);
            this.kryptonHeaderGroupFinishing.Name = "kryptonHeaderGroupFinishing";
            // 
            // kryptonHeaderGroupFinishing.Panel
            // 
            this.kryptonHeaderGroupFinishing.Panel.Controls.Add(this.kryptonButtonCancel);
            this.kryptonHeaderGroupFinishing.Panel.Controls.Add(this.kryptonLabelStatus);
            this.kryptonHeaderGroupFinishing.Panel.Controls.Add(this.kryptonLabelProgress);
            this.kryptonHeaderGroupFinishing.Panel.Controls.Add(this.kryptonLabelPressFinish);
            this.kryptonHeaderGroupFinishing.Panel.Controls.Add(this.kryptonLabelSimulationReady);
            this.kryptonHeaderGroupFinishing.Panel.Controls.Add(this.progressBarForTools);
            this.kryptonHeaderGroupFinishing.Size = new System.Drawing.Size(990, 620);
            this.kryptonHeaderGroupFinishing.TabIndex = 7;
            this.kryptonHeaderGroupFinishing.ValuesPrimary.Heading = "Preparing Lagrangian Simulation";
            this.kryptonHeaderGroupFinishing.ValuesPrimary.Image = null;
            // 
            // kryptonButtonCancel
            // 
            this.kryptonButtonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonCancel.Location = new System.Drawing.Point(698, 396);
            this.kryptonButtonCancel.Name = "kryptonButtonCancel";
            this.kryptonButtonCancel.Size = new System.Drawing.Size(82, 25);
            this.kryptonButtonCancel.TabIndex = 26;
            this.kryptonButtonCancel.Values.Image = global::CalviNor.Plugins.Tools.ModelSimulation.Properties.Resources.Cancel3;
            this.kryptonButtonCancel.Values.Text = "Cancel";
            this.kryptonButtonCancel.Visible = false;
            this.kryptonButtonCancel.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Location = new System.Drawing.Point(257, 84);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabelStatus.TabIndex = 25;
            this.kryptonLabelStatus.Values.Text = "Status";
            // 
            // kryptonLabelProgress
            // 
            this.kryptonLabelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabelProgress.Location = new System.Drawing.Point(639, 396);
            this.kryptonLabelProgress.Name = "kryptonLabelProgress";
            this.kryptonLabelProgress.Size = new System.Drawing.Size(41, 20);
            this.kryptonLabelProgress.TabIndex = 24;
            this.kryptonLabelProgress.Values.Text = "100%";
            this.kryptonLabelProgress.Visible = false;
            // 
            // kryptonLabelPressFinish
            // 
            this.kryptonLabelPressFinish.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabelPressFinish.Location = new System.Drawing.Point(257, 21);
            this.kryptonLabelPressFinish.Name = "kryptonLabelPressFinish";
            this.kryptonLabelPressFinish.Size = new System.Drawing.Size(571, 53);
            this.kryptonLabelPressFinish.TabIndex = 22;
            this.kryptonLabelPressFinish.Values.Text = "Wizard collected all the information needed. \r\nWhen Ready, press Finish to start" +
    " processing the new simulation";
            // 
            // kryptonLabelSimulationReady
            // 
            this.kryptonLabelSimulationReady.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabelSimulationReady.Location = new System.Drawing.Point(257, 427);
            this.kryptonLabelSimulationReady.Name = "kryptonLabelSimulationReady";
            this.kryptonLabelSimulationReady.Size = new System.Drawing.Size(229, 29);
            this.kryptonLabelSimulationReady.TabIndex = 21;
            this.kryptonLabelSimulationReady.Values.Text = "Simulation Ready to Run";
            // 
            // progressBarForTools
            // 
            this.progressBarForTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarForTools.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.progressBarForTools.Location = new System.Drawing.Point(257, 396);
            this.progressBarForTools.Name = "progressBarForTools";
            this.progressBarForTools.Size = new System.Drawing.Size(376, 25);
            this.progressBarForTools.TabIndex = 23;
            this.progressBarForTools.Visible = false;
            // 
            // MOHIDLagrangianSimulation_Step10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonHeaderGroupFinishing);
            this.IsFinished = true;
            this.Name = "MOHIDLagrangianSimulation_Step10";
            this.NextStep = "FINISHED";
            this.PreviousStep = "MOHIDLagrangianSimulation_Step9";
            this.Size = new System.Drawing.Size(1000, 620);
            this.StepDescription = "Simulation Prepare and Run";
            this.StepTitle = "Processing User Data";
            this.Controls.SetChildIndex(this.kryptonHeaderGroupFinishing, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupFinishing.Panel)).EndInit();
            this.kryptonHeaderGroupFinishing.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupFinishing.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupFinishing)).EndInit();
            this.kryptonHeaderGroupFinishing.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
