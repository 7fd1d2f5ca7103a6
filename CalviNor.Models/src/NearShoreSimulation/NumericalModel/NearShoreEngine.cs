/*
 * Runs a MOHID Water period as a chain of equal intervals coupled with SWAN. Each interval gets a
 * run folder with fresh data files and a path-rewritten nomfich, converts the previous interval's
 * MOHID currents and bottom to SWAN input, runs SWAN, feeds its waves to MOHID, runs MOHID and
 * stores the results under date-stamped names that the next interval looks up. Afterwards the
 * stamped files are merged per field into the results folder. Steps report errors as strings, and
 * later steps run only while none is set. PrepareRemoteRun repoints the shared nomfich field each
 * interval, and every helper reads it at call time.
 */
using CalviNor.Models.Base;
using CalviNor.Models.SWAN.NumericalModel;
using CalviNor.Utils;
using CalviNor.Utils.Progress;
using System;
using System.Diagnostics;
using System.IO;
using System.Diagnostics.Contracts;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Models.MohidWater.NumericalModel;
using System.Text;


namespace CalviNor.Models.NearShoreSimulation.NumericalModel
{
    public class NearShoreEngine : IModelEngine
    {
        #region Fields
        /// <summary>
        /// Temporary chain log, opened by OpenLog and closed and nulled by CloseLog. ModelLog takes
        /// a non-null value as the sign that a run is writing, and otherwise falls back to LogFile.
        /// </summary>
        private FileStream fileStream;

        /// <summary>
        /// Writes to fileStream. Every write happens inside lock (LOCKER), so it cannot interleave
        /// with ModelLog rewinding the same stream or with CloseLog disposing it.
        /// </summary>
        private StreamWriter streamWriter;

        /// <summary>
        /// Path of the nomfich file the helpers open. ExecuteEngine sets it to Nomfich.dat in
        /// workingDir. PrepareRemoteRun receives this field by ref and replaces it with the
        /// run-folder copy for each interval, so GetSimulationsDefinition and GetIfSimContinuous
        /// see the working-directory file while the later steps see the interval's copy.
        /// </summary>
        private string nomfich;
        /// <summary>
        /// Scratch lists that MergeResults clears and fills on each call; nothing else reads them.
        /// </summary>
        private IList<string> hdfFiles = new List<string>();
        private IList<string> timeSeriesFiles = new List<string>();

        /// <summary>
        /// Run folder of the current interval, overwritten by PrepareRemoteRun. Once the loop ends
        /// it names the last interval's folder, whose .fin files MergeResults copies to the results
        /// folder.
        /// </summary>
        private string remoteRunFolder;

        /// <summary>
        /// Single lock object shared by the log writes, ModelLog and CloseLog.
        /// </summary>
        private object LOCKER = new object();

        /// <summary>
        /// Path of NSSModelLog_&lt;id&gt; in workingDir. The chain writes here during the run, and
        /// CloseLog copies it over LogFile and then deletes it.
        /// </summary>
        private string tempLogFile;

        /// <summary>
        /// Set by ShutDownEngine and cleared when the main cycle starts. The loop tests it before
        /// each interval and after the SWAN and MOHID runs, then throws so the run ends through the
        /// catch block.
        /// </summary>
        private bool stopEngine;

        /// <summary>
        /// Engines of the child SWAN and MOHID models, kept so ShutDownEngine can read their
        /// ProcessID. ExecuteEngine assigns them through locals of the same names before it sets
        /// ProcessID to 1, so both are set whenever ShutDownEngine passes its ProcessID check.
        /// </summary>
        private IModelEngine swanEngine;
        private IModelEngine mohidEngine;
        #endregion
        #region Properties

        public IProgressStatus Status
        {
            get;
            set;
        }

        public string Executable
        {
            get;
            set;
        }

        public int ProcessID
        {
            get;
            set;
        }

        public bool PostProcessResults
        {
            get;
            set;
        }

        /// <summary>
        /// While the log is open, flushes the writer and reads the whole temporary log from the
        /// start under the lock. Once CloseLog has run, it returns the text of LogFile instead, and
        /// an empty string when neither exists.
        /// </summary>
        public string ModelLog
        {
            get
            {
                if (fileStream != null)
                {
                    string modelLog = string.Empty;

                    lock (LOCKER)
                    {
                        streamWriter.Flush();
                        // The reader is created over the shared fileStream and moved to position
                        // 0. Reading to the end leaves the position at the end, so later writes
                        // still append. Disposing this reader would close fileStream as well.
                        StreamReader reader = new StreamReader(fileStream)
                        {
                            BaseStream =
                            {
                                Position = 0
                            }
                        };

                        modelLog = reader.ReadToEnd();
                    }

                    return modelLog;
                }

                if (File.Exists(LogFile))
                {
                    return File.ReadAllText(LogFile);
                }

                return string.Empty;
            }
        }

        public ModelEngineExitStatus ExitStatus
        {
            get;
            private set;
        }

