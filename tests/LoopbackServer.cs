/*
 * Starts an HttpListener on a port the OS reports as free and answers the first request it gets
 * with a fixed status and JSON body. It records that request's method, path, Authorization header
 * and body for the test to check afterwards. The request is read and recorded before the reply is
 * written, so by the time a client has its response these properties are already set.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Bridania.Revit.Tests
{
    /// <summary>Answers one HTTP request on a free loopback port and keeps what was sent.</summary>
    internal sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public string Url { get; }
        public string? Method { get; private set; }
        public string? Path { get; private set; }
        public string? Authorization { get; private set; }
        public string? Body { get; private set; }

        public LoopbackServer(int status, string replyJson)
        {
            // Binding to port 0 makes the OS pick a free port; the probe is stopped straight away
            // so the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}";
            // HttpListener prefixes must end in a slash.
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            Task.Run(async () =>
            {
                var context = await _listener.GetContextAsync();
                Method = context.Request.HttpMethod;
                Path = context.Request.Url.AbsolutePath;
                Authorization = context.Request.Headers["Authorization"];
                using (var reader = new StreamReader(context.Request.InputStream))
                    Body = reader.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(replyJson);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
        }

        public void Dispose() => _listener.Close();
    }
}
