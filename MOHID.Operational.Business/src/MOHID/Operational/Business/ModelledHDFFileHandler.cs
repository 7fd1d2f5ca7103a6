/*
 * Loads gridded model result files into the database as model runs and dataset records, extracts
 * station time series from them, and reads stored datasets back out as time series or new result
 * files. Insertion finds or creates the run for the file's time window in one session, then takes
 * a shared static lock and, in a second session, replaces overlapping datasets, resolves
 * parameters by name, attaches the file to the run and removes files and runs left empty. The read
 * paths query dataset records for a domain and interval, open each referenced file once, and read
 * values per dataset in time order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using MonitoringStationTypes = CalviNor.Shared.Domain.MonitoringStation.MonitoringStationTypes;
using CalviNor.Utils;
using CalviNor.Utils.HDF;
using Common.Logging;
using GeoAPI.Geometries;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using System.IO;
using System.Threading;

namespace MOHID.Operational.Business
{
    /// <summary>
    /// Handles modeled HDF files into the framework, be them T or 3D Grid based or Network based
    /// </summary>
    public static class ModelledHDFFileHandler
    {
        /// <summary>
        /// Shared by every call to InsertHDFFileIntoDB, so the write phase of concurrent
        /// insertions, including the empty-file cleanup, runs one at a time.
        /// </summary>
        private static readonly object padlock = new object();


        /// <summary>
        /// Inserts each file in order and reports progress after each one, so with 4 files the
        /// reports are 25, 50, 75 and 100 percent. An empty list reports nothing.
        /// </summary>
        public static void InsertHdfFilesIntoDb(IList<string> fileNames, ModelDomain modelDomain, TimeSpan spinUp, bool extractTimeSeries, IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            // Kept as doubles so the division below is not integer division, which would give 0
            // for every file but the last.
            double report = 0;
            double filesCount = fileNames.Count;

            foreach (var fileName in fileNames)
            {
                // InsertHDFFileIntoDB logs and swallows its own errors, so one bad file does not
                // stop the remaining files.
                InsertHDFFileIntoDB(fileName, modelDomain, spinUp);
                if (extractTimeSeries) ExtractTimeseriesIntoDB(fileName, modelDomain, spinUp);

                report++;
                progress.Report(new Tuple<int, string>(Convert.ToInt32((report / filesCount) * 100), Path.GetFileName(fileName)));

                // Cancellation is checked only after a file is fully inserted and reported, so a
                // file in progress is never left half done by this loop.
                if (cts.IsCancellationRequested)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Inserts a L3D hdf into the database
        /// </summary>
        public static void InsertHDFFileIntoDB(string fileName, ModelDomain modelDomain, TimeSpan spinUpPeriod)
        {
            try
            {
                // The file stays open through both sessions, since its datasets are filtered,
                // re-parented and saved below.
                using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(fileName, "/Results", true))
                {
                    IOperationalDAL operationalDAL;
                    ModelRun newRun = null;
                    using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                    {

                        operationalDAL = new OperationalDAL(scope);
                        // Reloads the domain in this session so that adding a run to it and saving
                        // it work on an attached object.
                        modelDomain = operationalDAL.ModelDomain.GetByID(modelDomain.ID);

                        // Reuses a run already stored for this domain and the file's exact start
                        // and final instants; otherwise a new run is created with the given
                        // spin-up and saved through its domain.
                        newRun = operationalDAL.ModelRun.GetByModelDomainAndTimeWindow(modelDomain, hdf.StartInstant,
                            hdf.FinalInstant);
                        if (newRun == null)
                        {
                            newRun = new ModelRun()
                            {
                                StartInstant = hdf.StartInstant,
                                EndInstant = hdf.FinalInstant,
                                SpinUpPeriod = spinUpPeriod
                            };
                            modelDomain.AddModelRun(newRun);
                            scope.Save(modelDomain);
                        }
                    }

                    bool lockTaken = false;
                    try
                    {
                        // The run lookup above stays outside the lock; only the replace-and-attach
                        // work below is serialized.
                        Monitor.Enter(padlock, ref lockTaken);

                        //operational stuff
                        using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                        {
                            operationalDAL = new OperationalDAL(scope);
                            var sharedDAL = new SharedDAL(scope);

                            // Reattaches the run loaded or created in the first session to this
                            // new session before it is changed and saved.
                            scope.Reconnect(newRun);

                            // Keeps only datasets at or after the run's ValidStartInstant and
                            // orders them by instant.
                            hdf.HDFDataSets = hdf.HDFDataSets.Where(obj => obj.DataSetInstant >= newRun.ValidStartInstant && obj.DataSetInstant <= DateTime.MaxValue)
                                .OrderBy(obj => obj.DataSetInstant).ToList();

                            // Stored datasets of the same domain inside the run's valid window are
                            // candidates for replacement.
                            var datasets = operationalDAL.HDFDataset.GetByModelDomainAndTime(newRun.ModelDomain, newRun.ValidStartInstant, newRun.EndInstant);

                            foreach (var ds in datasets)
                            {
                                // A stored dataset is dropped from its file only when the incoming
                                // file has the same instant and parameter name, so re-inserting a
                                // file replaces its own datasets and leaves other parameters at
                                // those instants alone.
                                if (hdf.HDFDataSets.Any(x => x.DataSetInstant == ds.DataSetInstant &&
                                                             x.Parameter.Name == ds.Parameter.Name))
                                {
                                    ds.HDFFile.RemoveHDFDataSet(ds);
                                    scope.SaveOrUpdate(ds.HDFFile);
                                }
                            }

                            // Parameters with ID 0 have no stored record yet; they are passed,
                            // without duplicates, to the parameter list update before the lookup
                            // by name below.
                            ParameterManager.Instance.UpdateParameterList(scope,
                                hdf.HDFDataSets.Where(x => x.Parameter.ID == 0)
                                    .Select(x => x.Parameter)
                                    .Distinct()
                                    .ToList());

                            //getting parameters by name form the Interfaces DB
                            foreach (var parameterList in hdf.HDFDataSets.GroupBy(x => x.Parameter.Name))
                            {
                                // Each group of datasets sharing a parameter name is pointed at
                                // the single stored parameter of that name, so all datasets
                                // reference the same persisted instance.
                                var parameter = sharedDAL.Parameter.GetByName(parameterList.Key);
                                if (parameter != null)
                                {
                                    foreach (var dataSet in parameterList)
                                    {
                                        dataSet.Parameter = parameter;
                                    }
                                }
                                else
                                {
                                    //current database doesn't have parameter.. will not put dataset into database's hdf
                                    foreach (var dataSet in parameterList)
                                    {
                                        dataSet.Parameter = null;
                                    }
                                }
                            }


                            // Datasets whose parameter name is not found in the database are
                            // dropped here, so they are never stored.
                            hdf.HDFDataSets = hdf.HDFDataSets.Where(x => x.Parameter != null).ToList();

                            // A file already indexed under the same path gets the new datasets
                            // appended; otherwise a new link between the run and this file is
                            // created.
                            var existingFile = operationalDAL.HDFFile.GetByPath(hdf.Path);
                            if (existingFile == null)
                            {
                                var newHdf = new HDFFileInModelRun(newRun, hdf);
                                newRun.AddHDFFileToModelRun(newHdf);
                            }
                            else
                            {
                                foreach (var dataSet in hdf.HDFDataSets)
                                {
                                    existingFile.AddHDFDataSet(dataSet);
                                }
                            }

                            scope.SaveOrUpdate(newRun);
                        }

                        // Runs while still holding the lock and after the save, so files emptied
                        // by the replacement step above are deleted along with runs that no longer
                        // have any file.
                        CleanEmptyHDFFilesAndModelRuns();
                    }
                    finally
                    {
                        if (lockTaken)
                            Monitor.Exit(padlock);
                    }
                }
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(typeof(ModelledHDFFileHandler));
                logger.Error("Error Opening HDF File " + fileName, ex);
            }
        }

        /// <summary>
        /// Deletes indexed files that hold no datasets, together with their links to runs, and then
        /// deletes runs that have no files left.
        /// </summary>
        public static void CleanEmptyHDFFilesAndModelRuns()
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var operationalDAL = new OperationalDAL(scope);

                foreach (var hdf in operationalDAL.HDFFileInModelRun.GetAllQueryable().Where(x => x.HDFFile.HDFDataSets.Count == 0))
                {
                    // The file is deleted first and then its link to the run.
                    scope.Delete(hdf.HDFFile);
                    scope.Delete(hdf);
                }
                // Flushes the file deletions before the run query, so runs whose last file was
                // just removed are found by the count of zero files.
                scope.Flush();

                foreach (var modelrun in operationalDAL.ModelRun.GetAllQueryable().Where(x => x.HDFFiles.Count == 0))
                {
                    scope.Delete(modelrun);
                }
                scope.Flush();

            }
        }

        /// <summary>
        /// For each station of the type chosen by the domain's model type that lies on the file's
        /// grid, builds one series per parameter in the file and hands it to TimeSeriesHandler
        /// together with the spin-up.
        /// </summary>
        public static void ExtractTimeseriesIntoDB(string hdfFileName, ModelDomain domain, TimeSpan spinUp)
        {
            // Model types not listed in the switch keep this default station type.
            var stationType = MonitoringStationTypes.AdjacentStations;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(scope);
                var operationalDAL = new OperationalDAL(scope);

                domain = operationalDAL.ModelDomain.GetByID(domain.ID);
                //Only have this for modeldomains which have monior stations -> make sure that in the end tree no station will be missed
                switch ((ModelDomain.ModelTypes)domain.ModelType)
                {
                    case ModelDomain.ModelTypes.MohidLand1D:
                        stationType = MonitoringStationTypes.RiverStations;
                        break;
                    case ModelDomain.ModelTypes.MohidLand2D:
                        stationType = MonitoringStationTypes.WaterLevel;
                        break;
                    case ModelDomain.ModelTypes.MohidLandSWAT:
                        stationType = MonitoringStationTypes.Rain;
                        break;
                    case ModelDomain.ModelTypes.MohidWaterWaveModel:
                        stationType = MonitoringStationTypes.Rain;
                        break;
                    case ModelDomain.ModelTypes.MohidWater1D:
                        stationType = MonitoringStationTypes.Meteo;
                        break;
                    case ModelDomain.ModelTypes.MohidWater2D:
                        stationType = MonitoringStationTypes.WaterProperties;
                        break;
                    case ModelDomain.ModelTypes.MohidWater3D:
                        // Both 3D model types return here, so no series are extracted for them.
                        return;
                    case ModelDomain.ModelTypes.Mohid3DGeneric:
                        return;
                    case ModelDomain.ModelTypes.MohidLand3D:
                        stationType = MonitoringStationTypes.WaterProperties;
                        break;
                    case ModelDomain.ModelTypes.MohidLandfillsModel:
                        stationType = MonitoringStationTypes.WaterProperties;
                        break;
                }

                var stations = sharedDAL.MonitoringStation.GetByType(stationType);
                // With no stations of the chosen type, the file is never opened.
                if (stations.Count > 0)
                {
                    try
                    {
                        using (var hdfFile = HDFFileHandler.LoadGridBasedHDFFile(hdfFileName, "/Results", true))
                        {
                            foreach (var station in stations)
                            {
                                var gridpoint = hdfFile.Grid.GetGridPoint(station.Location as IPoint);
                                // Stations whose location has no grid point in the file are
                                // skipped.
                                if (gridpoint == null) continue;

                                foreach (var parameter in hdfFile.ParameterInFile)
                                {
                                    var ts = new TimeSeries(parameter, station.Location as IPoint, domain.Name);
                                    foreach (var dataSet in hdfFile.GetDataSetByParameter(parameter))
                                    {
                                        var gridData = hdfFile.GetGridData(dataSet.FullDataSetPath,
                                            hdfFile.MappingElements[0], 1);
                                        ts.AddSeriesValue(new TimeSeriesValue(dataSet.DataSetInstant,
                                            gridData.Values[gridpoint.I, gridpoint.J]));
                                    }
                                    TimeSeriesHandler.BestTimeSeriesToDataBase(scope, station, ts, spinUp);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        var logger = LogManager.GetLogger(typeof(ModelledHDFFileHandler));
                        logger.Fatal("Error extracting time series", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one series per parameter to the given station, filled with the stored values of the
        /// domain between the two instants at the given location.
        /// </summary>
        public static void FillMonitoringStationFromHdf(MonitoringStation station, ModelDomain domain, IPoint localization, DateTime startInstant, DateTime endInstant, IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var operationalDAL = new OperationalDAL(scope);

                // Each file referenced by the matching datasets is opened once here and disposed
                // at the end, instead of once per dataset.
                var dataSetsInInterval = operationalDAL.HDFDataset.GetByModelDomainAndTime(domain, startInstant, endInstant);

                IList<GridBasedHDFFile> hdfFiles = new List<GridBasedHDFFile>();
                foreach (var file in dataSetsInInterval.Select(x => x.HDFFile).Distinct())
                    hdfFiles.Add(HDFFileHandler.LoadGridBasedHDFFile(file.Path, "/Results", true));


                double report = 0;
                // Progress is counted per dataset, so 10 datasets give steps of 10 percent across
                // all parameters together.
                double filesCount = dataSetsInInterval.Count;

                var parametersInList = from parameter in dataSetsInInterval
                                       group parameter by parameter.Parameter;
                // Resolved once from the grid of the first dataset read and then reused for every
                // later dataset and parameter.
                GridPoint gridPoint = null;

                foreach (var parameterFromList in parametersInList)
                {
                    // Each series is added to the station before it is filled, so a series stays
                    // on the station even when cancellation stops it early or no point of the grid
                    // matches.
                    var timeSeries = new TimeSeries(parameterFromList.Key, TimeSeries.TimeSeriesTypes.StationTimeSeries) { ModelDomainName = domain.Name };

                    station.AddTimeSeries(timeSeries);

                    foreach (var hdfDataSet in parameterFromList.OrderBy(x => x.DataSetInstant))
                    {
                        // Matched by path against the files opened above; every dataset's file was
                        // opened there, so exactly one match exists.
                        var hdf = hdfFiles.Single(x => x.Path == hdfDataSet.HDFFile.Path);

                        if (hdfDataSet.Rank == 2)
                        {
                            var gridDataFile = hdf.GetGridData(hdfDataSet.FullDataSetPath, hdf.MappingElements[0]);

                            if (gridDataFile == null)
                            {
                                if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                            }

                            if (gridPoint == null)
                                gridPoint = gridDataFile.Grid.GetGridPoint(localization);

                            // When the location lies outside the grid, no values are added for any
                            // parameter.
                            if (gridPoint != null)
                                timeSeries.AddSeriesValue(new TimeSeriesValue(hdfDataSet.DataSetInstant,
                                    gridDataFile.Values[gridPoint.I, gridPoint.J]));
                        }
                        else if (hdfDataSet.Rank == 3)
                        {
                            var gridDataFile = hdf.GetGridData3D(hdfDataSet.FullDataSetPath,
                                hdf.MappingElements3D[0]);

                            if (gridPoint == null)
                                gridPoint = gridDataFile.Grid.GetGridPoint(localization);

                            if (gridPoint != null)
                                timeSeries.AddSeriesValue(new TimeSeriesValue(hdfDataSet.DataSetInstant, 
                                    gridDataFile.Values[gridPoint.I, gridPoint.J, hdf.NumberOfLayers - 1]));
                        }
                        report++;
                        progress.Report(new Tuple<int, string>(Convert.ToInt32((report / filesCount) * 100), hdfDataSet.FullDataSetPath));

                        // This break only leaves the inner loop; the check below then leaves the
                        // parameter loop.
                        if (cts.IsCancellationRequested)
                        {
                            break;
                        }

                    }

                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }
                }
                // Opened files are disposed after all parameters are read, inside the session
                // scope.
                foreach (var hdf in hdfFiles) hdf.Dispose();
            }
        }

        /// <summary>
        /// Writes the stored datasets of a domain and interval into one new file, each parameter's
        /// datasets numbered from 1 in time order. parameterNames, when given, keeps only those parameters.
        /// </summary>
        public static void ExtractHdfFileFromDataBase(ModelDomain domain, DateTime startInstant, DateTime endInstant, string newFileName, IProgress<Tuple<int, string>> progress, CancellationToken cts, IList<string> parameterNames = null)
        {
            HDFWriter hdfWriter = null;

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var operationalDAL = new OperationalDAL(scope);

                var dataSetsInInterval = operationalDAL.HDFDataset.GetByModelDomainAndTime(domain, startInstant, endInstant);
                // Filtering by name happens in memory on the already loaded list.
                if (parameterNames != null) dataSetsInInterval = dataSetsInInterval.Where(x => parameterNames.Contains(x.Parameter.Name)).ToList();

                double report = 0;
                double filesCount = dataSetsInInterval.Count;

                // Every file that contributes a dataset is opened once and looked up again by path
                // for each dataset.
                IList<GridBasedHDFFile> hdfFiles = new List<GridBasedHDFFile>();
                foreach (var file in dataSetsInInterval.Select(x => x.HDFFile).Distinct())
                    hdfFiles.Add(HDFFileHandler.LoadGridBasedHDFFile(file.Path, "/Results", true));

                var parametersInList = from parameter in dataSetsInInterval
                                       group parameter by parameter.Parameter;


                foreach (var list in parametersInList)
                {
                    // The numbering restarts at 1 for each parameter, so two parameters with three
                    // instants each are both written as 1, 2 and 3.
                    var index = 1;
                    foreach (var hdfDataSet in list.OrderBy(x => x.DataSetInstant))
                    {
                        var hdf = hdfFiles.Single(x => x.Path == hdfDataSet.HDFFile.Path);

                        if (hdfDataSet.Rank == 2)
                        {
                            var gridDataFile = hdf.GetGridData(hdfDataSet.FullDataSetPath, hdf.MappingElements[0]);
                            // The grid read from the source file is stamped with the stored
                            // instant of the dataset before it is written.
                            gridDataFile.Instant = hdfDataSet.DataSetInstant;

                            if (hdfWriter == null) //needs to be here because we need the grid
                                hdfWriter = HDFFileHandler.StartHDFFileWriter(hdf.Path, newFileName);

                            HDFFileHandler.AddGridDataToGridBaseHDFFile(hdfWriter, gridDataFile, list.Key, index);
                        }
                        else if (hdfDataSet.Rank == 3)
                        {
                            var gridDataFile = hdf.GetGridData3D(hdfDataSet.FullDataSetPath,
                                hdf.MappingElements3D[0]);

                            gridDataFile.Instant = hdfDataSet.DataSetInstant;

                            if (hdfWriter == null) //needs to be here because we need the grid
                                hdfWriter = HDFFileHandler.StartHDFFileWriter(hdf.Path, newFileName);

                            HDFFileHandler.AddGridData3DToGridBaseHDFFile(hdfWriter, gridDataFile, list.Key, index);
                        }
                        // The index, the progress count and the cancellation check advance for
                        // every dataset, including ones of a rank other than 2 or 3, which are not
                        // written.
                        index++;
                        report++;

                        progress.Report(new Tuple<int, string>(Convert.ToInt32((report / filesCount) * 100), hdfDataSet.FullDataSetPath));

                        if (cts.IsCancellationRequested)
                        {
                            break;
                        }
                    }

                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }
                }
                // The source files are disposed before the writer is closed, and the writer is
                // closed after the session scope has ended.
                foreach (var hdf in hdfFiles) hdf.Dispose();
            }
            if (hdfWriter != null)
            {
                HDFFileHandler.CloseWriter(hdfWriter);
                hdfWriter = null;
            }
        }

        /// <summary>
        /// Null entries in the parameter list are dropped and the rest are matched by name, so this
        /// overload behaves like passing their names.
        /// </summary>
        public static void ExtractHdfFileFromDataBase(ModelDomain domain, DateTime startInstant, DateTime endInstant, string newFileName, IProgress<Tuple<int, string>> progress, CancellationToken cts, IList<Parameter> parameters)
        {
            ExtractHdfFileFromDataBase(domain, startInstant, endInstant, newFileName, progress, cts, parameters.Where(x => x != null).Select(x => x.Name).ToList());
        }

        /// <summary>
        /// Looks the domain up by name in its own session and exports all its parameters for the
        /// interval.
        /// </summary>
        public static void ExtractHdfFileFromDataBase(string modelDomainName, DateTime startInstant, DateTime endInstant, string newFileName, IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var operationalDAL = new OperationalDAL(scope);
                var domain = operationalDAL.ModelDomain.GetByName(modelDomainName);

                ExtractHdfFileFromDataBase(domain, startInstant, endInstant, newFileName, progress, cts);
            }
        }

        /// <summary>
        /// Each key is a domain name and its value the output file for that domain. The same
        /// progress sink and token are passed to each export, so the percentage starts again for
        /// every domain.
        /// </summary>
        public static void ExtractHdfFilesFromDataBase(IDictionary<string, string> modelFileDictionary, DateTime startInstant, DateTime endInstant, IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            foreach (var element in modelFileDictionary)
                ExtractHdfFileFromDataBase(element.Key, startInstant, endInstant, element.Value, progress, cts);
        }


        [Obsolete("Use InsertHDFFileIntoDB instead")]
        public static void InsertNetworkBasedHDFFileIntoDB(ISessionScope sc, string fileName, ModelRun mr)
        {
            using (var hdf = HDFFileHandler.LoadNetworkBasedHDFFile(fileName, "/Results", true))
            {
                InsertHDFFileIntoDB_Old(sc, hdf, mr);
            }
        }

        [Obsolete("Use InsertHDFFileIntoDB instead")]
        public static void InsertGridBasedHDFFileIntoDB(ISessionScope sc, string fileName, ModelRun mr)
        {
            using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(fileName, "/Results", true))
            {
                InsertHDFFileIntoDB_Old(sc, hdf, mr);
            }
        }

        /// <summary>
        /// Unlike InsertHDFFileIntoDB, every stored dataset of the domain in the run's valid window
        /// is removed, whatever its parameter. No parameter is resolved by name, no lock is taken,
        /// and empty files and runs are not cleaned up.
        /// </summary>
        private static void InsertHDFFileIntoDB_Old(ISessionScope sc, HDFFile hdfFile, ModelRun run)
        {
            var operationalDAL = new OperationalDAL(sc);

            var datasets = operationalDAL.HDFDataset.GetByModelDomainAndTime(run.ModelDomain, run.ValidStartInstant,
                run.EndInstant);

            foreach (var ds in datasets)
            {
                ds.HDFFile.RemoveHDFDataSet(ds);
                sc.SaveOrUpdate(ds.HDFFile);
            }

            // Keeps only datasets at or after the run's ValidStartInstant, in time order, as the
            // newer insertion does.
            hdfFile.HDFDataSets = hdfFile.HDFDataSets.Where(obj => obj.DataSetInstant >= run.ValidStartInstant && obj.DataSetInstant <= DateTime.MaxValue)
                .OrderBy(obj => obj.DataSetInstant).ToList();


            var existingFile = operationalDAL.HDFFile.GetByPath(hdfFile.Path);
            if (existingFile == null)
            {
                var newHdf = new HDFFileInModelRun(run, hdfFile);
                run.AddHDFFileToModelRun(newHdf);
            }
            else
            {
                foreach (var dataSet in hdfFile.HDFDataSets)
                {
                    existingFile.AddHDFDataSet(dataSet);
                }
            }

            // Saves through the caller's session; committing it is left to the caller.
            sc.SaveOrUpdate(run);
        }

        /// <summary>
        /// Returns null when the domain or the parameter is null or no stored dataset matches;
        /// otherwise the grid is read from the file on disk.
        /// </summary>
        public static GridData GetModelGridData(IOperationalDAL operationalDAL, ModelDomain modelDomain, Parameter parameter, DateTime dateTime)
        {
            HDFDataSet dataset = null;
            if (modelDomain != null && parameter != null)
            {
                dataset = operationalDAL.HDFDataset.GetHDFDataSet(modelDomain, parameter, dateTime, true);
            }

            if (dataset != null)
            {
                // The file is disposed as the return leaves the using block, so the grid returned
                // is read before the file is closed.
                using (var hdfFile = HDFFileHandler.LoadGridBasedHDFFile(dataset.HDFFile.Path, "/Results", true))
                {
                    return hdfFile.GetGridData(dataset.FullDataSetPath, hdfFile.MappingElements[0], hdfFile.NumberOfLayers);
                }

            }

            return null;
        }

        /// <summary>
        /// Deletes each file linked to the domain's runs, then the domain itself, all within the
        /// caller's session, which commits the deletes.
        /// </summary>
        public static void RemoveModelDomain(ISessionScope scope, ModelDomain modelDomain)
        {
            IOperationalDAL operationalDAL = new OperationalDAL(scope);
            var list = operationalDAL.HDFFileInModelRun.GetByModelDomain(modelDomain);
            foreach (var element in list)
                scope.Delete(element.HDFFile);
            scope.Delete(modelDomain);
        }

        /// <summary>
        /// The stored datasets of the domain of this name, in time order; empty if there is no such domain.
        /// </summary>
        public static IList<HDFDataSet> GetDataSetsByModelDomain(string modelDomainName)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var operationalDAL = new OperationalDAL(scope);
                var domain = operationalDAL.ModelDomain.GetByName(modelDomainName);
                // The list is returned from inside the using block, so it is built before the
                // session scope ends.
                return domain == null ? new List<HDFDataSet>() : operationalDAL.HDFDataset.GetByModelDomain(domain);
            }
        }

        /// <summary>
        /// The stored datasets of the domain and the parameter of these names, in time order.
        /// </summary>
        public static IList<HDFDataSet> GetDataSetsByModelDomainAndParameter(string modelDomainName, string parameterName)
        {
            // Loads every dataset of the domain and then filters by parameter name in memory.
            return GetDataSetsByModelDomain(modelDomainName).Where(x => x.Parameter.Name == parameterName).ToList();
        }

        /// <summary>
        /// The path of the indexed file that holds the dataset, read in a session of its own; null if the dataset is gone.
        /// </summary>
        public static string GetFileNameOfFromDataSet(HDFDataSet dataSet)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                // Reloads the dataset by its ID in a new session, so the object passed in only
                // needs a valid ID.
                var stored = new OperationalDAL(scope).HDFDataset.GetByID(dataSet.ID);
                return stored == null ? null : stored.HDFFile.Path;
            }
        }
    }
}