        public string LogFile
        {
            get;
            set;
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Only records the executable path and creates the progress status. The SWAN and MOHID
        /// engines are built inside ExecuteEngine from their own configuration files.
        /// </summary>
        public NearShoreEngine(string executable)
        {
            Executable = executable;

            Status = new ProgressStatus("Near Shore Simulator Model");
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Runs every interval in order and then merges. ExitStatus ends as NO_ERRORS on success,
        /// EXECUTION_FAILED when a step returned an error string, FILES_NOT_FOUND when workingDir
        /// is missing, and UNKNOWN_ERROR after an exception, including a stop request.
        /// </summary>
        public void ExecuteEngine(string workingDir, int simulationID)
        {
            // Reset before anything else. This keeps ShutDownEngine inactive until the main cycle
            // starts, and it means an exception thrown before the log opens still leaves
            // UNKNOWN_ERROR.
            ProcessID = 0;
            ExitStatus = ModelEngineExitStatus.UNKNOWN_ERROR;

            try
            {
                //Variables declaration
                string err = "";
                // LogFile is the final log path. The child engines run with the same workingDir
                // and simulationID. After each child run the chain appends the contents of this
                // path to its own log, and CloseLog later overwrites it.
                LogFile = Path.Combine(workingDir, "ModelLog_" + simulationID);
                tempLogFile = Path.Combine(workingDir, "NSSModelLog_" + simulationID);

                //Delete previously log files
                if (File.Exists(LogFile))
                {
                    File.Delete(LogFile);
                }

                if (File.Exists(tempLogFile))
                {
                    File.Delete(tempLogFile);
                }

                // Opened early, so that CloseLog in finally has a temporary log to copy to LogFile
                // on every path after this point.
                OpenLog();

                Status.HasPercentage = false;
                Status.TaskName = "Preparing";
                Status.PercentageCompleted = 0.0;

                if (!Directory.Exists(workingDir))
                {
                    ExitStatus = ModelEngineExitStatus.FILES_NOT_FOUND;
                    return;
                }

                // Results folder for this simulation, relative to workingDir with backslash
                // separators. An existing one is emptied because MergeResults later merges every
                // matching file in it, and leftovers of an earlier run with the same ID would be
                // merged too.
                string NSSRelativeFolder = Path.Combine("..\\res\\NSS", simulationID.ToString());
                if (Directory.Exists(Path.Combine(workingDir, NSSRelativeFolder)))
                {
                    FileHandler.ClearDirectory(Path.Combine(workingDir, NSSRelativeFolder));
                }
                else
                {
                    Directory.CreateDirectory(Path.Combine(workingDir, NSSRelativeFolder));
                    FileHandler.SetPermissionsInFolder(Path.Combine(workingDir, NSSRelativeFolder));
                }


                // Defaults for values the loop fills in. bathymetry keeps this workingDir path
                // unless ConvertMOHIDResultsToSWAN runs, which happens only for continuous
                // intervals. MergeResults reads it to decide the coordinate type.
                bool continuousSim = false;
                string swanHDFWaves = null;
                string mohidHDFCurrents = null;
                string mohidHDFBottom = null;
                string bathymetry = Path.Combine(workingDir, "Bathymetry.dat");
                DateTime simStartDate = DateTime.Now;
                DateTime simEndDate = DateTime.Now.AddDays(1.0);
                double newSimsTimeInterval = 0.0;
                IList<double> outputTimeHydro = new List<double>();
                IList<double> outputTimeSed = new List<double>();
                // Starts from the working directory's nomfich. GetSimulationsDefinition and the
                // first interval's GetIfSimContinuous read this file before PrepareRemoteRun
                // repoints the field.
                nomfich = Path.Combine(workingDir, "Nomfich.dat");

                lock (LOCKER)
                {
                    streamWriter.Write("Starting Near Shore Simulator...");
                }

                //Get OperationMode and Simulations dates
                int numberOfNewSims=0;
                // Reads START, END and SIM_INTERVAL and derives the interval count. When this
                // returns an error, the main cycle and the merge are skipped and the error goes
                // straight to the log.
                err = GetSimulationsDefinition(workingDir, out numberOfNewSims, out simStartDate, out simEndDate, out newSimsTimeInterval);

                Status.HasPercentage = true;
                Status.TaskName = "Running";
                Status.PercentageCompleted = 0.0;

                // The local variable hides the field of the same name; only its ModelEngine is
                // stored in the field. SWAN's own post-processing is turned off, and the chain
                // calls SWANUtils.ExecutePostProcessing itself after each SWAN run.
                INumericalModel swanEngine = new SWANModel();
                string swanConfig = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "SWAN.cfg");
                swanEngine.LoadConfiguration(swanConfig);
                swanEngine.ModelEngine.Executable = swanEngine.DefaultExecutable;
                swanEngine.ModelEngine.PostProcessResults = false;
                this.swanEngine = swanEngine.ModelEngine;

                // MOHID is configured the same way, from MOHID Water.cfg in the application
                // configuration folder.
                INumericalModel mohidEngine = new MohidWaterModel();
                string mohidConfig = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "MOHID Water.cfg");
                mohidEngine.LoadConfiguration(mohidConfig);
                mohidEngine.ModelEngine.Executable = mohidEngine.DefaultExecutable;
                this.mohidEngine = mohidEngine.ModelEngine;

                if (string.IsNullOrEmpty(err))
                {
                    // ProcessID 1 marks the chain as running, which is what ShutDownEngine tests.
                    // stopEngine is cleared so that a stop from an earlier run does not abort this
                    // one.
                    ProcessID = 1;
                    stopEngine = false;

                    // MAIN CYCLE
                    #region Main Cycle

                    for (int i = 0; i < numberOfNewSims; i++)
                    {
                        // A stop request becomes an exception. The catch block logs it and sets
                        // UNKNOWN_ERROR, and the merge is skipped.
                        if (stopEngine)
                        {
                            throw new Exception("Exiting");
                        }

                        lock (LOCKER)
                        {
                            streamWriter.Write("\n\nPreparing New Simulation... simulation " + (i + 1) + " of " + (numberOfNewSims));
                        }
                        // Example with SIM_INTERVAL 21600 and START at midnight: interval 1 runs
                        // 00:00 to 06:00, then each call shifts both dates by six hours, so
                        // interval 2 runs 06:00 to 12:00. The ref dates carry over between
                        // iterations.
                        SetSimulationDates(workingDir, simulationID, newSimsTimeInterval, i + 1, ref simStartDate, ref simEndDate);

                        if (string.IsNullOrEmpty(err))
                        {
                            // Only the first interval reads CONTINUOUS from the hydrodynamic data
                            // file. Every later interval starts from the state the previous one
                            // left.
                            if (i == 0)
                            {
                                continuousSim = GetIfSimContinuous(workingDir);
                            }
                            else
                            {
                                continuousSim = true;
                            }
                        }
                        #region Prepare MOHID Work Folder

                        // Prepare Remote Run Folder
                        err = PrepareRemoteRun(workingDir, simulationID, NSSRelativeFolder, simStartDate, ref nomfich, out remoteRunFolder, continuousSim, i +1);

                        #endregion
                        // Convert MOHID currents and bathymetry to SWAN Format
                        if (string.IsNullOrEmpty(err)&continuousSim)
                        {
                            // Reached only for continuous intervals. A non-continuous first
                            // interval gives SWAN no MOHID currents or bottom, and outputTimeHydro
                            // and outputTimeSed stay empty.
                            lock (LOCKER)
                            {
                                streamWriter.Write("\n\nConverting MOHID Currents and Bathymetry to SWAN format...");
                            }

                            // Looks for the MOHID HDF outputs stamped with the previous interval's
                            // start date, which is how CopyMOHIDSimResults named them; the first
                            // interval copies them from the run folder instead.
                            // ConvertMOHIDResultsToSWAN runs only when both files were found.
                            err = GetMOHIDCurrentsAndBottom(workingDir, simulationID, NSSRelativeFolder, i + 1, simStartDate, newSimsTimeInterval, out mohidHDFCurrents,out mohidHDFBottom);
                            if (string.IsNullOrEmpty(err))
                            {
                                err = ConvertMOHIDResultsToSWAN(workingDir, simulationID, mohidHDFCurrents, mohidHDFBottom, NSSRelativeFolder, simStartDate, simEndDate, out bathymetry, out outputTimeHydro, out outputTimeSed);
                            }
                            
                        }

                        if (string.IsNullOrEmpty(err))
                        {
                            lock (LOCKER)
                            {
                                streamWriter.Write("\n\nSetting Input/MOHID Currents and Bathymetry in SWAN...");
                            }
                            string newSwanDataFile="";
                            // Edits the run folder's SWAN data file for this interval and hands
                            // back its path.
                            err = SetSWANInput(workingDir, continuousSim, NSSRelativeFolder, simStartDate, simEndDate, outputTimeHydro, outputTimeSed, i+ 1, out newSwanDataFile);
                            if (string.IsNullOrEmpty(err))
                            {
                                // The edited file replaces SWAN.dat in workingDir, the directory
                                // the SWAN engine is then executed in.
                                File.Copy(newSwanDataFile, Path.Combine(workingDir, "SWAN.dat"), true);
                            }
                        }
                        // Run SWAN
                        if (string.IsNullOrEmpty(err))
                        {
                            lock (LOCKER)
                            {
                                streamWriter.Write("\n\nRunning SWAN...");
                            }

                            // Runs the child SWAN engine in the same working directory under the
                            // same simulation ID. Its ExitStatus decides whether the chain carries
                            // on.
                            swanEngine.ModelEngine.ExecuteEngine(workingDir, simulationID);

                            lock (LOCKER)
                            {
                                // Appends the text at LogFile to the chain log. LogFile was
                                // deleted at the start, so if nothing exists there now,
                                // ReadAllText throws and the run ends through the catch block.
                                streamWriter.Write("\n\n" + File.ReadAllText(LogFile));
                            }

                            if (swanEngine.ModelEngine.ExitStatus != ModelEngineExitStatus.NO_ERRORS)
                            {
                                err = "Error Running SWAN";
                            }
                        }

                        // Checked right after SWAN, so a stop issued while SWAN ran ends the chain
                        // before the conversions.
                        if (stopEngine)
                        {
                            throw new Exception("Exiting");
                        }

                        // Convert SWAN Results to MOHID Format
                        if (string.IsNullOrEmpty(err))
                        {
                            lock (LOCKER)
                            {
                                streamWriter.Write("\n\nConverting SWAN waves to MOHID format...");
                            }

                            // Calls SWAN post-processing for this interval, with the NSS folder as
                            // the results folder.
                            err = ConvertSWANResultsToMOHID(workingDir, simulationID, NSSRelativeFolder, simStartDate);
                        }

                        if (string.IsNullOrEmpty(err))
                        {
                            lock (LOCKER)
                            {
                                streamWriter.Write("\n\nSetting input/SWAN Waves in MOHID...");
                            }

                            // Set Input in MOHID
                            err = GetSWANWaves(workingDir, simulationID, NSSRelativeFolder, i + 1, simStartDate, out swanHDFWaves);
                            // SetMOHIDInput runs only after GetSWANWaves has found the SWAN HDF
                            // for this interval's start, and then points the MOHID wave blocks at
                            // that file.
                            if (string.IsNullOrEmpty(err))
                            {
                                err = SetMOHIDInput(workingDir, simulationID, swanHDFWaves, continuousSim, i+1, NSSRelativeFolder, simStartDate, simEndDate);
                            }

                            if (string.IsNullOrEmpty(err))
                            {
                                // The run folder's nomfich, whose paths point into the run folder,
                                // replaces the one in workingDir before MOHID runs there.
                                File.Copy(nomfich, Path.Combine(workingDir, "Nomfich.dat"), true);
                            }
                        }

                        // Run MOHID
                        if (string.IsNullOrEmpty(err))
                        {
                            lock (LOCKER)
                            {
                                streamWriter.Write("\n\nRunning MOHID Water...");
                            }

                            // Runs the child MOHID engine the same way as SWAN; any status other
                            // than NO_ERRORS becomes an error string.
                            mohidEngine.ModelEngine.ExecuteEngine(workingDir, simulationID);

                            lock (LOCKER)
                            {
                                streamWriter.Write("\n\n" + File.ReadAllText(LogFile));
                            }

                            if (mohidEngine.ModelEngine.ExitStatus != ModelEngineExitStatus.NO_ERRORS)
                            {
                                err = "Error Running MOHID Water";
                            }
                        }
                        if (stopEngine)
                        {
                            throw new Exception("Exiting");
                        }

                        // A failed step ends the loop with err set. This skips copying, the merge
                        // and any later intervals, and makes the final status EXECUTION_FAILED.
                        if (!string.IsNullOrEmpty(err))
                        {
                            break;
                        }

                        // Copy MOHID Results to resultsfolder
                        lock (LOCKER)
                        {
                            streamWriter.Write("\n\nCopying Simulation Results...");
                        }

                        // Stores this interval's MOHID outputs in the NSS folder under
                        // date-stamped names. The next interval's GetMOHIDCurrentsAndBottom and
                        // SetContinuousSimulation look them up by those names.
                        CopyMOHIDSimResults(workingDir, simulationID, NSSRelativeFolder, simStartDate, simEndDate, remoteRunFolder);

                        // Example: with 4 intervals, progress reads 25, 50, 75 and 100 percent;
                        // the merge step then sets it to 95.
                        Status.PercentageCompleted = Convert.ToDouble(i + 1) / Convert.ToDouble(numberOfNewSims) * 100.0;
                    }

                    #endregion

                    if (string.IsNullOrEmpty(err))
                    {
                        Status.HasPercentage = true;
                        Status.TaskName = "Merging Results";
                        Status.PercentageCompleted = 95.0;

                        lock (LOCKER)
                        {
                            streamWriter.Write("\n\nMerging All Simulation Results...");
                        }

                        // bathymetry comes from the last ConvertMOHIDResultsToSWAN call or from
                        // the workingDir default. remoteRunFolder names the last interval's run
                        // folder.
                        err = MergeResults(workingDir, simulationID, NSSRelativeFolder, bathymetry, remoteRunFolder);
                    }
                }

                if (string.IsNullOrEmpty(err))
                {
                    lock (LOCKER)
                    {
                        streamWriter.Write("\n\nSuccessfully finished NearShore Simulator");
                    }
                }
                else
                {
                    lock (LOCKER)
                    {
                        streamWriter.Write("\n\nError running NearShore Simulator: \n" + err);
                    }
                }

                // Progress is set to 100 whether or not a step failed.
                Status.PercentageCompleted = 100.0;
                ProcessID = 0;
                // A step that failed (err set) makes the run EXECUTION_FAILED; the error is also
                // written to the log.
                ExitStatus = string.IsNullOrEmpty(err) ? ModelEngineExitStatus.NO_ERRORS : ModelEngineExitStatus.EXECUTION_FAILED;
            }
            catch (System.Exception ex)
            {
                if (streamWriter != null)
                {
                    lock (LOCKER)
                    {
                        streamWriter.Write("\n\nUnkown error \n" + ex.Message);
                    }
                    
                    // ExitStatus is only set here when the log was opened; otherwise it keeps the
                    // UNKNOWN_ERROR set at the start.
                    ExitStatus = ModelEngineExitStatus.UNKNOWN_ERROR;
                }

                return;
            }
            finally
            {
                // Runs on every path through this method, including the early return and the
                // catch, so a temporary log that was created always ends up at LogFile.
                CloseLog();
            }


        }

