// Stand-in for the V4 support library: support fragments and their manager (the work is done by Host.FragmentEngine),
// FragmentActivity with its back key, runtime permissions (asked through a dialog the device answers), DrawerLayout.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    [Register("android/support/v4/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object, IHostedFragment
    {
        readonly FragmentState state = new FragmentState();

        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity => (FragmentActivity)state.Activity;
        public Resources Resources => state.Activity.Resources;
        public View View => state.View;
        public bool IsVisible => state.IsVisible;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnDestroyView() { }

        FragmentState IHostedFragment.State => state;
        void IHostedFragment.Create() => OnCreate(null);
        View IHostedFragment.CreateView(LayoutInflater inflater, ViewGroup container) => OnCreateView(inflater, container, null);
        void IHostedFragment.DestroyView() => OnDestroyView();
        void IHostedFragment.Attached() { }
        void IHostedFragment.Detached() { }
    }

    [Register("android/support/v4/app/FragmentActivity", DoNotGenerateAcw = true)]
    public class FragmentActivity : Activity
    {
        FragmentManager manager;

        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual FragmentManager SupportFragmentManager => manager ?? (manager = new FragmentManager(this));

        /// <summary>As the support library, pending fragment transactions run when the activity starts.</summary>
        protected override void OnStart()
        {
            base.OnStart();
            manager?.Engine.ExecPending();
        }

        public override void OnBackPressed()
        {
            if (manager == null || !manager.Engine.PopNow()) base.OnBackPressed();
        }
    }

    [Register("android/support/v4/app/FragmentManager", DoNotGenerateAcw = true)]
    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentEngine Engine;

        internal FragmentManager(Activity activity) { Engine = new FragmentEngine(activity); }
        protected FragmentManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int BackStackEntryCount => Engine.BackStackCount;
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(Engine);
        public void PopBackStack() => Engine.Pop();
    }

    [Register("android/support/v4/app/FragmentTransaction", DoNotGenerateAcw = true)]
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentEngine engine;
        readonly List<FragmentEngine.Op> ops = new List<FragmentEngine.Op>();
        bool back;

        internal FragmentTransaction(FragmentEngine engine) { this.engine = engine; }
        protected FragmentTransaction(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        FragmentTransaction Op(FragmentEngine.Kind kind, Fragment fragment, int container = 0)
        {
            ops.Add(new FragmentEngine.Op { Kind = kind, Fragment = fragment, Container = container });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Op(FragmentEngine.Kind.Add, fragment, containerViewId);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Op(FragmentEngine.Kind.Replace, fragment, containerViewId);
        public FragmentTransaction Hide(Fragment fragment) => Op(FragmentEngine.Kind.Hide, fragment);
        public FragmentTransaction Show(Fragment fragment) => Op(FragmentEngine.Kind.Show, fragment);
        /// <summary>
        /// The four animation ids are ignored here, while the support library plays these
        /// animations for the operations that follow in the transaction.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        /// <summary>
        /// The name is dropped and only a flag is kept, while the support library records the name
        /// on the back stack entry so it can be popped by name.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { back = true; return this; }
        public int Commit() => engine.Commit(ops, back);
    }

    [Register("android/support/v4/app/ActivityCompat", DoNotGenerateAcw = true)]
    public class ActivityCompat : Content.ContextCompat
    {
        protected ActivityCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Shows the system's permission dialog; its Allow button grants the permissions on the device.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            // The requestCode goes unused and neither button reports back to the activity, while
            // the support library delivers the outcome to OnRequestPermissionsResult with that
            // request code.
            var device = Device.Current;
            var dialog = new Dialog(activity) { message = "Allow this app to use " + string.Join(", ", permissions) + "?" };
            dialog.SetTitle("Permission");
            dialog.Buttons.Add(Tuple.Create<int, string, EventHandler<DialogClickEventArgs>>(-1, "Allow", (s, e) =>
            {
                lock (device.GrantedPermissions) device.GrantedPermissions.UnionWith(permissions);
            }));
            dialog.Buttons.Add(Tuple.Create<int, string, EventHandler<DialogClickEventArgs>>(-2, "Deny", null));
            dialog.Show();
        }
    }
}

namespace Android.Support.V4.Content
{
    [Register("android/support/v4/content/ContextCompat", DoNotGenerateAcw = true)]
    public class ContextCompat : Java.Lang.Object
    {
        protected ContextCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Support.V4.Widget
{
    [Register("android/support/v4/widget/DrawerLayout", DoNotGenerateAcw = true)]
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
        protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool IsOpen { get; private set; }
        /// <summary>
        /// The gravity is ignored and one flag stands for every drawer, while the support
        /// DrawerLayout opens, with animation, the drawer at that gravity.
        /// </summary>
        public virtual void OpenDrawer(int gravity) => IsOpen = true;
        public virtual void CloseDrawers() => IsOpen = false;
    }

    [Register("android/support/v4/widget/SwipeRefreshLayout", DoNotGenerateAcw = true)]
    public class SwipeRefreshLayout : ViewGroup
    {
        protected SwipeRefreshLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public interface IOnRefreshListener : IJavaObject
        {
            void OnRefresh();
        }
    }
}
