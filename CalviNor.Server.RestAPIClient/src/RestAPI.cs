/*
 * Client for the server's REST endpoints: model domains, parameters, HDF datasets, grid data,
 * simulations, monitoring stations, time series, demo files, usage and crash reports, help topics,
 * application versions, licenses and geometry. Each public method builds a RestSharp request for
 * one resource and passes it to one of two private Execute helpers. The generic helper
 * deserializes through RestSharp and throws on any transport failure or non-2xx status. The string
 * helper returns the raw body, which callers parse with FromJSON. It turns transport failures and
 * 404 into an empty string but returns the body of other error statuses unchanged. The only
 * instance state is BaseUrl, read on every call, and a new RestClient is made per request.
 */
using CalviNor.Generic;
using CalviNor.LicenseGenerator.Domain;
using CalviNor.LicenseManager;
using CalviNor.Shared.Domain;
using UsageReport = CalviNor.LicenseGenerator.Domain.UsageReport;
using CalviNor.Utils;
using MOHID.Operational.Business.Views;
using MOHID.Operational.Domain;
using MOHID.Studio.Domain;
using RestSharp.Serializers;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;


namespace CalviNor.Server.RestAPIClient
{
    public class RestAPI : IRestAPI
    {
        #region Static fields

        /// <summary>
        /// Read once, when the class is first used: the DEFAULT_API_URL app setting whenever that
        /// key is present, otherwise the built-in fallback address.
        /// </summary>
        private static string DEFAULT_API_URL = ConfigurationManager.AppSettings.AllKeys.Contains("DEFAULT_API_URL") ? ConfigurationManager.AppSettings["DEFAULT_API_URL"] : "http://api.vendor.example";

        #endregion

        #region Public properties

        /// <summary>
        /// Must be an absolute URI. Both Execute helpers pass it to new Uri on every request, so a
        /// relative or malformed value fails every call: it throws from Execute&lt;T&gt; and
        /// becomes an empty string from Execute.
        /// </summary>
        public string BaseUrl { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Uses the configured or fallback address from DEFAULT_API_URL.
        /// </summary>
        public RestAPI() : this(DEFAULT_API_URL)
        {

        }

        public RestAPI(string baseUrl)
        {
            BaseUrl = baseUrl;
        }
        
        #endregion

        #region Private methods

        /// <summary>
        /// Adds the application version header, forces JSON with the "s" date format, runs the
        /// request and lets RestSharp deserialize the body into T. Callers of this overload see
        /// failures as exceptions, never as empty data.
        /// </summary>
        private T Execute<T>(RestSharp.RestRequest request) where T : new()
        {
            AssemblyName assemName = new AssemblyName(Assembly.GetEntryAssembly().FullName);
            request.AddHeader("AM-Application-Version", assemName.Version.ToString());

            var client = new RestSharp.RestClient();
            client.BaseUrl = new Uri(BaseUrl);
            // "s" is the sortable pattern yyyy-MM-ddTHH:mm:ss, with no offset. It matches the way
            // the public methods format times after converting them to UTC.
            request.DateFormat = "s";
            request.RequestFormat = RestSharp.DataFormat.Json;

            var response = client.Execute<T>(request);

            // Only a completed request with a status from 200 to 299 passes, so 204 is accepted
            // and 304 or 404 throws. The message is RestSharp's error message, or the status
            // description when that is null.
            if ((response.ResponseStatus != RestSharp.ResponseStatus.Completed) || ((int)response.StatusCode < 200) || ((int)response.StatusCode > 299))
                throw new ApplicationException(response.ErrorMessage ?? response.StatusDescription);

            return response.Data;
        }

        /// <summary>
        /// Returns the raw response body as text. The version header is added only when an entry
        /// assembly exists, which is not the case when the runtime is hosted by unmanaged code.
        /// </summary>
        private string Execute(RestSharp.RestRequest request)
        {
            try
            {
                if (Assembly.GetEntryAssembly() != null)
                {
                    AssemblyName assemName = new AssemblyName(Assembly.GetEntryAssembly().FullName);
                    request.AddHeader("AM-Application-Version", assemName.Version.ToString());
                }
                var client = new RestSharp.RestClient();
                client.BaseUrl = new Uri(BaseUrl);
                request.DateFormat = "s";
                request.RequestFormat = RestSharp.DataFormat.Json;

                var response = client.Execute(request);

                // An incomplete request, such as a timeout or DNS failure, is thrown only so that
                // the catch below turns it into an empty string.
                if (response.ResponseStatus != RestSharp.ResponseStatus.Completed)
                    throw new ApplicationException(response.ErrorMessage);

                // 404 is singled out the same way. Other error statuses, such as 500, fall through
                // and their body is returned as if it were data.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new ApplicationException(response.Content);

                return response.Content;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Methods built on Execute plus FromJSON receive an empty body on failure instead of an
        /// exception, unlike those built on Execute&lt;T&gt;.
        /// </summary>
        public IList<ModelDomain> GetAllModelDomain()
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/ModelDomain";

            return Execute(request).FromJSON<List<ModelDomain>>();
        }

        public IList<Parameter> GetAllParameters()
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/Parameters/";

            // Execute<T> throws ApplicationException on failure, so this call propagates errors to
            // the caller.
            return Execute<List<Parameter>>(request);
        }

        public IList<Parameter> GetAllParametersByModelDomain(long id)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/Parameters/ByModelDomain/" + id;
            // The id goes into the path and, because GetOrPost parameters on a GET are sent in the
            // query string, also as modelDomainId.
            request.AddParameter("modelDomainId", id, RestSharp.ParameterType.GetOrPost);

            return Execute(request).FromJSON<List<Parameter>>();
        }

