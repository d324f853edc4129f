using System;
using Android.Support.V7.Widget;

namespace BRADEBEX.Droid.Adapter
{
    /// <summary>
    /// Raises LoadMoreEvent when a scroll brings the last item of the list into view.
    /// </summary>
    public class XamarinRecyclerViewOnScrollListener : RecyclerView.OnScrollListener
    {
        public event EventHandler LoadMoreEvent;

        LinearLayoutManager LayoutManager;

        public XamarinRecyclerViewOnScrollListener(LinearLayoutManager layoutManager)
        {
            LayoutManager = layoutManager;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            if (LayoutManager.FindFirstVisibleItemPosition() + LayoutManager.ChildCount >= LayoutManager.ItemCount)
                LoadMoreEvent?.Invoke(this, null);
        }
    }
}
