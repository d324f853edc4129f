/*
 * Shows a list of reservations in a RecyclerView as read-only receipt rows, with the last list
 * entry at the top. OnCreateViewHolder inflates rowReceiptNoSwap and caches its child views in a
 * MyView holder. OnBindViewHolder fills them from the cReservationForSum at the mirrored index.
 * Each row shows either the registration number or, when that is empty, the chassis number, plus
 * the summed inspection price, branch, inspection list, slot date and time and attendee name. The
 * panel holding the delete button is hidden on every bind.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Android.Support.V7;
using Android.Support.V7.Widget;

using Android.Views.Animations;
using Android.Animation;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid;



using Android.Text;
using Android.Text.Style;
using Android.Text.Method;
using Size = Android.Util.Size;
using Android.Content.Res;
using Android.Util;

namespace BRADEBEX.Droid.Adapter
{
    public class ReceiptApadterNoSwap : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        public event EventHandler<int> ItemUp;
        public event EventHandler<int> ItemDown;

        /// <summary>
        /// Holds the row's child views so that binding can set them without repeated FindViewById
        /// lookups.
        /// </summary>
        public class MyView : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {
            public View mMainView { get; set; }
            public TextView tvVecRegNo { get; set; }
            public TextView tvPrice { get; set; }
            public TextView tvInspectionSelected { get; set; }
            public TextView tvDate { get; set; }
            public TextView tvTime { get; set; }
            public TextView tvBranch { get; set; }
            public TextView tvRepensatieve { get; set; }

            public ImageButton btnDelete { get; set; }
            public LinearLayout llPanel { get; set; }
            public TextView tvChassicNo { get; set; }
            public LinearLayout llChassicNo { get; set; }
            public LinearLayout llRegNo { get; set; }

            public MyView(View view) : base(view)
            {
                mMainView = view;
            }
        }

        MyList<cReservationForSum> mRecervation;
        Android.Support.V7.Widget.RecyclerView mRecyclerView;

        public ReceiptApadterNoSwap(MyList<cReservationForSum> reservation, Android.Support.V7.Widget.RecyclerView recyclerView)
        {
            mRecervation = reservation;
            mRecyclerView = recyclerView;
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row to parent itself. The
            // parent is still passed so that the layout's own layout parameters are applied.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.rowReceiptNoSwap, parent, false);

            TextView vecReg = itemView.FindViewById<TextView>(Resource.Id.tvVehicleRegisrationNo);
            TextView price = itemView.FindViewById<TextView>(Resource.Id.tvPrice);
            TextView inspectionSelected = itemView.FindViewById<TextView>(Resource.Id.tvInspectionPerformed);
            TextView branch = itemView.FindViewById<TextView>(Resource.Id.tvInspectionBranch);
            TextView date = itemView.FindViewById<TextView>(Resource.Id.tvReservationDate);
            TextView time = itemView.FindViewById<TextView>(Resource.Id.tvReservationTime);
            TextView tvRepensatieve = itemView.FindViewById<TextView>(Resource.Id.tvRepresentative);

            LinearLayout llPanel = itemView.FindViewById<LinearLayout>(Resource.Id.llPanel);
            ImageButton btnDelete = itemView.FindViewById<ImageButton>(Resource.Id.btnBookingDelete);
            TextView tvChassiNo = itemView.FindViewById<TextView>(Resource.Id.tvChassiNo);
            LinearLayout llChassis = itemView.FindViewById<LinearLayout>(Resource.Id.llChassicNo);
            LinearLayout llRegNo = itemView.FindViewById<LinearLayout>(Resource.Id.llRegNo);

            var vh = new MyView(itemView)
            {
                tvVecRegNo = vecReg,
                tvPrice = price,
                tvInspectionSelected = inspectionSelected,
                tvBranch = branch,
                tvDate = date,
                tvTime = time,
                btnDelete = btnDelete,
                tvRepensatieve = tvRepensatieve,
                llPanel = llPanel,
                llChassicNo = llChassis,
                llRegNo = llRegNo,
                tvChassicNo = tvChassiNo
            };

            return vh;
        }

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // The cast succeeds because OnCreateViewHolder creates only MyView holders.
            var vh = holder as MyView;
            // Binds in reverse order: with 3 reservations, position 0 shows index 2 and position 2
            // shows index 0.
            var pos = mRecervation.Count - 1 - position;

            var insp = "";
            foreach (var i in mRecervation[pos].Inspection)
            {
                // Builds ",A,B"; the leading comma is removed by Substring(1) below; an empty
                // Inspection list leaves the string empty.
                insp = insp + ","+i;
            }

            // Exactly one of the registration and chassis rows is made visible. An empty or null
            // registration number falls back to showing the chassis number.
            if (!string.IsNullOrEmpty(mRecervation[pos].basicdata.TxReservationDetail.RegistrationNo))
            {
                vh.llRegNo.Visibility = ViewStates.Visible;
                vh.llChassicNo.Visibility = ViewStates.Gone;
                vh.tvVecRegNo.Text = mRecervation[pos].basicdata.TxReservationDetail.RegistrationNo;
            }
            else
            {
                vh.tvChassicNo.Text = mRecervation[pos].basicdata.TxReservationDetail.ChassisNo;
                vh.llChassicNo.Visibility = ViewStates.Visible;
                vh.llRegNo.Visibility = ViewStates.Gone;
            }
            vh.tvVecRegNo.Text = mRecervation[pos].basicdata.TxReservationDetail.RegistrationNo;
            // Adds up every inspection price of the reservation and formats the total with a
            // literal prefix and two decimals. Under a culture that uses a dot as the decimal
            // separator, 45.5 becomes RM 45.50.
            vh.tvPrice.Text = mRecervation[pos].basicdata.TxReservationDetail.ReservationInspections.Sum(x=>x.InspectionPrice).ToString("RM 0.00");
            vh.tvBranch.Text = mRecervation[pos].BranchName;
            vh.tvInspectionSelected.Text = insp == "" ? "" : insp.Substring(1);
            vh.tvDate.Text = mRecervation[pos].reservatioSlot.ToString("MMM dd yyyy (ddd)");
            // The 12-hour time is lowercased, so 2:05 PM appears as 02:05pm.
            vh.tvTime.Text = mRecervation[pos].reservatioSlot.ToString("hh:mmtt").ToLower();
            vh.tvRepensatieve.Text = mRecervation[pos].basicdata.TxReservationDetail.AttendeeName;

            // Hidden on every bind, so the delete button never shows in this adapter.
            vh.llPanel.Visibility = ViewStates.Gone;
        }

        public override int ItemCount
        {
            get { return mRecervation.Count; }
        }
    }
}
