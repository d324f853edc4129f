/*
 * Lists FAQ topics in a RecyclerView, each row showing a topic title and a grey next arrow.
 * Tapping a row passes that topic's list of cFandQDetail entries to the callback given to the
 * constructor, and null is passed as the sender. Click handlers are attached once per row view and
 * look up the topic when the tap happens, so recycled rows report the topic they currently show.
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
    class FandATitleAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        List<cFandQHeader> mTopics;
        /// <summary>
        /// Callback set at construction; it receives the tapped topic's detail list.
        /// </summary>
        EventHandler<List<cFandQDetail>> clickView;

        public FandATitleAdapter(List<cFandQHeader> topics, EventHandler<List<cFandQDetail>> clickView)
        {

            mTopics = topics;
            this.clickView = clickView;
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.FandQTitleTemplate, parent, false);
            MyView vh = new MyView(itemView);



            return vh;
        }

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            MyView vh = holder as MyView;
            var Item = mTopics[position];
            vh.MainView.FindViewById<TextView>(Resource.Id.tvTitle).Text = Item.Title;

            // A new 12dp grey arrow drawable is built on every bind instead of being cached.
            Drawable ArrowIcon = new Elretia.Iconics.IconicsDrawable(vh.MainView.Context)
                .InvokeIcon(Elretia.Typeface.GoogleMaterial.Icon.GmdNavigateNext)
                .Color(Android.Graphics.Color.Gray.ToArgb())
                .SizeDp(12);

            vh.MainView.FindViewById<ImageView>(Resource.Id.ivMore).SetImageDrawable(ArrowIcon);

            var llMainLayout = vh.MainView.FindViewById<LinearLayout>(Resource.Id.llMainLayout);


            // The guard attaches one handler per row view; without it, each rebind of a recycled
            // holder would add another handler and raise the callback several times per tap.
            if (!llMainLayout.HasOnClickListeners)
            {
                llMainLayout.Click += (object sender, EventArgs e) =>
                {
                    if (clickView != null)
                        clickView(null, mTopics[vh.AdapterPosition].Item);
                };
            }
        }
        public override int ItemCount
        {
            get
            {
                return mTopics.Count;
            }
        }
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
