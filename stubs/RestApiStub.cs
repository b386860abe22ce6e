// Stand-in for the caller's REST API, which can't be had here: a small users API over HttpListener
// on 127.0.0.1 that keeps its users in memory. Used by the example and the tests only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Stubs
{
    public class RestApiStub : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly List<JsonObject> _users = new List<JsonObject>();
        readonly string _token;

        public string Endpoint { get; }

        public RestApiStub(int port, string token = null)
        {
            _token = token;
            Endpoint = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Endpoint);
            _listener.Start();
            _ = Task.Run(_serve);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose() => _listener.Close();

        private async Task _serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                var (status, contentType, body) = _handle(context.Request);
                context.Response.StatusCode = status;
                if (body != null)
                {
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.ContentType = contentType;
                    await context.Response.OutputStream.WriteAsync(bytes);
                }
                context.Response.Close();
            }
        }

        private (int, string, string) _handle(HttpListenerRequest request)
        {
            if (_token != null && request.Headers["Authorization"] != $"Bearer {_token}")
            {
                return (401, null, null);
            }
            var path = request.Url.AbsolutePath.Trim('/').Split('/');
            if (path[0] != "users" || path.Length > 2)
            {
                return (404, null, null);
            }
            if (request.HttpMethod == "POST" && path.Length == 1)
            {
                var body = new StreamReader(request.InputStream).ReadToEnd();
                var name = (string)JsonNode.Parse(body, new JsonNodeOptions { PropertyNameCaseInsensitive = true })?["name"];
                if (string.IsNullOrEmpty(name))
                {
                    return (400, "application/problem+json", "{\"title\":\"Name is required\",\"status\":400}");
                }
                var user = new JsonObject { ["id"] = _users.Count + 1, ["name"] = name };
                _users.Add(user);
                return (200, "application/json", user.ToJsonString());
            }
            if (request.HttpMethod == "GET" && path.Length == 2)
            {
                var user = _users.FirstOrDefault(u => u["id"].ToString() == path[1]);
                return user == null ? (404, "application/problem+json", "{\"title\":\"User not found\",\"status\":404}") : (200, "application/json", user.ToJsonString());
            }
            if (request.HttpMethod == "GET")
            {
                var found = _users.Where(u => (string)u["name"] == request.QueryString["name"]).Select(u => u.DeepClone());
                return (200, "application/json", new JsonArray(found.ToArray()).ToJsonString());
            }
            return (404, null, null);
        }
    }
}
