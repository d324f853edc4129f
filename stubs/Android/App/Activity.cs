// Stand-in for android.app.Activity and Application: activities are made by the device from their type and run
// their lifecycle, results, options menu and back key as on Android; the content view is inflated from the layout.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : ContextWrapper
    {
        public Application() : base(null) { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static Context Context => Device.App;
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : ContextThemeWrapper
    {
        internal Host.Device device;
        internal Activity caller;
        internal int requestCode = -1;
        internal bool finishing, resumed;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        internal readonly List<Tuple<int, Result, Intent>> pendingResults = new List<Tuple<int, Result, Intent>>();
        internal IMenu optionsMenu;
        Window window;
        FragmentManager fragmentManager;

        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal void Attach(Host.Device device, Intent intent, Activity caller, int requestCode)
        {
            this.device = device;
            this.caller = caller;
            this.requestCode = requestCode;
            Intent = intent;
            string label = GetType().GetCustomAttribute<ActivityAttribute>()?.Label;
            Title = label == null ? GetType().Name : device.Res.Table.Text(label);
            Attach(device.App);
        }

        internal void PerformCreate()
        {
            // OnCreate always gets a null Bundle here, while Android passes the saved state when
            // it recreates an activity.
            OnCreate(null);
            if (finishing) return;
            OnStart();
        }

        internal void PerformResume(bool restart)
        {
            if (restart) OnStart();
            foreach (var r in pendingResults.ToList()) OnActivityResult(r.Item1, r.Item2, r.Item3);
            pendingResults.Clear();
            resumed = true;
            OnResume();
            if (optionsMenu == null && !finishing)
            {
                var menu = new Menu();
                OnCreateOptionsMenu(menu);
                optionsMenu = menu;
            }
        }

        internal void PerformPause()
        {
            resumed = false;
            OnPause();
        }

        public Intent Intent { get; set; }
        public string Title { get; set; }
        public void SetTitle(int titleId) => Title = GetString(titleId);
        public virtual Window Window => window ?? (window = new Window(this));
        public View CurrentFocus => Focused(Window.Decor);
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater();
        public FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));

        static View Focused(View v) =>
            v.Focused ? v : (v as ViewGroup)?.children.ToList().Select(Focused).FirstOrDefault(f => f != null);

        public T FindViewById<T>(int id) where T : View => Window.Decor.FindViewById<T>(id);

        public virtual void SetContentView(int layoutResID)
        {
            Window.Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Window.Decor, true);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void OnBackPressed()
        {
            if (fragmentManager != null && fragmentManager.Engine.BackStackCount > 0) fragmentManager.Engine.PopNow();
            else Finish();
        }

        public virtual void Finish()
        {
            if (finishing) return;
            finishing = true;
            device.Post(() => device.FinishActivity(this));
        }

        /// <summary>Finishes this activity and all below it in the task.</summary>
        public virtual void FinishAffinity()
        {
            finishing = true;
            device.Post(() => device.FinishAffinity(this));
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode) =>
            device.Post(() => device.Launch(intent, this, requestCode));

        public void SetResult(Result resultCode, Intent data)
        {
            this.resultCode = resultCode;
            resultData = data;
        }

        /// <summary>Runs at once on the UI thread, else queues the action there.</summary>
        public void RunOnUiThread(Action action)
        {
            if (device.IsUiThread) action();
            else device.Post(action);
        }

        /// <summary>
        /// This is an empty body, so nothing happens, whereas Android's Activity.setProgress
        /// updates the progress shown in the title bar.
        /// </summary>
        public void SetProgress(int progress) { }
    }
}
