/*
 * Loads the server plugins once per process through MEF and runs them for as long as the process
 * lives. The first read of Instance builds the singleton. Its constructor creates the plugin
 * folder, composes the exports found in the matching DLLs, creates each plugin and starts them
 * all. Later calls look a plugin up by name to report on it or to start or stop it. The plugin
 * list is filled only in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Configuration;
using System.IO;
using System.Linq;
using Common.Logging;

namespace CalviNor.Server
{
    /// <summary>
    /// Finds the server plugins (MEF exports of IServerPlugin) in the plugin folder (appSetting "Plugin Folder",
    /// relative to the server's folder; "Plugins" by default), starts each, and starts or stops one by name.
    /// A plugin whose constructor fails is logged and left out.
    /// </summary>
    public sealed class PluginManager
    {
        /// <summary>
        /// Built lazily under padlock, so concurrent first reads of Instance create only one
        /// manager.
        /// </summary>
        private static PluginManager instance;
        private static readonly object padlock = new object();
        private readonly ILog logger = LogManager.GetLogger(typeof(PluginManager));
        private readonly List<IServerPlugin> plugins = new List<IServerPlugin>();

        /// <summary>
        /// MEF fills this in ComposeParts. The Lazy wrappers put off building each plugin until its
        /// Value is read in the constructor loop.
        /// </summary>
        [ImportMany(typeof(IServerPlugin))]
        private IEnumerable<Lazy<IServerPlugin>> exports = null;

        public static string PluginFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Plugin Folder"] ?? "Plugins"); }
        }

        public static PluginManager Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                        instance = new PluginManager();
                    return instance;
                }
            }
        }

        private PluginManager()
        {
            // Does nothing when the folder already exists; otherwise creates it so that the
            // catalog below always has a folder to scan.
            Directory.CreateDirectory(PluginFolder);
            logger.Info("Loading plugins from " + PluginFolder);
            var container = new CompositionContainer(new DirectoryCatalog(PluginFolder, "CalviNor.Plugins.Server.*.dll"));
            container.ComposeParts(this);
            foreach (var export in exports)
            {
                try
                {
                    // Reading Value runs the plugin's constructor here. An exception skips only
                    // that plugin, so one broken plugin does not keep the others from loading.
                    plugins.Add(export.Value);
                }
                catch (Exception ex)
                {
                    logger.Error("Plugin could not be created", ex);
                }
            }
            // Plugins start in export order, and only after all of them have been created.
            foreach (var plugin in plugins)
            {
                logger.Info("Starting plugin " + plugin.Name);
                plugin.Start();
            }
        }

        public int PluginCount
        {
            get { return plugins.Count; }
        }

        public IEnumerable<PluginDetails> GetStatusDescription()
        {
            return plugins.Select(p => p.GetPluginDetails()).ToList();
        }

        public PluginDetails GetPluginDetails(string pluginName)
        {
            var plugin = Find(pluginName);
            return plugin == null ? null : plugin.GetPluginDetails();
        }

        /// <summary>
        /// Returns false when no plugin has this name; otherwise returns the plugin's own Start
        /// result.
        /// </summary>
        public bool StartPlugin(string pluginName)
        {
            var plugin = Find(pluginName);
            return plugin != null && plugin.Start();
        }

        public bool StopPlugin(string pluginName)
        {
            var plugin = Find(pluginName);
            return plugin != null && plugin.Stop();
        }

        /// <summary>
        /// Matches names ordinally and ignoring case. When two plugins share a name, the first one
        /// loaded wins; when none matches, the result is null.
        /// </summary>
        private IServerPlugin Find(string pluginName)
        {
            return plugins.FirstOrDefault(p => string.Equals(p.Name, pluginName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
