// Stand-in for java.net.URL / HttpURLConnection and javax.net.ssl.HttpsURLConnection over the device's network:
// the URL's host goes through the host map (Android.Host.Network), so nothing leaves the machine.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Net
{
    [Register("java/net/URL", DoNotGenerateAcw = true)]
    public class URL : Java.Lang.Object
    {
        readonly string spec;

        public URL(string spec)
        {
            this.spec = spec;
            new System.Uri(spec);
        }

        protected URL(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual URLConnection OpenConnection() => new Javax.Net.Ssl.HttpsConnection(spec);
        public override string ToString() => spec;
    }

    [Register("java/net/URLConnection", DoNotGenerateAcw = true)]
    public abstract class URLConnection : Java.Lang.Object
    {
        internal readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        protected URLConnection(string spec) { Url = spec; }
        protected URLConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal string Url { get; }

        public bool DoInput { get; set; } = true;
        public bool DoOutput { get; set; }
        public void SetRequestProperty(string field, string newValue) => properties[field] = newValue;
    }

    [Register("java/net/HttpURLConnection", DoNotGenerateAcw = true)]
    public abstract class HttpURLConnection : URLConnection
    {
        protected HttpURLConnection(string spec) : base(spec) { }
        protected HttpURLConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string RequestMethod { get; set; } = "GET";
    }
}

namespace Javax.Net.Ssl
{
    [Register("javax/net/ssl/HttpsURLConnection", DoNotGenerateAcw = true)]
    public abstract class HttpsURLConnection : Java.Net.HttpURLConnection
    {
        protected HttpsURLConnection(string spec) : base(spec) { }
        protected HttpsURLConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    sealed class HttpsConnection : HttpsURLConnection
    {
        public HttpsConnection(string spec) : base(spec) { }
    }
}
