/*
 * Binds upcoming inspection reservations to list rows. Each row shows a vehicle identifier, the
 * slot's date and time, the branch name and a days-left label. GetView counts the calendar days
 * from today to the slot date, and DaysLeft turns that count into a localized string.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Model;

namespace BRADEBEX.Droid.Adapter
{
    public class UpcommingInspectionAdapter : BaseAdapter<cTxReservationList>
    {
        List<cTxReservationList> items;
        Activity context;
        public UpcommingInspectionAdapter(Activity context, List<cTxReservationList> items) : base()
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

        public override cTxReservationList this[int position]
        {
            get { return items[position]; }
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView;
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.UpcommingInspectionItem, null);
            view.Selected = true; //enable animation
            //Upcomming inspection
            view.FindViewById<TextView>(Resource.Id.txtCarCarPlateNO).Text = string.IsNullOrEmpty(item.RegistrationNo) ? item.ChassisNo: item.RegistrationNo;
            // Two spaces separate date and time; a 14:05 slot prints its time as "02:05pm" after
            // lowercasing.
            view.FindViewById<TextView>(Resource.Id.txtdate).Text = item.ReservationSlot.ToString("dd MMM yyyy (ddd)") + "  " + item.ReservationSlot.ToString("hh:mmtt").ToLower();
            view.FindViewById<TextView>(Resource.Id.txtBranch).Text = item.BranchName;
            // Both sides use .Date, so the time of day is ignored and the difference is whole
            // days. For example, a slot tomorrow at 08:00 viewed today at 23:00 gives 1. Past
            // slots give negative numbers.
            int daysDifference = (int)Math.Round((item.ReservationSlot.Date - DateTime.Now.Date).TotalDays);
            string text = DaysLeft(view, daysDifference);
            view.FindViewById<TextView>(Resource.Id.txtDaysLeft).Text = text;

            return view;
        }

        /// <summary>
        /// Returns the "today" string for 0 and the "tomorrow" string for 1. Every other count,
        /// including negatives, goes to a formatted string as its argument.
        /// </summary>
        public string DaysLeft(View resource, int count)
        {
            switch (count)
            {
                case 0:
                    return resource.Resources.GetString(Resource.String.inspection_upcoming_days_today);
                case 1:
                    return resource.Resources.GetString(Resource.String.inspection_upcoming_days_tomorrow);
                default:
                    return resource.Resources.GetString(Resource.String.inspection_upcoming_days, count);
            }
        }
    }
}
