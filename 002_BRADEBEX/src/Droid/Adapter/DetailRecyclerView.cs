/*
 * Shows a list of cListDetail rows in a RecyclerView, using three layouts: a section header, a
 * title with a detail value, and a title on its own. GetItemViewType picks the layout for each
 * position, OnCreateViewHolder inflates it, and OnBindViewHolder fills the text. A row's label
 * comes from the Title string resource when Title is nonzero, and from sTitle otherwise. The
 * inspection-location row is styled as a link and made clickable, but only if something has
 * subscribed to click by the time that row is bound.
 */
using System;
using System.Collections.Generic;
using System.Text;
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
using Elretia.Iconics;
using Elretia.Iconics.Typeface;

namespace BRADEBEX.Droid.Adapter
{
    public class DetailRecyclerView : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        /// <summary>
        /// The caller's list is kept by reference, and adapter positions index it directly, so
        /// later changes to that list show up after the adapter is notified.
        /// </summary>
        List<cListDetail> mDetails;
        RecyclerView mRecyclerView;
        /// <summary>
        /// Raised by View_Click with the fixed value 1, so subscribers learn only that the
        /// inspection-location row was tapped.
        /// </summary>
        public event EventHandler<int> click;

        public DetailRecyclerView(List<cListDetail> details,RecyclerView recyclerView)
        {

            mDetails = details;
            this.mRecyclerView = recyclerView;
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is the value returned by GetItemViewType: 0 is a header.
            if (viewType == 0)
            { 
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.listdetailheadertemplate, parent, false);
            MyView vh = new MyView(itemView);

            return vh;
            }
            else if (viewType == 1)
            {
                // 1 means the row has non-empty Detail text.
                View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.listdetaildescriptiontemplate, parent, false);
                MyView vh = new MyView(itemView);

                return vh;
            }
            else
            {
                // Every other value, in practice 2, is a title-only row.
                View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.listdetailtextfieldtemplate, parent, false);
                MyView vh = new MyView(itemView);

                return vh;
            }
        }

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            MyView vh = holder as MyView;
            var detail = mDetails[position];

            if (!detail.IsHeader)
            {
                if (detail.Detail != null)
                {
                    // For example, Title 0 with sTitle "Branch" shows "Branch", while a nonzero
                    // Title shows that resource's localized string.
                    vh.MainView.FindViewById<TextView>(Resource.Id.tvTitle).Text = detail.Title != 0 ? vh.MainView.Resources.GetString(detail.Title) : detail.sTitle;
                    vh.MainView.FindViewById<TextView>(Resource.Id.tvDetail).Text = detail.Detail;
                    //if categories is Inspection Location and click is not null
                    if (detail.Title == Resource.String.Booknow_InspectionLocation && click != null)
                    {
                        // The four arguments are left, top, right and bottom, so the
                        // open-in-new-tab icon sits after the text.
                        vh.MainView.FindViewById<TextView>(Resource.Id.tvDetail).SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_open_new_tab, 0);
                        vh.MainView.FindViewById<TextView>(Resource.Id.tvDetail).SetTextColor(Color.Blue);
                        vh.MainView.Clickable = true;
                        // Removing the handler before adding it keeps a recycled holder that is
                        // bound more than once from firing View_Click several times per tap.
                        vh.MainView.Click -= View_Click;
                        vh.MainView.Click += View_Click;
                    }
                    else
                    {
                        // A recycled holder may have been used for the link row before, so its
                        // icon, colour, clickability and handler are all reset here.
                        vh.MainView.FindViewById<TextView>(Resource.Id.tvDetail).SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
                        vh.MainView.FindViewById<TextView>(Resource.Id.tvDetail).SetTextColor(Color.Black);
                        vh.MainView.Clickable = false;
                        vh.MainView.Click -= View_Click;
                    }
                }
                else
                {
                    vh.MainView.FindViewById<TextView>(Resource.Id.tvTitle).Text = detail.Title != 0 ? vh.MainView.Resources.GetString(detail.Title) : detail.sTitle;
                }
            }
            else
            {
                vh.MainView.FindViewById<TextView>(Resource.Id.tvHeader).Text =   detail.Title != 0 ? vh.MainView.Resources.GetString(detail.Title): detail.sTitle;
            }

        }
        public override int ItemCount
        {
            get
            {
                return mDetails.Count;
            }
        }
        private void View_Click(object sender, EventArgs e)
        {
            if (click != null)
                click(this, 1);
        }

        /// <summary>
        /// The header check comes first, so a header row keeps type 0 even if it has Detail text; a
        /// null or empty Detail gives 2.
        /// </summary>
        public override int GetItemViewType(int position)
        {
           var detail = mDetails[position];
            if (detail.IsHeader)
                return 0;

            if (string.IsNullOrEmpty(detail.Detail))
                return 2;
            else
                return 1;
        }

        /// <summary>
        /// Only the root view is stored; bind code finds the child TextViews through MainView on
        /// each bind.
        /// </summary>
        public class MyView : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {
            public View MainView { get; set; }
            public int Type { get; set; }
            public TextView tvTitle { get; set; }
            public TextView tvDetail { get; set; }

            public MyView(View view) : base(view)
            {
                MainView = view;
            }
        }
    }
}