        /// <summary>
        /// Reads SWAN_DAT from the current nomfich, which by now is the run folder's copy, and
        /// passes it to SWANUtils.ExecutePostProcessing. The NSS folder serves as both the results
        /// folder and the results subfolder, no MOHID waves output folder is given, and the
        /// utility's error string is returned unchanged.
        /// </summary>
        private string ConvertSWANResultsToMOHID(string workingDir, int simulationID, string NSSRelativeFolder, DateTime startDate)
        {
            string err = "";

            using (EnterData enterData = new EnterData(nomfich, FileAccess.Read, true))
            {
                string swanDataFile = "";
                enterData.GetData("SWAN_DAT", ref swanDataFile);

                string swanResultsFolder = Path.Combine(workingDir, NSSRelativeFolder);
                string mohidWavesOutputFolder = null;
                string swanResultsSubFolder = swanResultsFolder;
                // Example: simulation 7 gives 7_ followed by the interval start in yyyyMMdd.HHmmss
                // form.
                string outputSubFolder = simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss");

                err = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.ExecutePostProcessing(workingDir,simulationID,swanDataFile, swanResultsFolder,mohidWavesOutputFolder,swanResultsSubFolder,outputSubFolder);
            }
            return err;
        }

        /// <summary>
        /// Interval 1 keeps the START read from the model file and sets the end one interval later.
        /// Each later call moves both dates forward by simInterval seconds, so consecutive
        /// intervals share a boundary. workingDir and simulationID do not affect the result.
        /// </summary>
        private void SetSimulationDates(string workingDir, int simulationID, double simInterval, int simNumber, ref DateTime startDate, ref DateTime endDate)
        {
            if (simNumber == 1)
            {
                endDate = startDate.AddSeconds(simInterval);
                return;
            }
            
                startDate = startDate.AddSeconds(simInterval);
                endDate = endDate.AddSeconds(simInterval);             
        }

