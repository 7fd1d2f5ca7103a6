/*
 * Gives every API controller one ISessionScope through which its data-access objects run. The
 * parameterless constructor gets a new scope from BDManagerBaseClass.Instance, and the other
 * constructor takes one from the caller. Dispose passes the disposing flag on to the scope before
 * the base controller is disposed, so the scope ends together with the controller.
 */
using CalviNor.Server;
using PT.FrameworkIntegration.DAL;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace CalviNor.Server.Controllers
{
    /// <summary>
    /// Base controller class that holds a scope to be used when executing the calculation methods.
    /// </summary>
    public class BaseApiController : ApiController
    {

        /// <summary>
        /// Scope in which the calculation methods will execute.
        /// </summary>
        protected ISessionScope scope;

        /// <summary>
        /// Constructs base api controller with a new instance of a 
        /// persistent scope.
        /// </summary>
        public BaseApiController()
        {
            scope = BDManagerBaseClass.Instance.NewISessionScope();
        }


        /// <summary>
        /// Constructs base api controller with a given persitent scope.
        /// </summary>
        /// <param name="scope"></param>
        public BaseApiController(ISessionScope scope)
        {
            this.scope = scope;
        }


        protected override void Dispose(bool disposing)
        {

           
                // This runs for a scope the caller injected as well as for one created here, so an
                // injected scope is no longer usable once the controller is disposed.
                scope.Dispose(disposing);
                base.Dispose(disposing);
      
           
           
        }


    }
}
