/*
 * Reports on and controls plugins through the PluginManager singleton. Get returns a two-item
 * array holding this assembly's version text and the manager's status description.
 * StartPlugin(name) and StopPlugin(name) answer 404 for an unknown plugin and 500 when the manager
 * returns false; otherwise they return the plugin's details after the change. StopAll and the
 * parameterless StartPlugin act on every plugin in the status description, ignore each failure,
 * and return Get's result. The controller uses no session scope.
 */
using CalviNor.Server.Controllers;using System;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Reflection;
namespace CalviNor.Server.Controllers
{
    public class ServerManagerController : ApiController
    {

        public object[] Get()
        {
            // The assembly's full name is parsed to read its Version, which becomes the first
            // array element in string form.
            AssemblyName assemblyName = new AssemblyName(this.GetType().Assembly.FullName);

            return new object[] { assemblyName.Version.ToString(),  PluginManager.Instance.GetStatusDescription()};
        }

        public PluginDetails StopPlugin(string pluginName)
        {
            if (PluginManager.Instance.GetPluginDetails(pluginName) == null)
            {
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(string.Format("Plugin {0} not found", pluginName)) });
            }
            else
            {
                bool done = PluginManager.Instance.StopPlugin(pluginName);
                if (done)
                {
                    return PluginManager.Instance.GetPluginDetails(pluginName);
                }
                else
                {
                    throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.InternalServerError));
                }
            }


        }



        public object[] StopAll()
        {

            foreach (var plugin in PluginManager.Instance.GetStatusDescription())
            {
                try
                {
                    // An exception from one plugin is swallowed so that the loop goes on to the
                    // rest. The outcome for each plugin shows only in the status that Get returns.
                    PluginManager.Instance.StopPlugin(plugin.PluginName);
                }
                catch (Exception)
                {

                }
            }
            return Get();

        }


        public object[] StartPlugin()
        {

            foreach (var plugin in PluginManager.Instance.GetStatusDescription())
            {
                try
                {
                    PluginManager.Instance.StartPlugin(plugin.PluginName);
                }
                catch (Exception)
                {

                }
            }
            return Get();

        }

        public PluginDetails StartPlugin(string pluginName)
        {


            if (PluginManager.Instance.GetPluginDetails(pluginName) == null)
            {
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(string.Format("Plugin {0} not found", pluginName)) });
            }
            else
            {
                bool done = PluginManager.Instance.StartPlugin(pluginName);
                if (done)
                {
                    return PluginManager.Instance.GetPluginDetails(pluginName);
                }
                else
                {
                    throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.InternalServerError));
                }
            }

        }



    }
}
