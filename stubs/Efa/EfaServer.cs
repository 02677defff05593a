// Stand-in for the EFA journey-planner backend: an HTTP server on 127.0.0.1 that answers the EFA
// requests (XML_<NAME>_REQUEST, outputFormat=JSON) from a small network data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;

namespace Stubs.Efa
{
    public class EfaServer
    {
        public Network Network { get; }
        // Request name (the last path segment, e.g. XML_STOPFINDER_REQUEST) to its answer.
        public Dictionary<string, Func<Query, JsonNode>> Handlers { get; } = new Dictionary<string, Func<Query, JsonNode>>(StringComparer.OrdinalIgnoreCase);
        public int Port { get; private set; }
        private HttpListener _listener;

        public EfaServer(string dataPath = null)
        {
            Network = Network.Load(dataPath);
            Requests.Register(this);
        }

        public int Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(Loop);
            return port;
        }

        public void Stop()
        {
            _listener?.Close();
            _listener = null;
        }

        private async Task Loop()
        {
            var listener = _listener;
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            var response = ctx.Response;
            try
            {
                string raw = ctx.Request.RawUrl ?? "/";
                int q = raw.IndexOf('?');
                string path = q < 0 ? raw : raw.Substring(0, q);
                string name = path.TrimEnd('/').Split('/').Last();
                var query = new Query();
                if (q >= 0) query.Add(raw.Substring(q + 1));
                if (ctx.Request.HasEntityBody)
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.Latin1))
                        query.Add(reader.ReadToEnd());

                if (!Handlers.TryGetValue(name, out var handler))
                {
                    response.StatusCode = 404;
                    Write(response, new JsonObject { ["message"] = "unknown request " + name });
                    return;
                }
                Write(response, handler(query));
            }
            catch (Exception e)
            {
                response.StatusCode = 500;
                Write(response, new JsonObject { ["message"] = e.Message });
            }
        }

        private static void Write(HttpListenerResponse response, JsonNode body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToJsonString());
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }

    /// <summary>The parameters of a request, from its query string and its form body; a key may repeat.</summary>
    public class Query
    {
        private readonly List<KeyValuePair<string, string>> _pairs = new List<KeyValuePair<string, string>>();

        public void Add(string encoded)
        {
            foreach (string part in encoded.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                string key = eq < 0 ? part : part.Substring(0, eq);
                _pairs.Add(new KeyValuePair<string, string>(Decode(key), eq < 0 ? "" : Decode(part.Substring(eq + 1))));
            }
        }

        public string this[string key] => All(key).FirstOrDefault();

        public IEnumerable<string> Keys => _pairs.Select(p => p.Key);

        public IEnumerable<string> All(string key) =>
            _pairs.Where(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value);

        // The app may percent-encode in UTF-8 or in ISO-8859-1 (its URLEncoding setting).
        private static string Decode(string s)
        {
            byte[] bytes = HttpUtility.UrlDecodeToBytes(s, Encoding.Latin1);
            try { return new UTF8Encoding(false, true).GetString(bytes); }
            catch (ArgumentException) { return Encoding.Latin1.GetString(bytes); }
        }
    }
}