        /// <summary>
        /// Returns the paths of the MOHID hydrodynamic and sediment HDF files that hold the state
        /// at this interval's start, named with sourceDate. For later intervals these are the
        /// previous interval's copies made by CopyMOHIDSimResults; for the first they are copied
        /// from the run folder. When both files are missing, the sediment message replaces the
        /// hydrodynamic one.
        /// </summary>
        private string GetMOHIDCurrentsAndBottom(string workingDir, int simulationID, string NSSRelativeFolder, int simNumber, DateTime startDate, double simInterval, out string mohidHDFCurrents, out string mohidHDFBottom)
        {
            string err = "";

            string mohidHydrodynamicHDF = "";
            string mohidSedimentHDF = "";

            // Example: interval 2 starting at 06:00 with a 21600 s interval gives sourceDate
            // 00:00, the start date that interval 1's outputs were stamped with.
            DateTime sourceDate = startDate.AddSeconds(-simInterval);

            if (simNumber == 1)
            {
               using (EnterData nomfichData=new EnterData(nomfich, FileAccess.Read, true))
                {
                    int initialSimID = 0;
                    string mohidIniHydrodynamicFile = "";

                    nomfichData.GetData("IN_CNDI", ref mohidIniHydrodynamicFile);
                    if (!string.IsNullOrEmpty(mohidIniHydrodynamicFile))
                    {
                        // The previous simulation's ID is the text between the last underscore and
                        // the last dot of the IN_CNDI path, so Hydrodynamic_5.fin gives 5. A name
                        // without a number there makes Convert.ToInt32 throw, which ends the chain
                        // in ExecuteEngine's catch.
                        int strIndStart = mohidIniHydrodynamicFile.LastIndexOf("_");
                        int strIndEnd = mohidIniHydrodynamicFile.LastIndexOf(".");
                        initialSimID = Convert.ToInt32(mohidIniHydrodynamicFile.Substring(strIndStart + 1, strIndEnd - strIndStart - 1));
                        // The HDF file is expected next to the initial-condition file, with the
                        // same base name. PrepareRemoteRun copies Hydrodynamic_<prev>.hdf5 into
                        // that run folder.
                        mohidHydrodynamicHDF = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(mohidIniHydrodynamicFile), System.IO.Path.GetFileNameWithoutExtension(mohidIniHydrodynamicFile) + ".hdf5");
                    }

                    string mohidInitialSedimentFile = "";
                    nomfichData.GetData("SEDIMENT_INI", ref mohidInitialSedimentFile);
                    if(!string.IsNullOrEmpty(mohidInitialSedimentFile))
                    {
                        // Takes the directory of the hydrodynamic initial file and the base name
                        // of SEDIMENT_INI; the file looked for is that name with .hdf5.
                        mohidSedimentHDF = Path.Combine(Path.GetDirectoryName(mohidIniHydrodynamicFile), Path.GetFileNameWithoutExtension(mohidInitialSedimentFile) + ".hdf5");
                    }


                    // The copies are named with the previous simulation's ID rather than this one,
                    // under the same date-stamped scheme that later intervals use.
                    mohidHDFCurrents = Path.Combine(workingDir, NSSRelativeFolder, "Hydrodynamic_" + initialSimID + "_" + sourceDate.ToString("yyyyMMdd.HHmmss") + ".hdf5");
                    mohidHDFBottom = Path.Combine(workingDir, NSSRelativeFolder, "Sediment_" + initialSimID + "_" + sourceDate.ToString("yyyyMMdd.HHmmss") + ".hdf5");
                }

                if (File.Exists(mohidHydrodynamicHDF))
                {
                    File.Copy(mohidHydrodynamicHDF, mohidHDFCurrents, true);
                }
                else
                {
                    err = "Could not find original MOHID hydrodynamic file";
                }

                if (File.Exists(mohidSedimentHDF))
                {
                    File.Copy(mohidSedimentHDF, mohidHDFBottom, true);
                }
                else
                {
                    err = "Could not find original MOHID sediment file";
                }
            }
            else
            {
                // Later intervals copy nothing; they only check that the previous interval's
                // renamed outputs exist.
                mohidHDFCurrents = Path.Combine(workingDir, NSSRelativeFolder, "Hydrodynamic_" + simulationID + "_" + sourceDate.ToString("yyyyMMdd.HHmmss") + ".hdf5");
                mohidHDFBottom = Path.Combine(workingDir, NSSRelativeFolder, "Sediment_" + simulationID + "_" + sourceDate.ToString("yyyyMMdd.HHmmss") + ".hdf5");

                if (!File.Exists(mohidHDFCurrents))
                {
                    err = "Could not find original MOHID hydrodynamic file";
                }

                if (!File.Exists(mohidHDFBottom))
                {
                    err = "Could not find original MOHID sediment file";
                }
            }
            return err;

        }

