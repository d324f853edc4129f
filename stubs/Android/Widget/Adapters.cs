// Stand-in for android.widget's adapter views: ListView and Spinner ask their adapter for every item's view, so the
// items exist as views; taps raise ItemClick, a selection raises ItemSelected as Android does after layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    [Register("android/widget/AdapterView", DoNotGenerateAcw = true)]
    public abstract class AdapterView : ViewGroup
    {
        internal IAdapter adapter;
        int selected = -1, reported = -1;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition => selected;

        public void SetSelection(int position)
        {
            selected = position;
            ReportSelection();
        }

        internal void Bind(IAdapter value)
        {
            (adapter as BaseAdapter)?.observers.Remove(this);
            adapter = value;
            (adapter as BaseAdapter)?.observers.Add(this);
            selected = this is Spinner && value != null && value.Count > 0 ? 0 : -1;
            Refresh();
            ReportSelection();
        }

        internal void Refresh()
        {
            RemoveAllViews();
            if (adapter == null) return;
            // Every item's view is made up front with no recycled convertView and added through
            // ViewGroup.AddView, which Android's AdapterView refuses with an
            // UnsupportedOperationException.
            for (int i = 0; i < adapter.Count; i++) AddView(adapter.GetView(i, null, this));
        }

        void ReportSelection()
        {
            if (!(this is Spinner)) return;
            Host.Device.Current.Post(() =>
            {
                if (selected == reported) return;
                reported = selected;
                if (selected >= 0) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(selected));
            });
        }

        /// <summary>A tap on item n: its view takes the tap when it has click listeners, else the list's ItemClick runs.</summary>
        internal void ClickItem(int n)
        {
            var view = children[n];
            if (view.HasOnClickListeners) view.PerformClick();
            else ItemClick?.Invoke(this, new ItemClickEventArgs(n));
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(int position) : base(position) { }
        }
    }

    [Register("android/widget/AbsListView", DoNotGenerateAcw = true)]
    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/ListView", DoNotGenerateAcw = true)]
    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public IListAdapter Adapter { get => (IListAdapter)adapter; set => Bind(value); }
        /// <summary>
        /// Does nothing.
        /// </summary>
        public void SetScrollContainer(bool isScrollContainer) { }
    }

    [Register("android/widget/Spinner", DoNotGenerateAcw = true)]
    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        protected Spinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ISpinnerAdapter Adapter { get => (ISpinnerAdapter)adapter; set => Bind(value); }
        public string Prompt { get; set; }
        public void SetPromptId(int promptId) => Prompt = Resources.GetString(promptId);
    }

    [Register("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal readonly List<AdapterView> observers = new List<AdapterView>();

        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        /// <summary>The views showing this adapter ask it for their items again.</summary>
        public void NotifyDataSetChanged()
        {
            var device = Host.Device.Current;
            foreach (var view in observers.ToList())
                if (device.IsUiThread) view.Refresh();
                else device.Post(view.Refresh);
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
    }

    [Register("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly IList items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = textViewResourceId;
            items = objects;
        }

        protected ArrayAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => items[position] as Java.Lang.Object;
        public override long GetItemId(int position) => position;

        /// <summary>The item's text goes into the layout's TextView (the root, or the first one inside).</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new view is inflated each time; convertView is ignored.
            var view = LayoutInflater.From(context).Inflate(resource, parent, false);
            // Android throws an IllegalStateException when the layout's root is not a TextView;
            // here the first TextView inside is used, and with none the text is dropped.
            var text = view as TextView ?? First(view);
            if (text != null) text.Text = items[position]?.ToString();
            return view;
        }

        static TextView First(View v) =>
            v as TextView ?? (v as ViewGroup)?.children.Select(First).FirstOrDefault(t => t != null);
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, objects as IList ?? objects.ToList()) { }
        protected ArrayAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
