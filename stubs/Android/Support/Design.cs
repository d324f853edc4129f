// Stand-in for the Design support library: NavigationView (its menu from app:menu, its header from app:headerLayout),
// TabLayout with its tabs, and FloatingActionButton.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    [Register("android/support/design/widget/FloatingActionButton", DoNotGenerateAcw = true)]
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        protected FloatingActionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Visibility changes at once, with none of the library's scale animation.
        /// </summary>
        public void Hide() => Visibility = ViewStates.Gone;
        public void Show() => Visibility = ViewStates.Visible;
    }

    [Register("android/support/design/widget/NavigationView", DoNotGenerateAcw = true)]
    public class NavigationView : FrameLayout
    {
        internal readonly Views.Menu Menu = new Views.Menu();
        readonly List<View> headers = new List<View>();

        public NavigationView(Context context) : base(context) { }
        protected NavigationView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException here, where the library's
        /// NavigationView returns null.
        /// </summary>
        public virtual View GetHeaderView(int index) => headers[index];

        internal override void Inflated(AttributeSet a)
        {
            base.Inflated(a);
            if (a["menu"] != null) new MenuInflater().Inflate(a.Ref("menu"), Menu);
            if (a["headerLayout"] != null)
            {
                var header = LayoutInflater.From(Context).Inflate(a.Ref("headerLayout"), this, false);
                headers.Add(header);
                AddView(header);
            }
        }

        internal void Select(IMenuItem item) => NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(item));

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(IMenuItem menuItem) { MenuItem = menuItem; }
            public IMenuItem MenuItem { get; }
        }
    }

    [Register("android/support/design/widget/TabLayout", DoNotGenerateAcw = true)]
    public class TabLayout : HorizontalScrollView
    {
        internal readonly List<Tab> tabs = new List<Tab>();
        IOnTabSelectedListener listener;
        Tab selected;

        public TabLayout(Context context) : base(context) { }
        protected TabLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Tab NewTab() => new Tab();

        public void AddTab(Tab tab)
        {
            tab.Position = tabs.Count;
            tabs.Add(tab);
            if (selected == null) Select(tab);
        }

        public void SetOnTabSelectedListener(IOnTabSelectedListener listener) => this.listener = listener;

        internal void Select(Tab tab)
        {
            if (tab == selected) { listener?.OnTabReselected(tab); return; }
            var old = selected;
            selected = tab;
            if (old != null) listener?.OnTabUnselected(old);
            listener?.OnTabSelected(tab);
        }

        public sealed class Tab : Java.Lang.Object
        {
            internal Tab() { }

            public int Position { get; internal set; } = -1;
            public string Text { get; private set; }
            public Tab SetText(string text) { Text = text; return this; }
        }

        public interface IOnTabSelectedListener : IJavaObject
        {
            void OnTabReselected(Tab tab);
            void OnTabSelected(Tab tab);
            void OnTabUnselected(Tab tab);
        }
    }
}
