// Stand-in for android.content: Context (resources, assets, system services, starting activities), intents with
// their extras and flags, broadcast receivers and the dialog interfaces.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Views.InputMethods;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string DownloadService = "download";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal static Host.Device Device => Host.Device.Current ?? throw new InvalidOperationException("no device is running");

        public virtual Resources Resources => Device.Res;
        public virtual AssetManager Assets => new AssetManager(Path.Combine(Device.AppRoot, "Assets"));
        public virtual Context ApplicationContext => Device.App;
        public virtual PackageManager PackageManager => new PackageManager();
        public virtual string PackageName => Device.Res.Table.Manifest.Attribute("package")?.Value;

        public virtual Java.IO.File FilesDir
        {
            get
            {
                var dir = Path.Combine(Device.DataDir, "files");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }

        public virtual Java.Lang.Object GetSystemService(string name) => Device.Service(name);

        /// <summary>
        /// Below SDK 23 any permission passes here, whether or not the manifest declares it, while
        /// Android grants install-time permissions only when they are declared.
        /// </summary>
        public virtual Permission CheckSelfPermission(string permission)
        {
            lock (Device.GrantedPermissions)
                return Device.SdkInt < 23 || Device.GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);

        /// <summary>As on Android the activity starts once the calling code has returned to the UI thread's loop.</summary>
        public virtual void StartActivity(Intent intent)
        {
            var device = Device;
            device.Post(() => device.Launch(intent, this as Activity, -1));
        }

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base) { BaseContext = @base; }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context BaseContext { get; private set; }

        /// <summary>
        /// A second attach simply replaces the base here; Android's ContextWrapper throws
        /// IllegalStateException once a base context is set.
        /// </summary>
        protected virtual void AttachBaseContext(Context @base) => BaseContext = @base;

        internal void Attach(Context @base) => AttachBaseContext(@base);
    }

    [Flags]
    public enum ActivityFlags { ClearTask = 32768, ClearTop = 67108864, NewTask = 268435456 }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        /// <summary>
        /// The context argument is ignored here, while Android takes its package name for the
        /// intent's component.
        /// </summary>
        public Intent(Context packageContext, System.Type type) { ComponentType = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Net.Uri uri) { Action = action; Data = uri; }
        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal System.Type ComponentType { get; }
        public string Action { get; set; }
        public Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        /// <summary>The intent a chooser was made for.</summary>
        public Intent Target { get; private set; }

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser) { Target = target }.PutExtra(ExtraTitle, title);

        public virtual Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public virtual Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public virtual Intent SetType(string type) { Type = type; return this; }

        public virtual Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        public virtual string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
        /// <summary>
        /// Only string extras can be stored in this stub, so this always returns defaultValue;
        /// Android returns a long that was put under the name.
        /// </summary>
        public virtual long GetLongExtra(string name, long defaultValue) => extras.TryGetValue(name, out var v) && v is long l ? l : defaultValue;

        public override string ToString() =>
            ComponentType?.Name ?? $"{Action} {Data}{(Type != null ? " " + Type : "")} {string.Join(" ", extras.Values)}".Trim();
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute { }

    public interface IDialogInterface : IJavaObject { }

    public interface IDialogInterfaceOnCancelListener : IJavaObject
    {
        void OnCancel(IDialogInterface dialog);
    }

    public interface IDialogInterfaceOnDismissListener : IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences : IJavaObject { }
}

namespace Android.Views
{
    [Register("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
    public class ContextThemeWrapper : Content.ContextWrapper
    {
        public ContextThemeWrapper() : base((Content.Context)null) { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
