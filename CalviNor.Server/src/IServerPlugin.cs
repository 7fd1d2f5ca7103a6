using System;

namespace CalviNor.Server
{
    /// <summary>
    /// A server plugin: exported to MEF as IServerPlugin (the plugins derive from ServerPluginBase, 018) and
    /// started and stopped by the PluginManager.
    /// </summary>
    public interface IServerPlugin
    {
        string Name { get; }

        bool Start();

        bool Stop();

        ServerPluginStatus GetStatus();

        Version GetVersion();

        PluginDetails GetPluginDetails();
    }
}
