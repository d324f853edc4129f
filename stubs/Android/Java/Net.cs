// Stand-in for java.net.URL / HttpURLConnection and javax.net.ssl.HttpsURLConnection: a connection takes its settings
// and is never opened, so nothing leaves the machine.
using System;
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
            // A malformed spec throws UriFormatException here, not Java's MalformedURLException.
            new System.Uri(spec);
        }

        protected URL(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Every URL gets an HTTPS connection, whatever its scheme.
        /// </summary>
        public virtual URLConnection OpenConnection() => new Javax.Net.Ssl.HttpsConnection();
        public override string ToString() => spec;
    }

    [Register("java/net/URLConnection", DoNotGenerateAcw = true)]
    public abstract class URLConnection : Java.Lang.Object
    {
        protected URLConnection() { }
        protected URLConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool DoInput { get; set; } = true;
        public bool DoOutput { get; set; }
        /// <summary>
        /// Request properties are dropped, not stored.
        /// </summary>
        public void SetRequestProperty(string field, string newValue) { }
    }

    [Register("java/net/HttpURLConnection", DoNotGenerateAcw = true)]
    public abstract class HttpURLConnection : URLConnection
    {
        protected HttpURLConnection() { }
        protected HttpURLConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string RequestMethod { get; set; } = "GET";
    }
}

namespace Javax.Net.Ssl
{
    [Register("javax/net/ssl/HttpsURLConnection", DoNotGenerateAcw = true)]
    public abstract class HttpsURLConnection : Java.Net.HttpURLConnection
    {
        protected HttpsURLConnection() { }
        protected HttpsURLConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    sealed class HttpsConnection : HttpsURLConnection { }
}