        public DateTime[] GetAvailableHDFDataSetTimeWindow(long modelDomainId, long parameterId)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/HDFDataset/GetTimeWindowByDomainAndParameter/";
            request.AddParameter("modelDomainId", modelDomainId, RestSharp.ParameterType.QueryString);
            request.AddParameter("parameterId", parameterId, RestSharp.ParameterType.QueryString);

            return Execute(request).FromJSON<DateTime[]>();
        }

        public IList<HDFDataSet> GetAllAvailableDataSetInPeriod(long modelDomainId, long parameterId, DateTime start, DateTime end)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/HDFDataset/GetByModelDomainAndParameter/";
            request.AddParameter("modelDomainId", modelDomainId, RestSharp.ParameterType.QueryString);
            request.AddParameter("parameterId", parameterId, RestSharp.ParameterType.QueryString);
            // The filter is inclusive at both ends (ge and le). Times go through ToUniversalTime,
            // so a local start of 12:00 at UTC+1 is sent as T11:00:00, while values already of
            // Kind Utc are unchanged.
            string filter = string.Format("DataSetInstant ge datetime'{0}' and DataSetInstant le datetime'{1}'", start.ToUniversalTime().ToString("s"), end.ToUniversalTime().ToString("s"));
            // With the default parameter type, this GET sends $filter in the query string,
            // URL-encoded by RestSharp.
            request.AddParameter("$filter", filter);

