// Stand-in for the V7 RecyclerView: it asks its adapter for every item (OnCreateViewHolder + OnBindViewHolder), so
// the items exist as views; every item counts as laid out and visible, and scroll listeners hear the device's scrolls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V7.Widget
{
    [Register("android/support/v7/widget/RecyclerView", DoNotGenerateAcw = true)]
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();

        public RecyclerView(Context context) : base(context) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Only stored here; the library uses it to skip relayout when items change, but this stub
        /// never reads it.
        /// </summary>
        public bool HasFixedSize { get; set; }
        public bool NestedScrollingEnabled { get; set; }

        public virtual void SetAdapter(Adapter adapter)
        {
            this.adapter?.views.Remove(this);
            this.adapter = adapter;
            adapter?.views.Add(this);
            Bind();
        }

        public virtual void SetLayoutManager(LayoutManager layout)
        {
            if (layout != null) layout.view = this;
        }

        public virtual void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);

        internal void Bind()
        {
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.position = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        /// <summary>The user drags the list up to its end.</summary>
        internal void ScrollToEnd()
        {
            foreach (var l in scrollListeners.ToList()) l.OnScrollStateChanged(this, 1);
            foreach (var l in scrollListeners.ToList()) l.OnScrolled(this, 0, 100);
            foreach (var l in scrollListeners.ToList()) l.OnScrollStateChanged(this, 0);
        }

        [Register("android/support/v7/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> views = new List<RecyclerView>();

            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged()
            {
                var device = Host.Device.Current;
                foreach (var view in views.ToList())
                    if (device.IsUiThread) view.Bind();
                    else device.Post(view.Bind);
            }

            /// <summary>
            /// Rebinds every item, unlike the library, which removes only the given range.
            /// </summary>
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) => NotifyDataSetChanged();
        }

        [Register("android/support/v7/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
        public abstract class ViewHolder : Java.Lang.Object
        {
            internal int position = -1;

            protected ViewHolder(View itemView) { ItemView = itemView; }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public View ItemView { get; }
            public int AdapterPosition => ItemView.parent is RecyclerView ? position : -1;
        }

        [Register("android/support/v7/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView view;

            protected LayoutManager() { }
            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// Counts every bound item, where the library counts only the children laid out on
            /// screen.
            /// </summary>
            public int ChildCount => view?.ChildCount ?? 0;
            public int ItemCount => view?.adapter?.ItemCount ?? 0;
        }

        [Register("android/support/v7/widget/RecyclerView$OnScrollListener", DoNotGenerateAcw = true)]
        public abstract class OnScrollListener : Java.Lang.Object
        {
            protected OnScrollListener() { }
            protected OnScrollListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }
    }

    [Register("android/support/v7/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Gives 0 whenever any item is bound, since nothing scrolls off here; the library gives
        /// the first item actually visible after scrolling.
        /// </summary>
        public int FindFirstVisibleItemPosition() => ChildCount > 0 ? 0 : -1;
    }
}
