/*
 * Builds the list of studio plugins from the values of LicenseHelper.PluginsLicenseKeys and gives
 * each one a load flag, stored by plugin name in StudioPlugins.cfg, and a licensed flag from
 * LicenseManager. One shared instance is created lazily through Instance. GetStudioPlugins fills
 * that instance's list on its first call through LoadPlugins, which reads the saved flags and sets
 * missing entries to load. LoadPlugins writes the file back through WriteStudioPlugins when the
 * file was new or had missing entries. GetAllStudioPlugins builds a list that is not stored, used
 * when the config folder cannot be written.
 */
using System;
using System.Collections.Generic;
using CalviNor.Utils;
using System.IO;
using System.Linq;


namespace CalviNor.LicenseManager
{
    public sealed class StudioPluginManager
    {
        /// <summary>
        /// Set by the constructor itself, so the assignment in Instance stores the same object
        /// again.
        /// </summary>
        private static StudioPluginManager _instance = null;
        private IList<StudioPlugin> _studioPlugins;
        private readonly string _pluginsFile = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "StudioPlugins.cfg");
        public string PluginsFile { get { return _pluginsFile; } }
        /// <summary>
        /// Plugin names in this list are skipped by both list builders.
        /// </summary>
        private IList<string> _pluginsNotInstalled = new List<string>();

        /// <summary>
        /// Throws if an instance already exists, which blocks a second instance even from inside
        /// the class.
        /// </summary>
        private StudioPluginManager()
        {
            if (_instance != null)
            {
                throw new Exception("This is a Singleton, use GetInstance instead...");
            }
            else
            {
                _instance = this;
                _studioPlugins = new List<StudioPlugin>();
            }
        }


        public static StudioPluginManager Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }
                else
                {
                    _instance = new StudioPluginManager();
                    return _instance;
                }
            }
        }

        public IList<StudioPlugin> GetStudioPlugins()
        {
            // An empty list triggers a load, and LoadPlugins appends to this same list.
            if (!_studioPlugins.Any())
                LoadPlugins();
            return _studioPlugins;
        }

        private void LoadPlugins()
        {
            var dataFileExists = File.Exists(_pluginsFile);
            var changes = false;
            // A missing file is created empty when its folder is writable. Otherwise the defaults
            // from GetAllStudioPlugins are used and nothing is persisted.
            if (!dataFileExists)
            {
                if (FileHandler.IsDirectoryWritable(Path.GetDirectoryName(_pluginsFile)))
                    File.Create(_pluginsFile).Close();
                else
                {
                    _studioPlugins = GetAllStudioPlugins();
                    return;
                }
            }
            using (var data = new EnterData(_pluginsFile, FileAccess.Read, true))
            {
                var licensedPlugins = LicenseManager.Instance.GetLicensedPlugins();
                // Adds one plugin per enum value. PluginId is the value's integer as a string, so
                // a value of 3 gives "3".
                foreach (var pluginsLicenseKey in Enum.GetValues(typeof(LicenseHelper.PluginsLicenseKeys)))
                {
                    if (_pluginsNotInstalled.Contains(EnumHelper.GetEnumDescription(pluginsLicenseKey))) continue;
                    var plugin = new StudioPlugin
                    {
                        PluginName = EnumHelper.GetEnumDescription(pluginsLicenseKey),
                        PluginId = Convert.ToString(Convert.ToInt32(pluginsLicenseKey)),
                        InstalledPlugin = false
                    };
                    if (dataFileExists)
                    {
                        var value = false;
                        // A name absent from an existing file defaults to loading and marks the
                        // file for rewrite.
                        if (data.GetData(plugin.PluginName, ref value))
                            plugin.LoadPlugin = value;
                        else
                        {
                            plugin.LoadPlugin = true;
                            changes = true;
                        }
                    }
                    else
                        plugin.LoadPlugin = true;

                    // Licensing is matched here by PluginId.
                    plugin.LicensedPlugin = licensedPlugins.Contains(plugin.PluginId);
                    _studioPlugins.Add(plugin);
                }
            }

            // Persists when the file was just created or lacked entries, so later loads find every
            // name.
            if (!dataFileExists || changes)
            {
                WriteStudioPlugins(_studioPlugins);
            }
        }

        public void WriteStudioPlugins(IList<StudioPlugin> plugins)
        {
            var dataFileExists = File.Exists(_pluginsFile);
            if (!dataFileExists)
            {
                if (FileHandler.IsDirectoryWritable(Path.GetDirectoryName(_pluginsFile)))
                    File.Create(_pluginsFile).Close();
                else
                    return;
            }
            // Stores each name with its LoadPlugin flag; Save commits the values before the file
            // is disposed.
            using (var data = new EnterData(_pluginsFile, FileAccess.Write, true))
            {
                foreach (var studioPlugin in plugins)
                {
                    data.SetData(studioPlugin.PluginName, studioPlugin.LoadPlugin);
                }
                data.Save();
            }
        }

        public IList<StudioPlugin> GetAllStudioPlugins()
        {
            IList<StudioPlugin> allPlugins = new List<StudioPlugin>();
            foreach (var pluginsLicenseKey in Enum.GetValues(typeof(LicenseHelper.PluginsLicenseKeys)))
            {
                if (_pluginsNotInstalled.Contains(EnumHelper.GetEnumDescription(pluginsLicenseKey))) continue;
                var plugin = new StudioPlugin
                                 {
                                     PluginName = EnumHelper.GetEnumDescription(pluginsLicenseKey),
                                     InstalledPlugin = false,
                                     LoadPlugin = true
                                 };

                // The licensed list is fetched again for each enum value and is matched against
                // PluginName.
                plugin.LicensedPlugin = LicenseManager.Instance.GetLicensedPlugins().Contains(plugin.PluginName);
                allPlugins.Add(plugin);
            }
            return allPlugins;
        }
    }
}
