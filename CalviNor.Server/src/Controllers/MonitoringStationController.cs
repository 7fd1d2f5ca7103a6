/*
 * Reads monitoring stations through a SharedDAL built on the controller's scope: Get returns every
 * station, and Get(id) returns one station. Both calls cast sharedDAL.MonitoringStation to
 * IDALBase<MonitoringStation> to reach GetAllQueryable and GetByID. The write endpoints are empty.
 */
using CalviNor.Server.Controllers;using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using PT.FrameworkIntegration.DAL;
namespace CalviNor.Server.Controllers
{
    public class MonitoringStationController : BaseApiController
    {
        public MonitoringStationController() : base() { }
        public MonitoringStationController(PT.FrameworkIntegration.DAL.ISessionScope scope) : base(scope) { }
      

        // GET api/<controller>
        public IEnumerable<MonitoringStation> Get()
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
           // An explicit cast like this throws InvalidCastException if the object returned by the
           // property does not implement IDALBase<MonitoringStation>.
           return ((IDALBase<MonitoringStation>)sharedDAL.MonitoringStation).GetAllQueryable();
        }

        // GET api/<controller>/5
        public MonitoringStation Get(int id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
            MonitoringStation station = ((IDALBase<MonitoringStation>)sharedDAL.MonitoringStation).GetByID((long)id);
            return station;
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
