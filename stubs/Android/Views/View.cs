// Stand-in for android.view.View and ViewGroup: views keep their state (id, visibility, enabled, tag, children,
// click listeners) in plain fields and raise Click when the device taps them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Left = 3, Right = 5, CenterVertical = 16 }

    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        Context context;
        internal ViewGroup parent;
        IOnClickListener clickListener;

        public View(Context context) { this.context = context; }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>A view made by a binding (no Context reached the C# side) takes the current activity's.</summary>
        public Context Context
        {
            get => context ?? (Context)Host.Device.Current?.CurrentActivity ?? Host.Device.Current?.App;
            internal set => context = value;
        }

        public int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool Selected { get; set; }
        public bool Focusable { get; set; } = true;
        public bool Focused { get; private set; }
        public Java.Lang.Object Tag { get; set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Resources Resources => Context.Resources;
        public IBinder WindowToken => Attached ? Binder.Token : null;

        internal bool Attached => parent != null ? parent.Attached : this is Window.DecorView;

        public event EventHandler Click;
        public event EventHandler LongClick;

        /// <summary>
        /// Android's SetOnClickListener also makes the view clickable; here Clickable is left
        /// unchanged.
        /// </summary>
        public void SetOnClickListener(IOnClickListener l) => clickListener = l;
        public bool HasOnClickListeners => Click != null || clickListener != null;

        /// <summary>A tap: listeners run when the view is enabled.</summary>
        public bool PerformClick()
        {
            // A disabled view gets no click here, while Android's PerformClick calls the listener
            // whatever Enabled is.
            if (!Enabled || !HasOnClickListeners) return false;
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);
        public View FindViewById(int id) => Find(id);
        internal virtual View Find(int id) => Id == id ? this : null;

        /// <summary>
        /// Always succeeds, even when Focusable is false, where Android returns false.
        /// </summary>
        public bool RequestFocus() { Focused = true; return true; }
        public bool RequestFocusFromTouch() => RequestFocus();
        public void ClearFocus() => Focused = false;

        public void BringToFront()
        {
            if (parent == null) return;
            parent.children.Remove(this);
            parent.children.Add(this);
        }

        /// <summary>
        /// These three do nothing.
        /// </summary>
        public void SetBackgroundColor(Color color) { }
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void StartAnimation(Animations.Animation animation) { }

        /// <summary>Attributes of the layout element this view was inflated from.</summary>
        internal virtual void Inflated(Util.AttributeSet a)
        {
            string v = a["visibility"];
            if (v != null) Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (a["enabled"] == "false") Enabled = false;
            if (a["clickable"] == "true") Clickable = true;
            if (a["tag"] != null) Tag = a.Text("tag");
        }

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        sealed class Binder : Java.Lang.Object, IBinder
        {
            public static readonly Binder Token = new Binder();
        }
    }

    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract class ViewGroup : View
    {
        internal readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;

        public virtual void AddView(View child)
        {
            // A child that still has a parent is moved here; Android throws an
            // IllegalStateException.
            child.parent?.RemoveView(child);
            children.Add(child);
            child.parent = this;
        }

        public virtual void RemoveView(View child)
        {
            if (children.Remove(child)) child.parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in children) c.parent = null;
            children.Clear();
        }

        internal override View Find(int id) => base.Find(id) ?? children.ToList().Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            /// <summary>
            /// Width and height are dropped.
            /// </summary>
            public LayoutParams(int width, int height) { }
            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            protected MarginLayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }
}
