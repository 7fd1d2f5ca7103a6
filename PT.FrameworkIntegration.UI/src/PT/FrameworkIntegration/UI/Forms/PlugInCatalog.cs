using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.Logging;

namespace PT.FrameworkIntegration.UI.Forms
{
    /// <summary>
    /// Finds the MEF exports of a contract in the assemblies of some folders. An assembly that does not
    /// load, a type that does not load and a part that does not construct are each skipped with a log
    /// line, so one broken plugin does not stop the others.
    /// </summary>
    public static class PlugInCatalog
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(PlugInCatalog));

        /// <summary>The exported parts of T in the .dll files of the folders (each folder once, missing ones skipped).</summary>
        public static IList<T> Load<T>(IEnumerable<string> folders)
        {
            var catalog = new AggregateCatalog();
            foreach (var file in AssemblyFiles(folders))
            {
                var types = ExportedTypes(file);
                if (types.Count > 0)
                    catalog.Catalogs.Add(new TypeCatalog(types));
            }

            var parts = new List<T>();
            // The container is not disposed: it would dispose the parts it made (a module form and its ribbon page).
            var container = new CompositionContainer(catalog);
            foreach (var export in container.GetExports<T>())
            {
                try
                {
                    parts.Add(export.Value);
                }
                catch (Exception ex)
                {
                    logger.Warn("Skipping a " + typeof(T).Name + " that does not construct", ex);
                }
            }
            return parts;
        }

        private static IEnumerable<string> AssemblyFiles(IEnumerable<string> folders)
        {
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var folder in folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
            {
                foreach (var file in Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.Ordinal))
                {
                    // A plugin copied into both folders is taken once (by file name).
                    if (seen.Add(Path.GetFileName(file)))
                        yield return file;
                }
            }
        }

        private static IList<Type> ExportedTypes(string file)
        {
            Assembly assembly;
            try
            {
                AssemblyName.GetAssemblyName(file);
            }
            catch (Exception)
            {
                // Not a .NET assembly (a native library).
                return new Type[0];
            }
            try
            {
                assembly = Assembly.LoadFrom(file);
            }
            catch (Exception ex)
            {
                logger.Warn("Skipping plugin assembly " + file + ": it does not load", ex);
                return new Type[0];
            }

            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
                logger.Warn("Some types of " + file + " do not load (" + string.Join("; ", ex.LoaderExceptions.Where(e => e != null).Select(e => e.Message).Distinct()) + ")");
            }

            var exported = new List<Type>();
            foreach (var type in types)
            {
                try
                {
                    if (!type.IsAbstract && type.IsDefined(typeof(ExportAttribute), false))
                        exported.Add(type);
                }
                catch (Exception ex)
                {
                    logger.Warn("Skipping type " + type.FullName + " of " + file, ex);
                }
            }
            return exported;
        }
    }
}
