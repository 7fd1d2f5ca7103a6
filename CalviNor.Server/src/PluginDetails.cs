namespace CalviNor.Server
{
    /// <summary>
    /// What the REST API (api/servermanager) tells about one plugin.
    /// </summary>
    public class PluginDetails
    {
        public string PluginName { get; set; }

        public string PluginStatus { get; set; }

        public string PluginVersion { get; set; }

        public string PluginDescription { get; set; }
    }
}
