// Stand-in for the web hosting of the remote services (booking server, card gateway, FPX gateway): an HTTP listener on 127.0.0.1 with a free port and a route table.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRADEBEX.Stubs.Server
{
    public sealed class HttpRequest
    {
        public string Method, Path, Body, ContentType;
        public NameValueCollection Query, Headers;

        /// <summary>Path without leading or doubled slashes, e.g. "api/rallevia/getlists" keeps its case.</summary>
        public string[] Segments => Path.Split('/');

        public string Bearer
        {
            get
            {
                var auth = Headers["Authorization"];
                return auth != null && auth.StartsWith("Bearer", StringComparison.OrdinalIgnoreCase) ? auth.Substring(6).Trim() : null;
            }
        }

        /// <summary>Fields of a url-encoded form body, or of the query string when there is no body.</summary>
        public NameValueCollection Form => string.IsNullOrEmpty(Body) ? Query : ParseForm(Body);

        public JToken Json => string.IsNullOrWhiteSpace(Body) ? new JObject() : JToken.Parse(Body);

        public static NameValueCollection ParseForm(string text)
        {
            var result = new NameValueCollection();
            foreach (var pair in (text ?? "").TrimStart('?').Split('&').Where(p => p.Length > 0))
            {
                int i = pair.IndexOf('=');
                string Decode(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
                result.Add(Decode(i < 0 ? pair : pair.Substring(0, i)), i < 0 ? "" : Decode(pair.Substring(i + 1)));
            }
            return result;
        }
    }

    public sealed class HttpReply
    {
        public int Status = 200;
        public string ContentType = "text/plain; charset=utf-8";
        public byte[] Body = new byte[0];

        public static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { DateFormatString = "yyyy-MM-dd'T'HH:mm:ss" };

        public static HttpReply Json(object value) =>
            new HttpReply { ContentType = "application/json; charset=utf-8", Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, JsonSettings)) };
        public static HttpReply Html(string html) => new HttpReply { ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(html) };
        public static HttpReply Text(int status, string text) => new HttpReply { Status = status, Body = Encoding.UTF8.GetBytes(text) };
        public static HttpReply File(byte[] body, string contentType) => new HttpReply { ContentType = contentType, Body = body };

        /// <summary>A page whose script posts the fields to the url on load, as the gateways send the browser on.</summary>
        public static HttpReply Form(string url, IEnumerable<KeyValuePair<string, string>> fields)
        {
            string Attr(string v) => WebUtility.HtmlEncode(v ?? "").Replace("'", "&#39;");
            var html = new StringBuilder("<html><body onload='document.forms[\"gatewayform\"].submit()'>");
            html.Append("<form name='gatewayform' action='").Append(Attr(url)).Append("' method='post'>");
            foreach (var p in fields) html.Append("<input type='hidden' name='").Append(p.Key).Append("' value='").Append(Attr(p.Value)).Append("' />");
            return Html(html.Append("</form></body></html>").ToString());
        }
    }

    /// <summary>
    /// Routes are matched on the path without case, leading or doubled slashes; a route ending in "*" matches every path
    /// that starts with it. Each request is handled on a pool thread; an exception in a handler answers 500.
    /// </summary>
    public sealed class HttpHost : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly ConcurrentDictionary<string, Func<HttpRequest, HttpReply>> routes = new ConcurrentDictionary<string, Func<HttpRequest, HttpReply>>(StringComparer.OrdinalIgnoreCase);

        public string BaseUrl { get; }

        public HttpHost()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "HttpHost " + port }.Start();
        }

        public void Map(string path, Func<HttpRequest, HttpReply> handler) => routes[Normalize(path)] = handler;

        static string Normalize(string path) => string.Join("/", path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            HttpReply reply;
            try
            {
                var raw = context.Request.RawUrl;
                int q = raw.IndexOf('?');
                var request = new HttpRequest
                {
                    Method = context.Request.HttpMethod,
                    Path = Normalize(Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q))),
                    Query = HttpRequest.ParseForm(q < 0 ? "" : raw.Substring(q + 1)),
                    Headers = context.Request.Headers,
                    ContentType = context.Request.ContentType ?? "",
                };
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    request.Body = reader.ReadToEnd();
                var handler = routes.TryGetValue(request.Path, out var exact) ? exact
                    : routes.Where(r => r.Key.EndsWith("*") && request.Path.StartsWith(r.Key.TrimEnd('*'), StringComparison.OrdinalIgnoreCase))
                            .Select(r => r.Value).FirstOrDefault();
                reply = handler == null ? HttpReply.Text(404, "Not found") : handler(request);
            }
            catch (Exception e)
            {
                reply = HttpReply.Text(500, e.Message);
            }
            try
            {
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = reply.Body.Length;
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                context.Response.Close();
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