            return Execute(request).FromJSON<List<HDFDataSet>>();
        }

        public IList<GridData> GetGridDataInHDFDataSets(IList<long> dataSetsId)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/griddata/ByDataSets/";
            // Each id is added as a separate ids parameter, so ids 1 and 2 are sent as
            // ids=1&ids=2. An empty list sends no ids at all.
            foreach (var id in dataSetsId)
            {
                request.AddParameter("ids", id);
            }

            return Execute(request).FromJSON<IList<GridData>>();
        }

        public IList<Simulation> GetAllSimulation()
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/Simulation/list";

            return Execute(request).FromJSON<List<Simulation>>();
        }

        public DateTime[] GetAvailableSimulationTimeWindow(int simId)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/Simulation/TimeWindowBySimulation/";
            request.AddParameter("simulationId", simId);

            return Execute(request).FromJSON<DateTime[]>();
        }

        public IList<MonitoringStation> GetAllMonitoringStation()
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/MonitoringStation";

            return Execute<List<MonitoringStation>>(request);
        }

        public IList<TimeSeries> GetAllTimeSeriesByMonitoringStation(int id)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/TimeSeries/ByMonitoringStation/" + id;
            // The id is both in the path and repeated as the monitoringStationId parameter.
            request.AddParameter("monitoringStationId", id);

            return Execute(request).FromJSON<List<TimeSeries>>();
        }

        public IList<TimeSeries> GetAllTimeSeriesByParameter(long id)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/Timeseries/ByParameter/";
            request.AddParameter("parameterId", id);
            string rasponse = Execute(request);
            rasponse.FromJSON();
            return rasponse.FromJSON<List<TimeSeries>>();
        }

        public IList<TimeSeries> GetAllAvailableTimeSeriesInPeriod(long modelDomainId, long parameterId, DateTime start, DateTime end)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/TimeSeries/ByDomainAndParameter/";
            request.AddParameter("modelDomainId", modelDomainId);
            request.AddParameter("parameterId", parameterId);
            // Unlike the $filter methods, this endpoint takes start and end as separate UTC query
            // values in the "s" format.
            request.AddParameter("start", start.ToUniversalTime().ToString("s"), RestSharp.ParameterType.QueryString);
            request.AddParameter("end", end.ToUniversalTime().ToString("s"), RestSharp.ParameterType.QueryString);

            return Execute(request).FromJSON<List<TimeSeries>>();
        }

        public DateTime[] GetAvailableTimeSeriesTimeWindow(long timeSeriesId)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/TimeSeries/getTimeWindowByTimeSeries/";
            request.AddParameter("timeSeriesId", timeSeriesId);

            return Execute(request).FromJSON<DateTime[]>();
        }

        public IList<TimeSeriesValue> GetByMonitoringStationParameterAndModelDomain(string monitoringStation, int monitoringStationType, string parameter, string modelDomain, DateTime start, DateTime end)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/TimeSeriesValue/GetByMonitoringStationParameterAndModelDomain/";
            request.AddParameter("monitoringStationName", monitoringStation);
            request.AddParameter("monitoringStationType", monitoringStationType);
            request.AddParameter("parameterName", parameter);

            // A null modelDomain is replaced with "", so the modelDomainName parameter is always
            // present, with an empty value when no domain is given.
            if (modelDomain == null)
                modelDomain = "";

            request.AddParameter("modelDomainName", modelDomain);

            // Matches values whose Instant lies within start and end inclusive, with both bounds
            // converted to UTC first.
            string filter = string.Format("Instant ge datetime'{0}' and Instant le datetime'{1}'", start.ToUniversalTime().ToString("s"), end.ToUniversalTime().ToString("s"));
            request.AddParameter("$filter", filter);

            return Execute(request).FromJSON<List<TimeSeriesValue>>();
        }

        public long GetTimeSeriesNumberOfValues(long timeSeriesId, DateTime start, DateTime end)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/TimeSeriesValue/GetTimeSeriesNumberOfValues/";
            request.AddParameter("timeSeriesId", timeSeriesId);
            request.AddParameter("start", start.ToUniversalTime().ToString("s"), RestSharp.ParameterType.QueryString);
            request.AddParameter("end", end.ToUniversalTime().ToString("s"), RestSharp.ParameterType.QueryString);

            return Execute(request).FromJSON<long>();
        }

        /// <summary>
        /// Any exception while building the request or parsing the body gives an empty list instead
        /// of propagating.
        /// </summary>
        public IList<OnlineDemoFile> GetAllDemoFiles()
        {
            try
            {
                var request = new RestSharp.RestRequest(RestSharp.Method.GET);
                request.Resource = "api/onlinedemofile/list";

                return Execute(request).FromJSON<List<OnlineDemoFile>>();
            }
            catch (Exception)
            {
                return new List<OnlineDemoFile>();
            }
        }

        /// <summary>
        /// Same as the parameterless overload, but the server filters the files by the version
        /// passed in the query string.
        /// </summary>
        public IList<OnlineDemoFile> GetAllDemoFiles(string version)
        {
            try
            {
                var request = new RestSharp.RestRequest(RestSharp.Method.GET);
                request.Resource = "api/onlinedemofile/listbyversion";
                request.AddParameter("version", version, RestSharp.ParameterType.QueryString);

                return Execute(request).FromJSON<List<OnlineDemoFile>>();
            }
            catch (Exception)
            {
                return new List<OnlineDemoFile>();
            }
        }

        public void PostOnlineDemoFile(OnlineDemoFile onlineDemoFile)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.Resource = "api/onlinedemofile/post";
            // AddObject adds each public property of the file as its own request parameter, which
            // RestSharp sends as form fields on a POST, not as a JSON body.
            request.AddObject(onlineDemoFile);
            Execute(request);
        }

        public void PostOnlineDemoFile(OnlineDemoFile onlineDemoFile, string version)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.Resource = "api/onlinedemofile/postbyversion";
            request.AddParameter("version", version, RestSharp.ParameterType.QueryString);
            request.AddObject(onlineDemoFile);
            Execute(request);
        }

        /// <summary>
        /// Changes the caller's report in place. Machine PC1 with Optional "startup" sends "PC1 -
        /// startup", and posting the same object again would prefix the name twice.
        /// </summary>
        public void PostReportUsage(UsageReport report)
        {
            report.Optional = Environment.MachineName + " - " + report.Optional; 

            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.Resource = "api/usagereport/post";
            request.AddObject(report);
            Execute(request);
        }

        /// <summary>
        /// The report's existing Optional is discarded and replaced with the machine name and crash
        /// description, and Type is forced to CRASH whatever the caller set.
        /// </summary>
        public void PostCrashReport(UsageReport report, string crashDescription)
        {
            report.Optional = Environment.MachineName + " - " + crashDescription;
            report.Type = UsageReport.ReportType.CRASH;
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.Resource = "api/usagereport/post";
            request.AddObject(report);
            Execute(request);
        }

        public WikiHelpTopic GetHelpTopic(string windowName)
        {
            try
            {
                var request = new RestSharp.RestRequest(RestSharp.Method.GET);
                request.Resource = "api/help/list";

                // Single quotes are doubled so the name stays inside the quoted literal: Main's
                // becomes Main''s. A null name matches an empty WindowName. When nothing matches,
                // FirstOrDefault returns null. The fallback topic below is used only when
                // something throws.
                string filter = string.Format("WindowName eq '{0}'", (windowName ?? string.Empty).Replace("'", "''"));
                request.AddParameter("$filter", filter, RestSharp.ParameterType.QueryString);

                return Execute(request).FromJSON<IList<WikiHelpTopic>>().FirstOrDefault();
            }
            catch (Exception)
            {
                // The fallback points at WikiHelpRequestManager.DEFAULT_WIKI_URL under the window
                // name "None".
                return new WikiHelpTopic() { Link = WikiHelpRequestManager.DEFAULT_WIKI_URL, WindowName = "None" };
            }
        }

        public void ForceRefreshHelpTopics()
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/help/refresh";
            Execute(request);
        }

        public string GetLatestApplicationVersion(string applicationSerialNumber)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/usagereport/latestversion";
            request.AddParameter("applicationSerial", applicationSerialNumber, RestSharp.ParameterType.QueryString);

            string response = Execute(request);

            // The body is expected to be a JSON string literal, so a quoted "1.2" parses to the
            // text 1.2.
            return response.FromJSON<string>();
        }

        public string GetLatestApplicationVersionUrl(string applicationSerialNumber)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/usagereport/latestversionurl";
            request.AddParameter("applicationSerial", applicationSerialNumber, RestSharp.ParameterType.QueryString);

            string response = Execute(request);

            return response.FromJSON<string>();
        }

        public void PostLicenseRequest(string licenseRequestCode, string requestContent)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.RequestFormat = RestSharp.DataFormat.Json;
            request.Resource = "api/license/request";

            request.AddHeader("Content-Type", "application/json");
            // The request code goes in the query string, while the content is sent as the body.
            request.AddParameter("requestCode", licenseRequestCode, RestSharp.ParameterType.QueryString);
            request.AddBody(requestContent);
            Execute(request);
        }

        public LicenseEmission GetLicenseInformationForRequest(string pendingRequestCode)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/license/pendingRequests";
            request.AddParameter("requestCode", pendingRequestCode, RestSharp.ParameterType.QueryString);

            // Execute<T> throws on failure, and FirstOrDefault gives null when the server returns
            // an empty list.
            return Execute<List<LicenseEmission>>(request).FirstOrDefault();
        }

        /// <summary>
        /// Returns the raw server manager body, unparsed, or an empty string on a transport failure
        /// or 404.
        /// </summary>
        public string GetServerStatus()
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/servermanager/list";
            /*Add hardcoded credentials*/
            request.AddBasicAuthentication("username", "password");
            /*Add hardcoded credentials*/
            return Execute(request);
        }

        public void PostNewBoomSimulation(BoomSimulationConfig boomConfig)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.Resource = "api/Simulation/post";
            // The serializer must be set before AddBody, because AddBody serializes the object
            // when it is called. BoomSimulationConfig is therefore written through
            // DataContractJsonSerializer and its data contract attributes, not through RestSharp's
            // default JSON serializer.
            request.JsonSerializer = new RestSharpDataContractJsonSerializer();
            request.AddBody(boomConfig);
            Execute(request);
        }

        public void TestMethod(DateTime dateTime)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "/api/simulation/list2Time";
            request.AddParameter("ts", dateTime.ToUniversalTime().ToString("s"), RestSharp.ParameterType.QueryString);
            var response = Execute(request);
        }

        /// <summary>
        /// Returns the boom geometry as WKT text, read from a JSON string body. The instant is sent
        /// in UTC.
        /// </summary>
        public string GetBoomLocationInWKT(int simId, DateTime simInstant)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/Geometry/BoomBySimulationAndInstant/";
            request.AddParameter("simulatonId", simId);
            request.AddParameter("instant", simInstant.ToUniversalTime().ToString("s"), RestSharp.ParameterType.QueryString);

            string response = Execute(request);
            return response.FromJSON<string>();
        }

        /// <summary>
        /// Same as GetBoomLocationInWKT, but for particle positions, with the id passed as
        /// simulationId.
        /// </summary>
        public string GetParticleLocationInWKT(int simId, DateTime simInstant)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/Geometry/ParticleBySimulationAndInstant/";
            request.AddParameter("simulationId", simId);
            request.AddParameter("instant", simInstant.ToUniversalTime().ToString("s"), RestSharp.ParameterType.QueryString);

            string response = Execute(request);
            return response.FromJSON<string>();
        }

        /// <summary>
        /// BigBrother.UpdateLicenseFromServer calls this with the machine identifiers. Because it
        /// uses Execute&lt;T&gt;, failures throw and are logged there.
        /// </summary>
        public IList<LicenseEmission> GetLicenseEmissionForMachine(string macAddress, string bios, string processorId, string product)
        {
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.Resource = "api/license/activeLicense";
            request.AddParameter("macAddress", macAddress, RestSharp.ParameterType.QueryString);
            request.AddParameter("bios", bios, RestSharp.ParameterType.QueryString);
            request.AddParameter("processorId", processorId, RestSharp.ParameterType.QueryString);
            request.AddParameter("product", product, RestSharp.ParameterType.QueryString);

            return Execute<List<LicenseEmission>>(request);
        }


        #endregion

    }
}
