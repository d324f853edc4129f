/*
 * Shows a list of strings in a ListView, each row built in code with the name on the left and a
 * bold ">" on the right. GetView builds a new row on every call and ignores convertView. Tapping a
 * row raises click with that row's string and the row view as sender.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Model;
using Newtonsoft.Json;

namespace BRADEBEX.Droid.Adapter
{
    public class SelectedBankViewAdapter : BaseAdapter<string>
    {
        List<string> items;
        Activity context;
        /// <summary>
        /// This is a public field, not an event, so it can be replaced after construction; the row
        /// lambda reads it when the tap happens, so the replacement takes effect.
        /// </summary>
        public EventHandler<string> click;
        public SelectedBankViewAdapter(Activity context, List<string> Items, EventHandler<string> Event) : base()
        {
            this.context = context;
            this.items = Items;
            click = Event;

        }
        public override long GetItemId(int position)
        {

            // The position is used as the item id, so ids are not stable if the list changes.
            return position;
        }
        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
        public override string this[int position]
        {
            get
            {
                return items[position];
            }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            // The row is created fresh for each call, so handlers from earlier rows are never
            // carried over.
            LinearLayout llRow = new LinearLayout(this.context);
            llRow.Orientation = Orientation.Horizontal;
            // Rows are a fixed 120 pixels high.
            llRow.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);

            TextView tvName = new TextView(this.context);
            tvName.Text = item;
            tvName.TextSize = 18;
            tvName.SetTextColor(Color.Black);
            // Wrap-content width keeps the name only as wide as its text, leaving the rest of the
            // row to the arrow.
            tvName.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, 120);
            tvName.Gravity = GravityFlags.Left;
            tvName.SetPadding(28,8,0,8);
            TextView tvArrow = new TextView(this.context);
            tvArrow.Text = ">";
            tvArrow.TextSize = 18;
            tvArrow.SetTextColor(Color.Black);
            tvArrow.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
            // Match-parent width makes the arrow fill the remaining space, and right gravity
            // pushes ">" to the row's edge.
            tvArrow.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 120);
            tvArrow.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
            tvArrow.SetPadding(0,8,20,8);
            llRow.AddView(tvName);
            llRow.AddView(tvArrow);

            // The lambda captures this row's string, so each row reports its own value.
            llRow.Click+= (object sender, EventArgs args) =>
            {
                if (click != null)
                    click(sender, item);
            };

            return llRow;
        }
    }
}
