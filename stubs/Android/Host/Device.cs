// Stand-in for the Android device: its UI thread, the activity stack (the task), dialogs, toasts and the app's data folder.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;

namespace Android.Host
{
    /// <summary>
    /// One device running one app in this process. Start it with the app's folder (AppRoot: Resources/, Assets/,
    /// Properties/AndroidManifest.xml) and its launcher activity; drive it with Do("click btnLogIn") and read Screen().
    /// </summary>
    public sealed partial class Device : IDisposable
    {
        public static Device Current { get; private set; }

        public string AppRoot { get; }
        public string DataDir { get; }
        public string DownloadsDir => Path.Combine(DataDir, OS.Environment.DirectoryDownloads);
        public TimeSpan IdleTimeout { get; } = TimeSpan.FromSeconds(30);
        /// <summary>Android version the device reports (Build.VERSION.SdkInt).</summary>
        public int SdkInt { get; } = 28;
        /// <summary>
        /// The version, release and model are fixed here, unlike a real Android device, which
        /// reports those of its own build.
        /// </summary>
        public string Release { get; } = "9";
        public string Model { get; } = "Stand-in Device";
        public HashSet<string> GrantedPermissions { get; } = new HashSet<string>();

        public List<string> Toasts { get; } = new List<string>();
        public List<Exception> Crashes { get; } = new List<Exception>();
        /// <summary>Intents with no activity of the app (view a URL, share, choosers): recorded as opened outside the app.</summary>
        public List<Intent> ExternalIntents { get; } = new List<Intent>();
        public List<PendingIntent> Alarms { get; } = new List<PendingIntent>();

        internal readonly Resources Res;
        internal readonly Application App;
        internal readonly List<Activity> Stack = new List<Activity>();
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread ui;
        int pending, baseline;

