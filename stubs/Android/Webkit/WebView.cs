// Stand-in for android.webkit.WebView without a script engine: pages load through the device's network on a worker
// thread; a page whose script submits a form on load has that form posted; a script call NAME.method('text') on an
// object given to AddJavascriptInterface calls that [JavascriptInterface] method; the clients hear each page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

namespace Android.Webkit
{
    public enum CacheModes { Default = -1, Normal = 0 }

    public enum ClientError { HostLookup = -2, Connect = -6 }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public interface IDownloadListener : IJavaObject
    {
        void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
    }

    public interface IWebResourceRequest : IJavaObject
    {
        Net.Uri Url { get; }
    }

    sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
    {
        public WebResourceRequest(string url) { Url = Net.Uri.Parse(url); }
        public Net.Uri Url { get; }
    }

    [Register("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }
        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl) { }
    }

    [Register("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
    public class WebChromeClient : Java.Lang.Object
    {
        public WebChromeClient() { }
        protected WebChromeClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnProgressChanged(WebView view, int newProgress) { }
    }

    [Register("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }
        protected WebSettings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public CacheModes CacheMode { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        /// <summary>
        /// This is stored but never read: pages are scanned and bridge calls made whether or not
        /// JavaScript is enabled, while Android runs no script when it is off.
        /// </summary>
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        /// <summary>
        /// These three do nothing.
        /// </summary>
        public void SetPluginState(PluginState state) { }
        public void SetSupportMultipleWindows(bool support) { }
        public void SetSupportZoom(bool support) { }

        public enum PluginState { On = 0 }
    }

    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : AbsoluteLayout
    {
        readonly Dictionary<string, Java.Lang.Object> bridges = new Dictionary<string, Java.Lang.Object>();
        WebViewClient client;
        WebChromeClient chrome;
        int generation;

        public WebView(Context context) : base(context) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public virtual void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) { lock (bridges) bridges[interfaceName] = obj; }
        public virtual void SetWebViewClient(WebViewClient client) => this.client = client;
        public virtual void SetWebChromeClient(WebChromeClient client) => chrome = client;

        public virtual void LoadUrl(string url) => Start(g => Navigate(g, "GET", url, null));
        public virtual void LoadData(string data, string mimeType, string encoding) => Start(g => Follow(g, Render(g, "data:" + mimeType + ",", null, data)));

        void Follow(int g, Tuple<string, string, string> next)
        {
            if (next != null) Navigate(g, next.Item1, next.Item2, next.Item3);
        }

        void Start(Action<int> load)
        {
            int g = Interlocked.Increment(ref generation);
            ThreadPool.QueueUserWorkItem(_ => load(g));
        }

        void OnUi(Action action)
        {
            using (var done = new ManualResetEventSlim())
            {
                Host.Device.Current.Post(() => { try { action(); } finally { done.Set(); } });
                done.Wait();
            }
        }

        void Navigate(int g, string method, string url, string body)
        {
            for (int hop = 0; hop < 20 && g == generation; hop++)
            {
                Host.Network.Response r;
                try { r = Host.Network.Send(method, url, body); }
                catch (Exception e)
                {
                    // Every failure other than a failed name lookup is reported as Connect.
                    OnUi(() => client?.OnReceivedError(this, e is WebException w && w.Status == WebExceptionStatus.NameResolutionFailure ? ClientError.HostLookup : ClientError.Connect, e.Message, url));
                    return;
                }
                if (r.Location != null && r.Status / 100 == 3)
                {
                    bool handled = false;
                    OnUi(() => handled = client?.ShouldOverrideUrlLoading(this, new WebResourceRequest(r.Location)) ?? false);
                    if (handled) return;
                    method = "GET";
                    body = null;
                    url = r.Location;
                    continue;
                }
                // A file, not a page: nothing is shown.
                if (r.ContentType != null && !r.ContentType.Contains("html") && !r.ContentType.StartsWith("text/plain")) return;
                var next = Render(g, url, url, r.Text);
                if (next == null) return;
                method = next.Item1;
                url = next.Item2;
                body = next.Item3;
            }
        }

        /// <summary>Shows a page, runs its bridge calls, and gives the form its script submits (method, url, body), or null.</summary>
        Tuple<string, string, string> Render(int g, string url, string baseUrl, string html)
        {
            if (g != generation) return null;
            OnUi(() =>
            {
                Url = url;
                client?.OnPageStarted(this, url, null);
                // Progress is reported only as 10 and then 100.
                chrome?.OnProgressChanged(this, 10);
            });
            var scripts = Regex.Matches(html, @"<script\b[^>]*>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase)
                .Cast<Match>().Select(m => m.Groups[1].Value)
                .Concat(Regex.Matches(html, @"\son\w+\s*=\s*(?:""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase)
                    .Cast<Match>().Select(m => HttpUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value)))
                .ToList();
            // No script runs; only literal calls with one quoted string on a bridge name are found
            // and made, so calls built at run time or passing other values never reach the object.
            foreach (var script in scripts) CallBridges(script);
            OnUi(() =>
            {
                chrome?.OnProgressChanged(this, 100);
                client?.OnPageFinished(this, url);
            });
            // Only a submit call in the page's scripts sends a form; no other script effect, such
            // as a change of location, is followed.
            var submit = scripts.Select(s => Regex.Match(s, @"(?:forms\s*\[\s*['""]?(\w+)['""]?\s*\]|forms\.(\w+)|getElementById\(\s*['""](\w+)['""]\s*\))?\s*\.submit\s*\(\s*\)"))
                .FirstOrDefault(m => m.Success);
            return submit == null ? null : Form(html, baseUrl, submit.Groups.Cast<Group>().Skip(1).FirstOrDefault(x => x.Success)?.Value);
        }

        void CallBridges(string script)
        {
            KeyValuePair<string, Java.Lang.Object>[] all;
            lock (bridges) all = bridges.ToArray();
            foreach (var bridge in all)
                foreach (Match m in Regex.Matches(script, @"\b" + Regex.Escape(bridge.Key) + @"\s*\.\s*(\w+)\s*\(\s*('(?:[^'\\]|\\.)*'|""(?:[^""\\]|\\.)*"")\s*\)"))
                {
                    // Only public methods taking one string are found; Android also lets bridge
                    // methods take numbers and booleans.
                    var method = bridge.Value.GetType().GetMethod(m.Groups[1].Value, BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(string) }, null);
                    if (method?.GetCustomAttribute<JavascriptInterfaceAttribute>() == null) continue;
                    var text = m.Groups[2].Value;
                    try { method.Invoke(bridge.Value, new object[] { JsUnescape(text.Substring(1, text.Length - 2)) }); }
                    catch (TargetInvocationException e) { Host.Device.Current.Crash(e.InnerException); }
                }
        }

        static string JsUnescape(string s) => Regex.Replace(s, @"\\(u[0-9a-fA-F]{4}|x[0-9a-fA-F]{2}|.)", m =>
        {
            var e = m.Groups[1].Value;
            if (e.Length > 1) return ((char)Convert.ToInt32(e.Substring(1), 16)).ToString();
            return e == "n" ? "\n" : e == "r" ? "\r" : e == "t" ? "\t" : e;
        });

        static Dictionary<string, string> Attributes(string tag) =>
            Regex.Matches(tag, @"([\w:-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s""'>]+))").Cast<Match>()
                .GroupBy(m => m.Groups[1].Value.ToLowerInvariant())
                .ToDictionary(x => x.Key, x => HttpUtility.HtmlDecode(x.First().Groups.Cast<Group>().Skip(2).First(v => v.Success).Value));

        static Tuple<string, string, string> Form(string html, string baseUrl, string name)
        {
            var forms = Regex.Matches(html, @"<form\b([^>]*)>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase).Cast<Match>().ToList();
            var form = forms.FirstOrDefault(f => name == null || Attributes(f.Groups[1].Value).Where(a => a.Key == "name" || a.Key == "id").Any(a => a.Value == name))
                ?? forms.FirstOrDefault();
            if (form == null) return null;
            var attrs = Attributes(form.Groups[1].Value);
            var fields = new List<string>();
            foreach (Match input in Regex.Matches(form.Groups[2].Value, @"<input\b([^>]*)>|<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                var a = Attributes(input.Groups[1].Success ? input.Groups[1].Value : input.Groups[2].Value);
                if (!a.TryGetValue("name", out var field)) continue;
                string value = input.Groups[3].Success ? HttpUtility.HtmlDecode(input.Groups[3].Value) : a.TryGetValue("value", out var v) ? v : "";
                fields.Add(HttpUtility.UrlEncode(field) + "=" + HttpUtility.UrlEncode(value));
            }
            attrs.TryGetValue("action", out var action);
            var target = baseUrl == null ? action : new Uri(new Uri(baseUrl), action ?? "").ToString();
            var body = string.Join("&", fields);
            bool post = attrs.TryGetValue("method", out var method) && method.Equals("post", StringComparison.OrdinalIgnoreCase);
            return post ? Tuple.Create("POST", target, body) : Tuple.Create("GET", target + (body.Length > 0 ? (target.Contains("?") ? "&" : "?") + body : ""), (string)null);
        }
    }
}
