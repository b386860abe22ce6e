/*
 * Wraps one HttpClient bound to a base address, and each instance owns its own client. SendAsync
 * sends a request and turns a 401 into an exception. SendAndReadAsAsync builds on it to return
 * either the parsed response or the parsed error body.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using QuariLio.Common.Http.Error;
using QuariLio.Common.Http.Request.Extensions;
using QuariLio.Common.Http.Response.Extensions;

namespace QuariLio.Common.Http
{
    public class RestService
    {
        HttpClient Client { get; }
        public RestService(string endpoint)
        {
            // new Uri requires an absolute URI, so a relative endpoint throws UriFormatException.
            Client = new HttpClient()
            {
                BaseAddress = new Uri(endpoint)
            };
        }
        public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            var response = await Client.SendAsync(request);
            // Only a 401 throws; every other status, including other failures, is returned to the
            // caller.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw new Exception("Unauthorized API call.");
            }
            return response;
        }
        public async Task<(TResponse Response, TError Error)> SendAndReadAsAsync<TResponse, TError> (HttpRequestMessage request) where TResponse : class where TError:class
        {
            var response = await SendAsync(request);
            if(!response.IsSuccessStatusCode)
            {
                // Error bodies go through ErrorMediaFormatters so that application/problem+json
                // responses can be read as TError.
                var error = await response.Content.ReadAsAsync<TError>(ErrorMediaFormatters.Formatters);
                return (default, error);
            }
            return (await response.Content.ReadAsAsync<TResponse>(), default);
        }
    }
}
