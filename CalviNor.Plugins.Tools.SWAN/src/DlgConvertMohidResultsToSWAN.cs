/*
 * Dialog that lists which results of the current MOHID Water simulation can be converted, and then
 * converts them into SWAN input files. When the explorer's current node changes,
 * FillAvailableProperties reloads the simulation and its project from a database session. It
 * checks the model name, the hydrodynamic HDF file and the DTM, reads the start, end and output
 * times from the module data files, and fills three PropertyHelper lists with those fixed
 * candidate properties that each HDF file contains. Those lists back the three grids through
 * binding sources, so the "Use" check boxes write into their Selected flags. The run button
 * collects the checked HDF names for each group, validates vector pairs with GetVectorialProps,
 * and calls SWANUtils.ConvertMOHIDResultsToSWAN on a worker task for the hydrodynamic, atmosphere
 * and sediment groups in that order, skipping the later groups once one reports an error.
 */
namespace CalviNor.Plugins.Tools.SWAN
{
    using global::SWAN.Plugin.Model.SWANUtils;
    using CalviNor.Shared.Business;
    using CalviNor.Shared.Domain;
    using CalviNor.Utils;
    using PT.FrameworkIntegration.DAL;
    using DotSpatial.Projections;
    using ComponentFactory.Krypton.Toolkit;
    using MOHID.Studio.DAL;
    using MOHID.Studio.Domain;
    using MOHID.Studio.UI.Tools;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class DlgConvertMohidResultsToSWAN : GenericMapToolWindow
    {
        #region - Fields
        /// <summary>
        /// HDF result paths taken from the simulation's modules. atmosphereFile and sedimentFile
        /// are set only when that module's HDF file exists on disk.
        /// </summary>
        private string hydroFile;
        private string atmosphereFile;
        private string sedimentFile;
        /// <summary>
        /// Absolute path of the DTM in use: the simulation's own DTM if it has one, otherwise the
        /// project's DTM, resolved against the project's executable directory when the path is
        /// relative.
        /// </summary>
        private string bathymetry;

        /// <summary>
        /// Rows shown in the three grids. The binding sources keep these same list instances, so
        /// the code clears and refills them instead of replacing them.
        /// </summary>
        private IList<PropertyHelper> hydroProps;
        private IList<PropertyHelper> atmosphereProps;
        private IList<PropertyHelper> sedimentProps;
        /// <summary>
        /// Map each HDF dataset name to the text shown in the grid. They are rebuilt on every fill.
        /// </summary>
        private IDictionary<string, string> hydroPropsFriendlyDic;
        private IDictionary<string, string> atmospherePropsFriendlyDic;
        private IDictionary<string, string> sedimentPropsFriendlyDic;
        /// <summary>
        /// True when the DTM grid's Proj4 string describes a lat/lon projection. It is passed to
        /// each HDF load.
        /// </summary>
        private bool useLatLon;
        /// <summary>
        /// Each HDF load in FillAvailableProperties overwrites this, so it ends up holding the
        /// layer count (or 0 for 2D) of the last file opened.
        /// </summary>
        private int slice;
        /// <summary>
        /// Simulation period, read from the START and END keywords of the Model module's data file.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// OUTPUT_TIME values from each module's data file, passed to the conversion for that
        /// group.
        /// </summary>
        private IList<double> hydroOutputTime;
        private IList<double> atmosphereOutputTime;
        private IList<double> sedimentOutputTime;

        /// <summary>
        /// Set during a fill only when the module exists and its HDF file is on disk. They decide
        /// whether that group's candidates are looked up.
        /// </summary>
        private bool atmosphereExists;
        private bool sedimentExists;

        /// <summary>
        /// Maps each vector component's HDF name to the vector it belongs to. GetVectorialProps
        /// uses it to find U/V pairs.
        /// </summary>
        private IDictionary<string, string> vectorialPropsDic;
        private IList<string> vectorialPropsFound;
        private IList<string> vectorialCompFound;
        #endregion

        #region - Prop
        /// <summary>
        /// Builds a new list on every read, in row order, holding the HDF names of checked
        /// hydrodynamic rows. Every call in the run handler therefore sees the grid's state at that
        /// moment.
        /// </summary>
        private IList<string> selectedHydroProps
        {
            get
            {
                IList<string> properties = new List<string>();
                foreach (PropertyHelper item in this.hydroProps)
                {
                    if (item.Selected)
                    {
                        properties.Add(item.HDFPropertyName);
                    }
                }
                return properties;
            }
        }
        /// <summary>
        /// Same as selectedHydroProps, for the atmosphere rows.
        /// </summary>
        private IList<string> selectedAtmosphereProps
        {
            get
            {
                IList<string> properties = new List<string>();
                foreach (PropertyHelper item in this.atmosphereProps)
                {
                    if (item.Selected)
                    {
                        properties.Add(item.HDFPropertyName);
                    }
                }
                return properties;
            }
        }

        /// <summary>
        /// Same as selectedHydroProps, for the sediment rows.
        /// </summary>
        private IList<string> selectedSedimentProps
        {
            get
            {
                IList<string> properties = new List<string>();
                foreach (PropertyHelper item in this.sedimentProps)
                {
                    if (item.Selected)
                    {
                        properties.Add(item.HDFPropertyName);
                    }
                }
                return properties;
            }
        } 
        #endregion

        public DlgConvertMohidResultsToSWAN()
        {
            InitializeComponent();
        }

        private void DlgConvertMohidResultsToSWAN_Load(object sender, EventArgs e)
        {
            //Start
            hydroProps = new List<PropertyHelper>();
            // All collections are created here before any fill runs, because
            // FillAvailableProperties and ResetProperties use them unconditionally.
            atmosphereProps = new List<PropertyHelper>();
            sedimentProps = new List<PropertyHelper>();

            hydroPropsFriendlyDic = new Dictionary<string, string>();
            atmospherePropsFriendlyDic = new Dictionary<string, string>();
            sedimentPropsFriendlyDic = new Dictionary<string, string>();

            hydroOutputTime = new List<double>();
            atmosphereOutputTime = new List<double>();
            sedimentOutputTime = new List<double>();

            atmosphereExists = false;
            sedimentExists = false;

            vectorialPropsFound = new List<string>();
            vectorialCompFound = new List<string>();

            // The grids were bound to the PropertyHelper type at design time. Binding them to
            // these list instances lets the grids show and edit the rows.
            hydroPropertiesBindingSource.DataSource = hydroProps;
            atmospherePropertiesBindingSource.DataSource = atmosphereProps;
            sedimentPropertiesBindingSource.DataSource = sedimentProps;

            //event
            if (ExplorerWindow.CurrentSimulation != null)
            {
                // When a simulation is already current, this fill and the direct handler call
                // below both run, so the lists are built twice. ResetProperties at the start of
                // each fill keeps rows from doubling.
                FillAvailableProperties();
            }

            ExplorerWindow.CurrentNodeChanged += _explorerWindow_CurrentNodeChanged;
            // Calls the handler once by hand, so the simulation text box matches the current node
            // when the window opens.
            _explorerWindow_CurrentNodeChanged(this, null);

            // This is built after the initial fill because the fill does not read it. Only
            // GetVectorialProps uses it, at run time. Both components of a vector map to the same
            // name, which lets GetVectorialProps detect a complete pair.
            vectorialPropsDic = new Dictionary<string, string>()
            {
                { "velocity U", "current velocity" },
                { "velocity V", "current velocity" },
                { "wind velocity U", "wind velocity" },
                { "wind velocity V", "wind velocity" },
            };
        }

        /// <summary>
        /// Rebuilds the three property lists for the current simulation. Each failed check shows an
        /// error box and returns early, leaving the lists empty and the run controls disabled. The
        /// database session is used only inside the using block.
        /// </summary>
        private void FillAvailableProperties()
        {
            ResetProperties();
            atmosphereExists = false;
            sedimentExists = false;

            // ResetProperties has just emptied the lists, so these evaluate to false. The run
            // button, folder button and folder box are disabled during loading and stay so after
            // any early return.
            kryptonButton4.Enabled = (hydroProps.Count + atmosphereProps.Count > 0);
            kryptonButtonSave.Enabled = (hydroProps.Count + atmosphereProps.Count > 0);
            kryptonTextBoxFolderSave.Enabled = (hydroProps.Count + atmosphereProps.Count > 0);

            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {

                IStudioDAL studioDAL = new StudioDAL(session);
                Simulation sim = studioDAL.Simulation.GetByID(ExplorerWindow.CurrentSimulation.ID);
                Project proj = studioDAL.Project.GetByID(ExplorerWindow.CurrentProject.ID);

                // Only MOHID Water projects are handled. Any other numerical model name stops the
                // fill.
                if (proj.NumericalModelName != "Mohid Water")
                {
                    MessageBox.Show("The simulation selected is not a MOHID Water Simulation.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // SingleOrDefault throws if the simulation has more than one module of this name.
                // It gives null when there is none.
                ModuleInSimulation hydroMod = sim.Modules.SingleOrDefault(x => x.ModuleName == "Hydrodynamic");
                if (hydroMod == null)
                {
                    MessageBox.Show("The simulation selected has no Hydrodynamics file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.hydroFile = hydroMod.HDFFileName;

                if (!File.Exists(this.hydroFile))
                {
                    MessageBox.Show("The simulation selected has no Hydrodynamics HDF File.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Pre-fills the destination with the project's results directory. The user can
                // change it with the folder button.
                kryptonTextBoxFolderSave.Text = proj.ResDirectory;

                //Bathymetry
                if (string.IsNullOrEmpty(sim.SpecificDtmFile))
                {
                    this.bathymetry = sim.Project.DTMFile;
                }
                else
                {
                    this.bathymetry = sim.SpecificDtmFile;
                }
                // Example: a DTM of "dtm.dat" with ExeDirectory "C:\p\exe" becomes
                // "C:\p\exe\dtm.dat". A rooted path is kept as is.
                if (!Path.IsPathRooted(this.bathymetry))
                    this.bathymetry = Path.Combine(sim.Project.ExeDirectory, this.bathymetry);

                if (!File.Exists(bathymetry))
                {
                    MessageBox.Show("DTM defined in the project for this simulation does not exist. Define the correct DTM or choose another simulation in another project where DTM is correctly defined",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The bathymetry grid is opened only to read its projection string, which decides
                // useLatLon.
                GridData gridData = new GridData(this.bathymetry);
                this.useLatLon = false;
                if (ProjectionInfo.FromProj4String(gridData.Grid.ProjProjectionString).IsLatLon)
                {
                    this.useLatLon = true;
                }

                //Model file
                ModuleInSimulation modelMod = sim.Modules.SingleOrDefault(x => x.ModuleName == "Model");

                if (modelMod == null)
                {
                    MessageBox.Show("The simulation selected has no Model file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The data files are opened read-only. The keywords are read into the fields by
                // reference, and each file is disposed before the next is opened.
                using (EnterData dataModel = new EnterData(modelMod.DataFileName, FileAccess.Read, true))
                {
                    dataModel.GetData("START", ref this.startDate);
                    dataModel.GetData("END", ref this.endDate);
                }

                using (EnterData hydroData = new EnterData(hydroMod.DataFileName, FileAccess.Read, true))
                {
                    hydroData.GetData("OUTPUT_TIME", ref this.hydroOutputTime);
                }

                // Atmosphere and sediment are optional. Their OUTPUT_TIME is read whenever the
                // module exists, but their candidates are looked up only if the HDF file exists.
                ModuleInSimulation atmosphereMod = sim.Modules.SingleOrDefault(x => x.ModuleName == "Atmosphere");
                if (atmosphereMod != null)
                {
                    if (File.Exists(atmosphereMod.HDFFileName))
                    {
                        this.atmosphereExists = true;
                        this.atmosphereFile = atmosphereMod.HDFFileName;
                    }
                    using (EnterData atmosphereData = new EnterData(atmosphereMod.DataFileName, FileAccess.Read, true))
                    {
                        atmosphereData.GetData("OUTPUT_TIME", ref this.atmosphereOutputTime);
                    }
                }

                ModuleInSimulation sedimentMod = sim.Modules.SingleOrDefault(x => x.ModuleName == "Sediment");
                if (sedimentMod != null)
                {
                    if (File.Exists(sedimentMod.HDFFileName))
                    {
                        this.sedimentExists = true;
                        this.sedimentFile = sedimentMod.HDFFileName;
                    }
                    using (EnterData sedimentData = new EnterData(sedimentMod.DataFileName, FileAccess.Read, true))
                    {
                        sedimentData.GetData("OUTPUT_TIME", ref this.sedimentOutputTime);
                    }
                }


                //FILLPROPS
                this.hydroPropsFriendlyDic = new Dictionary<string, string>()
                {
                    { "water level", "Water Level [m]"},
                    { "velocity U", "Current Velocity in X component [m/s]"},
                    { "velocity V", "Current Velocity in Y component [m/s]"},
                };

                IList<PropertyHelper> hydroAvaiProp = new List<PropertyHelper>();
                foreach (var item in this.hydroPropsFriendlyDic)
                {
                    hydroAvaiProp.Add(new PropertyHelper(item.Key, item.Value));
                }

                // The datasets are read under the "/Results" group. A property counts as available
                // if any dataset's parameter name matches, and Distinct collapses repeated time
                // steps of the same parameter.
                using (GridBasedHDFFile hdfFile = HDFFileHandler.LoadGridBasedHDFFile(this.hydroFile, "/Results", this.useLatLon))
                {
                    if (hdfFile.Is3D)
                    {
                        this.slice = hdfFile.NumberOfLayers;
                    }
                    else
                    {
                        this.slice = 0;
                    }

                    IList<string> availableHydroProp = hdfFile.HDFDataSets.Select(x => x.Parameter.Name).Distinct().ToList();

                    foreach (var item in hydroAvaiProp)
                    {
                        // Matching is exact and case-sensitive on HDFPropertyName. Rows keep the
                        // dictionary's order, not the file's order.
                        if (availableHydroProp.Contains(item.HDFPropertyName))
                        {
                            this.hydroProps.Add(item);
                        }
                    }
                }

                // The atmosphere candidates are the two wind components, so the pair check later
                // sees both only if the file has both.
                if (atmosphereExists)
                {
                    this.atmospherePropsFriendlyDic = new Dictionary<string, string>()
                    {
                        { "wind velocity U", "Wind Velocity in X component [m/s]"},
                        { "wind velocity V", "Wind Velocity in Y component [m/s]"},
                    };
                    
                    IList<PropertyHelper> atmoAvaiProp = new List<PropertyHelper>();
                    foreach (var item in this.atmospherePropsFriendlyDic)
                    {
                        atmoAvaiProp.Add(new PropertyHelper(item.Key, item.Value));
                    }

                    using (GridBasedHDFFile hdfFile = HDFFileHandler.LoadGridBasedHDFFile(this.atmosphereFile, "/Results", this.useLatLon))
                    {
                        if (hdfFile.Is3D)
                        {
                            this.slice = hdfFile.NumberOfLayers;
                        }
                        else
                        {
                            this.slice = 0;
                        }

                        IList<string> availableAtmosphereProp = hdfFile.HDFDataSets.Select(x => x.Parameter.Name).Distinct().ToList();

                        foreach (var item in atmoAvaiProp)
                        {
                            if (availableAtmosphereProp.Contains(item.HDFPropertyName))
                            {
                                this.atmosphereProps.Add(item);
                            }
                        }
                    }
                }

                if (sedimentExists)
                {
                    // The sediment group offers only bathymetry evolution. It has no vector
                    // components, so GetVectorialProps always passes it through.
                    this.sedimentPropsFriendlyDic = new Dictionary<string, string>()
                    {
                        { "Bathymetry", "Bathymetry Evolution [m]"},
                    };
                    
                    IList<PropertyHelper> sedimentAvaiProp = new List<PropertyHelper>();
                    foreach (var item in this.sedimentPropsFriendlyDic)
                    {
                        sedimentAvaiProp.Add(new PropertyHelper(item.Key, item.Value));
                    }

                    using (GridBasedHDFFile hdfFile = HDFFileHandler.LoadGridBasedHDFFile(this.sedimentFile, "/Results", this.useLatLon))
                    {
                        if (hdfFile.Is3D)
                        {
                            this.slice = hdfFile.NumberOfLayers;
                        }
                        else
                        {
                            this.slice = 0;
                        }

                        IList<string> availableProp = hdfFile.HDFDataSets.Select(x => x.Parameter.Name).Distinct().ToList();

                        foreach (var item in sedimentAvaiProp)
                        {
                            if (availableProp.Contains(item.HDFPropertyName))
                            {
                                this.sedimentProps.Add(item);
                            }
                        }
                    }
                }
            }

            // These are re-evaluated after the lists are filled, so the run controls are enabled
            // once a hydrodynamic or atmosphere row exists.
            kryptonButton4.Enabled = (hydroProps.Count + atmosphereProps.Count > 0);
            kryptonButtonSave.Enabled = (hydroProps.Count + atmosphereProps.Count > 0);
            kryptonTextBoxFolderSave.Enabled = (hydroProps.Count + atmosphereProps.Count > 0);

            // Refreshes the grids so they show the rows added during this fill.
            hydroPropertiesBindingSource.ResetBindings(true);
            atmospherePropertiesBindingSource.ResetBindings(true);
            sedimentPropertiesBindingSource.ResetBindings(true);
        }

        /// <summary>
        /// Empties all three lists in place and refreshes the grids. The lists are not replaced
        /// because the binding sources hold these instances.
        /// </summary>
        private void ResetProperties()
        {
            hydroProps.Clear();
            atmosphereProps.Clear();
            sedimentProps.Clear();

            hydroPropertiesBindingSource.ResetBindings(true);
            atmospherePropertiesBindingSource.ResetBindings(true);
            sedimentPropertiesBindingSource.ResetBindings(true);
        }

        /// <summary>
        /// Keeps the simulation box and the property lists in step with the explorer's current
        /// node. Clearing the box on no selection is what makes the run handler refuse with "No
        /// simulation selected", because the lists are left as they were.
        /// </summary>
        private void _explorerWindow_CurrentNodeChanged(object sender, EventArgs e)
        {
            if (ExplorerWindow.CurrentSimulation != null)
            {
                kryptonTextBoxSimulation.Text = ExplorerWindow.CurrentSimulation.Name;
                FillAvailableProperties();
            }
            else
            {
                kryptonTextBoxSimulation.Text = "";
            }
        }

        /// <summary>
        /// The same button starts a conversion or, while runningBackgroundTask is set, requests
        /// cancellation through cts and restores the Execute icon.
        /// </summary>
        private async void kryptonButton4_Click(object sender, EventArgs e)
        {
            if (this.runningBackgroundTask)
            {
                this.cts.Cancel();
                kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute;
            }
            else
            {
                // The checks run in this order and stop at the first failure: a simulation is
                // shown, at least one row is checked, a folder is entered, and the folder exists.
                if (string.IsNullOrEmpty(kryptonTextBoxSimulation.Text))
                {
                    MessageBox.Show("No simulation selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if ((this.selectedAtmosphereProps.Count + this.selectedHydroProps.Count + this.selectedSedimentProps.Count) == 0)
                {
                    MessageBox.Show("No properties selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (string.IsNullOrEmpty(kryptonTextBoxFolderSave.Text))
                {
                    MessageBox.Show("No output folder selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!Directory.Exists(kryptonTextBoxFolderSave.Text))
                {
                    MessageBox.Show("Output folder not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                
                // Locks the selection grids so the checked properties cannot change during the
                // run. The Save group stays enabled, so this button remains usable to cancel.
                this.kryptonHeaderGroup1.Enabled = false;
                
                kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Cancel;

                base.StartProgress(100);

                // Status messages from the progress indicator are routed into the status label
                // through progressIndicator_ProgressChanged.
                base.progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(this.progressIndicator_ProgressChanged);
                try
                {
                    // An empty runError means success. A non-empty value from one conversion stops
                    // the later groups, which run only while runError is still empty.
                    string runError = "";

                    // Each group converts its own HDF file with the shared DTM, period and
                    // destination. The relative "..\GD\BC" path and the two true flags are passed
                    // the same way for all three.
                    if (this.selectedHydroProps.Any())
                    {
                        //Start Hydrodynamic Conversion

                        string vectorialName;
                        string vectorialNameU;
                        string vectorialNameV;
                        bool joinVectorial;
                        // When the pair check fails, it has already shown its error. This group is
                        // then skipped without setting runError, so the later groups still run.
                        if (GetVectorialProps(selectedHydroProps, out joinVectorial, out vectorialName, out vectorialNameU, out vectorialNameV))
                        {
                            MOHIDToSWANConfig config = new MOHIDToSWANConfig(this.hydroFile, this.kryptonTextBoxFolderSave.Text,
                                this.bathymetry, this.startDate, this.endDate, this.hydroOutputTime, true, true, @"..\GD\BC", joinVectorial, vectorialName, vectorialNameU, vectorialNameV, this.selectedHydroProps);

                            // The conversion runs on a worker task so the window keeps responding.
                            // runError is assigned on that task and read only after the await
                            // resumes here.
                            await Task.Factory.StartNew(() =>
                            {
                                return runError = SWANUtils.ConvertMOHIDResultsToSWAN(config);
                            });
                        }
                    }

                    // Runs only if the hydrodynamic step left runError empty, either by succeeding
                    // or by not running.
                    if (string.IsNullOrEmpty(runError) && this.selectedAtmosphereProps.Any())
                    {
                        //Start Atmosphere Conversion

                        string vectorialName;
                        string vectorialNameU;
                        string vectorialNameV;
                        bool joinVectorial;
                        if (GetVectorialProps(selectedAtmosphereProps, out joinVectorial, out vectorialName, out vectorialNameU, out vectorialNameV))
                        {
                            MOHIDToSWANConfig config = new MOHIDToSWANConfig(this.atmosphereFile, this.kryptonTextBoxFolderSave.Text,
                                this.bathymetry,  this.startDate, this.endDate, this.atmosphereOutputTime, true, true, @"..\GD\BC", joinVectorial, vectorialName, vectorialNameU, vectorialNameV, this.selectedAtmosphereProps);

                            await Task.Factory.StartNew(() =>
                            {
                                return runError = SWANUtils.ConvertMOHIDResultsToSWAN(config);
                            });
                        }
                    }

                    // The same gate applies again, so any earlier error keeps the sediment
                    // conversion from starting.
                    if (string.IsNullOrEmpty(runError) && this.selectedSedimentProps.Any())
                    {
                        //Start Sediment Conversion

                        string vectorialName;
                        string vectorialNameU;
                        string vectorialNameV;
                        bool joinVectorial;
                        if (GetVectorialProps(selectedSedimentProps, out joinVectorial, out vectorialName, out vectorialNameU, out vectorialNameV))
                        {
                            MOHIDToSWANConfig config = new MOHIDToSWANConfig(this.sedimentFile, this.kryptonTextBoxFolderSave.Text,
                                this.bathymetry, this.startDate, this.endDate, this.sedimentOutputTime, true, true, @"..\GD\BC", joinVectorial, vectorialName, vectorialNameU, vectorialNameV, this.selectedSedimentProps);

                            await Task.Factory.StartNew(() =>
                            {
                                return runError = SWANUtils.ConvertMOHIDResultsToSWAN(config);
                            });
                        }
                    }

                    // An empty runError here covers groups that succeeded and groups that were
                    // skipped.
                    if (string.IsNullOrEmpty(runError))
                    {
                        MessageBox.Show("Convert finished successfully!\n\nTo run SWAN model, the converted files should be placed in folder'\\GD\\BC' of SWAN project", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Convert finished with error: " + runError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // An exception thrown by a conversion ends up here, after the await. The
                    // remaining groups for this click do not run.
                    MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Reached after both success and caught errors. It ends the progress display,
                // restores the Execute icon and re-enables the grids.
                base.EndProgress();

                kryptonButton4.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute;
                this.kryptonHeaderGroup1.Enabled = true;
            }
        }

        /// <summary>
        /// Checks that a group's selection holds at most one vector and, if it holds one, both of
        /// its components, then returns the pair's names for the converter. Example: {"water
        /// level","velocity U","velocity V"} gives joinVectorial true, vectorialName "current
        /// velocity", vectorialNameU "velocity U" and vectorialNameV "velocity V". {"velocity U"}
        /// alone shows an error and returns false. {"Bathymetry"} returns true with joinVectorial
        /// false and empty names.
        /// </summary>
        private bool GetVectorialProps(IList<string> propertyList, out bool joinVectorial, out string vectorialName, out string vectorialNameU, out string vectorialNameV)
        {
            // These are local lists, rebuilt on each call, so results from one group never carry
            // over into the next.
            IList<string> vectorialPropsFound = new List<string>();
            IList<string> vectorialCompFound = new List<string>();

            joinVectorial = false;
            vectorialName = "";
            vectorialNameU = "";
            vectorialNameV = "";

            foreach (var prop in propertyList)
            {
                string vectorialName2 = null;
                // Names missing from vectorialPropsDic leave vectorialName2 null and are treated
                // as scalar properties.
                vectorialPropsDic.TryGetValue(prop, out vectorialName2);

                if (vectorialName2 != null)
                {
                    vectorialCompFound.Add(prop);
                    vectorialPropsFound.Add(vectorialName2);
                }
            }
            // More than one distinct vector name means components of different vectors were
            // selected together.
            if (vectorialPropsFound.Distinct().Count() > 1)
            {
                MessageBox.Show("Cannot have more than one vectorial property selected(that has 2 components) in each property type (hydrodynamic or atmosphere)",
                    "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // One vector name with fewer than two components means only U or only V was checked.
            if (vectorialPropsFound.Distinct().Count() == 1 && vectorialCompFound.Count() < 2)
            {
                MessageBox.Show("Cannot select only one component of vectorial property (need to select the 2 components)",
                    "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            joinVectorial = vectorialPropsFound.Distinct().Count() == 1 ? true : false;
            if (joinVectorial)
            {
                vectorialName = vectorialPropsFound[0];
                // Components are told apart by their last letter, compared in lower case. "wind
                // velocity U" ends in "u", so it becomes the U name.
                vectorialNameU = vectorialCompFound.Where(x => x.ToLower().EndsWith("u")).FirstOrDefault();
                vectorialNameV = vectorialCompFound.Where(x => x.ToLower().EndsWith("v")).FirstOrDefault();
            }
            return true;
        }

        /// <summary>
        /// Forwards each progress update to the base window and shows its message text in the
        /// status label.
        /// </summary>
        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            base.ReportProgressUpdate(value);
            kryptonLabelStatus.Text = value.Item2;
        }

        protected override void GenericMapToolWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the node-change handler before the base closing logic, so later node
            // changes do not try to refill this closed window's grids.
            ExplorerWindow.CurrentNodeChanged -= _explorerWindow_CurrentNodeChanged;
            base.GenericMapToolWindow_FormClosing(sender, e);
        }

        /// <summary>
        /// Sets every row in all three groups to checked, then refreshes the grids so they show the
        /// new check states.
        /// </summary>
        private void kryptonButtonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (var item in atmosphereProps)
            {
                item.Selected = true;
            }
            foreach (var item in hydroProps)
            {
                item.Selected = true;
            }
            foreach (var item in sedimentProps)
            {
                item.Selected = true;
            }

            hydroPropertiesBindingSource.ResetBindings(true);
            atmospherePropertiesBindingSource.ResetBindings(true);
            sedimentPropertiesBindingSource.ResetBindings(true);
        }

        /// <summary>
        /// Clears the check on every row in all three groups and refreshes the grids the same way.
        /// </summary>
        private void kryptonButtonUnselectAll_Click(object sender, EventArgs e)
        {
            foreach (var item in atmosphereProps)
            {
                item.Selected = false;
            }
            foreach (var item in hydroProps)
            {
                item.Selected = false;
            }
            foreach (var item in sedimentProps)
            {
                item.Selected = false;
            }

            hydroPropertiesBindingSource.ResetBindings(true);
            atmospherePropertiesBindingSource.ResetBindings(true);
            sedimentPropertiesBindingSource.ResetBindings(true);
        }

        /// <summary>
        /// Lets the user pick the destination folder. Cancelling the dialog leaves the current text
        /// unchanged. The run handler checks later that the folder exists.
        /// </summary>
        private void kryptonButtonSave_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBoxFolderSave.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
