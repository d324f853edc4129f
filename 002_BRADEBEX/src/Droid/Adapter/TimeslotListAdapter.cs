/*
 * Binds a list of reservation slots to an Android list view. Each row shows the slot's time and an
 * availability label whose text and colour depend on the slot's status, and at most one row is
 * drawn as selected. The adapter reads the caller's list directly, so Count and the indexer follow
 * whatever that list holds. setSelectedPosition stores an index and asks the list to redraw, and
 * GetView then marks the row at that index as selected.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Model;

namespace BRADEBEX.Droid.Adapter
{
    public class TimeslotListAdapter : BaseAdapter<cReservationSlot>
    {
        List<cReservationSlot> items;
        Activity context;
        /// <summary>
        /// -1 means no row is selected, since positions start at 0; any index outside the list
        /// likewise highlights nothing.
        /// </summary>
        int selected = -1;
        public TimeslotListAdapter(Activity context, List<cReservationSlot> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // The id is just the position, so an id names a row slot, not a particular
            // reservation, and shifts if the list changes.
            return position;
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override cReservationSlot this[int position]
        {
            get { return items[position]; }
        }

        public void setSelectedPosition(int selectedPosition)
        {
            selected = selectedPosition;
            // Redrawing rebinds the visible rows, which clears the highlight on the old row and
            // sets it on the new one.
            NotifyDataSetChanged();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView;
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.ListViewItemTime, null);
            // Uses the current culture's short time pattern and lowercases it; for example, 9:30
            // AM becomes "9:30 am".
            view.FindViewById<TextView>(Resource.Id.tvTime).Text = item.ReservationSlot.ToShortTimeString().ToLower();
            switch (item.isAvalable())
            {
                case eNum.eAvailability.Available:
                    view.FindViewById<TextView>(Resource.Id.tvStatus).Text = view.Resources.GetString(Resource.String.inspection_booking_timeSlot_available);
                    Color color = view.Resources.GetColor(Resource.Color.ColorAccent);
                    view.FindViewById<TextView>(Resource.Id.tvStatus).SetTextColor(color);
                    break;
                case eNum.eAvailability.Full:
                    view.FindViewById<TextView>(Resource.Id.tvStatus).Text = view.Resources.GetString(Resource.String.inspection_booking_timeSlot_full);
                    view.FindViewById<TextView>(Resource.Id.tvStatus).SetTextColor(Android.Graphics.Color.Red);
                    break;
                case eNum.eAvailability.AlmostFull:
                    view.FindViewById<TextView>(Resource.Id.tvStatus).Text = view.Resources.GetString(Resource.String.inspection_booking_timeSlot_almost_full);
                    view.FindViewById<TextView>(Resource.Id.tvStatus).SetTextColor(Color.ParseColor("#F7E10C"));
                    break;
                case eNum.eAvailability.NotAvailable:
                    view.FindViewById<TextView>(Resource.Id.tvStatus).Text = view.Resources.GetString(Resource.String.inspection_booking_timeSlot_na);
                    view.FindViewById<TextView>(Resource.Id.tvStatus).SetTextColor(Color.Gray);
                    break;
            }

            // Both branches are needed because views are recycled, so without the else a reused
            // row could keep an earlier highlight.
            if (position == selected)
                view.FindViewById<TableRow>(Resource.Id.trItem).Selected = true;
            else
                view.FindViewById<TableRow>(Resource.Id.trItem).Selected = false;

            return view;
        }
    }
}