        Device(string appRoot, Assembly app, string dataDir)
        {
            AppRoot = Path.GetFullPath(appRoot);
            DataDir = Path.GetFullPath(dataDir ?? Path.Combine(Path.GetTempPath(), "android-device-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(DownloadsDir);
            Res = new Resources(new ResourceTable(AppRoot, app));
            App = new Application();
            ui = new Thread(Loop) { IsBackground = true, Name = "main" };
            ui.Start();
        }

        /// <summary>Starts the app at its [Activity(MainLauncher = true)] activity found in the app assembly.</summary>
        public static Device Start(string appRoot, Assembly app, string dataDir = null)
        {
            var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("no [Activity(MainLauncher = true)] in " + app.GetName().Name);
            return Start(appRoot, launcher, dataDir);
        }

        public static Device Start(string appRoot, Type launcher, string dataDir = null)
        {
            Current?.Dispose();
            var device = Current = new Device(appRoot, launcher.Assembly, dataDir) { baseline = BusyPoolThreads() };
            device.Post(() => device.Launch(new Intent(device.App, launcher), null, -1));
            device.WaitIdle();
            return device;
        }

        public void Dispose()
        {
            queue.CompleteAdding();
            if (Current == this) Current = null;
        }

        public Activity CurrentActivity { get { lock (Stack) return Stack.LastOrDefault(a => !a.finishing); } }
        public Dialog OpenDialog { get { lock (Dialogs) return Dialogs.LastOrDefault(); } }

        // ---- the UI thread ----

        public bool IsUiThread => Thread.CurrentThread == ui;

        public void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        /// <summary>Runs the action on the UI thread and waits for it; its exception is thrown here.</summary>
        public T Run<T>(Func<T> func)
        {
            if (IsUiThread) return func();
            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { result = func(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) throw new InvalidOperationException(error.Message, error);
            return result;
        }

        void Loop()
        {
            foreach (var action in queue.GetConsumingEnumerable())
            {
                // An exception thrown by a posted action is only recorded in Crashes, and the loop
                // goes on to the next action; on Android an uncaught exception on the main thread
                // ends the app's process.
                try { action(); }
                catch (Exception e) { lock (Crashes) Crashes.Add(e); }
                finally { Interlocked.Decrement(ref pending); }
            }
        }

        /// <summary>
        /// Waits until the UI queue is empty, no progress dialog shows and no thread-pool work runs, for a short
        /// quiet spell. Returns false when IdleTimeout passes first.
        /// </summary>
        public bool WaitIdle()
        {
            var end = DateTime.UtcNow + IdleTimeout;
            int quiet = 0;
            while (DateTime.UtcNow < end)
            {
                quiet = IsIdle() ? quiet + 1 : 0;
                if (quiet >= 4) return true;
                Thread.Sleep(25);
            }
            return false;
        }

        bool IsIdle()
        {
            if (Volatile.Read(ref pending) > 0) return false;
            lock (Dialogs) if (Dialogs.Any(d => d is ProgressDialog)) return false;
            lock (Downloads) if (Downloads.Any(d => d.Status == "running")) return false;
            int busy = BusyPoolThreads();
            if (busy < baseline) baseline = busy;
            return busy <= baseline;
        }

        /// <summary>Pool threads at work besides the caller; those of the host program busy before the app started are the baseline, lowered as they end.</summary>
        static int BusyPoolThreads()
        {
            ThreadPool.GetMaxThreads(out int max, out _);
            ThreadPool.GetAvailableThreads(out int free, out _);
            return max - free - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
        }

        internal void Crash(Exception e) { lock (Crashes) Crashes.Add(e); }

        // ---- activities (called on the UI thread) ----

        internal void Launch(Intent intent, Activity caller, int requestCode)
        {
            // An intent with no activity type of the app is only recorded in ExternalIntents and
            // nothing is started or thrown, unlike Android, which resolves such an intent against
            // other apps and throws ActivityNotFoundException when none handles it.
            if (intent.ComponentType == null)
            {
                lock (ExternalIntents) ExternalIntents.Add(intent);
                return;
            }
            List<Activity> gone;
            lock (Stack)
            {
                int from = Stack.Count;
                if ((intent.Flags & ActivityFlags.ClearTask) != 0 && (intent.Flags & ActivityFlags.NewTask) != 0) from = 0;
                else if ((intent.Flags & ActivityFlags.ClearTop) != 0)
                {
                    int i = Stack.FindLastIndex(a => a.GetType() == intent.ComponentType);
                    if (i >= 0) from = i;
                }
                gone = Stack.Skip(from).ToList();
            }
            var top = CurrentActivity;
            if (top != null && top.resumed) top.PerformPause();
            foreach (var a in gone) Remove(a, false);
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType, true);
            activity.Attach(this, intent, caller, requestCode);
            lock (Stack) Stack.Add(activity);
            activity.PerformCreate();
            if (!activity.finishing) activity.PerformResume(false);
        }

        internal void FinishActivity(Activity activity)
        {
            Remove(activity, true);
            var top = CurrentActivity;
            if (top != null && !top.resumed) top.PerformResume(true);
        }

        void Remove(Activity activity, bool deliverResult)
        {
            lock (Stack) if (!Stack.Remove(activity)) return;
            activity.finishing = true;
            if (activity.resumed) activity.PerformPause();
            lock (Dialogs) Dialogs.RemoveAll(d => d.Owner == activity);
            if (deliverResult && activity.caller != null && activity.requestCode >= 0)
                activity.caller.pendingResults.Add(Tuple.Create(activity.requestCode, activity.resultCode, activity.resultData));
        }

        internal void FinishAffinity(Activity activity)
        {
            List<Activity> gone;
            lock (Stack) gone = Stack.Take(Stack.IndexOf(activity) + 1).ToList();
            foreach (var a in gone) Remove(a, false);
            var top = CurrentActivity;
            if (top != null && !top.resumed) top.PerformResume(true);
        }

        internal void ShowDialog(Dialog dialog)
        {
            lock (Dialogs) { Dialogs.Remove(dialog); Dialogs.Add(dialog); }
        }

        internal void HideDialog(Dialog dialog)
        {
            lock (Dialogs) Dialogs.Remove(dialog);
        }

        internal void Toast(string text)
        {
            lock (Toasts) Toasts.Add(text);
        }
    }
}
