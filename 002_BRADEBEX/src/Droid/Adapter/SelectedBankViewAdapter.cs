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
    /// <summary>
    /// Bank picker built in code; each row shows the name with a "&gt;" marker and passes the name
    /// to click.
    /// </summary>
    public class SelectedBankViewAdapter : BaseAdapter<string>
    {
        List<string> items;
        Activity context;
        public EventHandler<string> click;
        public SelectedBankViewAdapter(Activity context, List<string> Items, EventHandler<string> Event) : base()
        {
            this.context = context;
            this.items = Items;
            click = Event;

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

            LinearLayout Ll = new LinearLayout(this.context);
            Ll.Orientation = Orientation.Horizontal;
            // -1 and -2 are MATCH_PARENT and WRAP_CONTENT; rows are a fixed 120 pixels high.
            Ll.LayoutParameters = new LinearLayout.LayoutParams(-1, -2);

            TextView test = new TextView(this.context);
            test.Text = item;
            test.TextSize = 18;
            test.SetTextColor(Color.Black);
            test.LayoutParameters = new LinearLayout.LayoutParams(-2, 120);
            test.Gravity = GravityFlags.Left;
            test.SetPadding(28,8,0,8);
            TextView test2 = new TextView(this.context);
            test2.Text = ">";
            test2.TextSize = 18;
            test2.SetTextColor(Color.Black);
            test2.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
            // The arrow fills the rest of the row so that right gravity puts it against the right
            // edge.
            test2.LayoutParameters = new LinearLayout.LayoutParams(-1, 120);
            test2.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
            test2.SetPadding(0,8,20,8);
            Ll.AddView(test);
            Ll.AddView(test2);

            // Each call builds a new layout, so a single click handler per view is kept.
            Ll.Click+= (object e, EventArgs dasd) =>
            {
                if (click != null)
                    click(e, item);
            };

            return Ll;
        }
    }
}
