using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Web.Http;
using System.Web.Http.SelfHost;
using Common.Logging;
using System.Configuration;
using System.Net.Http.Formatting;

namespace CalviNor.Server.Service
{
    public class ActionService : ServiceBase
    {
        private HttpSelfHostServer server;
        private bool _startRestServer;
        readonly ILog logger = LogManager.GetLogger(typeof(ActionService));
        private System.ComponentModel.IContainer components = null;
        public ActionService(bool startRestServer)
        {
            InitializeComponent();
            _startRestServer = startRestServer;
            
        }

        public void StartServer(string[] args) { OnStart(args); }

        public void StopServer() { OnStop(); }

        protected override void OnStart(string[] args)
        {
            logger.Info("Action Server is starting...");
            log4net.Config.XmlConfigurator.Configure();
            // dispose REST SERVER if running
            if (server != null)
            {
                // A server left over from an earlier start is closed without waiting before a new
                // one is built.
                logger.Info("Close Rest Server");
                server.CloseAsync();
            }
           
            //ENable SQL server
            PT.FrameworkIntegration.DAL.BDManagerBaseClass.CompanyType = PT.FrameworkIntegration.DAL.BDManagerBaseClass.CompanyTypes.FrameworkSQLServer;

            logger.Info("Action Server: Checking DB...");
            Program.CheckDb();

            logger.Info("Action Server: Initializing Parameter Manager...");
            CalviNor.Shared.Business.ParameterManager.Instance.InitDefault();

            if (_startRestServer)
            {
                logger.Info("Starting Rest API");
                string address = string.Format("http://localhost:{0}/", ConfigurationManager.AppSettings["REST API Port"]);
                var config = new HttpSelfHostConfiguration(address);
                config.Filters.Add(new GenericExceptionHandler());
                config.Filters.Add(new EncodingFilter());
                // Routes are tried in the order they are added, so a two-segment path such as
                // api/x/5 matches this route first, with 5 as id; api/x/y (y not a number) goes on to the action route.
                // With no action named, Get answers (api/x, api/x/5), not every GET action that takes an id.
                config.Routes.MapHttpRoute(
                            name: "DefaultApi",
                            routeTemplate: "api/{controller}/{id}",
                            defaults: new { id = RouteParameter.Optional, action = "Get" },
                            constraints: new { id = @"\d*" }
                        );

                config.Routes.MapHttpRoute(
                            name: "DefaultApi1",
                            routeTemplate: "api/{controller}/{action}/"
                        );

                config.Routes.MapHttpRoute(
                            name: "DefaultApi2",
                            routeTemplate: "api/{controller}/{action}/{id}",
                            defaults: new { id = RouteParameter.Optional }
                        );

                // Answers are written by the program's Newtonsoft.Json (JsonNetFormatter), first in the list.
                config.Formatters.Insert(0, new JsonNetFormatter());
                // With no XML media types left, JSON is the only formatter that can answer.
                config.Formatters.XmlFormatter.SupportedMediaTypes.Clear();
                // Under Mono each request the self-host waits for holds a pool thread (100 per processor by
                // default), which starves the plugins' jobs; a few are enough here.
                config.MaxConcurrentRequests = 4;

                server = new HttpSelfHostServer(config);
                // Waiting keeps OnStart from finishing until the listener is open, so a failure to
                // open is thrown from OnStart, wrapped in an AggregateException.
                server.OpenAsync().Wait();
                
                logger.InfoFormat("The api server is running at {0}api/", address);
            }
            else
            {
                logger.Info("WARNING:    -    Server running without REST API!!!");
            }
            logger.Info("Action Server: Initializing Plugins...");
            // initChecker is never read; this access to PluginManager.Instance is the step the log
            // line above announces as plugin initialization.
            int initChecker = PluginManager.Instance.PluginCount;
            logger.Info("Action Server is started!");

        }

        protected override void OnStop()
        {
            if (server != null)
            {
                logger.Info("Stopping Action Server");
                // CloseAsync is not awaited, so the stopped message can be logged before the
                // listener has closed.
                server.CloseAsync();
            }
            logger.Info("Action Server is stopped");
        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "GERADO"

        private void InitializeComponent()
        {
            this.ServiceName = "Action Server";
        }
        #endregion
    }
}
