using System.Configuration;
using System.Net;
using System.Net.Http;
using CalviNor.Server;
using CalviNor.Server.Service;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CalviNor.Tests
{
    // The Action Server (001) started in-process as its console start does (ActionService: database check, REST API
    // on the port of App.config's "REST API Port", plugin load) answers through its own routes and filters.
    [Collection("Database")]
    public class ActionServerTests
    {
        [Fact]
        public void TheServerStartedInProcessAnswersThroughItsRoutes()
        {
            string api = "http://localhost:" + ConfigurationManager.AppSettings["REST API Port"] + "/api/";
            using (var service = new ActionService(true))
            {
                service.StartServer(new string[0]);
                try
                {
                    using (var client = new HttpClient())
                    {
                        // api/{controller}: the server's version and the status of each plugin it loaded, as UTF-8 JSON.
                        HttpResponseMessage response = client.GetAsync(api + "servermanager").Result;
                        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                        Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
                        Assert.Equal("utf-8", response.Content.Headers.ContentType.CharSet);
                        JArray body = JArray.Parse(response.Content.ReadAsStringAsync().Result);
                        Assert.Equal(typeof(ActionService).Assembly.GetName().Version.ToString(), (string)body[0]);
                        Assert.Equal(PluginManager.Instance.PluginCount, ((JArray)body[1]).Count);

                        // api/{controller}/{action}: a name in the place of an id goes to the action route, which
                        // reaches StopPlugin (POST); it answers 404 for a plugin it does not have.
                        response = client.PostAsync(api + "servermanager/StopPlugin?pluginName=No%20Such%20Plugin", new StringContent(string.Empty)).Result;
                        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
                        Assert.Equal("Plugin No Such Plugin not found", response.Content.ReadAsStringAsync().Result);
                    }
                }
                finally
                {
                    service.StopServer();
                }
            }
        }
    }
}
