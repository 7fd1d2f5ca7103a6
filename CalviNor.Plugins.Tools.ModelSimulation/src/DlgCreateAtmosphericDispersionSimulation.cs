/*
 * Builds a new atmospheric dispersion simulation from user-defined emission origins inside a map
 * tool window. On load it lists MM5 and WRF model domains, creates one SimulationProperties
 * object, and binds the time window, the chosen model and the origins list to the controls. Each
 * origin appears as a named point on a temporary top map layer, which is rebuilt whenever the
 * origins change; the check button switches the map to point picking so a click sets the current
 * origin's coordinates. Start copies the project's template simulation, rewrites its Model,
 * Lagrangian and Hydrodynamic data files, then extracts HDF boundary data in a background task
 * before closing.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using MOHID.Studio.Business;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.DAL;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalviNor.Plugins.Tools.ModelSimulation
{
    public partial class DlgCreateAtmosphericDispersionSimulation : GenericMapToolWindow
    {
        /// <summary>
        /// Created only in Load, after at least one model domain was found; the bindings, the
        /// add/delete handlers and Start all read and change this one instance.
        /// </summary>
        private Plugins.Tools.ModelSimulation.Views.SimulationProperties simulationProperties;

        /// <summary>
        /// Only builds the controls; database access and binding wait for Load, where the
        /// DesignMode check keeps them out of the designer.
        /// </summary>
        public DlgCreateAtmosphericDispersionSimulation()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Fills the model list first, because the default model name comes from its first entry
        /// and an empty list ends the tool before anything else is set up.
        /// </summary>
        private void DlgCreateAtmosphericDispersionSimulation_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
                {
                    IOperationalDAL dalOperational = new OperationalDAL(session);

                    // Only MM5 and WRF model domains are listed. The query projects to
                    // names, so the list holds strings and the combo's "Name" members resolve
                    // against those strings.
                    modelDomainBindingSource.DataSource = dalOperational.ModelDomain.GetAllQueryable().Where(x => x.ModelType == ModelDomain.ModelTypes.MM5 || x.ModelType == ModelDomain.ModelTypes.WRF).Select(x => x.Name);
                }

                // Close the tool if no atmospheric model is available
                if (modelDomainBindingSource.Count == 0)
                {
                    // Returning here skips the rest of Load, so simulationProperties stays null
                    // and no binding handlers, map handler or temporary layer are set up.
                    MessageBox.Show("No meteorological models avaliable!\nThe tool can not be executed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                    return;
                }

                // The default window spans one whole day: opened at any time on day D, StartTime
                // is D 00:00 and EndTime is D+1 00:00.
                simulationProperties = new Views.SimulationProperties()
                {
                    StartTime = DateTime.Now.Date,
                    EndTime = DateTime.Now.Date.AddDays(1),
                    AtmosphericModelName = modelDomainBindingSource[0] as string
                };

                // Handlers are attached before the DataSource assignments below, so currency
                // changes raised while binding already reach them.
                originsBindingSource.CurrentChanged += originsBindingSource_CurrentChanged;
                // CurrentItemChanged fires when a field of the current origin is edited, so the
                // map points follow typed coordinates and names.
                originsBindingSource.CurrentItemChanged += originsBindingSource_CurrentItemChanged;

                // The origins list is bound before its parent: Mono would list the properties object itself as an origin.
                originsBindingSource.DataSource = simulationProperties.Origins;
                simulationPropertiesBindingSource.DataSource = simulationProperties;
                // Keeps the check button in step with the map tool when the tool is changed
                // elsewhere.
                MapBox.ActiveToolChanged += MapBox_ActiveToolChanged;

                // The temporary layer holding the origin points goes on top so the points are
                // drawn over every other layer.
                LayerManager.InsertTopLayer(geoTempLayer);
            }
        }

        /// <summary>
        /// Any change to the current origin redraws all points, not just the edited one.
        /// </summary>
        private void originsBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            refreshTempLayerDataSource();
        }

        private void MapBox_ActiveToolChanged(MapBox.Tools tool)
        {
            // The button stays checked only while DrawPoint is the active tool; switching to any
            // other tool unchecks it.
            kryptonCheckButtonSelectOnMap.Checked = MapBox.ActiveTool == MapBox.Tools.DrawPoint ? true : false;
        }

        /// <summary>
        /// With an empty list Current is null, so both the delete button and the origin editor
        /// group are disabled until an origin is added.
        /// </summary>
        private void originsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            kryptonButtonDeleteOrigin.Enabled = kryptonHeaderGroup3.Enabled = originsBindingSource.Current != null;
        }

        /// <summary>
        /// Receives the picked geometry, converts it through LayerManager and casts it to a point,
        /// so it relies on the DrawPoint tool having produced it.
        /// </summary>
        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {
            IPoint point = (IPoint)LayerManager.GetTransformedGeometry(geometry);

            // Get current origin and set lat and long
            if (originsBindingSource.Current != null)
            {
                Views.OriginProperties originProperties = originsBindingSource.Current as Views.OriginProperties;
                // Y goes to Latitude and X to Longitude, each rounded to 4 decimals, e.g.
                // 38.5702312 becomes 38.5702.
                originProperties.Latitude = Math.Round(point.Y, 4);
                originProperties.Longitude = Math.Round(point.X, 4);
                // Rebinding makes the text boxes show the coordinates that were set directly on
                // the object.
                originsBindingSource.ResetBindings(false);
            }

            refreshTempLayerDataSource();

            // Update state of tool
            if (Control.ModifierKeys != Keys.Control)
            {
                // Without Ctrl held the previous tool is restored, which through ActiveToolChanged
                // also unchecks the button; holding Ctrl keeps point picking active.
                MapBox.ActiveTool = previousTool;
            }
        }

        /// <summary>
        /// Rebuilds the point collection from scratch: clears it, then adds one named point per
        /// origin in the bound list, with X as longitude, Y as latitude and Z fixed at 0. The casts
        /// expect the temporary layer to be a VectorLayer backed by a NamedGeometryProvider.
        /// </summary>
        private void refreshTempLayerDataSource()
        {
            NamedGeometryProvider geoProvider = (NamedGeometryProvider)((SharpMap.Layers.VectorLayer)geoTempLayer.Layer).DataSource;

            geoProvider.NamedGeometryCollection.NamedGeometries.Clear();

            foreach (Views.OriginProperties property in originsBindingSource)
            {
                geoProvider.AddNamedGeometry(new NamedGeometry(property.OriginName, new NetTopologySuite.Geometries.Point(property.Longitude, property.Latitude, 0d)));
            }

            LayerManager.ForceRefresh();
        }

        /// <summary>
        /// Order of work: check project, template and origins, copy and commit the simulation,
        /// rewrite its data files, then extract HDF data. Any exception from these steps ends in
        /// the outer catch, which shows it in a message box; since the copy is committed before the
        /// files are edited, a later failure leaves the new simulation in the project.
        /// </summary>
        private async void kryptonButtonStartProcess_Click(object sender, EventArgs e)
        {
            try
            {
                using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
                {
                    IStudioDAL dal = new StudioDAL(session);
                    MOHID.Studio.Domain.Project project = dal.Project.GetByID(ExplorerWindow.CurrentProject.ID);

                    if (project == null)
                    {
                        MessageBox.Show("No project select in the project tree view", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // When several simulations are flagged as template, the first one found is
                    // used.
                    MOHID.Studio.Domain.Simulation template = project.Simulations.FirstOrDefault(x => x.IsTemplateSimulation);

                    if (template == null)
                    {
                        MessageBox.Show("No template simulation has been configured", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (simulationProperties.Origins.Count == 0)
                    {
                        MessageBox.Show("No origins defined", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    Simulation simulation = SolutionHandler.CopyBaseSimulation(session, template);

                    simulation.Description = "Simulation generated by Atmospheric Dispersion Tool";

                    ExplorerWindow.SelectNodeByProject(project);
                    ExplorerWindow.AddSimulationToExplorer(simulation);

                    // Committing without closing keeps the session open for the rest of the
                    // handler, and the new simulation gets its SimulationID used in file names
                    // below.
                    session.CommitWithoutClose();

                    #region Modify .dat files with simulation properties

                    // Update .dat file input by user through UI
                    ModuleInSimulation modelModule = simulation.Modules.Single(x => x.ModuleName == "Model");
                    // Only START and END are replaced; the finally block disposes the file even if
                    // writing fails.
                    EnterData modelFile = new EnterData(modelModule.DataFileName, FileAccess.ReadWrite, true);

                    try
                    {
                        modelFile.SetData("START", simulationProperties.StartTime);
                        modelFile.SetData("END", simulationProperties.EndTime);
                        modelFile.Save();
                    }
                    finally
                    {
                        modelFile.Dispose();
                        modelFile = null;
                    }

                    // this are all the global variables that are not left to be setted by the user
                    ModuleInSimulation lagrangianModule = simulation.Modules.Single(x => x.ModuleName == "Lagrangian");

                    // These values are written to the new Lagrangian file unless the reads below
                    // replace them with the template's settings.
                    double DT_PARTIC = 10.0;
                    string OUTPUT_TIME = "0 3600.";
                    int OUTPUT_CONC = 2;

                    double DT_EMIT = 5.0;
                    int NBR_PARTIC = 50;
                    string MOVEMENT = "SullivanAllen";
                    double VARVELHX = 0.1;
                    double VARVELH = 0.0;
                    string TURB_V = "Constant";

                    EnterData particFile = new EnterData(lagrangianModule.DataFileName, FileAccess.Read, true);

                    try
                    {
                        particFile.GetData("DT_PARTIC", ref DT_PARTIC);
                        particFile.GetData("OUTPUT_TIME", ref OUTPUT_TIME);
                        particFile.GetData("OUTPUT_CONC", ref OUTPUT_CONC);

                        // Emission settings are taken from an origin block of the template and
                        // then applied to every user origin.
                        if (particFile.ExtractBlock("<BeginOrigin>", "<EndOrigin>"))
                        {
                            particFile.GetData("DT_EMIT", ref DT_EMIT);
                            particFile.GetData("NBR_PARTIC", ref NBR_PARTIC);
                            particFile.GetData("MOVEMENT", ref MOVEMENT);
                            particFile.GetData("VARVELHX", ref VARVELHX);
                            particFile.GetData("VARVELH", ref VARVELH);
                            particFile.GetData("TURB_V", ref TURB_V);
                        }
                    }
                    finally
                    {
                        particFile.Dispose();
                        particFile = null;
                    }

                    // original values from base simulation are now replaced by the user origins defined
                    EnterData updatedParticFile = new EnterData(lagrangianModule.DataFileName, FileAccess.Write, true);

                    try
                    {
                        updatedParticFile.WriteLine("!");
                        updatedParticFile.WriteLine("!Automatic generated file by Atmospheric Dispersion Tool");
                        updatedParticFile.WriteLine("!");
                        updatedParticFile.WriteLine("<BeginGeneralKeywords>");
                        updatedParticFile.WriteLine("DT_PARTIC", DT_PARTIC);
                        updatedParticFile.WriteLine("OUTPUT_TIME", OUTPUT_TIME);
                        updatedParticFile.WriteLine("OUTPUT_CONC", OUTPUT_CONC);
                        updatedParticFile.WriteLine("<EndGeneralKeywords>");

                        // One origin block per user origin: point emission, continuous in time,
                        // FLOAT 0 and DEPTH_CELLS 0, with the user's name, flow and position.
                        foreach (Views.OriginProperties origin in simulationProperties.Origins)
                        {
                            updatedParticFile.WriteLine("!");
                            updatedParticFile.WriteLine("<BeginOrigin>");
                            updatedParticFile.WriteLine("ORIGIN_NAME", origin.OriginName);
                            updatedParticFile.WriteLine("EMISSION_SPATIAL", "Point");
                            updatedParticFile.WriteLine("EMISSION_TEMPORAL", "Continuous");
                            updatedParticFile.WriteLine("DT_EMIT", DT_EMIT);
                            updatedParticFile.WriteLine("FLOW", origin.FlowRate);
                            updatedParticFile.WriteLine("NBR_PARTIC", NBR_PARTIC);
                            updatedParticFile.WriteLine("FLOAT", 0);
                            updatedParticFile.WriteLine("MOVEMENT", MOVEMENT);
                            updatedParticFile.WriteLine("VARVELHX", VARVELHX);
                            updatedParticFile.WriteLine("VARVELH", VARVELH);
                            updatedParticFile.WriteLine("TURB_V", TURB_V);
                            // Invariant culture keeps a dot as decimal separator whatever the
                            // locale, in longitude-then-latitude order, e.g. "-9.035202
                            // 38.570231".
                            updatedParticFile.WriteLine("POSITION_COORDINATES", origin.Longitude.ToString(CultureInfo.InvariantCulture) + " " + origin.Latitude.ToString(CultureInfo.InvariantCulture));
                            updatedParticFile.WriteLine("DEPTH_CELLS", 0);

                            // Each origin gets three odour properties in mg/m3, each carrying that
                            // origin's concentration for the gas.
                            Dictionary<string, double> odourDictionary = new Dictionary<string, double>()
                            {
                                { "ammonia gas", origin.AmmoniaGas },
                                { "hydrogen sulfide", origin.HydrogenSulfide },
                                { "methyl mercaptan", origin.MetylMarcaptan }
                            };

                            foreach (KeyValuePair<string, double> kvp in odourDictionary)
                            {
                                updatedParticFile.WriteLine("!");
                                updatedParticFile.WriteLine("<<BeginProperty>>");
                                updatedParticFile.WriteLine("NAME", kvp.Key);
                                updatedParticFile.WriteLine("UNITS", "mg/m3");
                                updatedParticFile.WriteLine("CONCENTRATION", kvp.Value);
                                updatedParticFile.WriteLine("AMBIENT_CONC", 0.0);
                                updatedParticFile.WriteLine("OUTPUT_HDF", 1);
                                updatedParticFile.WriteLine("TIME_SERIE", 0);
                                updatedParticFile.WriteLine("HAS_ODOUR", 1);
                                updatedParticFile.WriteLine("<<EndProperty>>");
                            }

                            updatedParticFile.WriteLine("<EndOrigin>");
                            updatedParticFile.WriteLine("!");
                        }

                        updatedParticFile.Save();
                    }
                    finally
                    {
                        updatedParticFile.Dispose();
                        updatedParticFile = null;
                    }

                    // change the hdf files to be generated to have the simulation id on the filename to avoid duplications
                    ModuleInSimulation hydrodynamicModule = simulation.Modules.Single(x => x.ModuleName == "Hydrodynamic");

                    // Every occurrence of "hydro.hdf5" is renamed with the simulation ID, e.g. ID
                    // 42 gives "hydro_42.hdf5"; the extraction below writes to that same file
                    // name.
                    string[] fileContent = File.ReadAllLines(hydrodynamicModule.DataFileName);

                    for (int i = 0; i <= fileContent.GetUpperBound(0); i++)
                    {
                        if (fileContent[i].Contains("hydro.hdf5"))
                        {
                            fileContent[i] = fileContent[i].Replace("hydro.hdf5", "hydro_" + simulation.SimulationID + ".hdf5");
                        }
                    }

                    File.WriteAllLines(hydrodynamicModule.DataFileName, fileContent);

                    #endregion

                    try
                    {
                        // Disabled so the process can't be started twice while the extraction
                        // runs.
                        kryptonButtonStartProcess.Enabled = false;
                        StartProgress(100);
                        progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;

                        Dictionary<string, string> modelFileDictionary = new Dictionary<string, string>();
                        // Maps the selected atmospheric model to the output path under the
                        // project's "Boundary Conditions" folder.
                        modelFileDictionary.Add(simulationProperties.AtmosphericModelName, Path.Combine(project.GeneralDataDirectory, "Boundary Conditions", "hydro_" + simulation.SimulationID + ".hdf5"));

                        // Extraction runs on a background task; the window is padded by 2 hours on
                        // each side, so 00:00 to next-day 00:00 becomes 22:00 the day before to
                        // 02:00 the day after. After the await, the message box and Close run on
                        // the UI thread.
                        await Task.Factory.StartNew(() => ModelledHDFFileHandler.ExtractHdfFilesFromDataBase(modelFileDictionary, simulationProperties.StartTime.AddHours(-2), simulationProperties.EndTime.AddHours(2), progressIndicator, cts.Token));

                        MessageBox.Show("Simulation data files sucessfully created!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        Close();
                    }
                    catch (Exception exception)
                    {
                        // The wrapped exception reaches the outer catch, which shows its full
                        // text; the finally below runs first and re-enables the button.
                        throw new Exception("Failed to generate HDF", exception);
                    }
                    finally
                    {
                        this.EndProgress();
                        kryptonButtonStartProcess.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes each progress tuple on to the window's progress display.
        /// </summary>
        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
        }

        /// <summary>
        /// The Checked state read here is the state after the click: checked stores the current
        /// tool and switches to point picking, unchecked restores the stored tool.
        /// </summary>
        private void kryptonCheckButtonSelectOnMap_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButtonSelectOnMap.Checked)
            {
                previousTool = MapBox.ActiveTool;
                MapBox.ActiveTool = MapBox.Tools.DrawPoint;
            }
            else
            {
                MapBox.ActiveTool = previousTool;
            }
        }

        /// <summary>
        /// The new name is made unique against the existing origin names, starting from "New
        /// Origin"; flow and the three concentrations start at 1.0 and the position at fixed
        /// coordinates.
        /// </summary>
        private void kryptonButtonAddOrigin_Click(object sender, EventArgs e)
        {
            Views.OriginProperties originProperties = new Views.OriginProperties()
            {
                OriginName = UniqueNameGenerator.GenerateUniqueName("New Origin", simulationProperties.Origins.Select(x => x.OriginName).ToList()),
                FlowRate = 1.0,
                AmmoniaGas = 1.0,
                HydrogenSulfide = 1.0,
                MetylMarcaptan = 1.0,
                Longitude = -9.035202,
                Latitude = 38.570231
            };

            simulationProperties.Origins.Add(originProperties);

            // Rebinding shows the new origin in the grid and editor; the map is then redrawn to
            // include its point.
            originsBindingSource.ResetBindings(false);
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        /// <summary>
        /// Runs only while the button is enabled, which CurrentChanged allows only when a current
        /// origin exists.
        /// </summary>
        private void kryptonButtonDeleteOrigin_Click(object sender, EventArgs e)
        {
            Views.OriginProperties originProperties = originsBindingSource.Current as Views.OriginProperties;

            simulationProperties.Origins.Remove(originProperties);

            // Reassigning the source and rebinding re-syncs the grid and current position, so
            // emptying the list disables the delete button and editor again.
            originsBindingSource.DataSource = simulationProperties.Origins;
            originsBindingSource.ResetBindings(false);
            refreshTempLayerDataSource();
        }

        #endregion
    }
}
