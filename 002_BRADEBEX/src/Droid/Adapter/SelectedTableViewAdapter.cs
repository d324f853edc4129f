/*
 * Lists vehicles and their road-tax expiry dates in a ListView. The constructor inserts an empty
 * VehicleMeta at index 0, and GetView shows that slot as a column header. Every later row shows
 * the registration number and expiry date and marks vehicles whose date is before today. Tapping a
 * vehicle row raises click with that vehicle.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Model;

namespace BRADEBEX.Droid.Adapter
{
    public class SelectedTableViewAdapter : BaseAdapter<VehicleMeta>
    {
        List<VehicleMeta> items;
        Activity context;
        public EventHandler<VehicleMeta> click;
        public SelectedTableViewAdapter(Activity context, List<VehicleMeta> Items, EventHandler<VehicleMeta> Event) : base()
        {
            this.context = context;
            // This changes the caller's list in place: after construction it holds one extra blank
            // entry at index 0, and each construction with the same list adds another.
            Items.Insert(0, new VehicleMeta());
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
        public override VehicleMeta this[int position]
        {
            get
            {
                return items[position];
            }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            // A new view is inflated on every call and convertView is ignored, so the expired
            // label can never be left over from an earlier row.
            View view = context.LayoutInflater.Inflate(Resource.Layout.OutstandingResult, null);
            //Handle For Header
            if (position == 0)
            {
                // Position 0 is the header, so its blank VehicleMeta is never read.
                view.FindViewById<TextView>(Resource.Id.vehicle).SetText(Resource.String.RoadtaxExpiry);
                view.FindViewById<TextView>(Resource.Id.tvDate).TextSize = 14;
                view.FindViewById<TextView>(Resource.Id.tvDate).SetTextColor(Android.Graphics.Color.Black);
                view.FindViewById<TextView>(Resource.Id.tvDate).SetText(Resource.String.LoginPage_RoadTax);
            }
            else
            {

                view.FindViewById<TextView>(Resource.Id.vehicle).Text = item.RegistrationNo;
                // A vehicle with no expiry date shows an empty date and is never marked expired.
                view.FindViewById<TextView>(Resource.Id.tvDate).Text = item.DiscExpiryDate.HasValue ? item.DiscExpiryDate.Value.ToString("dd-MM-yy") : "";

                if (item.DiscExpiryDate.HasValue)
                {
                    // DateTime.Now.Date is midnight today, so a vehicle expiring today is not
                    // marked; one that expired yesterday is.
                    if (item.DiscExpiryDate.Value < DateTime.Now.Date)
                    {
                        view.FindViewById<TextView>(Resource.Id.lblExpired).Visibility = ViewStates.Visible;
                        view.FindViewById<TextView>(Resource.Id.lblExpired).SetBackgroundColor(Android.Graphics.Color.Red);
                        view.FindViewById<TextView>(Resource.Id.lblExpired).SetText(Resource.String.Common_ExpiredALL);
                    }
                }

                if (position != 0)
                {

                    // The lambda captures this row's VehicleMeta, so the tap reports that vehicle
                    // with the row view as sender.
                    view.Click += (object sender, EventArgs args) =>
                    {
                        if (click != null)
                            click(sender, item);
                    };

                }

            }

            return view;
        }
    }
}
