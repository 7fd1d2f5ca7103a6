/*
 * Exposes the current configuration objects over HTTP. Get wraps the general CalviNor.Utils
 * configuration in a list, while Base, RiskManagement and MOHIDOperational each return one
 * module's CurrentConfiguration object directly. The controller derives from ApiController rather
 * than BaseApiController, so it opens no session scope and reads only static configuration. Post,
 * Put and Delete accept their arguments but do nothing.
 */
using System.Collections.Generic;
using CalviNor.RiskManagement.Domain;
using CalviNor.Server.Controllers;using MOHID.Operational.Configuration;
using System.Web.Http;
namespace CalviNor.Server.Controllers
{
    public class ConfigurationController : ApiController
    {

        /// <summary>
        /// Retorna a configuracao geral do sistema
        /// </summary>
        /// <returns></returns>
        public IEnumerable<object> Get()
        {
            // The list always holds exactly one item, the general configuration, so callers of Get
            // receive a one-element collection rather than the object itself.
            IList<object> result = new List<object>();

            result.Add(CalviNor.Utils.Configuration.CurrentConfiguration);
            
            return result;
        }

        /// <summary>
        /// Retorna o objecto de configuracao geral do sistema
        /// </summary>
        /// <returns></returns>
        public CalviNor.Utils.Configuration Base()
        {
            return CalviNor.Utils.Configuration.CurrentConfiguration;
        }

        /// <summary>
        /// Retorna o objecto de configuracao do modulo RiskManagement
        /// </summary>
        /// <returns></returns>
        public CalviNor.RiskManagement.Domain.Configuration RiskManagement()
        {
            return CalviNor.RiskManagement.Domain.Configuration.CurrentConfiguration;
        }
        /// <summary>
        /// Retorna o objecto de configuracao do MOHID.Operational
        /// </summary>
        /// <returns></returns>
        public MOHID.Operational.Configuration.Configuration MOHIDOperational()
        {
            return MOHID.Operational.Configuration.Configuration.CurrentConfiguration;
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
