/*
 * Action filter that runs after an action and sets the charset of the response's content type to
 * UTF-8's body name. Responses without content or without a Content-Type header are left as they
 * are, because there is no header to change.
 */
using System.Text;
using System.Web;
using System.Web.Http.Filters;
using System.Net.Http.Headers;
using System.Net.Http;

namespace CalviNor.Server
{
    public class EncodingFilter : ActionFilterAttribute
        {

            public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
            {

                

                if (actionExecutedContext.Response != null
                    && actionExecutedContext.Response.Content != null
                    && actionExecutedContext.Response.Content.Headers.ContentType != null)
                {
                    actionExecutedContext.Response.Content.Headers.ContentType.CharSet = Encoding.UTF8.BodyName;

                }

            }

        }
}
