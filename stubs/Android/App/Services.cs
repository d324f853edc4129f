// Stand-in for the system services the app asks Context.GetSystemService for: AlarmManager (alarms recorded on the
// device), DownloadManager (fetches through the device network into the device's Download folder), InputMethodManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.Content;
using Android.Runtime;
using Android.Views.InputMethods;

namespace Android.App
{
    public enum AlarmType { ElapsedRealtimeWakeup = 2 }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 134217728 }

    [Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public class PendingIntent : Java.Lang.Object
    {
        internal PendingIntent(int requestCode) { RequestCode = requestCode; }
        protected PendingIntent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int RequestCode { get; }

        /// <summary>
        /// Context, intent and flags are dropped, and a new object carries only the request code.
        /// Android keeps the intent to broadcast and reuses a matching PendingIntent.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent(requestCode);
    }

    [Register("android/app/AlarmManager", DoNotGenerateAcw = true)]
    public class AlarmManager : Java.Lang.Object
    {
        internal AlarmManager() { }
        protected AlarmManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The type, trigger time and interval are ignored, so nothing ever fires. The alarm is
        /// only recorded, and it replaces one with the same request code.
        /// </summary>
        public virtual void SetRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            var alarms = Host.Device.Current.Alarms;
            lock (alarms)
            {
                alarms.RemoveAll(a => a.RequestCode == operation.RequestCode);
                alarms.Add(operation);
            }
        }
    }

    [Register("android/app/Notification", DoNotGenerateAcw = true)]
    public class Notification : Java.Lang.Object
    {
        internal Notification() { }
        protected Notification(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Title { get; private set; }
        public string Text { get; private set; }

        [Register("android/app/Notification$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context) { }
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Notification Build() => notification;
        }
    }

    [Register("android/app/NotificationManager", DoNotGenerateAcw = true)]
    public class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager() { }
        protected NotificationManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void Notify(int id, Notification notification)
        {
            var all = Host.Device.Current.Notifications;
            lock (all) all.Add(notification);
        }
    }

    public enum DownloadVisibility { VisibleNotifyOnlyCompletion = 3 }

    [Register("android/app/DownloadManager", DoNotGenerateAcw = true)]
    public class DownloadManager : Java.Lang.Object
    {
        public const string ExtraDownloadId = "extra_download_id";
        static long lastId;

        internal DownloadManager() { }
        protected DownloadManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Starts the transfer in the background; the device's Downloads list holds each one's outcome.</summary>
        public virtual long Enqueue(Request request)
        {
            var device = Host.Device.Current;
            long id = Interlocked.Increment(ref lastId);
            var download = new Host.Device.Download { Url = request.Uri.ToString(), Path = request.Path };
            lock (device.Downloads) device.Downloads.Add(download);
            new Thread(() =>
            {
                try
                {
                    var r = Host.Network.Get(download.Url);
                    if (r.Status != 200) throw new IOException("HTTP " + r.Status);
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(download.Path));
                    File.WriteAllBytes(download.Path, r.Body);
                    download.Status = "successful";
                }
                catch (Exception e) { download.Status = "failed: " + e.Message; }
            }) { IsBackground = true, Name = "download" }.Start();
            return id;
        }

        [Register("android/app/DownloadManager$Request", DoNotGenerateAcw = true)]
        public class Request : Java.Lang.Object
        {
            public Request(Net.Uri uri) { Uri = uri; }
            protected Request(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal Net.Uri Uri { get; }
            internal string Path { get; private set; }

            /// <summary>
            /// Title, visibility and media scanning are ignored here; Android uses them for the
            /// download's notification and the media index.
            /// </summary>
            public Request SetTitle(string title) => this;
            public Request SetNotificationVisibility(DownloadVisibility visibility) => this;
            public void AllowScanningByMediaScanner() { }

            public Request SetDestinationInExternalPublicDir(string dirType, string subPath)
            {
                // Android would put the file in public external storage; this stub puts it under
                // the device's DataDir.
                Path = System.IO.Path.Combine(Host.Device.Current.DataDir, dirType, subPath);
                return this;
            }
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0 }

    [Register("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager() { }
        protected InputMethodManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Hides nothing. Unlike Android, it just reports true for any non-null token.
        /// </summary>
        public bool HideSoftInputFromWindow(OS.IBinder windowToken, HideSoftInputFlags flags) => windowToken != null;
    }
}

namespace Android.Host
{
    public sealed partial class Device
    {
        public sealed class Download
        {
            public string Url, Path;
            public volatile string Status = "running";
        }

        public List<Download> Downloads { get; } = new List<Download>();
        public List<App.Notification> Notifications { get; } = new List<App.Notification>();

        readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        internal Java.Lang.Object Service(string name)
        {
            lock (services)
            {
                if (services.TryGetValue(name, out var s)) return s;
                s = name == Context.AlarmService ? new App.AlarmManager()
                    : name == Context.DownloadService ? new App.DownloadManager()
                    : name == Context.NotificationService ? new App.NotificationManager()
                    : name == Context.InputMethodService ? (Java.Lang.Object)new InputMethodManager() : null;
                if (s != null) services[name] = s;
                return s;
            }
        }
    }
}
