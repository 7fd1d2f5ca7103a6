/*
 * Adapters that let RestSharp read and write JSON with DataContractJsonSerializer, so types follow
 * their data contract attributes rather than RestSharp's own mapping. The deserializer parses the
 * raw response bytes directly, and the serializer writes an object out as UTF-8 JSON text.
 * DateFormat, RootElement and Namespace are here only to satisfy the RestSharp interfaces and are
 * never read by this code.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using System.Linq;
using System.Text;
using RestSharp;
using RestSharp.Serializers;
using RestSharp.Deserializers;

namespace CalviNor.Server.RestAPIClient
{
    /// <summary>
    /// Wraps Microsoft.Json DataContractJsonSerializer
    /// </summary>
    class RestSharpDataContractJsonDeserializer : IDeserializer
    {
        public string DateFormat { get; set; }

        public T Deserialize<T>(IRestResponse response)
        {
            // The bytes are read as received, without any charset handling by RestSharp. A
            // response with null RawBytes makes the MemoryStream constructor throw.
            using (var input = new MemoryStream(response.RawBytes))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(input);
            }
        }

        public string RootElement { get; set; }

        public string Namespace { get; set; }
    }

    public class RestSharpDataContractJsonSerializer : ISerializer
    {
        /// <summary>
        /// RestAPI's AddBody uses ContentType as the request's content type, so it must not be left
        /// null.
        /// </summary>
        public RestSharpDataContractJsonSerializer()
        {
            // Use generic ContentType
            ContentType = "application/json"; 
        }

        public string Serialize(object obj)
        {
            using (var output = new MemoryStream())
            {
                // The object's runtime type is used, so a derived instance is written with its own
                // members. A null obj throws.
                new DataContractJsonSerializer(obj.GetType()).WriteObject(output, obj);

                var buffer = output.ToArray(); // only one copy
                return Encoding.UTF8.GetString(buffer, 0, buffer.Length);
            }
        }

        public string DateFormat { get; set; }

        public string RootElement { get; set; }

        public string Namespace { get; set; }

        public string ContentType { get; set; }
    }
}
