/*
 * Lists FAQ entries in a RecyclerView, one row per cFandQDetail, all using a single layout. Each
 * row shows the entry's Question as its title and its Answer as the detail; the entry's own Title
 * is not displayed.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Model;
using Java.Interop;

namespace BRADEBEX.Droid.Adapter
{
    class FaQdetailAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        List<cFandQDetail> mDetails;

        public FaQdetailAdapter(List<cFandQDetail> details)
        {
            mDetails = details;
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // There is only one layout, so viewType is ignored.
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.listdetailFAQtemplate, parent, false);
            MyView vh = new MyView(itemView);
            return vh;
        }

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            MyView vh = holder as MyView;
            // Positions map straight to list indexes, with no reordering.
            var Item = mDetails[position];
            vh.MainView.FindViewById<TextView>(Resource.Id.tvTitle).Text =  Item.Question;
            vh.MainView.FindViewById<TextView>(Resource.Id.tvDetail).Text = Item.Answer;
        }
        public override int ItemCount
        {
            get
            {
                return mDetails.Count;
            }
        }
        /// <summary>
        /// Bind looks up the text views through MainView each time, so only the root view is kept.
        /// </summary>
        public class MyView : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {
            public View MainView { get; set; }
            public int Type { get; set; }
            public TextView tvTitle { get; set; }
            public MyView(View view) : base(view)
            {
                MainView = view;
            }
        }

    }
}
