/*
 * Serves HDFFile records through an OperationalDAL created on the controller's scope for each
 * request. Get returns every file from the DAL's queryable. Get(id) widens the int route id to
 * long before the lookup. Post, Put and Delete have empty bodies, so write requests are accepted
 * but change nothing.
 */
using CalviNor.Server.Controllers;using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using CalviNor.Shared.Domain;
using CalviNor.Shared.DAL;
using PT.FrameworkIntegration.DAL;
using MOHID.Operational.DAL;
namespace CalviNor.Server.Controllers
{
    public class HDFFileController : BaseApiController
    {
        public HDFFileController() : base() { }
        public HDFFileController(PT.FrameworkIntegration.DAL.ISessionScope scope) : base(scope) { }
        

        // GET api/<controller>
        public IEnumerable<HDFFile> Get()
        {
            IOperationalDAL operationalDAL = new OperationalDAL(scope);
            return operationalDAL.HDFFile.GetAllQueryable();
        }

        // GET api/<controller>/5
        public HDFFile Get(int id)
        {
            IOperationalDAL operationalDAL = new OperationalDAL(scope);
            return operationalDAL.HDFFile.GetByID((long)id);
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
