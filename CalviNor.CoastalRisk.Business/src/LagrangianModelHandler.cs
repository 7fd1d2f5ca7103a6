/*
 * Prepares and runs one MOHID Water Lagrangian simulation from vehicle positions stored for a
 * start instant, then archives the results and inputs. The run writes Model_1.dat with the time
 * window, then builds Lagrangian_1.dat from the Lagrangian_x.dat template with one origin block
 * per vehicle. It empties res/Run1, runs the engine in the exe folder and zips the output into the
 * backup folder. A failure while preparing files stops the run before the model starts. A model
 * failure is only logged, and backups still follow. Progress is reported as a percentage and a
 * message at each stage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using CalviNor.Models.Base;
using CalviNor.Models.MohidWater.NumericalModel;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.VehicleTracking.Business;
using Common.Logging;
using GeoAPI.Geometries;
using Grid = CalviNor.Shared.Domain.Grid;

namespace CalviNor.CoastalRisk.Business
{
    /// <remarks>Lagrangian model handler</remarks>
    public static class LagrangianModelHandler
    {
        /// <summary>
        /// Runs the model
        /// </summary>
        /// <param name="startInstant">The instant A.I.S signal was acquired</param>
        /// <param name="configuration">The configuration.</param>
        /// <param name="progress">The progress.</param>
        /// <param name="cts">The cts.</param>
        public static void RunModelFromDataBase(DateTime startInstant, Configuration configuration,
            IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            var folder = Path.Combine(configuration.WorkingModelRootDirectory, "data");
            var exeDir = Path.Combine(configuration.WorkingModelRootDirectory, "exe");
            var resultFolder = Path.Combine(configuration.WorkingModelRootDirectory, "res");
            var log = LogManager.GetLogger(typeof (LagrangianModelHandler));
            log.Debug("* Lagrangian Model Handler: Setting up files!");
            progress.Report(new Tuple<int, string>(10, "Creating model data file"));
            // Minutes and seconds are dropped: 14:37:12 becomes 14:00:00. With a run time of 48
            // hours the model ends at 14:00 two days later.
            var startNearestHour = new DateTime(startInstant.Year, startInstant.Month, startInstant.Day, startInstant.Hour, 0, 0);
            //Create the Model Files
            try
            {
                // If this step fails the method returns silently, so no later progress report,
                // including 100, is sent.
                createModelDataFile(startNearestHour, startNearestHour.AddHours(configuration.LagrangianRunTimeInHours), folder);
            }
            catch (Exception ex)
            {
                log.Debug("Lagrangian Model Handler: Failure creating initial data file (ex: Batimemtria).", ex);
                return;
            }
            progress.Report(new Tuple<int, string>(10, "Creating Lagrangian data file"));
            try
            {
                // Vehicle positions are read for the rounded hour, not the exact acquisition
                // instant.
                createLagrangianFile(startNearestHour, folder, configuration);
            }
            catch (Exception ex)
            {
                log.Debug("Lagrangian Model Handler: Failure creating lagrangian data file (ex: Batimemtria).", ex);
                return;
            }     
            //Create/Empty the Results folder
            try
            {
                // CreateDirectory does nothing for an existing folder, so ClearDirectory always
                // gets an existing Run1 folder.
                if (!File.Exists(Path.Combine(resultFolder, "Run1"))) Directory.CreateDirectory(Path.Combine(resultFolder, "Run1"));
                FileHandler.ClearDirectory(Path.Combine(resultFolder, "Run1"));
            }
            catch (Exception ex)
            {
                log.Debug("Lagrangian Model Handler: Failure creating/empty the folder 'Run1': "+ Path.Combine(resultFolder, "Run1"), ex);
                return;
            }   
            progress.Report(new Tuple<int, string>(20, "Setting up model"));
            //Call the model
            var modelEngine = new MohidWaterEngine(Path.Combine(configuration.WorkingModelRootDirectory, configuration.MohidExecutableFileName));
            progress.Report(new Tuple<int, string>(30, "Running model"));
            log.Debug("* Lagrangian Model Handler - Running Model: Start!");
            try
            {
                // After this block, backup runs whatever the exit status or exception, so partial
                // results can still be archived.
                modelEngine.ExecuteEngine(exeDir);
                if (modelEngine.ExitStatus == ModelEngineExitStatus.Success) { log.Debug("* Lagrangian Model Handler - Running Model: Complete!\n"); ; }
                else log.Error("* Lagrangian Model Handler - Running Model: complete without success!!! : " + modelEngine.ExitStatus + "\n");
            }
            catch (Exception ex)
            {
                log.Error("* Lagrangian Model Handler - Running Model: Failed! : " + modelEngine.ExitStatus + "\n", ex);
            }

            //Backup Results
            progress.Report(new Tuple<int, string>(90, "Storing results"));
            //Create if not exist the backup directory
            string backupDir = configuration.UseCustomStorageDirectory ? configuration.CustomStorageDirectory : Path.Combine(configuration.ModelRootDirectory, "Operational");
            // When the backup folder cannot be created the method ends here, so neither archive is
            // written and 100 is not reported.
            if (!Directory.Exists(backupDir))
            {
                try
                {
                    Directory.CreateDirectory(backupDir);
                }
                catch (Exception)
                {
                    log.Error("* Lagrangian Model Handler - ZIP File: Error creating Directory : " + backupDir + "\n");
                    return;
                }
            }
            //Backup Results
            if (configuration.SaveBackupResultFiles)
            {
                // The archive name uses the exact startInstant, not the rounded hour.
                string fileName = CoastalRiskHandler.CreateUniqueZipFileName(backupDir, "Result_Files_", startInstant);
                try
                {
                    var fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                    string fileFilter = @"\.hdf5$;\.tro$;-Hydrodynamic_1;-WaterProperties_1;-Atmosphere_1";
                    // SharpZipLib filters are ';'-separated regular expressions where a leading
                    // '-' excludes: .hdf5 and .tro files are kept unless their names contain one
                    // of the three excluded parts.
                    fastZip.CreateZip(fileName, resultFolder, true, fileFilter);
                }
                catch (Exception ex)
                {
                    log.Error("* Lagrangian Model Handler - ZIP File: Error generating ZIP FILE - Results : " + fileName + "\n", ex);
                }
            }
            //Backup Input files
            if (configuration.SaveBackupInputFiles)
            {
                string fileName = CoastalRiskHandler.CreateUniqueZipFileName(backupDir, "Input_Files_", startInstant);
                try
                {
                    var fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                    string fileFilter = @"-res;-Operational;-ModelRuns";//Exclude files
                    // The empty file filter takes every file, and the fifth argument is a
                    // directory filter that leaves out folders matching res, Operational or
                    // ModelRuns.
                    fastZip.CreateZip(fileName, configuration.WorkingModelRootDirectory, true, "", fileFilter);
                }
                catch (Exception ex)
                {
                    log.Error("* Lagrangian Model Handler - ZIP File: Error generating ZIP FILE - Initial Files : " + fileName + "\n", ex);
                }
            }
            progress.Report(new Tuple<int, string>(100, "Model finished"));
        }

        /// <summary>
        /// Only the START and END keywords are rewritten; the rest of Model_1.dat stays as it is.
        /// The using block disposes the file after saving.
        /// </summary>
        private static void createModelDataFile(DateTime startInstant, DateTime finalInstant, string dataDirectory)
        {
            using (var modelDat = new EnterData(Path.Combine(dataDirectory, "Model_1.dat"), FileAccess.ReadWrite, true))
            {
                modelDat.SetData("START", startInstant);
                modelDat.SetData("END", finalInstant);
                modelDat.Save();
            }
        }

        private static void createLagrangianFile(DateTime startInstant, string dataDirectory, Configuration configuration)
        {
            // Vehicle positions are gathered for startInstant with a ten-minute span.
            var vehicles = new VehiclesAtInstantView(startInstant,TimeSpan.FromMinutes(10));
            var gridData = new GridData(Path.Combine(configuration.WorkingModelRootDirectory, configuration.ModelGridDataFileName));
            var edr = new EnterData(Path.Combine(dataDirectory, "Lagrangian_x.dat"), FileAccess.Read, true);
            var edw = new EnterData(Path.Combine(dataDirectory, "Lagrangian_1.dat"), FileAccess.Write, true);

            //Write in worked file - All general keywords;
            var listBGK = new List<string>();
            // The general keywords block of the template is copied unchanged between its own
            // markers.
            edr.GetDataBlock("<BeginGeneralKeywords>", "<EndGeneralKeywords>", ref listBGK);
            edw.WriteLine("<BeginGeneralKeywords>");
            foreach (var item in listBGK) edw.WriteLine(item);
            edw.WriteLine("<EndGeneralKeywords>");
            edw.WriteLine("");

            var listOrigin = new List<string>();
            edr.GetDataBlock("<BeginOrigin>", "<EndOrigin>", ref listOrigin);
            foreach (var ves in vehicles.VehiclesPositions)
            {
                // Vehicles outside the grid envelope get no origin, so with no vehicle inside the
                // output has only the general keywords.
                if (gridData.Grid.Envelope.Contains(ves.GeoPosition.Coordinate))
                {
                    var position = ves.GeoPosition;
                    GridPoint gridPoint = gridData.Grid.GetGridPoint(position);
                    GridDataPoint gridDataPoint = gridData.GetGridDataPoint(gridPoint);
                    // Positions that fall on a boundary grid point are skipped.
                    if (GridDataHandler.GridPointOnBoundary(gridData.Grid, gridPoint)) continue;
                    if (gridDataPoint.Value < configuration.MinWaterDepth)
                    {

                        // A point shallower than MinWaterDepth is moved to the centre of the
                        // nearest mapped point strictly deeper than it. If no such point exists,
                        // First throws and the caller stops the run. A depth exactly equal to the
                        // minimum is neither moved nor a target.
                        position = gridData.MappedGridDataPoints.Where(x => x.Value > configuration.MinWaterDepth).OrderBy(x => x.CenterPoint.Distance(position)).First().CenterPoint;
                    }
                    edw.WriteLine("");
                    edw.WriteLine("<BeginOrigin>");
                    // Each template line is copied except the three keywords whose values depend
                    // on the vehicle. Coordinates use six decimals, an invariant dot separator and
                    // two spaces between values, for example "-8.123456  41.500000".
                    foreach (string line in listOrigin)
                    {
                        //Write the name of the file
                        if (line.Trim().StartsWith("ORIGIN_NAME"))
                            edw.WriteLine("ORIGIN_NAME", ves.Vehicle.UniqueIdentification);
                        else if (line.Trim().StartsWith("POSITION_COORDINATES"))
                            edw.WriteLine("POSITION_COORDINATES", position.X.ToString("F6", CultureInfo.InvariantCulture) + "  " + position.Y.ToString("F6", CultureInfo.InvariantCulture));
                        else if (line.Trim().StartsWith("OIL_TIMESERIE"))
                            edw.WriteLine("OIL_TIMESERIE",ves.Vehicle.UniqueIdentification);
                        else
                            edw.WriteLine(line);
                    }
                    edw.WriteLine("<EndOrigin>");
                    edw.WriteLine("");
                }
            }
            // Saving happens before disposal, so the origin blocks reach Lagrangian_1.dat.
            edw.Save();
            edr.Dispose();
            edw.Dispose();
        }
    }


}
