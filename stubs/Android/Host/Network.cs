// Stand-in for the device's network as the WebView, DownloadManager and java.net.URL see it: fixed hosts are mapped to
// local stand-ins by Map(...); any other host but this machine is unreachable, so nothing leaves the machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Android.Host
{
    public static class Network
    {
        static readonly List<KeyValuePair<string, string>> map = new List<KeyValuePair<string, string>>();
        internal const string UserAgent = "Mozilla/5.0 (Linux; Android) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Mobile";
        static readonly CookieContainer cookies = new CookieContainer();

        /// <summary>Requests to URLs starting with <paramref name="from"/> (scheme://host[:port][/path]) go to <paramref name="to"/> instead.</summary>
        public static void Map(string from, string to)
        {
            lock (map)
            {
                map.RemoveAll(p => p.Key.Equals(from.TrimEnd('/'), StringComparison.OrdinalIgnoreCase));
                map.Add(new KeyValuePair<string, string>(from.TrimEnd('/'), to.TrimEnd('/')));
            }
            // The app's own WebRequest/WebClient posts (FPX's bank list and status enquiry) use the same map.
            WebRequest.RegisterPrefix(from.TrimEnd('/') + "/", new MappedCreator());
        }

        sealed class MappedCreator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri) => WebRequest.CreateDefault(Resolve(uri.ToString()));
        }

        public static void Clear() { lock (map) map.Clear(); }

        /// <summary>The local address a URL goes to; throws WebException for a host that is neither mapped nor this machine.</summary>
        public static Uri Resolve(string url)
        {
            lock (map)
            {
                var hit = map.Where(p => url.StartsWith(p.Key, StringComparison.OrdinalIgnoreCase)
                        && (url.Length == p.Key.Length || "/?#".Contains(url[p.Key.Length])))
                    .OrderByDescending(p => p.Key.Length).FirstOrDefault();
                var uri = new Uri(hit.Key == null ? url : hit.Value + url.Substring(hit.Key.Length));
                if (!uri.IsLoopback) throw new WebException($"net::ERR_NAME_NOT_RESOLVED {uri.Host} (no host map entry)", WebExceptionStatus.NameResolutionFailure);
                return uri;
            }
        }

        internal sealed class Response
        {
            public int Status;
            public string ContentType, Location;
            public byte[] Body;

            public string Text
            {
                get
                {
                    var charset = ContentType?.Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("charset=", StringComparison.OrdinalIgnoreCase));
                    var encoding = charset == null ? Encoding.UTF8 : Encoding.GetEncoding(charset.Substring(8).Trim('"'));
                    return encoding.GetString(Body);
                }
            }
        }

        /// <summary>One HTTP exchange, redirects not followed.</summary>
        internal static Response Send(string method, string url, string body = null, string contentType = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(Resolve(url));
            request.Method = method;
            request.AllowAutoRedirect = false;
            request.CookieContainer = cookies;
            request.UserAgent = UserAgent;
            if (body != null)
            {
                var bytes = Encoding.UTF8.GetBytes(body);
                request.ContentType = contentType ?? "application/x-www-form-urlencoded";
                request.ContentLength = bytes.Length;
                using (var s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response is HttpWebResponse r) { response = r; }
            using (response)
            using (var s = response.GetResponseStream())
            {
                var data = new MemoryStream();
                s.CopyTo(data);
                return new Response
                {
                    Status = (int)response.StatusCode,
                    ContentType = response.ContentType,
                    Location = response.Headers["Location"] == null ? null : new Uri(new Uri(url), response.Headers["Location"]).ToString(),
                    Body = data.ToArray()
                };
            }
        }

        /// <summary>GET following redirects, as DownloadManager does.</summary>
        internal static Response Get(string url)
        {
            for (int hops = 0; ; hops++)
            {
                var r = Send("GET", url);
                if (r.Location == null || hops == 10) return r;
                url = r.Location;
            }
        }
    }
}
