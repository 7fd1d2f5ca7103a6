/*
 * Exception filter that logs the message and stack trace of any exception an action throws, using
 * the logger for Program. It leaves the response unchanged.
 */
using Common.Logging;
using System;
using System.Net.Http;
using System.Web.Http.Filters;
namespace CalviNor.Server
{
    public class GenericExceptionHandler : ExceptionFilterAttribute
    {

        public override void OnException(HttpActionExecutedContext context)
        {
            ILog log = LogManager.GetLogger(typeof(Program));
            log.ErrorFormat("Exception {0} thrown at {1}", context.Exception.Message, context.Exception.StackTrace);
        }
    }

}
