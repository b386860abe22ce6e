/*
 * HTTP client that attaches a bearer token to each request sent through its own methods, then
 * hands sending to RestService. A failed response is read into the error type with
 * ErrorMediaFormatters, and a successful one into the response type.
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
    public class AuthorizedRestService : RestService
    {
        readonly string _token;
        public AuthorizedRestService(string endpoint, string token) : base(endpoint)
        {
            _token = token;
        }
        /// <summary>
        /// The new keyword hides the base method rather than overriding it, so a call through a
        /// RestService-typed reference sends without the token.
        /// </summary>
        new public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            // AddToken replaces any Authorization header already on the request.
            request.AddToken(_token);
            return base.SendAsync(request);
        }
        /// <summary>
        /// This repeats the base logic so that this class's SendAsync, and with it the token, is
        /// used. A 401 throws from the base SendAsync before any body is read.
        /// </summary>
        new public async Task<(TResponse Response, TError Error)> SendAndReadAsAsync<TResponse, TError>(HttpRequestMessage request) where TResponse : class where TError : class
        {
            var response = await SendAsync(request);
            if(!response.IsSuccessStatusCode)
            {
                var error = await response.Content.ReadAsAsync<TError>(ErrorMediaFormatters.Formatters);
                // On failure only the error side of the tuple is filled, and the response side is
                // left null.
                return(default, error);
            }
            return (await response.Content.ReadAsAsync<TResponse>(), default);
        }

    }
}
