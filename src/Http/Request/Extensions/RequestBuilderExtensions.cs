/*
 * Fluent helpers that change an HttpRequestMessage in place and return it for chaining: one sets a
 * bearer token, the other attaches a JSON body.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace QuariLio.Common.Http.Request.Extensions
{
    public static class RequestBuilderExtensions
    {
        public static HttpRequestMessage AddToken(this HttpRequestMessage request, string token)
        {
            // This replaces any Authorization header already set.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return request;
        }
        public static HttpRequestMessage AddModel(this HttpRequestMessage request, object model)
        {
            // A GET request is refused with a plain Exception before any body is built. Other
            // methods accept the body, which replaces any existing Content.
            if (request.Method == HttpMethod.Get)
            {
                throw new Exception("GET request cannot have body.");
            }
            request.Content = ContentBuilder.BuildJsonContent(model);
            return request;
        }
    }
}
