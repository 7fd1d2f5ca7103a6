/*
 * Adds an HTTP Basic Authorization header to a RestSharp request. It builds the base64 credential
 * itself, one byte per character, instead of using RestSharp's own encoding.
 */
namespace CalviNor.Server.RestAPIClient
{
    using System;
    using System.Linq;

    using global::RestSharp;

    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// The request extensions.
    /// </summary>
    public static class RequestExtensions
    {
        /// <summary>
        /// Encodes the user name and password for use with basic authentication.
        /// </summary>
        /// <param name="username">
        /// The username.
        /// </param>
        /// <param name="password">
        /// The password.
        /// </param>
        /// <returns>
        /// The base 64 encoded username and password.
        /// </returns>
        private static string EncodeBasicAuthenticationCredentials(string username, string password)
        {
            // Restsharp encodes cookie header, header values and url segement using
            // UTF8 encoding but basic authentication http header values should be encoded
            // in ISO-8859-1 https://tools.ietf.org/html/rfc2617 .
            // Restsharp encodes basic authentication with UTF8 so have
            // added own method to encode the Authorization http header.
            // Apache Httpd doesn’t check that the character encoding is 
            // correct or even a character encoding.
            // https://httpd.apache.org/docs/trunk/mod/mod_authn_file.html
            return Convert.ToBase64String((username + ":" + password).
                                                      Select(c => c > 255 ? (byte)'?' : (byte)c).
                                                      ToArray());
        }

        /// <summary>
        /// Add basic authentication to http header.
        /// </summary>
        /// <param name="request">
        /// The rest sharp request.
        /// </param>
        /// <param name="username">
        /// The username.
        /// </param>
        /// <param name="password">
        /// The password.
        /// </param>
        public static void AddBasicAuthentication(this RestRequest request, string username, string password)
        {
            // Add basic authentication header.
            string credentials = EncodeBasicAuthenticationCredentials(username, password);
            // The header value is "Basic " plus the base64 of username:password. Each character up
            // to 255 becomes its own byte and any higher character becomes '?'. For example, user
            // "a" and password "b" give "a:b", bytes 97 58 98, encoded as "YTpi". 'é' (233) stays
            // one byte, while '€' (8364) is sent as '?', so such a password no longer matches what
            // the server stores.
            request.AddHeader("Authorization", "Basic " + credentials);
        }
    }
}
