/*
 * Feeds a list of cListDetail items to an Android list view, choosing one of three row layouts per
 * item: a header row, a title-and-detail row, or a title-only row when Detail is null. Each title
 * comes from a string resource when Title is non-zero, otherwise from sTitle. Rows whose Title is
 * the inspectionSlot string get an arrow icon and blue text, and raise the public click handler
 * when tapped.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace BRADEBEX.Droid.Adapter
{
    public class ListDetailsAdapter : BaseAdapter<cListDetail>
    {
        private List<cListDetail> items;
        private Activity context;

        /// <summary>
        /// Only rows built while this is non-null become clickable, so it has to be set before the
        /// rows are drawn.
        /// </summary>
        public EventHandler<string> click;

        public ListDetailsAdapter(Activity context, List<cListDetail> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override cListDetail this[int position]
        {
            get { return items[position]; }
        }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var item = items[position];
            var view = convertView;
            // convertView is not reused here: each call inflates a new row, so the layout always
            // matches the item kind.
            if (!item.IsHeader)
            {
                if (item.Detail != null)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.rowListDetail, null);
                    // A Title of 0 means there is no resource id, so the raw sTitle string is
                    // shown instead.
                    view.FindViewById<TextView>(Resource.Id.txtItem).Text = item.Title != 0 ? view.Resources.GetString(item.Title) : item.sTitle;
                    view.FindViewById<TextView>(Resource.Id.txtDetail).Text = item.Detail;
                    if (item.Title == Resource.String.inspectionSlot && click != null)
                    {
                        view.FindViewById<TextView>(Resource.Id.txtDetail).SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.next, 0);
                        view.FindViewById<TextView>(Resource.Id.txtDetail).SetTextColor(Color.Blue);
                        view.Clickable = true;
                        view.Click += View_Click;
                    }
                }
                else
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.rowListDetailNoDetail, null);
                    view.FindViewById<TextView>(Resource.Id.txtItem).Text = item.Title != 0 ? view.Resources.GetString(item.Title) : item.sTitle;
                }
            }
            else
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.rowListDetailHeader, null);
                view.FindViewById<TextView>(Resource.Id.txtHeader).Text = item.Title != 0 ? view.Resources.GetString(item.Title) : item.sTitle;
            }
            return view;
        }

        private void View_Click(object sender, EventArgs e)
        {
            // Forwards the tap with a fixed string argument, so the handler is not told which row
            // was tapped.
            if (click != null)
                click(this, "a");
        }
    }
}
