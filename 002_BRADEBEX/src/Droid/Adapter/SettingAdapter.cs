/*
 * Backs a ListView settings screen built from cSetting rows. Each row is a header, a boolean
 * switch, or a list row showing the current Result text, and GetView inflates the matching layout
 * on every call. The Event handler of a switch or list row is attached to the switch or to the
 * whole row. setValue changes a row's Result and refreshes the list so the new text is shown.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Model;
using static BRADEBEX.Droid.Model.eNum;
using Elretia.Iconics;
using Elretia.Iconics.Typeface;

namespace BRADEBEX.Droid.Adapter
{
    public class SettingAdapter : BaseAdapter<cSetting>
    {
        List<cSetting> items;
        Activity context;
        public EventHandler<string> click;
        public SettingAdapter(Activity context, List<cSetting> items)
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
            get
            {
                return items.Count;
            }
        }
        public override cSetting this[int position]
        {
            get
            {
                return items[position];
            }
        }
        /// <summary>
        /// setValue writes Result into the shared cSetting object, and NotifyDataSetChanged makes
        /// the ListView call GetView again so the row shows the new value.
        /// </summary>
        public void setValue(int position, string Value)
        {
            items[position].Result = Value;
            NotifyDataSetChanged();
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            // Header, boolean and listview rows always inflate a new view; a type outside these
            // cases returns convertView as passed.
            View view = convertView;
            if (item.isHeader)
            {

                view = context.LayoutInflater.Inflate(Resource.Layout.listdetailheadertemplate, null);
                view.FindViewById<TextView>(Resource.Id.tvTitle).Text = item.Name;
            }
            else
            {

                switch (item.type)
                {
                    case eInputType.boolean:
                        view = context.LayoutInflater.Inflate(Resource.Layout.SettingSwitch, null);
                        view.FindViewById<TextView>(Resource.Id.tvTitle).Text = item.Name;
                        // The comparison is exact and case-sensitive, so only the string "true"
                        // turns the switch on; null or "True" leaves it off.
                        view.FindViewById<Switch>(Resource.Id.featureSwitch).Checked = item.Result == "true";
                        if (item.Event != null)
                            view.FindViewById<Switch>(Resource.Id.featureSwitch).Click += item.Event;
                        break;
                    case eInputType.listview:
                        view = context.LayoutInflater.Inflate(Resource.Layout.settingListView, null);
                        view.FindViewById<TextView>(Resource.Id.tvTitle).Text = item.Name;
                        view.FindViewById<TextView>(Resource.Id.tvDetails).Text = item.Result;
                        if (item.Event != null)
                            view.Click += item.Event;
                        break;
                }


            }
            return view;
        }
        void View_Click(object sender, EventArgs e)
        {
            if (click != null)
                click(this, "a");
        }

    }

}
