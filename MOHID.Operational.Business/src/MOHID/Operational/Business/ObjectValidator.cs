using System.Collections.Generic;
using System.IO;
using System.Linq;
using MOHID.Operational.Domain;
using Quartz;

namespace MOHID.Operational.Business
{
    /// <summary>
    /// Validators of the operational dialogs, in the shape of GenericObjectView's delegate (object, existing objects):
    /// each returns an empty string when the object passes, otherwise the messages of every failing rule, one a line.
    /// The object itself is told apart from the existing ones by reference or, once saved, by ID.
    /// </summary>
    public static class ObjectValidator
    {
        public static string ValidateModelDomain(ModelDomain modelDomain, IList<ModelDomain> allModelDomains)
        {
            var errors = new List<string>();
            if (string.IsNullOrEmpty(modelDomain.Name))
                errors.Add("No name given");
            else if (allModelDomains.Any(md => !IsSame(md, modelDomain, md.ID, modelDomain.ID) && md.Name == modelDomain.Name))
                errors.Add("A Model Domain with the same name already exists");

            if (modelDomain.FatherDomain != null && IsSame(modelDomain.FatherDomain, modelDomain, modelDomain.FatherDomain.ID, modelDomain.ID))
                errors.Add("A Model Domain cannot be its own parent");

            if (modelDomain.EnableScheduling && !CronExpression.IsValidExpression(modelDomain.CronExpression ?? string.Empty))
                errors.Add("Invalid scheduling (cron) expression");

            if (modelDomain.HindcastHours < 0 || modelDomain.ForecastHours < 0 || modelDomain.SpinUpHours < 0)
                errors.Add("Hindcast, forecast and spin-up hours cannot be negative");

            if (modelDomain.IsLocalDomain && string.IsNullOrEmpty(modelDomain.WorkingDirectory))
                errors.Add("Working directory not specified");

            return string.Join("\n", errors);
        }

        /// <summary>
        /// A time-series watcher: folder and filter; a storage folder when files are moved.
        /// </summary>
        public static string ValidateFileWatcherTS(ImportFileFromDrive watcher, IList<ImportFileFromDrive> allWatchers)
        {
            return string.Join("\n", ValidateFileWatcher(watcher, allWatchers));
        }

        /// <summary>
        /// An HDF watcher: as a time-series watcher, plus the model domain its files are indexed in.
        /// </summary>
        public static string ValidateFileWatcherHDF(ImportFileFromDrive watcher, IList<ImportFileFromDrive> allWatchers)
        {
            var errors = ValidateFileWatcher(watcher, allWatchers);
            if (watcher.ModelDomain == null)
                errors.Add("Model Domain not selected");
            if (watcher.SpinUpHours < 0)
                errors.Add("Spin-up hours cannot be negative");
            return string.Join("\n", errors);
        }

        private static List<string> ValidateFileWatcher(ImportFileFromDrive watcher, IList<ImportFileFromDrive> allWatchers)
        {
            var errors = new List<string>();
            if (string.IsNullOrEmpty(watcher.Directory))
                errors.Add("Directory not specified");
            else if (watcher.Directory.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                errors.Add("Directory contains invalid characters");

            if (string.IsNullOrEmpty(watcher.FileFilter))
                errors.Add("File filter not specified");

            if ((watcher.MoveFileToStoreDirectory || watcher.CopyFileToStoreDirectory) && string.IsNullOrEmpty(watcher.StorageDirectory))
                errors.Add("Storage directory not specified");

            if (watcher.FilterByCreationDate <= 0)
                errors.Add("The age filter (hours) must be greater than zero");

            if (allWatchers != null && allWatchers.Any(w => !IsSame(w, watcher, w.ID, watcher.ID) && w.Directory == watcher.Directory && w.FileFilter == watcher.FileFilter))
                errors.Add("This folder and filter are watched already");

            return errors;
        }

        private static bool IsSame(object a, object b, long idA, long idB)
        {
            return ReferenceEquals(a, b) || (idA != 0 && idA == idB);
        }
    }
}
