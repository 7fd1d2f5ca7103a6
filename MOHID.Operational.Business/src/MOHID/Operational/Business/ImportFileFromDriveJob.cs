/*
 * Scans configured directories for HDF and time-series files that have not been recorded as
 * imported, loads them into the database, and stores an ImportedFile record for each success so
 * later runs skip that path. Execute reads both configuration lists, then handles every HDF
 * configuration followed by every time-series configuration, catching errors per configuration so
 * one failure does not stop the rest. A static flag makes a trigger that arrives during a run
 * return at once. HDF files may be copied or moved to a storage directory first, under a name
 * prefixed with their time window. Time-series files are parsed, attached to a monitoring station
 * and then moved or deleted, with progress reported through a ProgressStatus from the job's data
 * map.
 */
namespace MOHID.Operational.Business
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Threading.Tasks;
	using CalviNor.Shared.Business;
	using CalviNor.Shared.DAL;
	using CalviNor.Shared.Domain;
	using CalviNor.Utils;
	using CalviNor.Utils.HDF;
	using CalviNor.Utils.Progress;
	using Common.Logging;
	using DAL;
	using Domain;
	using PT.FrameworkIntegration.DAL;
	using Quartz;

	public class ImportFileFromDriveJob : IJob
	{
		#region Members

		/// <summary>
		/// Shared by every instance in the process: set when a run starts and cleared in the
		/// finally block.
		/// </summary>
		private static bool jobInAction = false;

		#endregion

		#region IJob Members

		public Task Execute(IJobExecutionContext context)
		{
			// When a run is already in progress, this trigger returns a completed task without
			// logging or doing any work.
			if (!jobInAction)
			{
				ILog log = LogManager.GetLogger(typeof(ImportFileFromDriveJob));
				jobInAction = true;
				log.Info("Checking for new files to import: Start\n");
				try
				{
					//Load import configurations
					IList<ImportFileFromDrive> filesToImport;
					IList<ImportFileFromDrive> filesTimeSeriesToImport;
					// Both lists are read in one session that is closed before any file work, so
					// each file import later gets a session of its own.
					using (ISessionScope sScope = BDManagerBaseClass.Instance.NewISessionScope(false))
					{
						var cDAL = new OperationalDAL(sScope);
						filesToImport = cDAL.ImportFileFromLocalDrive.GetAllHDF();
						filesTimeSeriesToImport = cDAL.ImportFileFromLocalDrive.GetAllTimeSeries();
					}

					//Import Configured Hdf Files
					foreach (var file in filesToImport)
					{
						var waterFile = file;
						// Each configuration has its own try, so an error such as a missing
						// directory making Directory.GetFiles throw is logged and the next
						// configuration still runs.
						try
						{
							this.checkHdfFileToImport(waterFile);
						}
						catch (Exception e)
						{
							log.Error("Error Importing File from directory - HDF File to Import! ", e);
						}
					}

					//Import Configured TimeSeries Files
					foreach (var file in filesTimeSeriesToImport)
					{
						var timeSeriesFile = file;
						try
						{
							this.checkTimeSeriesFileToImport(timeSeriesFile, context);
						}
						catch (Exception e)
						{
							log.Error("Error Importing File from directory - Time Series File to Import! ", e);
						}
					}
				}
				catch (Exception e)
				{
					log.Error("Error Importing File from directory", e);
				}
				finally
				{
					// Cleared even when loading the configurations fails, so the next trigger can
					// run.
					jobInAction = false;
					log.Info("Checking for new files to import: End\n");

				}
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// Keeps only files whose path is not already recorded, whose last write lies within
		/// FilterByCreationDate hours and that are not locked, then imports them oldest first.
		/// </summary>
		private void checkHdfFileToImport(ImportFileFromDrive importFileConfiguration)
		{
			ILog log = LogManager.GetLogger(typeof(ImportFileFromDriveJob));

			//Search in config directory for new hdf files
			SearchOption option = SearchOption.TopDirectoryOnly;
			if (importFileConfiguration.CheckSubDirectory)
			{
				option = SearchOption.AllDirectories;
			}

			var fileNames = Directory.GetFiles(importFileConfiguration.Directory, importFileConfiguration.FileFilter, option);
			IList<ImportedFile> importedFiles;

			using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(true))
			{
				var operationalDAL = new OperationalDAL(sessionScope);
				importedFiles = operationalDAL.ImportedFile.GetAll();
			}

			// List.Contains on strings is an exact, case-sensitive comparison of the path as
			// GetFiles returns it against the stored FullFileName.
			var importedFileNames = importedFiles.Select(f => f.FullFileName).ToList();
			// With FilterByCreationDate at 24, a file written 10 hours ago passes and one written
			// 30 hours ago is skipped; skipped files are not recorded, so they are checked again
			// on every run.
			var filesFiltered =
				fileNames.Where(
					f => !importedFileNames.Contains(f) &&
						 (DateTime.Now - new FileInfo(f).LastWriteTime).TotalHours <= importFileConfiguration.FilterByCreationDate &&
						 !FileHandler.IsFileLocked(f)).ToList();

			foreach (string currentFile in filesFiltered.OrderBy(x => new FileInfo(x).LastWriteTime))
			{
				var fileName = currentFile;
				log.Info("Found new file to import: " + currentFile + "\n");

				//Copy/Move hdf files and extract HDF to DataBase
				if (importFileConfiguration.CopyFileToStoreDirectory)
				{
					// Copy wins when both flags are set. On any failure the helpers return the
					// source path, so the import then reads the source file.
					fileName = this.copyHdfFilesToStorageDirectory(currentFile, importFileConfiguration.StorageDirectory);
				}
				else if (importFileConfiguration.MoveFileToStoreDirectory)
				{
					fileName = this.moveHdfFilesToStorageDirectory(currentFile, importFileConfiguration.StorageDirectory);
				}

				using (ISessionScope sessionScope2 = BDManagerBaseClass.Instance.NewISessionScope(true))
				{
					try
					{
						ModelledHDFFileHandler.InsertHDFFileIntoDB(fileName, importFileConfiguration.ModelDomain, TimeSpan.FromHours(importFileConfiguration.SpinUpHours));

						if (importFileConfiguration.ExtractTimeSeries)
							ModelledHDFFileHandler.ExtractTimeseriesIntoDB(fileName, importFileConfiguration.ModelDomain, TimeSpan.FromHours(importFileConfiguration.SpinUpHours));

						RecentEventsManager.LogEvent("Imported: " + Path.GetFileName(fileName));

						// The source path is recorded, not the storage path, because later scans
						// compare against the paths found in the source directory.
						sessionScope2.SaveOrUpdate(new ImportedFile(currentFile));
					}
					catch (Exception e)
					{
						// Rollback also discards the ImportedFile record, so a file still in the
						// source directory and inside the date window is tried again on the next
						// run.
						sessionScope2.RollbackAndClose();
						log.Error("Error on importing HDFs file: Rollback", e);
						// Only removes a storage copy made in this run, never the source. After a
						// move the copy is the only file left, so it is kept.
						if (string.Compare(currentFile, fileName, StringComparison.InvariantCulture) != 0 &&
							File.Exists(fileName) &&
							importFileConfiguration.CopyFileToStoreDirectory)
						{
							FileHandler.DeleteFileSafe(fileName);
							log.Info("Deleting file: " + fileName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike the HDF path, the date check keeps only files written strictly after the cutoff,
		/// and a locked file is still logged as new before being skipped.
		/// </summary>
		private void checkTimeSeriesFileToImport(ImportFileFromDrive file, IJobExecutionContext context)
		{
			ILog log = LogManager.GetLogger(typeof(ImportFileFromDriveJob));

			//Search in config directory for new ts files
			SearchOption option = SearchOption.TopDirectoryOnly;
			if (file.CheckSubDirectory)
			{
				option = SearchOption.AllDirectories;
			}

			string[] files = Directory.GetFiles(file.Directory,
				file.FileFilter,
				option);

			// Left empty when no files match, so no database query is made.
			IList<ImportedFile> importedFiles = new List<ImportedFile>();

			if (files.Length > 0)
			{
				using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(true))
				{
					var operationalDAL = new OperationalDAL(sessionScope);
					importedFiles = operationalDAL.ImportedFile.GetAll();
				}
			}

			foreach (var currentFile in files)
			{
				// Depends on how ImportedFile defines equality: the new instance built from the
				// path must equal a stored one to count as imported.
				if (importedFiles.Contains(new ImportedFile(currentFile)))
				{
					log.Info("File already imported: " + currentFile + "\n");
					continue;
				}

				log.Info("Found new file: " + currentFile + "\n");


				if (FileHandler.IsFileLocked(currentFile))
					continue;

				// The job's data map must hold a ProgressStatus under this key; otherwise the cast
				// yields null, the next line throws, and the exception ends this configuration in
				// Execute's catch.
				IProgressStatus myProgressStatus = context.JobDetail.JobDataMap["ProgressStatus"] as ProgressStatus;
				myProgressStatus.HasPercentage = true;
				myProgressStatus.TaskName = Path.GetFileName(currentFile);
				myProgressStatus.PercentageCompleted = 16;

				//Date filter
				if (this.CompareFileDates(new FileInfo(currentFile), DateTime.Now.AddHours(-file.FilterByCreationDate)) > 0)
				{
					var timeSeriesList = TimeSeriesHandler.GetFromASCIIFile(currentFile);

					if (!timeSeriesList.Any())
					{
						log.Info("No time series found in file: " + currentFile + "\n");
						continue;
					}

					// The storage name is prefixed with the first series' start and end dates, for
					// example 20240101_20240107_st.txt. A file that holds no series is skipped.
					string renamedFile = timeSeriesList[0].StartInstant.Value.ToString("yyyyMMdd") + "_" + timeSeriesList[0].EndInstant.Value.ToString("yyyyMMdd") + "_" + Path.GetFileName(currentFile);

					// Station, series and the ImportedFile record share this session, so a
					// rollback undoes all of them together.
					using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(true))
					{
						try
						{
							var shardDAL = new SharedDAL(sessionScope);

							myProgressStatus.PercentageCompleted = 44;
							var station = TimeSeriesHandler.GetStationFromASCIIFile(currentFile);
							// Looked up by name and Station type, and created only when absent, so
							// repeated imports from the same station reuse one record.
							var dbStation = shardDAL.MonitoringStation.GetByNameAndType(station.Name, MonitoringStation.MonitoringStationTypes.Station);

							if (dbStation == null)
							{
								dbStation = new MonitoringStation(station.Name, MonitoringStation.MonitoringStationTypes.Station);
								sessionScope.Save(dbStation);
							}

							myProgressStatus.PercentageCompleted = 61;

							//Save Time Series in Database
							foreach (var timeSeries in timeSeriesList)
							{
								TimeSeriesHandler.BestTimeSeriesToDataBase(sessionScope, dbStation, timeSeries);
							}

							myProgressStatus.PercentageCompleted = 83;
							RecentEventsManager.LogEvent("Imported: " + Path.GetFileName(currentFile));

							sessionScope.SaveOrUpdate(new ImportedFile(currentFile));
						}
						catch (Exception e)
						{
							sessionScope.RollbackAndClose();
							log.Error("Error on importing TimeSeries file: Rollback", e);
							// Skips the move or delete, leaving the file in place for the next
							// run.
							continue;
						}

						myProgressStatus.PercentageCompleted = 98;
						// Move takes precedence over delete. Unlike the HDF helpers, the storage
						// directory is not created here, and a failed move or delete is only
						// logged.
						if (file.MoveFileToStoreDirectory)
						{
							try
							{
								File.Move(currentFile, Path.Combine(file.StorageDirectory, renamedFile));
							}
							catch (Exception e)
							{
								log.Error("Importing TS file from directory: Copy " + Path.GetFileName(currentFile), e);
								continue;
							}
						}
						else if (file.DeleteFileAfterImport)
						{
							try
							{
								FileHandler.DeleteFileSafe(currentFile);
							}
							catch (Exception e)
							{
								log.Error("Importing TS file from directory: Delete " + Path.GetFileName(currentFile), e);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns negative, zero or positive as the file's last write is earlier, equal or later
		/// than the date.
		/// </summary>
		private int CompareFileDates(FileInfo file, DateTime date)
		{
			return DateTime.Compare(file.LastWriteTime, date);
		}

		/// <summary>
		/// Builds a storage name from the HDF time window and copies the file there; any failure
		/// returns the source path so the caller imports the original instead.
		/// </summary>
		private string copyHdfFilesToStorageDirectory(string currentFile, string destinationFolder)
		{
			ILog log = LogManager.GetLogger(typeof(ImportFileFromDriveJob));

			if (!Directory.Exists(destinationFolder))
			{
				try
				{
					Directory.CreateDirectory(destinationFolder);
				}
				catch (Exception e)
				{
					log.Error("Importing HDF file from directory: Error on Copy - Fail to create new directory" + currentFile, e);
					return currentFile;
				}
			}

			try
			{
				string newFile;

				//Build file name with hdf time window
				using (GridBasedHDFFile hdf = HDFFileHandler.LoadGridBasedHDFFile(currentFile, "/Results", true))
				{
					// Gives a name of the form yyyyMMdd_yyyyMMdd_ followed by the original file
					// name, with start and final instants read from the file's /Results group.
					string renamedFile = hdf.StartInstant.ToString("yyyyMMdd") + "_" + hdf.FinalInstant.ToString("yyyyMMdd") + "_" + Path.GetFileName(currentFile);
					log.Info("Found new file: " + renamedFile);

					newFile = Path.Combine(destinationFolder, renamedFile);
				}

				// Overwrite is allowed, so a later file with the same name and window replaces the
				// earlier copy.
				File.Copy(currentFile, newFile, true);
				return newFile;
			}
			catch (Exception e)
			{
				log.Error("Importing HDF file from directory: Error on Copy " + currentFile, e);
				return currentFile;
			}
		}

		/// <summary>
		/// Same naming as the copy helper, but the source is moved; any failure returns the source
		/// path.
		/// </summary>
		private string moveHdfFilesToStorageDirectory(string currentFile, string destinationFolder)
		{
			ILog log = LogManager.GetLogger(typeof(ImportFileFromDriveJob));

			if (!Directory.Exists(destinationFolder))
			{
				try
				{
					Directory.CreateDirectory(destinationFolder);
				}
				catch (Exception e)
				{
					log.Error("Importing HDF file from directory: Error on Move - Fail to create new directory" + currentFile, e);
					return currentFile;
				}
			}

			try
			{
				string newFile;

				//Build file name with hdf time window
				using (GridBasedHDFFile hdf = HDFFileHandler.LoadGridBasedHDFFile(currentFile, "/Results", true))
				{
					string renamedFile = hdf.StartInstant.ToString("yyyyMMdd") + "_" + hdf.FinalInstant.ToString("yyyyMMdd") + "_" + Path.GetFileName(currentFile);
					log.Info("Found new file: " + renamedFile);

					newFile = Path.Combine(destinationFolder, renamedFile);
				}

				// File.Move throws when the target already exists; the catch then returns the
				// source path and the import reads the file where it is.
				File.Move(currentFile, newFile);

				return newFile;
			}
			catch (Exception e)
			{
				log.Error("Importing HDF file from directory: Error on Move " + currentFile, e);
				return currentFile;
			}
		}

		#endregion
	}
}
