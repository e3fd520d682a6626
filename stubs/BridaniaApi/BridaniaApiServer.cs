// Stand-in for the Bridania web API (not the real server): the HttpListener on 127.0.0.1, the router (verb + route
// template with {param} segments), bearer-token check and the wire format of the add-in's Refit clients
// (System.Text.Json camelCase, case-insensitive reads, enums as numbers; byte[] = base64 of gzip'd PascalCase JSON).
// FailingRoutes: "VERB /route/{template}" entries as mapped (e.g. "POST /api/scans/{projectGuid}/elements") answer 500,
// so that tests can drive the add-in's server-error paths.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using Bridania.Revit.Dto;
using Bridania.Revit.Utility;

namespace Bridania.Api.StandIn
{
    public sealed partial class BridaniaApiServer : IDisposable
    {
        private static readonly JsonSerializerOptions Json = new() { PropertyNameCaseInsensitive = true, PropertyNamingPolicy = JsonNamingPolicy.CamelCase };
        private static readonly object NoContent = new();
        private readonly List<(string Verb, string[] Segments, bool Auth, Func<Call, object?> Handle)> _routes = new();
        private readonly object _gate = new();
        private HttpListener? _listener;

        public string Url { get; private set; } = "";
        public Action<string>? Log { get; set; }
        public HashSet<string> FailingRoutes { get; } = new(StringComparer.OrdinalIgnoreCase);

        public BridaniaApiServer() => MapRoutes();

        /// <summary>Listens on http://127.0.0.1:port; port 0 takes a free one.</summary>
        public BridaniaApiServer Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = $"http://127.0.0.1:{port}";
            _listener = new HttpListener();
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            Task.Run(Listen);
            return this;
        }

        public void Stop() => _listener?.Close();

        public void Dispose() => Stop();

        private async Task Listen()
        {
            var listener = _listener!;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            int status;
            string? reply = null;
            try
            {
                (status, reply) = Answer(request.HttpMethod, request.Url, request.Headers["Authorization"], new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
            }
            catch (Exception e)
            {
                (status, reply) = (500, JsonSerializer.Serialize(e.Message, Json));
            }
            Log?.Invoke($"{request.HttpMethod} {request.Url.PathAndQuery} -> {status}");
            var response = context.Response;
            response.StatusCode = status;
            if (reply != null)
            {
                var bytes = Encoding.UTF8.GetBytes(reply);
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        private (int Status, string? Reply) Answer(string verb, Uri url, string? authorization, string body)
        {
            var path = url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            foreach (var route in _routes)
            {
                var parameters = Match(route.Segments, path);
                if (parameters == null || !route.Verb.Equals(verb, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // A token, when sent, must be one this stand-in issued; routes whose Refit methods take one require it.
                var token = authorization?.StartsWith("Bearer", StringComparison.OrdinalIgnoreCase) == true ? authorization.Substring(6).Trim() : "";
                UserDto? user = null;
                lock (_gate)
                {
                    if (FailingRoutes.Contains($"{route.Verb} /{string.Join("/", route.Segments)}"))
                    {
                        return (500, JsonSerializer.Serialize("Server error (FailingRoutes)", Json));
                    }
                    if ((token.Length > 0 || route.Auth) && !_users.TryGetValue(token, out user))
                    {
                        return (401, null);
                    }
                    try
                    {
                        var result = route.Handle(new Call(parameters, ParseQuery(url.Query), body, user));
                        return result == NoContent ? (204, null) : (200, JsonSerializer.Serialize(result, Json));
                    }
                    catch (HttpError e)
                    {
                        return (e.Status, JsonSerializer.Serialize(e.Message, Json));
                    }
                }
            }
            return (404, null);
        }

        private static Dictionary<string, string>? Match(string[] template, string[] path)
        {
            if (template.Length != path.Length)
            {
                return null;
            }
            var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < template.Length; i++)
            {
                if (template[i].StartsWith("{"))
                {
                    parameters[template[i].Trim('{', '}')] = path[i];
                }
                else if (!template[i].Equals(path[i], StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
            }
            return parameters;
        }

        private static Dictionary<string, string> ParseQuery(string query)
            => query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(pair => pair.Split(new[] { '=' }, 2))
                .GroupBy(pair => Uri.UnescapeDataString(pair[0]), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => Uri.UnescapeDataString((g.Last().ElementAtOrDefault(1) ?? "").Replace('+', ' ')), StringComparer.OrdinalIgnoreCase);

        /// <summary>Registers a route as the Refit interface declares it (its query part is read from the request).</summary>
        private void Map(string verb, string route, bool auth, Func<Call, object?> handle)
            => _routes.Add((verb, route.Split('?')[0].Trim('/').Split('/'), auth, handle));

        private sealed class HttpError(int status, string message) : Exception(message)
        {
            public int Status { get; } = status;
        }

        private sealed class Call(Dictionary<string, string> parameters, Dictionary<string, string> query, string body, UserDto? user)
        {
            public UserDto? User { get; } = user;

            public string Param(string name) => parameters[name];

            public Guid Guid(string name) => System.Guid.Parse(parameters[name]);

            public int Int(string name) => int.Parse(parameters.TryGetValue(name, out var value) ? value : query[name]);

            public string? Query(string name) => query.TryGetValue(name, out var value) ? value : null;

            public bool Flag(string name) => bool.TryParse(Query(name), out var value) && value;

            public T Body<T>() => JsonSerializer.Deserialize<T>(body, Json)!;

            /// <summary>A byte[] body: base64 in JSON, holding gzip of PascalCase JSON (Bridania.Revit.Utility's Compression).</summary>
            public T Compressed<T>() => Compression.Decompress<T>(Body<byte[]>());
        }
    }
}