        /// <summary>
        /// Builds the expected SWAN wave HDF path in the NSS folder from the simulation ID and
        /// interval start. Returns an error string when the file is absent; the path is returned
        /// either way.
        /// </summary>
        private string GetSWANWaves(string workingDir, int simulationID, string NSSRelativeFolder, int simNumber, DateTime startDate, out string swanHDFWaves)
        {
            string err = "";

            swanHDFWaves = Path.Combine(workingDir, NSSRelativeFolder, "SWAN_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".hdf5");

            if (!File.Exists(swanHDFWaves))
            {
                err = "Could not find original SWAN WAves";
            }

            return err;
        }

        /// <summary>
        /// Copies every data file ending in _&lt;id&gt;.dat from the sibling data folder into
        /// backupFolder, overwriting same-named files. backupFolder must already exist.
        /// </summary>
        private void SaveUserDataFiles(string workingDir,int simulationID,string backupFolder)
        {
            string dataFolder = Path.Combine(workingDir, "..\\data");

            string[] dataFiles = Directory.GetFiles(dataFolder, "*_" + simulationID + ".dat");

            foreach (string dataFile in dataFiles)
            {
                File.Copy(dataFile, Path.Combine(backupFolder, Path.GetFileName(dataFile)), true);
            }
        }

        /// <summary>
        /// Copies every file in backupFolder back to the sibling data folder, overwriting, then
        /// sets permissions on the backup folder and deletes it. Does nothing when backupFolder
        /// does not exist.
        /// </summary>
        private void RecoverUserDataFiles(string workingDir, string backupFolder)
        {
            if (Directory.Exists(backupFolder))
            {
                string[] dataFiles = Directory.GetFiles(backupFolder);

                foreach (string dataFile in dataFiles)
                {
                    File.Copy(dataFile, Path.Combine(workingDir, "..\\data", Path.GetFileName(dataFile)), true);
                }

                FileHandler.SetPermissionsInFolder(backupFolder);

                FileHandler.DeleteDirectory(backupFolder);
            }
        }

        /// <summary>
        /// Reads IN_MODEL from nomfich, then START, END and SIM_INTERVAL in seconds from that model
        /// file, and returns the interval count. When IN_MODEL is empty or its file is missing, no
        /// error is returned and the count stays zero, so the loop does nothing. Example: a 172800
        /// s span with SIM_INTERVAL 43200 gives 4 intervals, while 50000 leaves a remainder of
        /// 22800 and returns an error.
        /// </summary>
        private string GetSimulationsDefinition(string workingDir,out int numberOfNewSims,out DateTime startDate,out DateTime endDate,out double newSimsTimeInterval)
        {
            string err = "";
            numberOfNewSims = 0;
            newSimsTimeInterval = 0;
            startDate = DateTime.Now;
            endDate = DateTime.Now;

            // The local EnterData hides the field's name, hence this.nomfich for the path.
            using (EnterData nomfich = new EnterData(this.nomfich, FileAccess.Read, true))
            {
                string modelDataFile = "";
                
                nomfich.GetData("IN_MODEL", ref modelDataFile);

                if (!string.IsNullOrEmpty(modelDataFile) && File.Exists(modelDataFile))
                {
                    using (EnterData modelData = new EnterData(modelDataFile, FileAccess.Read, true))
                    {
                        modelData.GetData("START", ref startDate);
                        modelData.GetData("END", ref endDate);
                        // GetData reports whether the keyword was found; without SIM_INTERVAL the
                        // span cannot be split.
                        if(!modelData.GetData("SIM_INTERVAL",ref newSimsTimeInterval))
                        {
                            err="Not Found SIM_INTERVAL keyword in Model_X.dat file";
                            return err;
                        }

                        // A zero SIM_INTERVAL makes the remainder NaN, which is not equal to 0, so
                        // it is rejected here before the division.
                        if((endDate-startDate).TotalSeconds%newSimsTimeInterval !=0)
                        {
                            err="SIM_INTERVAL keyword needs to be a multiple of simulation span.";
                            return err;
                        }
                        numberOfNewSims = (int)((endDate - startDate).TotalSeconds / newSimsTimeInterval);
                    }
                }
            }
            return err;
        }

        /// <summary>
        /// Creates or truncates the temporary log with read/write sharing, so the file can be
        /// opened elsewhere while the chain writes. The writer uses the system default encoding.
        /// </summary>
        private void OpenLog()
        {
            fileStream = new FileStream(tempLogFile,FileMode.Create,FileAccess.ReadWrite,FileShare.ReadWrite);
            streamWriter = new StreamWriter(fileStream, Encoding.Default);
        }

        /// <summary>
        /// Under the lock, closes and nulls the writer and stream, which switches ModelLog over to
        /// LogFile. Then copies the temporary log over LogFile and deletes it. When the log never
        /// opened, only the file step runs and it finds nothing to copy.
        /// </summary>
        private void CloseLog()
        {
            if (streamWriter != null && fileStream != null)
            {
                lock (LOCKER)
                {
                    streamWriter.Close();
                    fileStream.Close();
                    streamWriter.Dispose();
                    fileStream.Dispose();
                    streamWriter = null;
                    fileStream = null;
                }
            }

            if (File.Exists(tempLogFile))
            {
                File.Copy(tempLogFile, LogFile, true);
                File.Delete(tempLogFile);
            }
        }

        /// <summary>
        /// Turns the MOHID inputs in the current nomfich into a restart of the previous interval.
        /// CONTINUOUS is set in the hydrodynamic, turbulence and sediment files, OLD is set in each
        /// property block of the water properties and interface sediment-water files, and every
        /// initial-condition key is pointed at a .fin file in the NSS folder. A missing file sets
        /// err, but the rest are still edited and nomfich is still saved, so only the last missing
        /// file is reported.
        /// </summary>
        private string SetContinuousSimulation(string workingDir, int simulationID, string NSSRelativeFolder, DateTime startDate)
        {
            string err = "";

            bool hasTurbulenceBlock = false;

            using (EnterData nomfichData = new EnterData(nomfich, FileAccess.ReadWrite, true))
            {
                string turbFile = "";

                // The turbulence file is edited only when nomfich has a TURB_GOTM entry.
                if (nomfichData.GetData("TURB_GOTM", ref turbFile))
                {
                    hasTurbulenceBlock = true;
                }

                #region Enable Continuous Simulation

                string dad3dData = "";

                nomfichData.GetData("IN_DAD3D", ref dad3dData);

                if (!string.IsNullOrEmpty(dad3dData) && File.Exists(dad3dData))
                {
                    using (EnterData dad3dFile = new EnterData(dad3dData, FileAccess.ReadWrite, true))
                    {
                        dad3dFile.SetData("CONTINUOUS", true);

                        dad3dFile.Save();
                    }
                }
                else
                {
                    err = "Could not find Hydrodynamic data file";
                }

                if (hasTurbulenceBlock)
                {
                    string turbData = "";
                    nomfichData.GetData("IN_TURB", ref turbData);

                    if (!string.IsNullOrEmpty(turbData) && File.Exists(turbData))
                    {
                        using (EnterData turbSimFile = new EnterData(turbData, FileAccess.ReadWrite, true))
                        {
                            turbSimFile.SetData("CONTINUOUS", true);
                            turbSimFile.Save();
                        }
                    }
                    else
                    {
                        err = "Could not find Turbulence data file";
                    }

                }

                string sedimentData = "";

                nomfichData.GetData("SEDIMENT_DAT", ref sedimentData);

                if (!string.IsNullOrEmpty(sedimentData) && File.Exists(sedimentData))
                {
                    using (EnterData sedimentSimFile = new EnterData(sedimentData, FileAccess.ReadWrite, true))
                    {
                        sedimentSimFile.SetData("CONTINUOUS", true);
                        sedimentSimFile.Save();
                    }
                }
                else
                {
                    err = "Could not find Sediment data file";
                }

                #endregion

                string qualData = "";

                nomfichData.GetData("DISPQUAL", ref qualData);

                if (!string.IsNullOrEmpty(qualData) && File.Exists(qualData))
                {
                    using (EnterData QUALSimFile = new EnterData(qualData, FileAccess.ReadWrite, true))
                    {
                        // ExtractBlock is called until it returns false, and SetData is applied in
                        // each block it returns true for, so every property block gets OLD.
                        while (QUALSimFile.ExtractBlock("<beginproperty>", "<endproperty>"))
                        {
                            QUALSimFile.SetData("OLD", true);
                        }

                        QUALSimFile.Save();
                    }
                }
                else
                {
                    err = "Could not find Water Properties data file";
                }


                string botData = "";

                nomfichData.GetData("BOT_DAT", ref botData);

                if (!string.IsNullOrEmpty(botData) && File.Exists(botData))
                {
                    using (EnterData botFile = new EnterData(botData, FileAccess.ReadWrite, true))
                    {
                        while (botFile.ExtractBlock("<beginproperty>", "<endproperty>"))
                        {
                            botFile.SetData("OLD", true);
                        }

                        botFile.Save();
                    }
                }
                else
                {
                    err = "Could not find Interface Sediment Water data file";
                }

                // Example: for simulation 7 with this interval starting at time T, IN_CNDI becomes
                // Hydrodynamic_7_<T>.fin in the NSS folder. That is the name CopyMOHIDSimResults
                // gave the previous interval's Hydrodynamic_7.fin, using that interval's end date,
                // which equals T.
                string runFolder = Path.Combine(workingDir, NSSRelativeFolder);

                nomfichData.SetData("IN_CNDI", Path.Combine(runFolder, "Hydrodynamic_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("AIRW_INI", Path.Combine(runFolder, "InterfaceWaterAir_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("BOT_INI", Path.Combine(runFolder, "InterfaceSedimentWater_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("EUL_INI", Path.Combine(runFolder, "WaterProperties_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("PARTIC_INI", Path.Combine(runFolder, "Lagrangian_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("SEDIMENT_INI", Path.Combine(runFolder, "Sediment_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("SED_INI", Path.Combine(runFolder, "SedimentProperties_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("CON_INI", Path.Combine(runFolder, "Consolidation_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("SED_INI", Path.Combine(runFolder, "SedimentProperties_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("SAND_INI", Path.Combine(runFolder, "Sand_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));
                nomfichData.SetData("BIV_INI", Path.Combine(runFolder, "Bivalve_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".fin"));

                // Saving writes the new initial-condition paths into the run folder's nomfich,
                // which ExecuteEngine copies to workingDir before MOHID runs.
                nomfichData.Save();
            }

            return err;
        }

        /// <summary>
        /// Returns the CONTINUOUS flag of the hydrodynamic data file named by IN_DAD3D, and false
        /// when that file is missing or the flag is absent. ExecuteEngine calls it before
        /// PrepareRemoteRun, so it reads the working directory's nomfich.
        /// </summary>
        private bool GetIfSimContinuous(string workingDir)
        {
            bool continuousSim = false;
            using (EnterData dad3dFile = new EnterData(this.nomfich, FileAccess.Read, true))
            {
                string dad3dData = "";

                dad3dFile.GetData("IN_DAD3D", ref dad3dData);

                if (!string.IsNullOrEmpty(dad3dData) && File.Exists(dad3dData))
                {
                    using (EnterData dad3dSimFile = new EnterData(dad3dData, FileAccess.Read, true))
                    {
                        dad3dSimFile.GetData("CONTINUOUS", ref continuousSim);
                    }
                }
            }

            return continuousSim;
        }

        /// <summary>
        /// Edits the SWAN data file named by SWAN_DAT for one interval. The dates are always set.
        /// Continuous intervals also get the stationary currents and bathymetry from the NSS folder
        /// and an initial file. If nothing failed, the final file SWAN_&lt;end&gt;.dat in the NSS
        /// folder is set, and the next interval uses it as its initial file. A missing SWAN data
        /// file returns an error.
        /// </summary>
        private string SetSWANInput(string workingDir, bool continuousSim, string NSSRelativeFolder, DateTime startDate, DateTime endDate, IList<double> outputTimeHydro,IList<double> outputTimeSed,int simNumber, out string swanDataFile)
        {
            string err = "";

            using (EnterData nomfichAux = new EnterData(nomfich, FileAccess.Read, true))
            {

                swanDataFile = "";
                nomfichAux.GetData("SWAN_DAT", ref swanDataFile);

                if (!string.IsNullOrEmpty(swanDataFile) && File.Exists(swanDataFile))
                {
                    if (string.IsNullOrEmpty(err))
                    {
                        err = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.SetSWANDates(swanDataFile, startDate, endDate);
                    }
                    if (string.IsNullOrEmpty(err)&continuousSim)
                    {
                        err = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.SetSWANCurrentsAndBathymetryStationary(swanDataFile, NSSRelativeFolder, startDate);
                    }
                    if (string.IsNullOrEmpty(err)&continuousSim)
                    {
                        if (simNumber == 1)
                        {
                            string nomFichIniSimFile = "";

                            nomfichAux.GetData("IN_CNDI", ref nomFichIniSimFile);
                            if (!string.IsNullOrEmpty(nomFichIniSimFile))
                            {
                                int strIndStart = nomFichIniSimFile.LastIndexOf("_");
                                int strIndEnd = nomFichIniSimFile.LastIndexOf(".");
                                int initialSimID = Convert.ToInt32(nomFichIniSimFile.Substring(strIndStart + 1, strIndEnd - strIndStart - 1));
                                // The first continuous interval starts from the earlier
                                // simulation's SWAN output. The last path segment of
                                // NSSRelativeFolder is swapped for that simulation's ID, so
                                // ..\res\NSS\7 with IN_CNDI ending Hydrodynamic_5.fin gives
                                // ..\res\NSS\5. With an empty IN_CNDI, no initial file is set and
                                // no error is raised.
                                string swanPreviousSimResults = NSSRelativeFolder.Substring(0, NSSRelativeFolder.LastIndexOf("\\") + 1) + initialSimID.ToString();
                                err = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.SetInitialFile(swanDataFile, Path.Combine(swanPreviousSimResults, "SWAN_" + startDate.ToString("yyyyMMdd.HHmmss") + ".dat"));
                            }
                        }
                        else
                        {
                            // Later intervals read the file that the previous interval set as its
                            // final file, whose end date equals this start date.
                            err = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.SetInitialFile(swanDataFile, Path.Combine(NSSRelativeFolder, "SWAN_" + startDate.ToString("yyyyMMdd.HHmmss") + ".dat"));
                        }
                    }

                    if (!string.IsNullOrEmpty(err))
                    {
                        return err;
                    }

                    err = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.SetFinalFile(swanDataFile, Path.Combine(NSSRelativeFolder, "SWAN_" + endDate.ToString("yyyyMMdd.HHmmss") + ".dat"));


                }
                else
                {
                    err = "Could not find SWAN data file.";
                }
            }
            return err;
        }

        /// <summary>
        /// Requires the SWAN wave HDF to exist. It then sets the MOHID model's START and END to
        /// this interval, which is skipped without error when the model file is missing, and points
        /// each wave field block in the waves data file at the SWAN HDF. A missing waves data file
        /// returns an error before the continuation step.
        /// </summary>
        private string SetMOHIDInput(string workingDir, int simId, string swanHDFWaves, bool continuousSim, int simNumber, string NSSRelativeFolder, DateTime startDate, DateTime endDate)
        {
            string err = "";

            IList<string> fieldTags = new List<string>() { "waveheight", "wavedirection", "waveperiod", "wavelength", "ubw", "radiationstress" };

            if (!File.Exists(swanHDFWaves))
            {
                return err = "Could not find SWAN Waves HDF " + swanHDFWaves;
            }
            using (EnterData nomfichAux = new EnterData(nomfich, FileAccess.Read, true))
            {

                // Set time of MOHID simulation to the same as SWAN
                string modelData = "";
                nomfichAux.GetData("IN_MODEL", ref modelData);

                if (!string.IsNullOrEmpty(modelData) && File.Exists(modelData))
                {
                    using (EnterData modelFile = new EnterData(modelData, FileAccess.ReadWrite, true))
                    {
                        DateTime startDateAux = startDate;
                        DateTime endDateAux = endDate;
                        modelFile.SetData("START", startDateAux);
                        modelFile.SetData("END", endDateAux);

                        modelFile.Save();
                    }
                }


                string wavesData = "";

                nomfichAux.GetData("WAVES_DAT", ref wavesData);

                if (!string.IsNullOrEmpty(wavesData) && File.Exists(wavesData))
                {
                    using (EnterData wavesFile = new EnterData(wavesData, FileAccess.ReadWrite, true))
                    {
                        foreach (string fieldTag in fieldTags)
                        {
                            // Rewinding before each search lets the blocks appear in any order in
                            // the file; a field whose block is absent is left alone.
                            wavesFile.RewindBuffer();
                            if (wavesFile.ExtractBlock("<begin_" + fieldTag + ">", "<end_" + fieldTag + ">"))
                            {
                                wavesFile.SetData("INITIALIZATION_METHOD", "HDF");
                                wavesFile.SetData("FILE_IN_TIME", "HDF");
                                wavesFile.SetData("FILENAME", swanHDFWaves);

                                // Radiation stress gets the HDF field names wave stress X and wave
                                // stress Y. FILENAME_X and FILENAME_Y are replaced only where the
                                // block already has them.
                                if (fieldTag == "radiationstress")
                                {
                                    wavesFile.SetData("HDF_FIELD_NAME_X", "wave stress X");
                                    wavesFile.SetData("HDF_FIELD_NAME_Y", "wave stress Y");

                                    string dummyFilename = "";
                                    if (wavesFile.GetData("FILENAME_X", ref dummyFilename))
                                    {
                                        wavesFile.SetData("FILENAME_X", swanHDFWaves);
                                    }
                                    if (wavesFile.GetData("FILENAME_Y", ref dummyFilename))
                                    {
                                        wavesFile.SetData("FILENAME_Y", swanHDFWaves);
                                    }
                                }
                            }
                        }

                        wavesFile.Save();
                    }
                }

                else
                {
                    return err = "SetMOHIDWaves. Could not find Waves data file";
                }
            }

            // The first interval's initial conditions come from PrepareRemoteRun's copies, so only
            // later intervals are switched to restart from the previous interval's .fin files.
            if (continuousSim && simNumber > 1)
            {
                err = SetContinuousSimulation(workingDir, simId, NSSRelativeFolder, startDate);
            }

            return err;
        }

        /// <summary>
        /// Converts the hydrodynamic HDF fields water level, velocity U and velocity V, and then,
        /// only if that succeeded, the sediment HDF's Bathymetry, into SWAN inputs in the NSS
        /// folder between startDate and endDate. It returns the bathymetry path and the OUTPUT_TIME
        /// lists of the hydrodynamic and sediment data files; the lists stay null when those files
        /// are missing.
        /// </summary>
        private string ConvertMOHIDResultsToSWAN(string workingDir, int simId, string hydroHDF, string sedimentHDF,string NSSRelativeFolder, DateTime startDate, DateTime endDate, out string bathymetry, out IList<double> outputTimeHydro,out IList<double> outputTimeSed)
        {
            string err = "";
            bathymetry = null;
            outputTimeHydro = null;
            outputTimeSed = null;

            using (EnterData nomfichAux = new EnterData(nomfich, FileAccess.Read, true))
            {
                IList<string> hydroFieldNames = new List<string>() { "water level", "velocity U", "velocity V" };
                nomfichAux.GetData("IN_BATIM", ref bathymetry);
                // IN_BATIM is the one nomfich line PrepareRemoteRun leaves unrewritten, so a
                // relative path is resolved against workingDir here.
                if (!Path.IsPathRooted(bathymetry))
                {
                    bathymetry = Path.Combine(workingDir, bathymetry);
                }

                string dadData = "";
                nomfichAux.GetData("IN_DAD3D", ref dadData);

                if (!string.IsNullOrEmpty(dadData) && File.Exists(dadData))
                {
                    using (EnterData dadFile = new EnterData(dadData, FileAccess.Read, true))
                    {
                        dadFile.GetData("OUTPUT_TIME", ref outputTimeHydro);
                    }
                }


                string mohidWavesOutputFolder = Path.Combine(workingDir, NSSRelativeFolder);
                err = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.ConvertMOHIDResultsToSWAN(new global::SWAN.Plugin.Model.SWANUtils.MOHIDToSWANConfig(hydroHDF, mohidWavesOutputFolder, bathymetry, startDate, endDate, outputTimeHydro, true, true, NSSRelativeFolder, true, "current velocity", "velocity U", "velocity V", hydroFieldNames));

                if (string.IsNullOrEmpty(err))
                {
                    IList<string> sedFieldName = new List<string> { "Bathymetry" };
                    string sedimentFile = "";
                    nomfichAux.GetData("SEDIMENT_DAT", ref sedimentFile);

                    if (!string.IsNullOrEmpty(sedimentFile) && File.Exists(sedimentFile))
                    {
                        using (EnterData sedimentData = new EnterData(sedimentFile, FileAccess.Read, true))
                        {
                            sedimentData.GetData("OUTPUT_TIME", ref outputTimeSed);
                        }
                    }
                    err = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.ConvertMOHIDResultsToSWAN(new global::SWAN.Plugin.Model.SWANUtils.MOHIDToSWANConfig(sedimentHDF, mohidWavesOutputFolder, bathymetry, startDate, endDate, outputTimeSed, true, true, NSSRelativeFolder, false, null, null, null, sedFieldName));
                }
            }
            return err;
        }

        /// <summary>
        /// Copies the run folder's MOHID outputs into the NSS folder with date suffixes. HDF files
        /// ending _&lt;id&gt;.hdf5 get _&lt;start&gt;, files matching *.sr* get
        /// _&lt;id&gt;_&lt;start&gt; before their extension, and files ending _&lt;id&gt;.fin* get
        /// _&lt;end&gt;. For example, Hydrodynamic_7.hdf5 becomes Hydrodynamic_7_&lt;start&gt;.hdf5
        /// and Hydrodynamic_7.fin becomes Hydrodynamic_7_&lt;end&gt;.fin. Existing copies are
        /// overwritten.
        /// </summary>
        private void CopyMOHIDSimResults(string workingDir, int simulationID, string NSSRelativeFolder, DateTime startDate, DateTime endDate, string remoteRunFolder)
        {
            string[] hdfMohidResultFiles = Directory.GetFiles(remoteRunFolder, "*_" + simulationID + ".hdf5");

            foreach (string hdfMohidFile in hdfMohidResultFiles)
            {
                string newFilename = Path.Combine(workingDir, NSSRelativeFolder, Path.GetFileNameWithoutExtension(hdfMohidFile) + "_" + startDate.ToString("yyyyMMdd.HHmmss") + ".hdf5");

                File.Copy(hdfMohidFile, newFilename, true);
            }

            string[] tsMohidResultFiles = Directory.GetFiles(remoteRunFolder, "*.sr*");

            foreach (string tsMohidFile in tsMohidResultFiles)
            {
                string newFilename = Path.Combine(workingDir, NSSRelativeFolder, Path.GetFileNameWithoutExtension(tsMohidFile) + "_" + simulationID + "_" + startDate.ToString("yyyyMMdd.HHmmss") + Path.GetExtension(tsMohidFile));

                File.Copy(tsMohidFile, newFilename, true);
            }

            string[] finMohidResultFiles = Directory.GetFiles(remoteRunFolder, "*_" + simulationID + ".fin*");

            foreach (string finMohidFile in finMohidResultFiles)
            {
                string newFilename = Path.Combine(workingDir, NSSRelativeFolder, Path.GetFileNameWithoutExtension(finMohidFile) + "_" + endDate.ToString("yyyyMMdd.HHmmss") + Path.GetExtension(finMohidFile));

                File.Copy(finMohidFile, newFilename, true);
            }
        }

        /// <summary>
        /// Creates the run folder NSS\&lt;id&gt;\Run\&lt;start&gt; and copies every
        /// ..\data\*_&lt;id&gt;.dat file into it. For a continuous first interval it also copies
        /// the previous simulation's restart and HDF files. It then rewrites the directory part of
        /// each nomfich line to the run folder. When a required file is missing, it returns an
        /// error string before any rewriting.
        /// </summary>
        private string PrepareRemoteRun(string workingDir, int simulationID, string NSSRelativeFolder, DateTime startDate, ref string nomfichFile, out string remoteRunFolder, bool continuousSim, int simNumber)
        {
            string err = "";

            remoteRunFolder = Path.Combine(workingDir, NSSRelativeFolder, "Run", startDate.ToString("yyyyMMdd.HHmmss"));

            if (!System.IO.Directory.Exists(remoteRunFolder))
            {
                System.IO.Directory.CreateDirectory(remoteRunFolder);

                FileHandler.SetPermissionsInFolder(remoteRunFolder);
            }

            // nomfichFile is the nomfich field passed by ref, so this assignment repoints the
            // field at once, and the EnterData below already opens the run folder's copy.
            nomfichFile = Path.Combine(remoteRunFolder, "Nomfich_" + simulationID + ".dat");

            // Copy all DAT files to new run folder
            string[] datFilesToCopy = System.IO.Directory.GetFiles(Path.Combine(workingDir, "..\\data"), "*_" + simulationID + ".dat");

            // Data files come fresh from the project data folder for each interval, so edits made
            // in an earlier run folder are not carried over. Continuation state travels only
            // through the NSS folder.
            foreach (string file in datFilesToCopy)
            {
                string newFilename = Path.Combine(remoteRunFolder, Path.GetFileName(file));
                System.IO.File.Copy(file, newFilename, true);
            }


            #region Copy FIN files if is first sim and a continuation
            // Copy FIN files for first sim from current project

            if (continuousSim && simNumber ==1)
            {
                // Example: IN_CNDI ending Hydrodynamic_5.fin gives prevSimulationID 5.
                int prevSimulationID = 0;

                using (EnterData nomfichData = new EnterData(nomfich, FileAccess.Read, true))
                {
                    string mohidIniHydrodynamicFile = "";

                    nomfichData.GetData("IN_CNDI", ref mohidIniHydrodynamicFile);
                    if (!string.IsNullOrEmpty(mohidIniHydrodynamicFile))
                    {
                        int strIndStart = mohidIniHydrodynamicFile.LastIndexOf("_");
                        int strIndEnd = mohidIniHydrodynamicFile.LastIndexOf(".");

                        prevSimulationID = Convert.ToInt32(mohidIniHydrodynamicFile.Substring(strIndStart + 1, strIndEnd - strIndStart - 1));

                        // Get FIN Files of previous simulation
                        string[] resFilesToCopy = System.IO.Directory.GetFiles(Path.Combine(workingDir, "..\\res"), "*" + prevSimulationID + ".fin*");

                        // Restart files are looked up in the project's res folder, where
                        // MergeResults copies a finished chain's last .fin files.
                        if (resFilesToCopy.Count() == 0)
                        {
                            err = "First run is a continuation but no fin files found on project res folder.";
                            return err;
                        }
                        foreach (string file in resFilesToCopy)
                        {
                            string newFilename = Path.Combine(remoteRunFolder, Path.GetFileName(file));
                            System.IO.File.Copy(file, newFilename, true);
                        }

                        // Get Hydro results files of prev simulation needed by model
                        string hydroResFile = Path.Combine(workingDir, "..\\res", "Hydrodynamic_" + prevSimulationID + ".hdf5");

                        // This copy sits next to the copied .fin files, and
                        // GetMOHIDCurrentsAndBottom finds it through IN_CNDI once the paths below
                        // point at the run folder.
                        if (File.Exists(hydroResFile))
                        {
                            System.IO.File.Copy(hydroResFile, Path.Combine(remoteRunFolder, Path.GetFileName(hydroResFile)), true);
                        }
                        else
                        {
                            err = "First run is a continuation but not found Hyrodynamic file of previous run";
                            return err;
                        }

                        // Get Sediment results files of prev simulation needed by model
                        string sedimentResFile = Path.Combine(workingDir, "..\\res", "Sediment_" + prevSimulationID + ".hdf5");

                        if (File.Exists(sedimentResFile))
                        {
                            System.IO.File.Copy(sedimentResFile, Path.Combine(remoteRunFolder, Path.GetFileName(sedimentResFile)), true);
                        }
                        else
                        {
                            err = "First run is a continuation but not found Sediment file of previous run";
                            return err;
                        }
                    }
                    else
                    {
                        err = "First run is a continuation but not found Initial Hydrodynamic File definition in nomfich.";
                        return err;
                    }
                }
            }
            #endregion
            string[] auxStrArray;

            // The nomfich copy has to come from the data folder as Nomfich_<id>.dat; otherwise
            // nothing is rewritten and an error is returned.
            if (!File.Exists(nomfichFile)) return "Not found nomfich file in NSS folder.";
            auxStrArray = System.IO.File.ReadAllLines(nomfichFile);
            for (int i = 0; i < auxStrArray.Count(); i++)
            {
                string lineNomFich = auxStrArray[i];
                // In nomfich all files to be used by MOHID are to be here, so assuring that full path to files is on nomfich
                // Actually bathimetry of MOHID must not be overwritten so it's not really mandatory to give it the full path
                if (!lineNomFich.StartsWith("IN_BATIM"))
                {
                    // Each nomfich line is taken as "KEY : path\file"; the directory part runs
                    // from two characters after the first colon up to the last directory separator
                    // and is swapped for the run folder. A line with no colon or no separator gives a
                    // negative length here and Substring throws, ending the whole chain as an
                    // unknown error.
                    int strIndFileNameOnFilePath = lineNomFich.IndexOf(":") + 2;
                    int strLastIndFileNameOnFilePath = lineNomFich.LastIndexOf(Path.DirectorySeparatorChar);
                    string strPathFileOnNomfich = lineNomFich.Substring(strIndFileNameOnFilePath, strLastIndFileNameOnFilePath - strIndFileNameOnFilePath);
                    // Replace swaps every occurrence of the old directory text in the line, not
                    // only the first.
                    auxStrArray[i] = lineNomFich.Replace(strPathFileOnNomfich, remoteRunFolder);
                }
            }
            System.IO.File.WriteAllLines(nomfichFile, auxStrArray);
            return err;
        }

        /// <summary>
        /// Merges the date-stamped files of all intervals. NSS-folder HDF files containing
        /// _&lt;id&gt;_ and all .sr* files are grouped by the path up to their last underscore,
        /// which strips the date suffix, and each group becomes one file under the res folder. Any
        /// exception becomes an error string, and groups merged before it stay in place.
        /// </summary>
        private string MergeResults(string workingDir, int simId, string NSSRelativeFolder, string bathymetry, string lastRemoteFolder)
        {
            string err = "";

            try{
            hdfFiles.Clear();
            timeSeriesFiles.Clear();

            string[] mergeHdfFiles = Directory.GetFiles(Path.Combine(workingDir, NSSRelativeFolder), "*_" + simId + "_*.hdf5");

            foreach (string hdfFile in mergeHdfFiles)
            {
                hdfFiles.Add(hdfFile);
            }

            string[] mergeTsFiles = Directory.GetFiles(Path.Combine(workingDir, NSSRelativeFolder), "*.sr*");

            foreach (string tsFile in mergeTsFiles)
            {
                timeSeriesFiles.Add(tsFile);
            }

            if (hdfFiles.Any())
            {
                // Example: Hydrodynamic_7_<t1>.hdf5 and Hydrodynamic_7_<t2>.hdf5 share the key
                // ending Hydrodynamic_7 and merge into ..\res\Hydrodynamic_7.hdf5. The date format
                // has no underscore, so the last underscore always comes just before it.
                foreach (var sameFields in hdfFiles.GroupBy(x => x.Substring(0, x.LastIndexOf("_"))))
                {
                    // An existing target is deleted before MergeHDFFiles writes it.
                    string handler = Path.Combine(workingDir, "..\\res", Path.GetFileName(sameFields.Key) + ".hdf5");

                    if (File.Exists(handler))
                    {
                        File.Delete(handler);
                    }

                    // IsLatLon re-reads the bathymetry file for each group.
                    Shared.Business.HDFFileHandler.MergeHDFFiles(sameFields.ToList(), handler, IsLatLon(workingDir, bathymetry));
                }
            }

            if (timeSeriesFiles.Any())
            {
                foreach (var sameFields in timeSeriesFiles.GroupBy(x => x.Substring(0, x.LastIndexOf("_"))))
                {
                    // Time series go to ..\res\Run<id> and keep the extension of the group's first
                    // file; Station_7_<t>.srh, for example, ends up as Station_7.srh.
                    string handler = Path.Combine(workingDir, "..\\res", "Run" + simId, Path.GetFileName(sameFields.Key) + Path.GetExtension(sameFields.ToList()[0]));

                    if (File.Exists(handler))
                    {
                        File.Delete(handler);
                    }

                    Shared.Business.TimeSeriesHandler.MergeTimeSeries(sameFields.ToList(), handler);
                }
            }
            // Copy last sim files fin* (not hdf) - for possible future continuation of sim outside of NSS
            string[] lastRemoteFilesToCopy = Directory.GetFiles(lastRemoteFolder, "*.fin*");

            foreach (string lastFile in lastRemoteFilesToCopy)
            {
                File.Copy(lastFile, Path.Combine(workingDir, "..\\res", Path.GetFileName(lastFile)), true);
            }
            }
            catch (Exception e)
            {
                err = "Error merging simulation results. \n" + e.Message;
            }
        
            return err;
        }

        /// <summary>
        /// Returns true only when the bathymetry file has COORD_TIP equal to 1 or 4; a missing
        /// keyword gives false. workingDir does not affect the result.
        /// </summary>
        private bool IsLatLon(string workingDir, string bathymetry)
        {
            bool retVar = false;

            using (EnterData bathFile = new EnterData(bathymetry, FileAccess.Read, true))
            {
                int flag = 0;
                if (bathFile.GetData("COORD_TIP", ref flag))
                {
                    if (flag == 1 || flag == 4)
                    {
                        retVar = true;
                    }
                }
            }

            return retVar;
        }

        /// <summary>
        /// Acts only while ProcessID is nonzero, which ExecuteEngine sets to 1 when its main cycle
        /// starts. It kills the SWAN and MOHID processes whose IDs are nonzero, then sets
        /// stopEngine, which makes the loop throw at its next check. Exceptions from the lookup or
        /// kill are swallowed, and stopEngine is set only if both kill steps return. The task name
        /// is cleared in every case.
        /// </summary>
        public void ShutDownEngine()
        {
            if (ProcessID != 0)
            {
                try
                {
                    if (swanEngine.ProcessID != 0)
                    {
                        Process.GetProcessById(swanEngine.ProcessID).Kill();
                    }
                    if (mohidEngine.ProcessID != 0)
                    {
                        Process.GetProcessById(mohidEngine.ProcessID).Kill();
                    }
                    stopEngine = true;
                }
                catch (Exception)
                {
                }
            }

            Status.TaskName = "";
        }
        #endregion
    }
}
