// Stand-in for Ninject (not served): the kernel and module loading that MOHID Studio's start-up calls.
// StandardKernel.Load(patterns) finds the assemblies the file patterns name, and loads every
// non-abstract INinjectModule type they export, as Ninject does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ninject.Modules;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        /// <summary>Loads the modules found in the assemblies whose files match the patterns.</summary>
        void Load(IEnumerable<string> filePatterns);

        /// <summary>Loads the given modules.</summary>
        void Load(IEnumerable<INinjectModule> modules);

        /// <summary>The modules loaded so far.</summary>
        IEnumerable<INinjectModule> GetModules();
    }

    public class StandardKernel : IKernel
    {
        private readonly List<INinjectModule> modules = new List<INinjectModule>();

        public StandardKernel(params INinjectModule[] modules)
        {
            Load(modules);
        }

        public void Load(IEnumerable<string> filePatterns)
        {
            foreach (string file in filePatterns.SelectMany(FilesMatching).Distinct())
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                if (extension != ".dll" && extension != ".exe")
                    continue;

                Assembly assembly = Assembly.LoadFrom(file);
                Load(assembly.GetExportedTypes()
                    .Where(t => typeof(INinjectModule).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface
                                && t.GetConstructor(Type.EmptyTypes) != null)
                    .Select(t => (INinjectModule)Activator.CreateInstance(t)));
            }
        }

        public void Load(IEnumerable<INinjectModule> modules)
        {
            foreach (INinjectModule module in modules)
            {
                if (this.modules.Any(m => m.Name == module.Name))
                    throw new NotSupportedException("A module named " + module.Name + " is already loaded.");
                module.OnLoad(this);
                this.modules.Add(module);
            }
        }

        public IEnumerable<INinjectModule> GetModules()
        {
            return modules.ToArray();
        }

        public void Dispose()
        {
            foreach (INinjectModule module in modules)
                module.OnUnload(this);
            modules.Clear();
        }

        /// <summary>
        /// A rooted pattern is searched in its own folder; a relative one in the current directory.
        /// A pattern that matches no file loads nothing.
        /// </summary>
        private static IEnumerable<string> FilesMatching(string pattern)
        {
            string directory = Path.GetDirectoryName(pattern);
            directory = Path.IsPathRooted(pattern) ? directory : Path.Combine(Environment.CurrentDirectory, directory ?? string.Empty);
            if (!Directory.Exists(directory))
                return Enumerable.Empty<string>();
            return Directory.GetFiles(directory, Path.GetFileName(pattern)).Select(Path.GetFullPath);
        }
    }
}

namespace Ninject.Modules
{
    public interface INinjectModule
    {
        string Name { get; }
        void OnLoad(IKernel kernel);
        void OnUnload(IKernel kernel);
    }

    /// <summary>A module an assembly exports; Load runs when the kernel loads it.</summary>
    public abstract class NinjectModule : INinjectModule
    {
        public IKernel Kernel { get; private set; }

        public virtual string Name
        {
            get { return GetType().FullName; }
        }

        public void OnLoad(IKernel kernel)
        {
            Kernel = kernel;
            Load();
        }

        public void OnUnload(IKernel kernel)
        {
            Kernel = null;
        }

        public abstract void Load();
    }
}

namespace Ninject.Parameters
{
    /// <summary>A named value handed to an activation (the namespace 061's Program imports).</summary>
    public interface IParameter
    {
        string Name { get; }
    }
}
