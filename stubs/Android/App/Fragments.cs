// Stand-in for android.app.Fragment, DialogFragment, FragmentManager and FragmentTransaction (the framework's own
// fragments, which the app uses for dialog fragments); the work is done by Host.FragmentEngine.
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [Register("android/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object, IHostedFragment
    {
        internal readonly FragmentState state = new FragmentState();

        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Activity Activity => state.Activity;
        public Resources Resources => state.Activity.Resources;
        public View View => state.View;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnDestroyView() { }

        FragmentState IHostedFragment.State => state;
        void IHostedFragment.Create() => OnCreate(null);
        /// <summary>
        /// The Bundle is always null here, whereas Android passes the saved state when it recreates
        /// a fragment.
        /// </summary>
        View IHostedFragment.CreateView(LayoutInflater inflater, ViewGroup container) { BeforeCreateView(); return OnCreateView(inflater, container, null); }
        void IHostedFragment.DestroyView() => OnDestroyView();
        void IHostedFragment.Attached() => Attached();
        void IHostedFragment.Detached() => Detached();

        internal virtual void BeforeCreateView() { }
        internal virtual void Attached() { }
        internal virtual void Detached() { }
    }

    [Register("android/app/DialogFragment", DoNotGenerateAcw = true)]
    public class DialogFragment : Fragment
    {
        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; private set; }

        public virtual void Show(FragmentTransaction transaction, string tag)
        {
            transaction.Add(this, tag);
            transaction.Commit();
        }

        public virtual void Dismiss() => Activity.FragmentManager.Engine.Dismiss(this);

        internal override void BeforeCreateView() => Dialog = new Dialog(Activity) { cancelledByUser = Dismiss };

        internal override void Attached()
        {
            if (View != null) Dialog.SetContentView(View);
            Dialog.Show();
        }

        internal override void Detached() => Dialog?.Dismiss();
    }

    [Register("android/app/FragmentManager", DoNotGenerateAcw = true)]
    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentEngine Engine;

        internal FragmentManager(Activity activity) { Engine = new FragmentEngine(activity); }
        protected FragmentManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(Engine);
        public Fragment FindFragmentByTag(string tag) => Engine.FindByTag(tag) as Fragment;
    }

    [Register("android/app/FragmentTransaction", DoNotGenerateAcw = true)]
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentEngine engine;
        readonly List<FragmentEngine.Op> ops = new List<FragmentEngine.Op>();
        bool back;

        internal FragmentTransaction(FragmentEngine engine) { this.engine = engine; }
        protected FragmentTransaction(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            ops.Add(new FragmentEngine.Op { Kind = FragmentEngine.Kind.Add, Fragment = fragment, Tag = tag });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            ops.Add(new FragmentEngine.Op { Kind = FragmentEngine.Kind.Remove, Fragment = fragment });
            return this;
        }

        /// <summary>
        /// The name is ignored in this stub, while Android records it on the back stack entry for
        /// popping by name.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { back = true; return this; }
        public int Commit() => engine.Commit(ops, back);
    }
}
