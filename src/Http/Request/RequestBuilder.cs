/*
 * Creates HttpRequestMessage instances with relative URIs for each HTTP verb, and the GET and POST
 * overloads add a query string first. RestService's HttpClient resolves these URIs against its
 * BaseAddress: with a base ending in a slash, "users" is appended; without one, it replaces the
 * last segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using QuariLio.Common.Http.Request.Extensions;

namespace QuariLio.Common.Http.Request
{
    public static class RequestBuilder
    {
        /// <summary>
        /// The endpoint and parts are joined with '/' and the outer slashes are trimmed. With no
        /// parts, "users/" becomes "users//" and then "users", and "/users" becomes "users".
        /// </summary>
        private static string _buildUri(string endpoint, params object[] parts) => $"{endpoint}/{String.Join("/", parts)}".Trim('/');
        private static HttpRequestMessage  _buildRequest(HttpMethod method, string endpoint) => new HttpRequestMessage(method, _buildUri(endpoint));

        public static HttpRequestMessage Get(string endpoint) => _buildRequest(HttpMethod.Get, endpoint);
        /// <summary>
        /// The query is added before trimming, so "items" with page=2 becomes "items?page=2/" and
        /// trims back to "items?page=2". A query value ending in '/' loses that slash.
        /// </summary>
        public static HttpRequestMessage Get(string endpoint, Dictionary<string, string> query) => Get(endpoint.AddQuery(query));

        public static HttpRequestMessage Post(string endpoint) => _buildRequest(HttpMethod.Post, endpoint);
        public static HttpRequestMessage Post(string endpoint, Dictionary<string, string> query) => Post(endpoint.AddQuery(query));

        public static HttpRequestMessage Put(string endpoint) => _buildRequest(HttpMethod.Put, endpoint);

        public static HttpRequestMessage Patch(string endpoint) => _buildRequest(HttpMethod.Patch, endpoint);

        public static HttpRequestMessage Delete(string endpoint) => _buildRequest(HttpMethod.Delete, endpoint);
    }
}
