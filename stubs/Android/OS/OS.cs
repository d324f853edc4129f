// Stand-in for android.os: build info of the device, Bundle, Environment, Handler (a type a binding names), and the
// uptime clock.
using System;
using System.Diagnostics;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes { M = 23 }

    public static class Build
    {
        public static string Model => Host.Device.Current.Model;
        public static string Display => Host.Device.Current.Model + " " + VERSION.Release;

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)Host.Device.Current.SdkInt;
            public static string Sdk => Host.Device.Current.SdkInt.ToString();
            public static string Release => Host.Device.Current.Release;
            public static string Incremental => "1";
        }
    }

    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public class Bundle : Java.Lang.Object
    {
        public Bundle() { }
        protected Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Nothing is stored here, unlike Android's Bundle, which keeps the value under the key.
        /// </summary>
        public void PutString(string key, string value) { }
    }

    public static class Environment
    {
        public static string DirectoryDownloads => "Download";
    }

    public interface IBinder : IJavaObject { }

    [Register("android/os/Handler", DoNotGenerateAcw = true)]
    public class Handler : Java.Lang.Object
    {
        protected Handler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public static class SystemClock
    {
        static readonly Stopwatch uptime = Stopwatch.StartNew();
        /// <summary>
        /// Counts from this class's first use, not from boot as on Android.
        /// </summary>
        public static long ElapsedRealtime() => uptime.ElapsedMilliseconds;
    }
}
