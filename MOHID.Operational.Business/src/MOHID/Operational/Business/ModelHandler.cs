/*
 * Prepares the boundary condition forcing files that a model run reads, and runs oil mapping over
 * a list of wind periods. WriteBoundaryConditionFile picks one of four private preparers by
 * boundary condition type. Each preparer returns an empty string on success and a message or
 * exception text otherwise, so callers must check for a non-empty result rather than catch an
 * exception. The time series and field preparers walk the providers in priority order and merge
 * their data until the run's start-to-end window is covered. The oil mapping methods extract
 * forcing for each wind period, set START and END in the model input file, and then run the model
 * or write a batch script. The resulting arrival and beaching grids are combined into the output
 * maps by WriteOilMappingResults, which PostProcessProbOilMapping also uses for runs made
 * elsewhere.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Models.Base;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business.WindFrequency;
using CalviNor.Utils;
using Common.Logging;
using NetTopologySuite.Geometries;
using PT.FrameworkIntegration.DAL;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using MOHID.Studio.Business;

namespace MOHID.Operational.Business
{
    /// <summary>
    /// Model handler. Allows processing of data!
    /// </summary>
    public static class ModelHandler
    {
        #region Public Functions

        /// <summary>
        /// Adds a provider to the boundary condition and renumbers the provider priorities
        /// </summary>
        public static void AddBoundaryConditionProvider(ISessionScope scope, BoundaryCondition bc, BoundaryConditionProvider bcp)
        {
            // After the provider is added, every provider is renumbered from 1 in the order
            // bc.Providers enumerates them. For example, three existing providers plus the new one
            // end up as 1 to 4, with the new one numbered by wherever AddProvider placed it.
            bc.AddProvider(bcp);

            int i = 1;
            foreach (BoundaryConditionProvider provider in bc.Providers)
            {
                provider.PriorityNumber = i;
                i++;
            }

            // With a null scope the changes stay in memory only, and the caller must persist bc
            // itself.
            if (scope != null) scope.SaveOrUpdate(bc);
        }

        /// <summary>
        /// Create boundaryCondition file
        /// </summary>
        public static String WriteBoundaryConditionFile(BoundaryCondition boundaryCondition, ModelRun Run)
        {
            // Every failure inside the preparers is turned into its exception text here, so this
            // method returns a string instead of throwing.
            try
            {
                switch (boundaryCondition.BcType)
                {
                    case BoundaryCondition.BoundaryConditionTypes.TimeSeries:
                        return prepareTimeSeriesFile(boundaryCondition, Run);
                    case BoundaryCondition.BoundaryConditionTypes.FieldArea:
                        return prepareHDFFile(boundaryCondition, Run);
                    case BoundaryCondition.BoundaryConditionTypes.SingleHDFFile:
                        return prepareImposedFile(boundaryCondition, Run);
                    case BoundaryCondition.BoundaryConditionTypes.SingleHDFFileWithInterpolation:
                        return prepareSingleInterpolatedFile(boundaryCondition, Run);
                }

                // A BcType not handled above gets an empty string, which is the same result as a
                // successful preparation even though no file is written.
                return String.Empty;
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }
        #endregion

        #region Private Functions


        private static String prepareTimeSeriesFile(BoundaryCondition boundaryCondition, ModelRun Run)
        {
            Boolean found = false;
            Int32 i = 0;
            // The series is built at point (0,0), and that location is what WriteTimeSeries
            // receives below.
            TimeSeries ts = new TimeSeries(boundaryCondition.Parameter, new NetTopologySuite.Geometries.Point(0, 0));
            // Providers are tried in priority order and the loop stops at the first point where
            // the merged series covers the whole run, so lower-priority providers are only asked
            // for data when higher ones leave gaps.
            while (!found && i < boundaryCondition.OrderedProviders.Count)
            {
                PointProvider pp = boundaryCondition.OrderedProviders[i] as PointProvider;

                // The last value gathered so far is passed to the provider, or null while the
                // series is still empty.
                IList<TimeSeriesValue> dataToJoin = pp.GetValues(Run.StartInstant, Run.EndInstant,
                    ts.Values.Count > 0 ? ts.Values[ts.Values.Count - 1]  : null);

                // The first provider that returns any data fills the series directly.
                if (ts.Values.Count == 0)
                    foreach (TimeSeriesValue value in dataToJoin)
                        ts.AddSeriesValue(new TimeSeriesValue(value.Instant, value.Value));
                else
                {
                    // Later providers only add values strictly before the current first instant or
                    // strictly after the current last one, so values already gathered from
                    // higher-priority providers are never replaced. For example, with a series
                    // from 06:00 to 18:00 and a provider returning 00:00 to 24:00 hourly, 00:00 to
                    // 05:00 go in front and 19:00 to 24:00 are appended.
                    var dataBelow = dataToJoin.Where(obj => obj.Instant < ts.Values[0].Instant).ToList();
                    var dataAbove = dataToJoin.Where(obj => obj.Instant > ts.Values[ts.Values.Count - 1].Instant).ToList();

                    // j counts up from 0 so the block inserted at the front keeps the order of
                    // dataToJoin.
                    int j = 0;
                    foreach (TimeSeriesValue value in dataBelow)
                    {
                        ts.InsertSeriesValue(j, new TimeSeriesValue(value.Instant, value.Value));
                        j++;
                    }

                    foreach (TimeSeriesValue value in dataAbove)
                        ts.AddSeriesValue(new TimeSeriesValue(value.Instant, value.Value));
                }

                // The search stops only when the first value is at or before the run start and the
                // last value is at or after the run end.
                if (ts.Values.Count > 0 && ts.Values[0].Instant <= Run.StartInstant &&
                    ts.Values[ts.Values.Count - 1].Instant >= Run.EndInstant)
                    found = true;

                i++;
            }

            if (found)
            {
                // Only MOHID_Land and MOHID_Water write the file; the other model types still
                // return an empty string, meaning success, without writing anything.
                switch (boundaryCondition.Domain.ModelType)
                {
                    case ModelDomain.ModelTypes.MOHID_Land:
                    case ModelDomain.ModelTypes.MOHID_Water:
                        MOHIDTimeSeriesReader.WriteTimeSeries(ts.ToString(), ts.Location as GeoAPI.Geometries.IPoint,
                            ts.Parameter, boundaryCondition.Domain.Name, ts.Values, boundaryCondition.TargetFile);
                        break;
                    case ModelDomain.ModelTypes.Drifter:
                        break;
                    case ModelDomain.ModelTypes.FARFIELD:
                        break;
                    case ModelDomain.ModelTypes.MOHID_2D_Water:
                        break;
                    case ModelDomain.ModelTypes.MOHID_2D_Land:
                        break;
                    case ModelDomain.ModelTypes.LagrangianOilSpill:
                        break;
                    default:
                        break;
                }

                ts = null;
                return string.Empty ;
            }
            else
            {
                // This message is returned when all providers together still leave part of the run
                // window uncovered.
                return "Insuficient data for " + boundaryCondition.Domain.Name + "-" + boundaryCondition.ParameterName;
            }
        }

        private static String prepareHDFFile(BoundaryCondition boundaryCondition, ModelRun Run)
        {
            Boolean found = false;
            Int32 i = 0;
            // The scope stays open for the whole method so the DAL can be used for each field
            // provider.
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                // The domain's own grid is the target grid that every provider's data is brought
                // onto.
                GridData grid = new GridData(boundaryCondition.Domain.GridFile);
                IList<GridData> grids = new List<GridData>();

                while (!found && i < boundaryCondition.OrderedProviders.Count)
                {
                    if (boundaryCondition.OrderedProviders[i] is FieldBoundaryCondition)
                    {
                        FieldBoundaryCondition fbc = boundaryCondition.OrderedProviders[i] as FieldBoundaryCondition;
                        // The query window is widened by three hours on each side; a run from
                        // 00:00 to 24:00 asks for datasets from 21:00 the day before to 03:00 the
                        // day after.
                        IList<HDFDataSet> hdfDatasets =
                            dal.HDFDataset.
                                GetByModelDomainParameterAndTime(fbc.ModelDomain,
                                                                 fbc.BoundaryCondition.Parameter,
                                                                 Run.StartInstant.AddHours(-3), Run.EndInstant.AddHours(3));

                        foreach (HDFDataSet dataset in hdfDatasets)
                        {
                            using (GridBasedHDFFile file =
                                HDFFileHandler.LoadGridBasedHDFFile(dataset.HDFFile.Path, "/Results", true))
                            {
                                // Data is read with the file's first mapping element at index 0.
                                GridData tmp = file.GetGridData(dataset.FullDataSetPath,
                                                                file.MappingElements[0],
                                                                0);
                                GridData matrix = GridDataFactory.CreateBaseMatrix(grid, 0, 1);
                                // Each dataset is interpolated onto a base matrix built from the
                                // domain grid and stamped with the dataset's own instant.
                                GridData toStore = GridDataFactory.CreateFromGridDataByInterpolationIWD(matrix, tmp, 0.1, 0);
                                toStore.Instant = dataset.DataSetInstant;
                                grids.Add(toStore);
                            }
                        }
                        // Grids with the same instant are reduced to the first one added and the
                        // rest are sorted by time. Because earlier providers add their grids
                        // first, a higher-priority provider wins when instants coincide.
                        grids = grids.GroupBy(g => g.Instant).Select(g => g.First()).OrderBy(g => g.Instant).ToList();
                    }
                    else if (boundaryCondition.OrderedProviders[i] is ConstantValueFieldProvider)
                    {
                        ConstantValueFieldProvider cvfp = boundaryCondition.OrderedProviders[i] as ConstantValueFieldProvider;
                        // A constant provider makes two grids carrying cvfp.Value, stamped at the
                        // run start and the run end.
                        GridData tmp = GridDataFactory.CreateBaseMatrix(grid, -99, cvfp.Value);
                        GridData tmp2 = GridDataFactory.CreateBaseMatrix(grid, -99, cvfp.Value);
                        tmp.Instant = Run.StartInstant;
                        tmp2.Instant = Run.EndInstant;
                        if (grids.Count == 0)
                        {
                            grids.Add(tmp);
                            grids.Add(tmp2);
                        }
                        else
                        {
                            // When grids already exist, the constant grids are only added at the
                            // end that still falls short of the run window, which leaves existing
                            // data untouched.
                            if (grids[0].Instant > Run.StartInstant) grids.Insert(0, tmp);
                            if (grids[grids.Count - 1].Instant < Run.EndInstant) grids.Add(tmp2);
                        }
                    }
                    else if (boundaryCondition.OrderedProviders[i] is RemainLastValueFieldProvider)
                    {
                        // This provider extends the series by repeating a copy of the latest grid.
                        // It does nothing when no grid has been gathered yet.
                        RemainLastValueFieldProvider lastValueFieldProvider = boundaryCondition.OrderedProviders[i] as RemainLastValueFieldProvider;
                        if (grids.Count > 0)
                        {
                            GridData lastProperty = GridDataFactory.CopyGridData(grids[grids.Count - 1]);
                            // The copy is placed HoursToRemain after the last grid but never past
                            // the run end. For example, with the last grid at 18:00, 12 hours to
                            // remain and the run ending at 24:00, 30:00 is beyond the end, so the
                            // copy is set to 24:00. With 3 hours it lands at 21:00 and the loop
                            // keeps trying further providers.
                            if (Run.EndInstant < lastProperty.Instant.Value.AddHours(lastValueFieldProvider.HoursToRemain))
                                lastProperty.Instant = Run.EndInstant;
                            else 
                                lastProperty.Instant = lastProperty.Instant.Value.AddHours(
                                    lastValueFieldProvider.HoursToRemain);
                            grids.Add(lastProperty);
                        }
                    }
                    
                    // If there is a set that fills the gap between the begining of the run and the end of the run 
                    if (grids.Count > 0 && grids[0].Instant <= Run.StartInstant && grids[grids.Count - 1].Instant >= Run.EndInstant)
                        found = true;

                    i++;
                }

                if (found)
                {
                    // As with time series, only MOHID_Land and MOHID_Water produce a file, and
                    // every other model type reports success without writing.
                    switch (boundaryCondition.Domain.ModelType)
                    {
                        case ModelDomain.ModelTypes.MOHID_Land:
                        case ModelDomain.ModelTypes.MOHID_Water:
                            HDFFileHandler.WriteGridBasedHDFFile(boundaryCondition.TargetFile, boundaryCondition.Parameter, grids, null);
                            break;
                        case ModelDomain.ModelTypes.Drifter:
                            break;
                        case ModelDomain.ModelTypes.FARFIELD:
                            break;
                        case ModelDomain.ModelTypes.MOHID_2D_Water:
                            break;
                        case ModelDomain.ModelTypes.MOHID_2D_Land:
                            break;
                        case ModelDomain.ModelTypes.LagrangianOilSpill:
                            break;
                        case ModelDomain.ModelTypes.HFRadar:
                            break;
                        default:
                            break;
                    }

                    return  string.Empty;
                }
                else
                {
                    return "Insuficient data for " + boundaryCondition.Domain.Name + "-" + boundaryCondition.ParameterName;
                }
            }
        }

        private static String prepareImposedFile(BoundaryCondition boundaryCondition, ModelRun Run)
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                // Only the first entry of Providers is used here, not the priority-ordered list.
                FieldBoundaryCondition fbc = boundaryCondition.Providers[0] as FieldBoundaryCondition;
                ILog _Logger = LogManager.GetLogger(typeof(ModelHandler));
                _Logger.Info("Start preparing Field Boundary Condition File: " + fbc.BoundaryCondition.TargetFile);

                // Model runs of the provider's domain are looked up in the run window widened by
                // three hours on each side.
                IList<ModelRun> modelRuns = dal.ModelRun.GetByModelDomainAndInTimeWindow(
                    fbc.ModelDomain, Run.StartInstant.AddHours(-3), Run.EndInstant.AddHours(3));

                if (modelRuns.Count == 0)
                {
                    _Logger.Warn("Insuficient data for " + boundaryCondition.Domain.Name + "-" + boundaryCondition.ParameterName);
                    return "Insuficient data for " + boundaryCondition.Domain.Name + "-" + boundaryCondition.ParameterName;
                }

                // The last run in the list returned by the DAL is the one whose output is copied.
                ModelRun lastRun = modelRuns[modelRuns.Count - 1];
                _Logger.Info("Last Run ID: " + lastRun.ID);
                // If the chosen run has no matching HDF file this stays empty, and File.Copy then
                // throws. That exception is caught below and returned as text.
                string orginFile = "";

                // The target file name, compared case-insensitively, decides which of the last
                // run's HDF files is the source. SingleOrDefault throws if more than one of the
                // run's files matches, and that exception reaches the catch in
                // WriteBoundaryConditionFile.
                if (boundaryCondition.TargetFile.ToUpper().Contains("WATERPROPERTIES"))
                {
                    HDFFileInModelRun hFileInModelRun = lastRun.HDFFiles.Where(h => h.HDFFile.Path.ToUpper().Contains("WATERPROPERTIES")).SingleOrDefault();
                    if (hFileInModelRun != null)
                        orginFile = hFileInModelRun.HDFFile.Path;
                }
                else if (boundaryCondition.TargetFile.ToUpper().Contains("HYDRODYNAMIC"))
                {
                    HDFFileInModelRun hFileInModelRun = lastRun.HDFFiles.Where(h => h.HDFFile.Path.ToUpper().Contains("HYDRODYNAMIC")).SingleOrDefault();
                    if (hFileInModelRun != null)
                        orginFile = hFileInModelRun.HDFFile.Path;
                }
                else
                {
                    _Logger.Error("Invalid configuration. HDF File name must contain WATERPROPERTIES or HYDRODYNAMIC");
                    return "Invalid configuration. HDF File name must contain WATERPROPERTIES or HYDRODYNAMIC";
                }

                try
                {
                    _Logger.Info("Starting copying file " + orginFile + " to " + boundaryCondition.TargetFile);
                    // Any existing target file is overwritten.
                    File.Copy(orginFile, boundaryCondition.TargetFile, true);
                    _Logger.Info("Finished copying file " + orginFile + " to " + boundaryCondition.TargetFile);
                }
                catch (Exception e)
                {
                    _Logger.Error("Preparing Single HDF File", e);
                    return e.ToString();
                }
            }
            
            return String.Empty;
        }

        private static String prepareSingleInterpolatedFile(BoundaryCondition boundaryCondition, ModelRun Run)
        {

            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                // The boundary condition is reloaded by ID through this scope's DAL, and the
                // reloaded instance replaces the argument for the rest of the method.
                boundaryCondition = dal.BoundaryCondition.GetByID(boundaryCondition.ID);

                FieldBoundaryCondition fbc = boundaryCondition.Providers[0] as FieldBoundaryCondition;

                try
                {
                    // The token source is never cancelled and the Progress has no handler
                    // attached, so extraction and interpolation run to completion and nothing
                    // listens to their reports.
                    CancellationTokenSource cancelToken = new CancellationTokenSource();
                    Progress<Tuple<int, string>> progress = new Progress<Tuple<int, string>>();

                    // Data for the provider's domain over the run window is first extracted into a
                    // temporary file.
                    string originalFile = System.IO.Path.GetTempFileName();
                    ModelledHDFFileHandler.ExtractHdfFileFromDataBase(fbc.ModelDomain, Run.StartInstant, Run.EndInstant, originalFile, progress, cancelToken.Token);

                    // Interpolate the HDF File to the new Grids
                    HDFFileHandler.InterpolateHDFFileToNewGrid(originalFile, Run.ModelDomain.GridFile, boundaryCondition.TargetFile, GridDataFactory.GridInterpolationMethods.MIN, progress, cancelToken.Token, null);

                    // The temporary file is removed only after both steps have finished.
                    File.Delete(originalFile);
                }
                catch (Exception e)
                {
                    ILog logger = LogManager.GetLogger(typeof(ModelHandler));
                    logger.Error("Preparing HDF File with more then 1 file", e);
                    return e.ToString();
                }
            }

            return String.Empty;

        }

        #endregion

        #region Probabilistic Oil Mapping
        
        /// <summary>
        /// Run Lagrangian Oil Spill model and treats the results to produce new output files with the Probabilistic Oil Mapping Results.
        /// </summary>
        /// <param name="modelFileDictionary">Input files for the lagrangian oil spill model</param>
        /// <param name="modelInputFileName">Input file for the lagrangian oil spill model</param>
        /// <param name="workingDirectory">Working directory of the simulation</param>
        /// <param name="pathToLagrangianResults">Path to the lagrangian oil spill results HDF file</param>
        /// <param name="minArrivialTimeFile">Path to the Minimum Arrival Time Output file</param>
        /// <param name="probabilityFile">Path to the Probability Output file</param>
        public static void RunProbablisticOilMapping(IDictionary<String, String> modelFileDictionary, String modelInputFileName, String workingDirectory, String pathToLagrangianResults, 
            String minArrivialTimeFile, String minBeachingTimeFile, String flagFile, String probabilityFile,
            IList<WindCaracteristicPeriod> windCaracteristicPeriods, Simulation simulation, Project project,
            IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            // One arrival grid and one beaching grid are collected for each wind period whose
            // model run succeeds. Periods that fail add nothing.
            IList<GridData> arrivilaTimes = new List<GridData>();
            IList<GridData> beachingTimes = new List<GridData>();

            foreach (var wcp in windCaracteristicPeriods)
            {
                //Extract HDF files from database
                progress.Report(new Tuple<int, string>(10, wcp + ": HDFFiles"));
                // Forcing is extracted from one day before to one day after each period.
                ModelledHDFFileHandler.ExtractHdfFilesFromDataBase(modelFileDictionary, wcp.StartInstant.AddDays(-1), wcp.EndInstant.AddDays(1), progress, cts);
                //Set up Input File
                using (EnterData enterData = new EnterData(modelInputFileName, FileAccess.ReadWrite, true))
                {
                    // START and END in the model input file are overwritten for every period
                    // before the run.
                    enterData.SetData("START", wcp.StartInstant);
                    enterData.SetData("END", wcp.EndInstant);
                    enterData.Save();
                }

                //Run lagrangian oil spill model
                progress.Report(new Tuple<int, string>(50, wcp + ": Running"));
                INumericalModel model;
                using (ISessionScope sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    IStudioDAL studioDal = new StudioDAL(sessionScope);

                    // Simulation and project are reloaded in each period's session, and execution
                    // is prepared again before the model is resolved.
                    simulation = studioDal.Simulation.GetByID(simulation.ID);
                    project = studioDal.Project.GetByID(project.ID);

                    SolutionHandler.PrepareProjectExecution(sessionScope, simulation, false, false);
                    // Get the model engine of the proper simulation model
                    model = SolutionHandler.GetModelByName(project.NumericalModelName);

                    // Set the default engine to the one defined in the project
                    if (project.UseSpecificExecutable)
                        model.ModelEngine.Executable = project.Executable;
                    else
                        model.ModelEngine.Executable = model.DefaultExecutable;
                }
                
                // The engine runs after the session scope has been disposed, using the executable
                // chosen inside it.
                model.ModelEngine.ExecuteEngine(workingDirectory, 0);
                
                // if the model ran with success create minimum arrival time
                if (model.ModelEngine.ExitStatus == ModelEngineExitStatus.Success)
                {
                    progress.Report(new Tuple<int, string>(90, wcp + ": Integrating"));

                    // Only the latest dataset of each kind is taken from the results file, and
                    // both are read with the first mapping element whose name does not contain
                    // "open", ignoring case.
                    using (GridBasedHDFFile lagrangianResults = HDFFileHandler.LoadGridBasedHDFFile(pathToLagrangianResults, "/Results", true))
                    {
                        // Gets the arrival times property
                        var arrivalTimeHDFGridData = lagrangianResults.HDFDataSets.Where(x => x.Parameter.Name.Contains("Arrival Time")).OrderBy(x => x.DataSetInstant).Last();
                        var beachingTimeHDFGridData = lagrangianResults.HDFDataSets.Where(x => x.Parameter.Name.Contains("Beaching Time")).OrderBy(x => x.DataSetInstant).Last();

                        // make sure to collect the last property which is the total result
                        arrivilaTimes.Add(lagrangianResults.GetGridData(arrivalTimeHDFGridData.FullDataSetPath, lagrangianResults.MappingElements.First(x => !x.ToLower().Contains("open"))));
                        beachingTimes.Add(lagrangianResults.GetGridData(beachingTimeHDFGridData.FullDataSetPath, lagrangianResults.MappingElements.First(x => !x.ToLower().Contains("open")))); 
                    }
                }
            }

            // The maps are written only when at least one period succeeded; otherwise no output
            // file is created.
            if (arrivilaTimes.Count > 0)
            {
                var minArrivalTimeGridData = GridDataHandler.MinimumValuesFromList(arrivilaTimes);
                minArrivalTimeGridData.SaveAs(minArrivialTimeFile);

                GridDataHandler.FlagForValuesDifferentZero(minArrivalTimeGridData).SaveAs(flagFile);
                GridDataHandler.ProbabilityFromList(arrivilaTimes).SaveAs(probabilityFile);

                var minBeachingTimeGridData = GridDataHandler.MinimumValuesFromList(beachingTimes);
                minBeachingTimeGridData.SaveAs(minBeachingTimeFile);
            }
        }

        /// <summary>
        /// The oil mapping run of the oil mapping tool. For each wind period the forcing of the domains of
        /// modelFileDictionary (domain name, file) is extracted from the database from a day before to a day after
        /// the period (for the ocean domains, SEA, the same days of hydroStartTimeYear when cyclicOceanData), the
        /// ocean forcing interpolated onto the project's bathymetry (DTMFile) when interpolateOcean, and START and
        /// END of the model input file set to the period. In process the project's model runs for each period and a
        /// probabilistic run writes the four maps from the periods' arrival and beaching times as the run above; a
        /// deterministic run leaves its results in the lagrangian results file. Run externally, period n's inputs
        /// are kept with the suffix "_n" and the batch file RunOilMapping (.bat, .sh off Windows) in the working
        /// directory puts them in place, runs the model and keeps the arrival and beaching times it exports
        /// (EXPORT_ARRIVAL_BEACH_TIMES) as OilArrivalTimes_1.dat.n / OilBeachingTimes_1.dat.n in Run&lt;SimulationID&gt;
        /// of the results folder, where PostProcessProbOilMapping reads them; executeBatchFile runs it now.
        /// </summary>
        public static void RunProbablisticOilMapping(IDictionary<String, String> modelFileDictionary, String modelInputFileName, String workingDirectory, String pathToLagrangianResults,
            String minArrivialTimeFile, String minBeachingTimeFile, String flagFile, String probabilityFile,
            IList<WindCaracteristicPeriod> windCaracteristicPeriods, Simulation simulation, Project project,
            IProgress<Tuple<int, string>> progress, bool isProbabilistic, bool runExternally, bool executeBatchFile,
            bool cyclicOceanData, int hydroStartTimeYear, bool interpolateOcean, CancellationToken cts)
        {
            IList<GridData> arrivalTimes = new List<GridData>();
            IList<GridData> beachingTimes = new List<GridData>();
            // The platform is detected from the directory separator, and that choice drives the
            // copy command, the cd syntax, the script extension and the shell used.
            bool windows = Path.DirectorySeparatorChar == '\\';
            string copy = windows ? "copy /Y " : "cp -f ";
            var batch = new List<string>();
            // The model is resolved only once, in the first period's session, and that same
            // instance is reused for every later period.
            INumericalModel model = null;
            string bathymetry = null, resultsFolder = null;
            // n is the 1-based index of the period and is used both for the "_n" file suffixes and
            // for the ".n" result names.
            int n = 0;

            foreach (var wcp in windCaracteristicPeriods)
            {
                // Cancellation returns at once, so neither the batch file nor the maps are
                // written.
                if (cts.IsCancellationRequested) return;
                n++;
                progress.Report(new Tuple<int, string>(10, wcp + ": HDFFiles"));
                using (ISessionScope sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    var operationalDal = new OperationalDAL(sessionScope);
                    IStudioDAL studioDal = new StudioDAL(sessionScope);
                    simulation = studioDal.Simulation.GetByID(simulation.ID);
                    project = studioDal.Project.GetByID(project.ID);
                    // The bathymetry path is resolved on the first period that has a DTMFile, with
                    // a relative path taken from workingDirectory.
                    if (bathymetry == null && !String.IsNullOrEmpty(project.DTMFile))
                        bathymetry = Path.IsPathRooted(project.DTMFile) ? project.DTMFile : Path.Combine(workingDirectory, project.DTMFile);
                    // This is recomputed on every period, and the value from the last period is
                    // the folder created and used after the loop.
                    resultsFolder = Path.Combine(project.ResDirectory, "Run" + simulation.SimulationID);

                    foreach (var element in modelFileDictionary)
                    {
                        var domain = operationalDal.ModelDomain.GetByName(element.Key);
                        // A domain counts as ocean when its type is SEA or the enum's default
                        // value.
                        bool ocean = domain.ModelType == ModelDomain.ModelTypes.SEA || domain.ModelType == default(ModelDomain.ModelTypes);
                        DateTime start = wcp.StartInstant.AddDays(-1), end = wcp.EndInstant.AddDays(1);
                        if (ocean && cyclicOceanData)
                        {
                            // Each end of the window is shifted on its own to hydroStartTimeYear
                            // while keeping its month and day. For example, a start four years
                            // after hydroStartTimeYear gets AddYears(-4).
                            start = start.AddYears(hydroStartTimeYear - start.Year);
                            end = end.AddYears(hydroStartTimeYear - end.Year);
                        }
                        // Run externally, each period writes its forcing to a suffixed copy so
                        // that earlier periods' files are not overwritten.
                        string target = runExternally ? Suffixed(element.Value, n) : element.Value;
                        // Interpolation onto the bathymetry happens only for ocean domains when a
                        // DTMFile was found. Otherwise the extracted data is written to the target
                        // as it is.
                        if (ocean && interpolateOcean && bathymetry != null)
                        {
                            string extracted = Path.GetTempFileName();
                            ModelledHDFFileHandler.ExtractHdfFileFromDataBase(domain, start, end, extracted, progress, cts);
                            HDFFileHandler.InterpolateHDFFileToNewGrid(extracted, bathymetry, target, GridDataFactory.GridInterpolationMethods.MIN, progress, cts, null);
                            File.Delete(extracted);
                        }
                        else
                            ModelledHDFFileHandler.ExtractHdfFileFromDataBase(domain, start, end, target, progress, cts);
                        if (runExternally)
                            batch.Add(copy + "\"" + target + "\" \"" + element.Value + "\"");
                    }

                    if (model == null)
                    {
                        SolutionHandler.PrepareProjectExecution(sessionScope, simulation, false, false);
                        model = SolutionHandler.GetModelByName(project.NumericalModelName);
                        model.ModelEngine.Executable = project.UseSpecificExecutable ? project.Executable : model.DefaultExecutable;
                    }
                }

                // Run externally, the input file is copied to a suffixed version and only that
                // copy is edited, so the original keeps its own START and END.
                string inputFile = runExternally ? Suffixed(modelInputFileName, n) : modelInputFileName;
                if (runExternally)
                    File.Copy(modelInputFileName, inputFile, true);
                using (EnterData enterData = new EnterData(inputFile, FileAccess.ReadWrite, true))
                {
                    enterData.SetData("START", wcp.StartInstant);
                    enterData.SetData("END", wcp.EndInstant);
                    enterData.Save();
                }

                if (runExternally)
                {
                    // For each period the script puts the input file in place, runs the
                    // executable, and saves both result files into resultsFolder with ".n"
                    // appended.
                    batch.Add(copy + "\"" + inputFile + "\" \"" + modelInputFileName + "\"");
                    batch.Add("\"" + model.ModelEngine.Executable + "\"");
                    foreach (var name in new[] { "OilArrivalTimes_1.dat", "OilBeachingTimes_1.dat" })
                        batch.Add(copy + "\"" + Path.Combine(project.ResDirectory, name) + "\" \"" + Path.Combine(resultsFolder, name + "." + n) + "\"");
                    // Nothing runs in process when running externally; each period only adds its
                    // lines to the script.
                    continue;
                }

                progress.Report(new Tuple<int, string>(50, wcp + ": Running"));
                model.ModelEngine.ExecuteEngine(workingDirectory, 0);
                // A failed run and a deterministic run both skip collecting grids, so only
                // successful probabilistic runs feed the maps.
                if (model.ModelEngine.ExitStatus != ModelEngineExitStatus.Success || !isProbabilistic)
                    continue;

                progress.Report(new Tuple<int, string>(90, wcp + ": Integrating"));
                using (GridBasedHDFFile lagrangianResults = HDFFileHandler.LoadGridBasedHDFFile(pathToLagrangianResults, "/Results", true))
                {
                    var arrival = lagrangianResults.HDFDataSets.Where(x => x.Parameter.Name.Contains("Arrival Time")).OrderBy(x => x.DataSetInstant).Last();
                    var beaching = lagrangianResults.HDFDataSets.Where(x => x.Parameter.Name.Contains("Beaching Time")).OrderBy(x => x.DataSetInstant).Last();
                    // Both grids are read with the first mapping element whose name, ignoring
                    // case, does not contain "open".
                    string mapping = lagrangianResults.MappingElements.First(x => !x.ToLower().Contains("open"));
                    arrivalTimes.Add(lagrangianResults.GetGridData(arrival.FullDataSetPath, mapping));
                    beachingTimes.Add(lagrangianResults.GetGridData(beaching.FullDataSetPath, mapping));
                }
            }

            if (runExternally)
            {
                // resultsFolder is created before the script runs so its copy commands have a
                // destination.
                Directory.CreateDirectory(resultsFolder);
                // The cd line goes first so every later command runs in the working directory.
                batch.Insert(0, windows ? "cd /d \"" + workingDirectory + "\"" : "cd \"" + workingDirectory + "\"");
                string batchFile = Path.Combine(workingDirectory, windows ? "RunOilMapping.bat" : "RunOilMapping.sh");
                File.WriteAllLines(batchFile, batch);
                if (executeBatchFile)
                {
                    progress.Report(new Tuple<int, string>(50, "Running " + batchFile));
                    // The script is run through cmd.exe /c or /bin/sh with the working directory
                    // set, and the call blocks until the script exits.
                    using (var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(windows ? "cmd.exe" : "/bin/sh", (windows ? "/c \"" : "\"") + batchFile + "\"") { UseShellExecute = false, WorkingDirectory = workingDirectory }))
                        process.WaitForExit();
                }
            }
            else if (arrivalTimes.Count > 0)
                WriteOilMappingResults(arrivalTimes, beachingTimes, minArrivialTimeFile, minBeachingTimeFile, flagFile, probabilityFile);
        }

        /// <summary>
        /// The four maps of a probabilistic oil mapping from arrival and beaching times files of runs made
        /// elsewhere (grid data files, one per run, the arrival and beaching files of a run in the same order).
        /// </summary>
        public static void PostProcessProbOilMapping(IList<string> arrivalTimesFiles, IList<string> beachingTimesFiles,
            String minArrivialTimeFile, String minBeachingTimeFile, String flagFile, String probabilityFile,
            IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            var arrivalTimes = new List<GridData>();
            var beachingTimes = new List<GridData>();
            // The loop runs over the arrival files, and the beaching file at the same index is
            // read alongside, so beachingTimesFiles needs at least as many entries.
            for (int i = 0; i < arrivalTimesFiles.Count; i++)
            {
                // Cancellation returns before any map is written.
                if (cts.IsCancellationRequested) return;
                // Progress is an integer percentage of the files read so far; for example, i = 1
                // of 4 reports 25.
                progress.Report(new Tuple<int, string>(100 * i / arrivalTimesFiles.Count, "Reading " + Path.GetFileName(arrivalTimesFiles[i])));
                arrivalTimes.Add(new GridData(arrivalTimesFiles[i]));
                beachingTimes.Add(new GridData(beachingTimesFiles[i]));
            }
            progress.Report(new Tuple<int, string>(100, "Integrating"));
            WriteOilMappingResults(arrivalTimes, beachingTimes, minArrivialTimeFile, minBeachingTimeFile, flagFile, probabilityFile);
        }

        private static void WriteOilMappingResults(IList<GridData> arrivalTimes, IList<GridData> beachingTimes,
            String minArrivialTimeFile, String minBeachingTimeFile, String flagFile, String probabilityFile)
        {
            // The minimum arrival grid is saved and also used to derive the flag grid. The
            // probability grid uses the full list of arrival grids, and the beaching list only
            // produces its minimum grid.
            var minArrivalTimeGridData = GridDataHandler.MinimumValuesFromList(arrivalTimes);
            minArrivalTimeGridData.SaveAs(minArrivialTimeFile);
            GridDataHandler.FlagForValuesDifferentZero(minArrivalTimeGridData).SaveAs(flagFile);
            GridDataHandler.ProbabilityFromList(arrivalTimes).SaveAs(probabilityFile);
            GridDataHandler.MinimumValuesFromList(beachingTimes).SaveAs(minBeachingTimeFile);
        }

        /// <summary>The file name with "_n" before its extension.</summary>
        private static string Suffixed(string fileName, int n)
        {
            // The suffix goes before the extension, and the file stays in the same directory; for
            // example, "Sea.hdf5" with n = 2 becomes "Sea_2.hdf5".
            return Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + "_" + n + Path.GetExtension(fileName));
        }

        #endregion
    }
}
