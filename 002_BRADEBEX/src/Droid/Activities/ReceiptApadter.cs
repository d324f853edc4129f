/*
 * Shows a list of cReservationForSum entries in a RecyclerView in reverse order, so the last item
 * of mRecervation appears at the top. OnCreateViewHolder inflates rowReceipt once per holder and
 * wires its two swipe-menu buttons, OnBindViewHolder fills a holder for a position, and RaiseFor
 * turns a click back into a list index. Binding and clicks both map an adapter position p to list
 * index Count - 1 - p, so the two must change together.
 */
using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Com.Tubb.Smrv;
using BRADEBEX.Droid.Model;

namespace BRADEBEX.Droid.Activities
{
    /// <summary>
    /// The cart's vehicles, newest first. Each row's swipe menu raises DetailClick or DeleteClick
    /// with the vehicle's index in the backing list.
    /// </summary>
    public class ReceiptApadter : RecyclerView.Adapter
    {
        public event EventHandler<int> DeleteClick;
        public event EventHandler<int> DetailClick;

        /// <summary>
        /// Caches the row's views so binding does not search the layout each time;
        /// OnCreateViewHolder fills every property.
        /// </summary>
        public class MyView : RecyclerView.ViewHolder
        {
            public SwipeHorizontalMenuLayout Sml { get; set; }
            public TextView tvVecRegNo { get; set; }
            public TextView tvChassicNo { get; set; }
            public LinearLayout llRegNo { get; set; }
            public LinearLayout llChassicNo { get; set; }
            public TextView tvPrice { get; set; }
            public TextView tvInspectionSelected { get; set; }
            public TextView tvBranch { get; set; }
            public TextView tvDate { get; set; }
            public TextView tvTime { get; set; }
            public TextView tvRepensatieve { get; set; }

            public MyView(View view) : base(view) { }
        }

        /// <summary>
        /// The caller's list, held by reference; ItemCount and every index are read from it at the
        /// time of the call.
        /// </summary>
        MyList<cReservationForSum> mRecervation;

        public ReceiptApadter(MyList<cReservationForSum> reservation, SwipeMenuRecyclerView recyclerView)
        {
            mRecervation = reservation;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.rowReceipt, parent, false);

            SwipeHorizontalMenuLayout sml = itemView.FindViewById<SwipeHorizontalMenuLayout>(Resource.Id.smlCancel);
            TextView vecReg = itemView.FindViewById<TextView>(Resource.Id.tvVehicleRegisrationNo);
            TextView tvChassiNo = itemView.FindViewById<TextView>(Resource.Id.tvChassiNo);
            LinearLayout llRegNo = itemView.FindViewById<LinearLayout>(Resource.Id.llRegNo);
            LinearLayout llChassis = itemView.FindViewById<LinearLayout>(Resource.Id.llChassicNo);
            TextView price = itemView.FindViewById<TextView>(Resource.Id.tvPrice);
            TextView inspectionSelected = itemView.FindViewById<TextView>(Resource.Id.tvInspectionPerformed);
            TextView branch = itemView.FindViewById<TextView>(Resource.Id.tvInspectionBranch);
            TextView date = itemView.FindViewById<TextView>(Resource.Id.tvReservationDate);
            TextView time = itemView.FindViewById<TextView>(Resource.Id.tvReservationTime);
            TextView tvRepensatieve = itemView.FindViewById<TextView>(Resource.Id.tvRepresentative);

            var vh = new MyView(itemView)
            {
                Sml = sml,
                tvVecRegNo = vecReg,
                tvChassicNo = tvChassiNo,
                llRegNo = llRegNo,
                llChassicNo = llChassis,
                tvPrice = price,
                tvInspectionSelected = inspectionSelected,
                tvBranch = branch,
                tvDate = date,
                tvTime = time,
                tvRepensatieve = tvRepensatieve
            };

            // Handlers are attached once per created holder, not on each bind, and read the
            // position through vh at click time, so a recycled row reports the item it currently
            // shows.
            itemView.FindViewById<ImageButton>(Resource.Id.btnView).Click += (s, e) => RaiseFor(DetailClick, vh);
            itemView.FindViewById<ImageButton>(Resource.Id.btnBookingDelete).Click += (s, e) => RaiseFor(DeleteClick, vh);
            return vh;
        }

        /// <summary>
        /// Closes the row's swipe menu, then raises handler with the list index. Example: with 3
        /// items, the top row has AdapterPosition 0 and reports index 2. With no subscriber only
        /// the menu closes.
        /// </summary>
        void RaiseFor(EventHandler<int> handler, MyView vh)
        {
            vh.Sml.SmoothCloseEndMenu();
            handler?.Invoke(this, mRecervation.Count - 1 - vh.AdapterPosition);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as MyView;
            // Reverse mapping: with Count 3, position 0 binds item 2 and position 2 binds item 0.
            var pos = mRecervation.Count - 1 - position;
            var detail = mRecervation[pos].basicdata.TxReservationDetail;

            // Joins the inspections with commas and no spaces, so two entries A and B give "A,B";
            // an empty list leaves an empty string.
            var insp = "";
            foreach (var i in mRecervation[pos].Inspection)
            {
                if (insp != "")
                    insp = insp + ",";
                insp = insp + i;
            }

            // Only one of the two rows is shown: the registration number when it is set, otherwise
            // the chassis number; both texts are still written.
            if (!string.IsNullOrEmpty(detail.RegistrationNo))
            {
                vh.llRegNo.Visibility = ViewStates.Visible;
                vh.llChassicNo.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.llChassicNo.Visibility = ViewStates.Visible;
                vh.llRegNo.Visibility = ViewStates.Gone;
            }
            vh.tvVecRegNo.Text = detail.RegistrationNo;
            vh.tvChassicNo.Text = detail.ChassisNo;
            // In this custom format "RM" and the space are literal, so a total of 150 shows as "RM
            // 150.00".
            vh.tvPrice.Text = detail.ReservationInspections.Sum(x => x.InspectionPrice).ToString("RM 0.00");
            vh.tvInspectionSelected.Text = insp;
            vh.tvBranch.Text = mRecervation[pos].BranchName;
            vh.tvDate.Text = mRecervation[pos].reservatioSlot.ToString("MMM dd yyyy (ddd)");
            // 12-hour time with the culture's designator, lowered, e.g. "02:30pm" where the
            // designator is PM.
            vh.tvTime.Text = mRecervation[pos].reservatioSlot.ToString("hh:mmtt").ToLower();
            vh.tvRepensatieve.Text = detail.AttendeeName;

            // A recycled row may still have its menu open from the item it showed before, so it is
            // closed on every bind.
            if (vh.Sml.IsMenuOpen)
                vh.Sml.SmoothCloseEndMenu();
        }

        public override int ItemCount
        {
            get { return mRecervation.Count; }
        }
    }
}
