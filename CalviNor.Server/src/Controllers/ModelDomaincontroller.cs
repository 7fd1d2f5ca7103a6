/*
 * Lists model domains and fetches one by id through an OperationalDAL built on the controller's
 * scope. Get uses the DAL's GetAll rather than a queryable. Get(id) passes the int route id on
 * without an explicit cast. Post, Put and Delete accept their arguments but do nothing, so
 * requests to them succeed without any effect.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using CalviNor.Server.Controllers;using PT.FrameworkIntegration.DAL;
namespace CalviNor.Server.Controllers
{
    public class ModelDomaincontroller : BaseApiController
    {
        public ModelDomaincontroller() : base() { }
        public ModelDomaincontroller(PT.FrameworkIntegration.DAL.ISessionScope scope) : base(scope) { }
      
      
        // GET api/<controller>
        public IEnumerable<ModelDomain> Get()
        {
            IOperationalDAL operationalDAL = new OperationalDAL(scope);
            return operationalDAL.ModelDomain.GetAll();
        }

        // GET api/<controller>/5
        public ModelDomain Get(int id)
        {
            IOperationalDAL operationalDAL = new OperationalDAL(scope);
            return operationalDAL.ModelDomain.GetByID(id);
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
