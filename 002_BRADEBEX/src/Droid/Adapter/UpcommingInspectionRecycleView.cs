/*
 * A RecyclerView adapter that lists reservations, one row each. A row shows the registration or
 * chassis number, the slot date and time, the branch name and a days-left label. Tapping a row
 * passes that reservation's TxId and TxDetailId to OnclickAction.
 */
using System;
using System.Collections.Generic;

using Android.Support.V7.Widget;

using Android.Graphics;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid.Helpers;

namespace BRADEBEX.Droid.Adapter
{
    public class UpcommingInspectionRecycleView : RecyclerView.Adapter
    {
        private List<cTxReservationList> mRecervation;

        /// <summary>
        /// Receives (TxId, TxDetailId) of the tapped row. It may be null, in which case taps do
        /// nothing.
        /// </summary>
        public Action<int, int> OnclickAction;

        public UpcommingInspectionRecycleView(List<cTxReservationList> reservation, Action<int, int> action)
        {
            mRecervation = reservation;
            OnclickAction = action;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).
                    Inflate(Resource.Layout.item_inspection_calender, parent, false);

            MyView vhItem = new MyView(itemView);

            return vhItem;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            MyView myHolder = holder as MyView;

            var item = mRecervation[position];

            myHolder.MainView.Clickable = true;

            // Holders are recycled, so this guard attaches the handler once per row view. The
            // handler reads AdapterPosition at click time, so a reused holder reports its current
            // row, not the one it was first bound to.
            if (!myHolder.MainView.HasOnClickListeners)
            {
                myHolder.MainView.Click += (object sender, EventArgs e) =>
                {
                    if (OnclickAction != null)
                        OnclickAction(mRecervation[myHolder.AdapterPosition].TxId, mRecervation[myHolder.AdapterPosition].TxDetailId);
                };
            }

            // Falls back to ChassisNo when RegistrationNo is null or empty.
            myHolder.MainView.FindViewById<TextView>(Resource.Id.item_ic_calender_tv_date).Text = string.IsNullOrEmpty(item.RegistrationNo) ? item.ChassisNo : item.RegistrationNo;
            // The date with weekday, two spaces, then 12-hour time lowercased, so an "AM"/"PM"
            // suffix shows as "am"/"pm".
            myHolder.MainView.FindViewById<TextView>(Resource.Id.item_ic_calender_tv_time).Text = item.ReservationSlot.ToString("dd MMM yyyy (ddd)") + "  " +
                item.ReservationSlot.ToString("hh:mmtt").ToLower();
            myHolder.MainView.FindViewById<TextView>(Resource.Id.item_ic_calender_tv_time_desc).Text = item.BranchName;

            // Both sides use .Date, so times are dropped. A slot later today gives 0, tomorrow
            // gives 1, and past slots give negative counts.
            int daysleft = (int)Math.Round((item.ReservationSlot.Date - DateTime.Now.Date).TotalDays);

            var text = DaysLeft(myHolder.MainView, daysleft);
            myHolder.MainView.FindViewById<TextView>(Resource.Id.item_ic_calender_tv_date_left).Text = text;
        }

        /// <summary>
        /// Counts 0 and 1 have their own strings; every other count, including negatives, is
        /// formatted into Label_UCDayLeft.
        /// </summary>
        public string DaysLeft(View resource, int count)
        {
            switch (count)
            {
                case 0:
                    return resource.Resources.GetString(Resource.String.Label_UCDayLeft0);
                case 1:
                    return resource.Resources.GetString(Resource.String.Label_UCDayLeft1);

                default:
                    return resource.Resources.GetString(Resource.String.Label_UCDayLeft, count);
            }
        }

        public override int ItemCount
        {
            get
            {
                return mRecervation.Count;
            }
        }

        /// <summary>
        /// Holds the inflated row as MainView; the binder looks up the child text views from it on
        /// each bind.
        /// </summary>
        public class MyView : RecyclerView.ViewHolder
        {
            public View MainView { get; set; }

            public TextView tvCardPlate { get; set; }

            public TextView tvTimeInfo { get; set; }

            public TextView tvBranch { get; set; }

            public TextView tvLeaveDate { get; set; }

            public MyView(View view) : base(view)
            {
                MainView = view;
            }
        }
    }
}
