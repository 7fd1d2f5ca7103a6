namespace CalviNor.LicenseManager
{
    /// <summary>
    /// One Studio add-on as StudioPluginManager lists it and the plugin configuration dialog shows it: its
    /// licence key (PluginId), whether it is installed, licensed, and to be loaded at start.
    /// </summary>
    public class StudioPlugin
    {
        public string PluginName { get; set; }

        public string PluginId { get; set; }

        public bool InstalledPlugin { get; set; }

        public bool LoadPlugin { get; set; }

        public bool LicensedPlugin { get; set; }
    }
}
