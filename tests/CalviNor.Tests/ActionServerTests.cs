using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using CalviNor.Server;
using CalviNor.Server.RestAPIClient;
using CalviNor.Server.Service;
using CalviNor.Shared.Domain;
using Newtonsoft.Json.Linq;
using PT.FrameworkIntegration.DAL;
using Xunit;

namespace CalviNor.Tests
{
    // The Action Server (001) started in-process as its console start does (ActionService: database check, REST API
    // on the port of App.config's "REST API Port", plugin load; once for the class, ActionServerToolTests.Server)
    // answers through its own routes and filters: reads by id (api/{controller}/{id} reaches Get(id) among the
    // controller's other GET actions taking an id), and a station's time series read back by 030's client as objects.
    // Part of ActionServerToolTests' class, so that the server is started once: a second in-process start of Mono's
    // self-host after a stop fails now and then.
    public partial class ActionServerToolTests
    {
        private readonly string api = "http://localhost:" + ConfigurationManager.AppSettings["REST API Port"] + "/";
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void TheServerStartedInProcessAnswersThroughItsRoutes()
        {
            using (var client = new HttpClient())
            {
                // api/{controller}: the server's version and the status of each plugin it loaded, as UTF-8 JSON.
                HttpResponseMessage response = client.GetAsync(api + "api/servermanager").Result;
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
                Assert.Equal("utf-8", response.Content.Headers.ContentType.CharSet);
                JArray body = JArray.Parse(response.Content.ReadAsStringAsync().Result);
                Assert.Equal(typeof(ActionService).Assembly.GetName().Version.ToString(), (string)body[0]);
                Assert.Equal(PluginManager.Instance.PluginCount, ((JArray)body[1]).Count);

                // api/{controller}/{action}: a name in the place of an id goes to the action route, which
                // reaches StopPlugin (POST); it answers 404 for a plugin it does not have.
                response = client.PostAsync(api + "api/servermanager/StopPlugin?pluginName=No%20Such%20Plugin", new StringContent(string.Empty)).Result;
                Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
                Assert.Equal("Plugin No Such Plugin not found", response.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>A station with a surface series of a new parameter at (-9.4, 38.6), holding two values.</summary>
        private TimeSeries AddSeries(out MonitoringStation station)
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var parameter = new Parameter("salinity " + tag, "Salinity " + tag, "psu");
                scope.Save(parameter);
                station = new MonitoringStation("Buoy " + tag, MonitoringStation.MonitoringStationTypes.Station);
                scope.Save(station);
                var series = new TimeSeries(parameter, new NetTopologySuite.Geometries.Point(-9.4, 38.6, 0), TimeSeries.TimeSeriesTypes.Surface) { ModelDomainName = "Domain " + tag };
                station.AddTimeSeries(series);
                series.AddSeriesValue(new TimeSeriesValue(new DateTime(2021, 5, 3, 0, 0, 0), 35.1));
                series.AddSeriesValue(new TimeSeriesValue(new DateTime(2021, 5, 3, 1, 0, 0), 35.3));
                scope.Save(series);
                return series;
            }
        }

        [Fact]
        public void ATimeSeriesIsReadByItsId()
        {
            MonitoringStation station;
            TimeSeries series = AddSeries(out station);
            using (var client = new HttpClient())
            {
                HttpResponseMessage response = client.GetAsync(api + "api/timeseries/" + series.ID).Result;
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                JObject body = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                Assert.Equal(series.ID, (long)body["ID"]);
                Assert.Equal("salinity " + tag, (string)body["Parameter"]["Name"]);
                Assert.Equal("Buoy " + tag, (string)body["MonitoringStation"]["Name"]);
                Assert.Equal(-9.4, (double)body["Longitude"]);
                // The series' data members only: its geometry (which refers to itself) and its values stay out.
                Assert.Null(body["Location"]);
                Assert.Null(body["Values"]);
            }
        }

        [Fact]
        public void TheSeriesOfAStationAreReadBackAsObjectsByTheClient()
        {
            MonitoringStation station;
            TimeSeries series = AddSeries(out station);

            TimeSeries read = Assert.Single(new RestAPI(api).GetAllTimeSeriesByMonitoringStation((int)station.ID));

            Assert.Equal(series.ID, read.ID);
            Assert.Equal("salinity " + tag, read.Parameter.Name);
            Assert.Equal("Salinity " + tag, read.ParameterName);
            Assert.Equal(TimeSeries.TimeSeriesTypes.Surface, read.TimeSeriesType);
            Assert.Equal("Domain " + tag, read.ModelDomainName);
            Assert.Equal("Buoy " + tag, read.MonitoringStation.Name);
            Assert.Equal(new[] { -9.4, 38.6 }, new[] { read.Longitude, read.Latitude });
        }
    }
}
