/*
 * Runs one scheduled simulation of an operational model and its nested child domains. The domain
 * and a shared ProgressStatus come from the job data map. A static per-domain flag stops a second
 * firing from starting while a run is still active. prepareModelRun recursively builds a ModelRun
 * for the domain and each child, deciding hot or cold start from stored restart files and writing
 * the time control and boundary condition inputs. Only the root run's engine is executed. On
 * success the domain is reloaded and storeModelOutPut walks the same tree to archive HDF outputs,
 * time series and final restart files. Errors are recorded as text on the ModelRun, which is saved
 * in every path that does not throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Utils;
using CalviNor.Utils.Progress;
using Common.Logging;
using MOHID.Operational.Domain;
using MOHID.Operational.DAL;
using CalviNor.Models.Base;
using MOHID.Operational.Configuration;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;
using Quartz;

namespace MOHID.Operational.Business
{
	/// <summary>
	/// Implements the Quartz job interface, so each firing calls Execute, which drives the private
	/// helpers in the order prepare, execute, store.
	/// </summary>
	public class OperationalModelJob : IJob
	{
		#region Attributes
        /// <summary>
        /// Shared by every job instance, keyed by domain ID; the value is true while that domain's
        /// run is in progress and false once it has ended, whether it succeeded or threw.
        /// </summary>
        private static Dictionary<long, bool> currentActiveModels = new Dictionary<long, bool>();
		/// <summary>
		/// Set from the job data map at the start of Execute, then updated with task names and
		/// percentages by preparation and storage, and handed to the engine so it can report
		/// progress too.
		/// </summary>
		private ProgressStatus progressStatus = null;
		#endregion

		#region IJob members
		/// <summary>
		/// Always returns a completed task, because the run itself is synchronous. Exceptions are
		/// logged and swallowed rather than rethrown to the scheduler.
		/// </summary>
		public Task Execute(IJobExecutionContext context)
		{
			ModelDomain Domain;
			try
			{
				Domain = (context.JobDetail.JobDataMap) ["ModelDomain"] as ModelDomain;
				//previne execução de simulações sobrepostas
				bool active;
				// An existing entry set to true means a previous firing for this domain is still
				// running, so this firing returns without doing anything; a missing or false entry
				// is set to true before any work starts.
				if (currentActiveModels.TryGetValue(Domain.ID, out active))
				{
					if (active) return Task.CompletedTask;
					currentActiveModels[Domain.ID] = true;
				}
				else
				{
					currentActiveModels.Add(Domain.ID, true);
				}

				progressStatus = ((JobDataMap)context.JobDetail.JobDataMap)["ProgressStatus"] as ProgressStatus;
				
				// Status lines are appended, not replaced, so the description grows with each
				// firing; a missing next fire time is shown as DateTime.MinValue.
				progressStatus.StatusDescription += string.Format("Last run at:{0}\n", context.FireTimeUtc);
				progressStatus.StatusDescription += string.Format("Next run at:{0}\n", context.NextFireTimeUtc ?? DateTime.MinValue);
				
				// A null father marks this as the root call; children are prepared recursively
				// inside with this run as their father.
				ModelRun modelRun =  prepareModelRun(Domain, null);

				// Engine execution and output storage happen only when preparation left no error
				// text, and storage happens only when the engine also reported none.
				if (modelRun.DataPreparationError == null)
				{
					executeModelRun(modelRun);
					if (modelRun.ModelExecutionError == null)
					{
						using (ISessionScope scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
						{
							IOperationalDAL operationalDAL = new OperationalDAL(scope);
							Domain = operationalDAL.ModelDomain.GetByID(Domain.ID);	// need to reload father before saving file names
							storeModelOutPut(scope, Domain);
						}
						RecentEventsManager.LogEvent("Simulation finished " + modelRun.ModelDomain.Name);
					}
					else
					{
						ILog logger = LogManager.GetLogger(typeof(OperationalModelJob));
						logger.Warn("Error executing model " + modelRun.ModelExecutionError);
					}
				}
				else
				{
					ILog logger = LogManager.GetLogger(typeof(OperationalModelJob));
					logger.Warn("Error preparing data " + modelRun.DataPreparationError);
				}

				// The run record is saved whether or not an error text was set, so failed
				// preparations and executions remain visible afterwards.
				using (ISessionScope scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope())
					scope.SaveOrUpdate(modelRun);

				//previne que outra simulação sobreponha
				currentActiveModels[Domain.ID] = false;
			}
			catch (Exception e)
			{
				ILog logger = LogManager.GetLogger(typeof(OperationalModelJob));
				logger.Error("Failure execution model", e);

				// The domain is read again from the data map because the local variable may be
				// unassigned if the exception came from the first read. The flag is cleared only
				// when an entry already exists, so a failure before registration adds nothing.
				Domain = (context.JobDetail.JobDataMap)["ModelDomain"] as ModelDomain;
				bool active;
				if(currentActiveModels.TryGetValue(Domain.ID, out active))
					currentActiveModels[Domain.ID] = false;
			}
			return Task.CompletedTask;
		}
		
		
		#endregion
		
		#region Model includes
		
		/// <summary>
		/// Works in its own session scope and reloads the domain there before changing it. Example
		/// for a root domain: previous full hour 12:00 and ForecastHours 48 give an end of 12:00
		/// two days later. A hot start begins at the restart instant found near 12:00 minus
		/// HindcastHours, with no spin-up. A cold start with SpinUpHours 6 begins at 06:00 with a 6
		/// hour spin-up period.
		/// </summary>
		private ModelRun prepareModelRun(ModelDomain Domain, ModelRun fatherRun)
		{
			using (ISessionScope scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.GetInstance().NewISessionScope())
			{
				IOperationalDAL operationalDAL = new OperationalDAL(scope);
				Domain = operationalDAL.ModelDomain.GetByID(Domain.ID);
				
				progressStatus.Name = Domain.Name;
				progressStatus.TaskName = "Checking Restart Options";
				progressStatus.HasPercentage = false;
				//Creating a new runtime
				ModelRun modelRun = new ModelRun();
                modelRun.DataPreparationError = null;
				if (Domain.IsRootDomain)
				{
					//begin
					DateTime endInstant = DateTimeManager.Instance.PreviousFullHour;
					DateTime begin = endInstant.AddHours(-1*Domain.HindcastHours);
					// Only the returned instant is used; the helpers take the time by value, so
					// begin itself is not changed by the call.
					DateTime? validStartInstant = prepareHotColdStart(scope, operationalDAL, Domain, ref begin);

					if (validStartInstant != null)	// hot start
					{
						modelRun.ColdStart			= false;
                        modelRun.StartInstant		= (DateTime)validStartInstant;
						modelRun.SpinUpPeriod		= TimeSpan.FromHours(0);
						modelRun.EndInstant			= endInstant.AddHours(Domain.ForecastHours);

					}
					else	// cold start
					{
						modelRun.ColdStart			= true;
						modelRun.StartInstant		= endInstant.AddHours(-1 * Domain.SpinUpHours);
						modelRun.SpinUpPeriod		= TimeSpan.FromHours(Domain.SpinUpHours);
						modelRun.EndInstant			= endInstant.AddHours(Domain.ForecastHours);
					}
				}
				else
				{
					//begin
					DateTime begin = fatherRun.StartInstant;
					// A child searches for restart files near the father's start and always copies
					// the father's window. A child hot start at a different instant from a
					// hot-started father, or a child hot start under a cold-started father, leaves
					// an error text so the nested models never start from mismatched states.
					DateTime? valid = prepareHotColdStart(scope, operationalDAL, Domain, ref begin);
					
					// Model should keep same input file restarts
					if (valid != null && fatherRun.ColdStart == false && valid != fatherRun.StartInstant) 
						modelRun.DataPreparationError = "Hotstart time miss match [Different Start Times]";
						
					if (valid != null && fatherRun.ColdStart == true) 
						modelRun.DataPreparationError = "Hotstart time miss match [Child Hot - Father Cold]";
					


					modelRun.ColdStart		= fatherRun.ColdStart;
					modelRun.StartInstant	= fatherRun.StartInstant;
					modelRun.EndInstant		= fatherRun.EndInstant;
					modelRun.SpinUpPeriod	= fatherRun.SpinUpPeriod;
				}
				// Adding the run to the domain before scope.Save(Domain) below lets it be
				// persisted together with the domain.
				Domain.AddModelRun(modelRun);
				
                
                progressStatus.TaskName = "Write Time Control File";
				// Failures while writing the time control file are stored in DataPreparationError
				// rather than thrown. A boundary condition loop that finds that field already set
				// stops before writing any file.
				WriteTimeControlFile(modelRun);
				progressStatus.TaskName = "Boundary Conditions";
				progressStatus.HasPercentage = true;
				progressStatus.PercentageCompleted = 0;
				int actBC = 0;
				// An empty return string means success. The first non-empty return is stored and
				// ends the loop on the next pass. With 4 conditions, the percentage goes 25, 50,
				// 75 and then 100.
				foreach (BoundaryCondition BCond in Domain.BoundaryConditions)
				{
					if (modelRun.DataPreparationError == null)
					{
                        string ret = ModelHandler.WriteBoundaryConditionFile(BCond, modelRun);
						if (ret != string.Empty) modelRun.DataPreparationError = ret;
					}
					else
						break;

					actBC++;
					progressStatus.PercentageCompleted = 100.0 * actBC / Domain.BoundaryConditions.Count; 
					
				}

				scope.Save(Domain);
				
				// The results folder next to the working directory is emptied before the run,
				// because the storage step picks outputs by name prefix with SingleOrDefault and
				// must find only this run's files.
				string resFolder2 = Path.Combine(Domain.WorkingDirectory, "..\\res");
				string[] files2 = Directory.GetFiles(resFolder2);
				foreach (string filep in files2) File.Delete(filep);


                //sons
				if(modelRun.DataPreparationError == null)
				{
					// Children are prepared only when this level succeeded. A child's error stays
					// on the child's own run and does not change the run returned here.
					foreach(ModelDomain MD in Domain.ChildDomains)
						prepareModelRun(MD, modelRun);
				}

				return modelRun;
			}
		}
		
		/// <summary>
		/// Only MOHID Water and MOHID Land can hot start; every other model type returns null and
		/// is therefore treated as a cold start.
		/// </summary>
		DateTime? prepareHotColdStart(ISessionScope scope, IOperationalDAL operationalDAL, ModelDomain domain, ref DateTime restartTime)
		{
			switch (domain.ModelType)
			{
				case ModelDomain.ModelTypes.MOHIDWaterModel:
					return prepareMohidWaterHotStart(scope, operationalDAL, domain, restartTime);  
				case ModelDomain.ModelTypes.MOHIDLandModel:
					return prepareMohidLandHotStart (scope, operationalDAL, domain, restartTime);  
				case ModelDomain.ModelTypes.MARETEC_WWM:
					break;
				case ModelDomain.ModelTypes.CE_QUAL_W2:
					break;
				case ModelDomain.ModelTypes.SWAN:
					break;
				case ModelDomain.ModelTypes.GOTM:
					break;
				case ModelDomain.ModelTypes.MOHID2000Water:
					break;
			}

			return null;
		}
		
		/// <summary>
		/// Looks for restart records within one hour either side of restartTime and keeps only
		/// those at the instant closest to it. Example: restartTime 12:00 with records at 11:30 and
		/// 12:15 selects 12:15. A hot start needs exactly three records at that instant, one per
		/// module, whose paths are written into Nomfich.dat. Any other count means a cold start and
		/// returns null.
		/// </summary>
		DateTime? prepareMohidLandHotStart(ISessionScope scope, IOperationalDAL operationalDAL, ModelDomain domain, DateTime restartTime)
		{

			bool continuous;

			IList<RestartFile> restartFiles = operationalDAL.RestartFile.GetByModelDomainAndTime (domain, restartTime.AddHours(-1), restartTime.AddHours (1));
			continuous = false;

			if (restartFiles.Count > 0)
			{
                restartTime = (from file in restartFiles orderby (file.Instant - restartTime).Duration() select file.Instant).First();
				restartFiles = restartFiles.Where(file => file.Instant == restartTime).ToList();
			}

			if (restartFiles.Count == 3)
			{
				EnterData nomfich = new EnterData (Path.Combine (domain.WorkingDirectory, "Nomfich.dat"), FileAccess.ReadWrite, true);
			    foreach (RestartFile rf in restartFiles)
			    {
			        // A restart record for any module other than these three throws
			        // NotImplementedException, which ends the whole job run in Execute's catch
			        // block.
			        if (rf.Module == "PorousMedia") nomfich.SetData ("POROUS_INI", rf.Path);
			        else if (rf.Module == "Basin") nomfich.SetData ("BASIN_INI", rf.Path);
			        else if (rf.Module == "Drainage_Network") nomfich.SetData ("DRAINAGE_NETWORK_INI", rf.Path);
			        else throw new NotImplementedException ("Invalid Module");
			    }
				nomfich.Save ();
			}
			else
			{	
				//Cold Start
				continuous = true;
			}

			// Each module data file named in Nomfich.dat gets its CONTINUOUS keyword set. Because
			// continuous is true here for a cold start, !continuous writes true only when restart
			// files were wired in.
			EnterData nomfichPrepare = new EnterData (Path.Combine(domain.WorkingDirectory, "Nomfich.dat"), FileAccess.ReadWrite, true);
			string pathModule = "";
			nomfichPrepare.GetData ("POROUS_DATA", ref pathModule);
			EnterData modulePrepare = new EnterData (Path.Combine(domain.WorkingDirectory, pathModule), FileAccess.ReadWrite, true);
			modulePrepare.SetData("CONTINUOUS", !continuous);
			modulePrepare.Save ();

			nomfichPrepare.GetData ("BASIN_DATA", ref pathModule);
			modulePrepare = new EnterData (Path.Combine(domain.WorkingDirectory, pathModule), FileAccess.ReadWrite, true);
			modulePrepare.SetData("CONTINUOUS", !continuous);
			modulePrepare.Save ();

			nomfichPrepare.GetData ("DRAINAGE_NETWORK", ref pathModule);
			modulePrepare = new EnterData (Path.Combine(domain.WorkingDirectory, pathModule), FileAccess.ReadWrite, true);
			modulePrepare.SetData("CONTINUOUS", !continuous);
			modulePrepare.Save ();

			if (continuous)	return null;
			else
				return restartTime;
		}
		
		/// <summary>
		/// Same search as the Land version, but any non-zero number of records at the closest
		/// instant gives a hot start. Module data paths read from the domain's Nomfich.dat are
		/// resolved against the root domain's working directory.
		/// </summary>
		DateTime? prepareMohidWaterHotStart(ISessionScope scope, IOperationalDAL operationalDAL, ModelDomain domain, DateTime restartTime)
		{
			bool continuous;
			
			IList<RestartFile> restartFiles = operationalDAL.RestartFile.GetByModelDomainAndTime (domain, restartTime.AddHours(-1), restartTime.AddHours (1));
			continuous = false;

			if (restartFiles.Count > 0)
			{
				restartTime = (from file in restartFiles orderby (file.Instant - restartTime).Duration() select file.Instant).First();
				restartFiles = restartFiles.Where(file => file.Instant == restartTime).ToList();
			    if (restartFiles.Count > 0)
			    {
			        EnterData nomfich = new EnterData (Path.Combine (domain.WorkingDirectory, "Nomfich.dat"), FileAccess.ReadWrite, true);
			        foreach (RestartFile rf in restartFiles)
			        {
			            if (rf.Module == "Hydrodynamic")
                        {
                            nomfich.SetData ("IN_CNDI", rf.Path);
                        }
			            else if (rf.Module == "WaterProperties")
                        {
                            nomfich.SetData ("EUL_INI", rf.Path.Substring(0, rf.Path.Length - 1)); //last char are the group number, but group is 1 for now
			            }
			            else if (rf.Module == "Turbulence")
                        { 
                            nomfich.SetData ("TURB_INI", rf.Path);
			            }
			            else if (rf.Module == "Lagrangian")
                        {
                            nomfich.SetData ("PARTIC_INI", rf.Path);
			            }
			            else throw new NotImplementedException ("Invalid Module");
			        }
			        nomfich.Save ();
			    }
			    else
			        continuous = true;
			}
		    else
		    {
		        //Cold Start
		        continuous = true;
		    }

		    EnterData nomfichPrepare = new EnterData (Path.Combine(domain.WorkingDirectory, "Nomfich.dat"), FileAccess.ReadWrite, true);

			// verificar se usa novas chaves  ACTION_BEACH_SLOWSTART, ACTION_BEACH_RAMP, e copiar para velhas  SLOWSTART, RAMP
			string pathModule = "";
			bool rampValue = false;
			double slowStartValue = double.MinValue;


			// When Nomfich.dat has only the old RAMP key, its value is copied into
			// ACTION_BEACH_RAMP so the new key holds the configured setting.
			if (!nomfichPrepare.GetData("ACTION_BEACH_RAMP", ref rampValue))		// fails if new key is not in nomfich 
			{                                                                 
				bool oldRamp = false;
				if (nomfichPrepare.GetData("RAMP", ref oldRamp) == true)          // old key is in nomfich
					nomfichPrepare.SetData("ACTION_BEACH_RAMP", oldRamp);         // add new key with old key value
			}

			nomfichPrepare.GetData ("IN_DAD3D", ref pathModule);
			EnterData modulePrepare = new EnterData (Path.Combine(domain.RootDomain.WorkingDirectory, pathModule), FileAccess.ReadWrite, true);
			modulePrepare.SetData("CONTINUOUS", !continuous);

			// ACTION_BEACH_SLOWSTART keeps the configured SLOWSTART value; it is copied from
			// SLOWSTART only the first time, while the new key is still absent.
			if (!modulePrepare.GetData("ACTION_BEACH_SLOWSTART", ref slowStartValue))
			{
				double slowS = double.MinValue;
				if (modulePrepare.GetData("SLOWSTART", ref slowS) == true)
					modulePrepare.SetData("ACTION_BEACH_SLOWSTART", slowS);
			}

			slowStartValue = double.MinValue;
			// A hot start forces SLOWSTART to 0, and a cold start restores it from the saved key.
			// Example: SLOWSTART 3600 is copied to ACTION_BEACH_SLOWSTART, then set to 0 on a hot
			// run, and put back to 3600 on the next cold run.
			if ( modulePrepare.GetData("SLOWSTART", ref slowStartValue) == true)
			{
				if (continuous)	
				{
					double slowStartContinuous = 0.0;
					if (modulePrepare.GetData("ACTION_BEACH_SLOWSTART", ref slowStartContinuous))
						modulePrepare.SetData("SLOWSTART", slowStartContinuous); 
				}
				else
				{
					modulePrepare.SetData("SLOWSTART", 0.0);			// overwrite slow start on restart run
				}
			}

			bool special_beach_ramp = false;
			// RAMP is kept the same way as SLOWSTART: the first value is saved in
			// ACTION_BEACH_RAMP, RAMP is forced to false on a hot start, and it is restored from
			// the saved key on a cold start.
			if (!modulePrepare.GetData("ACTION_BEACH_RAMP", ref special_beach_ramp))
			{
				bool old_special_beach_ramp = false;
				if (modulePrepare.GetData("RAMP", ref old_special_beach_ramp) == true)
					modulePrepare.SetData("ACTION_BEACH_RAMP", old_special_beach_ramp);
			}

			special_beach_ramp = false;
			if ( modulePrepare.GetData("RAMP", ref special_beach_ramp) == true)
			{
				if (continuous)	
				{
					bool rampContinuous = false;
					if (modulePrepare.GetData("ACTION_BEACH_RAMP", ref rampContinuous))
						modulePrepare.SetData("RAMP", rampContinuous); 
				}
				else
				{
					modulePrepare.SetData("RAMP", false);			// overwrite special beach ramp on restart run
				}
			}

			modulePrepare.Save ();
			
			nomfichPrepare.GetData ("DISPQUAL", ref pathModule);
			modulePrepare = new EnterData (Path.Combine(domain.RootDomain.WorkingDirectory, pathModule), FileAccess.ReadWrite, true);
			// Every property block in the water properties file gets OLD set to true on a hot
			// start and false on a cold start.
			while (modulePrepare.ExtractBlock ("<beginproperty>", "<endproperty>"))
				modulePrepare.SetData("OLD", !continuous);
			modulePrepare.Save ();
			
			nomfichPrepare.GetData ("IN_TURB", ref pathModule);
			modulePrepare = new EnterData (Path.Combine(domain.RootDomain.WorkingDirectory, pathModule), FileAccess.ReadWrite, true);
			modulePrepare.SetData("CONTINUOUS", !continuous);
			modulePrepare.Save ();

			// The particle tracking file is optional and is updated only when Nomfich.dat names
			// one; each origin block gets the same OLD flag.
			if (nomfichPrepare.GetData ("PARTIC_DATA", ref pathModule))
			{
				modulePrepare = new EnterData (Path.Combine(domain.RootDomain.WorkingDirectory, pathModule), FileAccess.ReadWrite, true);
				while (modulePrepare.ExtractBlock ("<BeginOrigin>", "<EndOrigin>"))
					modulePrepare.SetData("OLD", !continuous);
				modulePrepare.Save ();
			}

			if (continuous)	return null;
			else			return restartTime;
		}

		/// <summary>
		/// Writes the time control file by model type
		/// </summary>
		/// <param name="run">model run asociated with this time control</param>
		public static void WriteTimeControlFile(ModelRun run)
		{
			// Only the two MOHID model types have a time control file written; for the other types
			// the run's inputs are left unchanged.
			switch (run.ModelDomain.ModelType)
			{
				case ModelDomain.ModelTypes.MOHIDWaterModel:
				case ModelDomain.ModelTypes.MOHIDLandModel:
					writeMOHIDTimeControl(run);
					break;

				case ModelDomain.ModelTypes.MARETEC_WWM:
					break;

				case ModelDomain.ModelTypes.CE_QUAL_W2:
					break;

				case ModelDomain.ModelTypes.SWAN:
					break;

				case ModelDomain.ModelTypes.GOTM:
					break;

				case ModelDomain.ModelTypes.MOHID2000Water:
					break;
			}
		}

		/// <summary>
		/// Reads IN_MODEL from the domain's Nomfich.dat, resolves it against the root working
		/// directory, and writes the run's START and END there. Any exception becomes
		/// DataPreparationError, cut to its first 4000 characters; a 5000-character trace keeps
		/// 4000.
		/// </summary>
		private static void writeMOHIDTimeControl(ModelRun run)
		{
			try
			{
				//iterate Nomfich for start and end
				EnterData nomfichEd = new EnterData(Path.Combine(run.ModelDomain.WorkingDirectory, "Nomfich.dat"), FileAccess.Read, true);

				string data = "";
				nomfichEd.GetData("IN_MODEL", ref data);

				EnterData modelEd = new EnterData(Path.Combine(run.ModelDomain.RootDomain.WorkingDirectory, data), FileAccess.ReadWrite, true);
				modelEd.SetData("START", run.StartInstant);
				modelEd.SetData("END", run.EndInstant);
				modelEd.Save();
			}
			catch (Exception e)
			{
				string errorText = e.ToString();
				run.DataPreparationError = errorText.Length > 4000 ? errorText.Substring(0, 4000) : errorText;
			}
		}

		/// <summary>
		/// Chooses an engine by model type using the current configuration and runs it in the run's
		/// own working directory. A non-OK exit status stores the engine log as
		/// ModelExecutionError. Unsupported types throw NotImplementedException, which Execute
		/// logs.
		/// </summary>
		private void executeModelRun(ModelRun modelRun)
		{
			IModelEngine engine  = null;

			switch (modelRun.ModelDomain.ModelType)
			{
				case ModelDomain.ModelTypes.MOHIDWaterModel:
					engine = new CalviNor.Models.MohidWater.NumericalModel.MohidWaterEngine(Configuration.Configuration.CurrentConfiguration.MohidWater);
					break;

				case ModelDomain.ModelTypes.MOHIDLandModel:
					engine = new CalviNor.Models.MohidLand.NumericalModel.MohidLandEngine(Configuration.Configuration.CurrentConfiguration.MohidLand);
					break;

				case ModelDomain.ModelTypes.MARETEC_WWM:
					break;

				case ModelDomain.ModelTypes.CE_QUAL_W2:
					break;

				case ModelDomain.ModelTypes.SWAN:
					break;

				case ModelDomain.ModelTypes.GOTM:
					break;

				case ModelDomain.ModelTypes.MOHID2000Water:
					break;
			}

			//Run Engine
			if (engine != null)
			{
				engine.Status = progressStatus;
				engine.ExecuteEngine(modelRun.ModelDomain.WorkingDirectory, 0);

				//Handle Exit Status
				if (engine.ExitStatus != ModelEngineExitStatus.OK)
					modelRun.ModelExecutionError = engine.ModelLog;
			}
			else
				throw new NotImplementedException("Un implemented engine");
		}

		/// <summary>
		/// Prints the process name, then the task name followed by the percentage to two decimals,
		/// for example 42.5 printed as 42.50.
		/// </summary>
		private void Status_StatusChanged(object sender, ProgressEventArgs e)
		{
			Console.WriteLine(e.ProcessName);
			Console.WriteLine(e.TaskName + e.Percentage.ToString("N2"));
		}

		#endregion		

		#region Storage
		/// <summary>
		/// Uses the domain's last ModelRun, which is the run prepareModelRun added on this firing,
		/// then recurses into every child domain with the same scope.
		/// </summary>
		private void storeModelOutPut(ISessionScope scope, ModelDomain md)  
		{
			progressStatus.TaskName = "Storing Results";
			progressStatus.HasPercentage = false;
			IOperationalDAL operationalDAL = new OperationalDAL(scope);

			ModelRun mr = md.ModelRuns[md.ModelRuns.Count-1];

			switch (md.ModelType)
			{
				case ModelDomain.ModelTypes.MOHIDWaterModel:
					storageMohidWaterResults(scope, operationalDAL, mr);
					break;
				case ModelDomain.ModelTypes.MOHIDLandModel:
					storageMohidLandResults (scope, operationalDAL, mr);
					break;
				case ModelDomain.ModelTypes.MARETEC_WWM:
					break;
				case ModelDomain.ModelTypes.CE_QUAL_W2:
					break;
				case ModelDomain.ModelTypes.SWAN:
					break;
				case ModelDomain.ModelTypes.GOTM:
					break;
			}

			foreach (ModelDomain cmd in md.ChildDomains)
			{
				storeModelOutPut(scope, cmd);
			}
		}

		/// <summary>
		/// Copies the single .hdf5 output of each of the four modules into storage, prefixed with
		/// ValidStartInstant as yyyyMMddHHmm_. Drainage_Network goes through the network-based
		/// insert and the others through the grid-based one. SingleOrDefault throws if two files
		/// share a prefix.
		/// </summary>
		private void storageMohidLandResults(ISessionScope scope, IOperationalDAL operationalDAL, ModelRun mr)
		{
			string resFolder = Path.Combine(mr.ModelDomain.WorkingDirectory, "..\\res");
			IList<string> files = Directory.GetFiles(resFolder);

			IList<string> models =  new List<string>() {
				"PorousMedia",
				"Basin",
				"Run_Off",
				"Drainage_Network"
			};

			progressStatus.TaskName = "Storing HDF Files";

			foreach (string str in models)
			{
				string hdfFile = files.Where(file => Path.GetFileName(file).StartsWith(str) && Path.GetExtension(file) == ".hdf5").SingleOrDefault();
				string newFile = Path.Combine(mr.ModelDomain.StorageDirectory, mr.ValidStartInstant.ToString("yyyyMMddHHmm") + "_" + Path.GetFileName(hdfFile));
				File.Copy(hdfFile, newFile, true);
				
				if (str != "Drainage_Network")
					ModelledHDFFileHandler.InsertGridBasedHDFFileIntoDB(scope, newFile, mr);
				else
					ModelledHDFFileHandler.InsertNetworkBasedHDFFileIntoDB(scope, newFile, mr);
			}
			progressStatus.TaskName = "Storing Time Series";

			// Time series come from the single Run* subfolder. Each .sr* file, except the basin
			// mass balance, is attached to a virtual monitoring station found by name or created.
			// Every file, the mass balance included, is then deleted.
			string myRun = Directory.GetDirectories(resFolder, "Run*").Select(dir => dir).SingleOrDefault();
			if (myRun != null)
			{
				foreach (string file in Directory.GetFiles(myRun, "*.sr*"))
				{
					var str = file;
					if (!str.Contains("Basin Mass Balance.srb"))
					{
						MonitoringStation station = TimeSeriesHandler.GetStationFromASCIIFile(str);
						SharedDAL sharedDAL = new SharedDAL(scope);
						MonitoringStation dbStation = sharedDAL.MonitoringStation.GetByNameAndType(station.Name,
							MonitoringStation.MonitoringStationTypes.Virtual);

						if (dbStation == null)
						{
							dbStation = new MonitoringStation(station.Name, MonitoringStation.MonitoringStationTypes.Virtual, station.Geometry);
							scope.Save(dbStation);
						}
						IList<TimeSeries> series = TimeSeriesHandler.GetFromASCIIFile(str);
						foreach (TimeSeries ts in series)
						{
							// The spin-up period is passed with each series, so the handler can
							// tell which part of the series falls inside spin-up.
							TimeSeriesHandler.BestTimeSeriesToDataBase(scope, dbStation, ts, mr.SpinUpPeriod); 
						}
					}
					File.Delete(str); // cleanning
				}
			}

			progressStatus.TaskName = "Storing Final Files";
			IList<RestartFile> newRef = new List<RestartFile>();
			IDictionary<string, string> newHotStart = new Dictionary<string, string>();

			foreach (string str in models)
			{
				progressStatus.PercentageCompleted = 0.0;
				// Final state files become restart records. The stored copy is prefixed with
				// EndInstant. The record instant is EndInstant unless the path contains a hyphen,
				// in which case it is parsed from a yyyyMMdd-HHmmss stamp whose 15 characters end
				// just before the 4-character .fin extension.
				foreach(string file in Directory.GetFiles(resFolder, str+"*.fin"))
				{
					string newFile = Path.Combine(mr.ModelDomain.StorageDirectory, mr.EndInstant.ToString ("yyyyMMddHHmm") + "_" + Path.GetFileName (file));
					newHotStart.Add(file, newFile);

					DateTime rfInstant = mr.EndInstant;

					if(file.Contains("-")) // multi hotstart
					{
						string hotStartDate = file.Substring(file.Length - 19, 15);
						int year = Convert.ToInt32(hotStartDate.Substring(0,4));
						int month = Convert.ToInt32(hotStartDate.Substring(4, 2));
						int day= Convert.ToInt32(hotStartDate.Substring(6, 2));
						int hour = Convert.ToInt32(hotStartDate.Substring(9, 2));
						int minute = Convert.ToInt32(hotStartDate.Substring(11, 2));
						int seconds = Convert.ToInt32(hotStartDate.Substring(13, 2));
                        rfInstant = new DateTime(year, month, day, hour, minute, seconds);
					}
					else
					{
						rfInstant = mr.EndInstant;
					}
					
					newRef.Add(new RestartFile(rfInstant, newFile, str));
				}
			}
			
			// Stored restart files whose instants fall between the earliest and latest new instant
			// are removed from the domain and deleted before the new copies are written. This
			// order matters because a new copy can have the same name as an old one, and deleting
			// afterwards would erase it.
			if (newRef.Count > 0)
			{
				DateTime firstInstant = (from rf in newRef orderby rf.Instant select rf.Instant).FirstOrDefault();
				DateTime lastInstant = (from rf in newRef orderby rf.Instant descending select rf.Instant).FirstOrDefault();
				
				IList<RestartFile> rfToRemove = mr.ModelDomain.RestartFiles.Where(rf => (rf.Instant >= firstInstant && rf.Instant <= lastInstant)).ToList();
				foreach (RestartFile rf in rfToRemove)
				{
					mr.ModelDomain.RemoveRestartFile(rf);
					File.Delete(rf.Path);
				}
				
				foreach (string file in newHotStart.Keys)
				{
					File.Copy(file, newHotStart[file], true);
				}

				foreach (RestartFile rf in newRef)
				{
					mr.ModelDomain.AddRestartFile(rf);
				}
				scope.SaveOrUpdate(mr.ModelDomain);
			}

			// The results folder is emptied at the end so the next run starts with no leftover
			// outputs.
			foreach (string file in Directory.GetFiles(resFolder)){ File.Delete(file); }
		}

		/// <summary>
		/// Same steps as the Land version. A module with no .hdf5 file is skipped, every .sr* file
		/// is stored, and all outputs go through the grid-based insert.
		/// </summary>
		private void storageMohidWaterResults(ISessionScope scope, IOperationalDAL operationalDAL, ModelRun mr)
		{
			string resFolder = Path.Combine(mr.ModelDomain.WorkingDirectory, "..\\res");
			IList<string> files = Directory.GetFiles(resFolder);

			IList<string> models =  new List<string>() {
				"Hydrodynamic",
				"WaterProperties",
				"Turbulence",
				"Lagrangian"
			};

			progressStatus.TaskName = "Storing HDF Files";

			foreach (string str in models)
			{
				string hdfFile = files.Where(file => Path.GetFileName(file).StartsWith(str) && Path.GetExtension(file) == ".hdf5").SingleOrDefault();

				if (hdfFile !=null)
				{
					string newFile = Path.Combine(mr.ModelDomain.StorageDirectory, mr.ValidStartInstant.ToString("yyyyMMddHHmm") + "_" + Path.GetFileName(hdfFile));
					File.Copy(hdfFile, newFile, true);
					
					ModelledHDFFileHandler.InsertGridBasedHDFFileIntoDB(scope, newFile, mr);
				}
			}

			progressStatus.TaskName = "Storing Time Series";

			string myRun = Directory.GetDirectories(resFolder, "Run*").Select(dir => dir).SingleOrDefault();
			if (myRun != null)
			{
				foreach (string file in Directory.GetFiles(myRun, "*.sr*"))
				{
					var str = file;
					MonitoringStation station = TimeSeriesHandler.GetStationFromASCIIFile(str);
					SharedDAL sharedDAL = new SharedDAL(scope);
					MonitoringStation dbStation = sharedDAL.MonitoringStation.GetByNameAndType(station.Name,
						MonitoringStation.MonitoringStationTypes.Virtual);

					if (dbStation == null)
					{
						dbStation = new MonitoringStation(station.Name, MonitoringStation.MonitoringStationTypes.Virtual, station.Geometry);
						scope.Save(dbStation);
					}
					IList<TimeSeries> series = TimeSeriesHandler.GetFromASCIIFile(str);
					foreach (TimeSeries ts in series)
					{
						TimeSeriesHandler.BestTimeSeriesToDataBase(scope, dbStation, ts, mr.SpinUpPeriod); 
					}
					File.Delete(str); // cleanning
				}
			}

			progressStatus.TaskName = "Storing Final Files";
			IList<RestartFile> newRef = new List<RestartFile>();
			IDictionary<string, string> newHotStart = new Dictionary<string, string>();

			foreach (string str in models)
			{
				progressStatus.PercentageCompleted = 0.0;
				
				string finPrefix = str;
				// Turbulence final files carry the GOTM prefix, but the record keeps the module
				// name Turbulence, which is the name the hot-start step maps to TURB_INI.
				if (finPrefix == "Turbulence") finPrefix = "GOTM";  // weird
				
				foreach(string file in Directory.GetFiles(resFolder, finPrefix+"*.fin*"))
				{
					string newFile = Path.Combine(mr.ModelDomain.StorageDirectory, mr.EndInstant.ToString ("yyyyMMddHHmm") + "_" + Path.GetFileName (file));
					newHotStart.Add(file, newFile);

					DateTime rfInstant = mr.EndInstant;
					
					if(file.Contains("-")) // multi hotstart
					{
						// An offset of 19 takes the 15-character stamp ending 4 characters before
						// the end of the name. A name ending in .fin5 moves it one further, so for
						// a name ending yyyyMMdd-HHmmss.fin5 the stamp starts 20 characters from
						// the end.
						int apdx = 19;			// .finX
						if (file.EndsWith(".fin5")) apdx++;		// .finNZ format
						string hotStartDate = file.Substring(file.Length - apdx, 15);
						int year = Convert.ToInt32(hotStartDate.Substring(0,4));
						int month = Convert.ToInt32(hotStartDate.Substring(4, 2));
						int day= Convert.ToInt32(hotStartDate.Substring(6, 2));
						int hour = Convert.ToInt32(hotStartDate.Substring(9, 2));
						int minute = Convert.ToInt32(hotStartDate.Substring(11, 2));
						int seconds = Convert.ToInt32(hotStartDate.Substring(13, 2));
                        rfInstant = new DateTime(year, month, day, hour, minute, seconds);
					}
					else
					{
						rfInstant = mr.EndInstant;
					}
					
					newRef.Add(new RestartFile(rfInstant, newFile, str));
				}
			}

			if (newRef.Count > 0)
			{
				DateTime firstInstant = (from rf in newRef orderby rf.Instant select rf.Instant).FirstOrDefault();
				DateTime lastInstant = (from rf in newRef orderby rf.Instant descending select rf.Instant).FirstOrDefault();

				IList<RestartFile> rfToRemove = mr.ModelDomain.RestartFiles.Where(rf => (rf.Instant >= firstInstant && rf.Instant <= lastInstant)).ToList();
				foreach (RestartFile rf in rfToRemove)
				{
					mr.ModelDomain.RemoveRestartFile(rf);
					File.Delete(rf.Path);
				}

				foreach (string file in newHotStart.Keys)
				{
					File.Copy(file, newHotStart[file], true);
				}

				foreach (RestartFile rf in newRef)
				{
					mr.ModelDomain.AddRestartFile(rf);
				}
				scope.SaveOrUpdate(mr.ModelDomain);
			}

			
			foreach (string file in Directory.GetFiles(resFolder))
			{ File.Delete(file); }
		}

		#endregion				

	}
}
