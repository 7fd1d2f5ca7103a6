/*
 * Serves TimeSeries records through a SharedDAL on the controller's scope: all series, one by id,
 * and series filtered by monitoring station id or by parameter id. Every access casts
 * sharedDAL.TimeSeries to IDALBase<TimeSeries>. The filtered endpoints add a Where clause to its
 * queryable and return the composed query for the framework to serialize. Post, Put and Delete are
 * empty.
 */
using CalviNor.Server.Controllers;using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using PT.FrameworkIntegration.DAL;
namespace CalviNor.Server.Controllers
{
    public class TimeSeriesController : BaseApiController
    {
        public TimeSeriesController() : base() { }
        public TimeSeriesController(PT.FrameworkIntegration.DAL.ISessionScope scope) : base(scope) { }

     
        // GET api/<controller>
        public IQueryable<TimeSeries> Get()
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
           return ((IDALBase<TimeSeries>)sharedDAL.TimeSeries).GetAllQueryable();
        }

        // GET api/<controller>/5
        public TimeSeries Get(int id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
            TimeSeries timeSeries = ((IDALBase<TimeSeries>)sharedDAL.TimeSeries).GetByID((long)id);
            return timeSeries;
        }


        [AcceptVerbs("GET")]
        public IQueryable<TimeSeries> ByMonitoringStation(int id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);

            // The int route id is compared with MonitoringStation.ID, so only series linked to
            // that station remain.
            return ((IDALBase<TimeSeries>)sharedDAL.TimeSeries).GetAllQueryable().Where(ts=>ts.MonitoringStation.ID==id);
          
        }

        [AcceptVerbs("GET")]
        public IQueryable<TimeSeries> ByParameter(int id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);

            // The same pattern applies here, but the match is on Parameter.ID, which gives the
            // series measured for that parameter.
            return ((IDALBase<TimeSeries>)sharedDAL.TimeSeries).GetAllQueryable().Where(ts => ts.Parameter.ID== id);
          
        }




        // POST api/<controller>
        public void Post(string value)
        {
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
