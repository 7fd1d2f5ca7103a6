/*
 * Lists online demo files and stores new ones through the controller's scope. Get reads every
 * OnlineDemoFile through a SharedDAL. Post hands the body-bound object straight to scope.Save.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Http;
using System.Web.Http;
using CalviNor.Shared.Domain;
using CalviNor.Shared.DAL;
using CalviNor.Server.Controllers;using PT.FrameworkIntegration.DAL;

namespace CalviNor.Server.Controllers
{
    /// <summary>
    /// Controller that lists and stores online demo files.
    /// </summary>
    public class OnlineDemoFileController : BaseApiController
    {

        public OnlineDemoFileController() : base() { }
        public OnlineDemoFileController(ISessionScope scope) : base(scope) { }
        
        /// <summary>
        /// Returns all the online demo files available in the database.
        /// </summary>
        /// <returns>Collection of OnlineDemoFile items.</returns>
        public IEnumerable<OnlineDemoFile> Get()
        {
          
            ISharedDAL sharedDAL = new SharedDAL(scope);
           return ((IDALBase<OnlineDemoFile>)sharedDAL.OnlineDemoFile).GetAll();
        }

        // POST api/<controller>
        public void Post([FromBody]OnlineDemoFile onlineDemo)
        {
            System.Console.WriteLine("Invoking post...");
            // The object bound from the request body is saved exactly as received. If the body is
            // empty, Web API binds null and that null is passed to Save.
            this.scope.Save(onlineDemo);          
        }
        
    }
}
