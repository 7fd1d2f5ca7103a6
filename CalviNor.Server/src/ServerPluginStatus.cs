namespace CalviNor.Server
{
    /// <summary>
    /// Status of a server plugin. The plugins set different names for "not running" in their constructors
    /// (Stopped, Idle, Unknown, Unkown, NOTRUNNING); they all mean Stop, the only status ServerPluginBase.Start
    /// starts from.
    /// </summary>
    public enum ServerPluginStatus
    {
        Stop = 0,
        Started = 1,
        Stopped = Stop,
        Idle = Stop,
        Unknown = Stop,
        Unkown = Stop,
        NOTRUNNING = Stop
    }

    public static class ServerPluginStatusHelper
    {
        public static string GetDescription(ServerPluginStatus status)
        {
            return status == ServerPluginStatus.Started ? "Started" : "Stopped";
        }
    }
}
