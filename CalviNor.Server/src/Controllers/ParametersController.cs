/*
 * Serves Parameter records through a SharedDAL on the controller's scope: all parameters, one by
 * id, and those of a model domain. ByModelDomain needs two DALs on the same scope. It loads the
 * ModelDomain through an OperationalDAL, then passes the shared Parameter repository and that
 * domain to ParameterExDAL.GetByModelDomain. Write endpoints do nothing.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using MOHID.Operational.DAL;
using CalviNor.Server.Controllers;using PT.FrameworkIntegration.DAL;
namespace CalviNor.Server.Controllers
{
    public class ParametersController : BaseApiController
    {
        public ParametersController() : base() { }
        public ParametersController(PT.FrameworkIntegration.DAL.ISessionScope scope) : base(scope) { }

    
        // GET api/<controller>
        public IEnumerable<Parameter> Get()
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
          return  ((IDALBase<Parameter>)sharedDAL.Parameter).GetAllQueryable();
        }

        // GET api/<controller>/5
        public Parameter Get(int id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
            Parameter parameter = ((IDALBase<Parameter>)sharedDAL.Parameter).GetByID((long)id);
            return parameter;
        }

        [AcceptVerbs("GET")]
        public IEnumerable<Parameter> ByModelDomain(int id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);

            OperationalDAL modelDAL = new OperationalDAL(scope);
            // The int id is widened to long for the lookup, and the domain is passed on as
            // returned, with no check in between.
            var modelDomain = modelDAL.ModelDomain.GetByID((long)id);

            
            return ParameterExDAL.GetByModelDomain(sharedDAL.Parameter, modelDomain);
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
