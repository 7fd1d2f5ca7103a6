extern alias NewtonsoftJson;

using System;
using System.IO;
using System.Net;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using NewtonsoftJson::Newtonsoft.Json;
using NewtonsoftJson::Newtonsoft.Json.Serialization;
using NHibernate.Proxy;

namespace CalviNor.Server
{
    /// <summary>
    /// Writes the REST API's answers as JSON with the program's Newtonsoft.Json, so that the domain's own
    /// attributes ([JsonObject] on TimeSeries: an object of its data members) are seen: Mono's
    /// System.Net.Http.Formatting carries a Json.NET of its own, blind to them, which writes a series through its
    /// TypeConverter as its display text. A lazily loaded entity (an NHibernate proxy) is written as its entity.
    /// Requests are still read by the built-in JSON formatter.
    /// </summary>
    public class JsonNetFormatter : MediaTypeFormatter
    {
        /// <summary>The contract of a proxy is its entity's (the proxy's own serialized form holds its factory, not the entity).</summary>
        private class EntityContractResolver : DefaultContractResolver
        {
            protected override JsonContract CreateContract(Type objectType)
            {
                return base.CreateContract(typeof(INHibernateProxy).IsAssignableFrom(objectType) ? objectType.BaseType : objectType);
            }
        }

        private readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new EntityContractResolver() };

        public JsonNetFormatter()
        {
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("application/json"));
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("text/json"));
            SupportedEncodings.Add(new UTF8Encoding(false, true));
        }

        public override bool CanReadType(Type type)
        {
            return false;
        }

        public override bool CanWriteType(Type type)
        {
            return true;
        }

        public override Task WriteToStreamAsync(Type type, object value, Stream writeStream, HttpContentHeaders contentHeaders, TransportContext transportContext)
        {
            // Written at once, on the request's thread (the writer is left open: the stream is the response's).
            var writer = new StreamWriter(writeStream, SelectCharacterEncoding(contentHeaders));
            JsonSerializer.Create(settings).Serialize(writer, value, type);
            writer.Flush();
            return Task.FromResult<object>(null);
        }
    }
}
