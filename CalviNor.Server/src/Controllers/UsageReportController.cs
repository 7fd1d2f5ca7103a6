/*
 * Lists and stores usage reports and returns the latest version text. Reads go through a SharedDAL
 * on the controller's scope. Post stamps each report with the current UTC time and saves it
 * directly through the scope. The GenericExceptionHandler attribute on the class logs exceptions
 * that its actions throw.
 */
using System;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Web.Http;
using CalviNor.Shared.Domain;
using CalviNor.Shared.DAL;
using CalviNor.Server.Controllers;using PT.FrameworkIntegration.DAL;
using System.IO;
using Common.Logging;
namespace CalviNor.Server.Controllers
{
    /// <summary>
    /// Controller that lists and stores usage reports.
    /// </summary>
    [GenericExceptionHandler()]
    public class UsageReportController : BaseApiController
    {
        public UsageReportController() : base() { }
        public UsageReportController(ISessionScope scope) : base(scope) { }
        
        /// <summary>
        /// Returns all the usage reports available in the database.
        /// </summary>
        /// <returns>Collection of UsageReport items.</returns>
        public IQueryable<UsageReport> Get()
        {
          
            ISharedDAL sharedDAL = new SharedDAL(scope);
           return ((IDALBase<UsageReport>)sharedDAL.UsageReport).GetAllQueryable();
        }

        /// <summary>
        /// Returns the usage report with the specified id.
        /// </summary>
        /// <param name="id">Id of the desired usage report.</param>
        /// <returns>The UsageReport item with the given id.</returns>
        public UsageReport Get(int id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
            return ((IDALBase<UsageReport>)sharedDAL.UsageReport).GetByID(id);
        }

        [GenericExceptionHandler()]
        [AcceptVerbs("GET")]
        public string LatestVersion([FromUri]string applicationSerial)
        {
            // Reads the whole file named by the "Version File" app setting, resolved against the
            // application base directory. A missing setting or a missing file throws, and the
            // exception filter then logs it.
            string version = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["Version File"]));
            return version;
        }


        // POST api/<controller>
        public void Post([FromBody]UsageReport usageReport)
        {
            // The server sets the timestamp, replacing any value the client sent.
            usageReport.Timestamp = DateTime.UtcNow;
            try
            {
                // Save failures are caught and logged here. The client therefore gets no error
                // response, and the exception filter never sees these failures.
                scope.Save(usageReport);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(typeof(UsageReportController));
                log.Error("Error Post Usage Report", ex);
            }
            
        }

        // PUT api/<controller>/5
        public void Put(int id, string value)
        {
        }

        // DELETE api/<controller>/5
        public void Delete(int id)
        {
        }
    }
}
