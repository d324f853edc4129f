/*
 * Shows reservation history details in a RecyclerView in reverse order, so the last item in the
 * list appears at the top. OnCreateViewHolder finds every child view once and caches it in MyView.
 * OnBindViewHolder fills in the vehicle identifier, total price, inspection names, branch, slot
 * date and time, and the person attending. Each card has a swipe menu with view and share buttons,
 * whose taps raise ItemClickUp or ItemClickDown with the item's index in the underlying list
 * rather than its adapter position.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Model;
using Elretia.Iconics;
using Newtonsoft.Json;
using Plugin.Settings;

namespace BRADEBEX.Droid.Adapter
{
    public class TransactionDetailAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        /// <summary>
        /// The list indexes run from 0 to Count-1, and the adapter displays them in reverse.
        /// </summary>
        MyList<Api_TxReservation_HistoryDetail> mRecervation;
        RecyclerView mRecyclerView;
        /// <summary>
        /// Raised by btnView with the list index of the tapped reservation.
        /// </summary>
        public  event EventHandler<int> ItemClickUp;
        /// <summary>
        /// Raised by btnShare, which every bind hides, with the list index of the tapped
        /// reservation.
        /// </summary>
        public  event EventHandler<int> ItemClickDown;
        public TransactionDetailAdapter(MyList<Api_TxReservation_HistoryDetail> reservation, RecyclerView recyclerView)
        {

            mRecervation = reservation;
            mRecyclerView = recyclerView;
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Child views are found once here and stored in the holder, so bind does not search
            // the layout again.
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.transactionhistory_detaillayout, parent, false);
            TextView tvVecRegNo = itemView.FindViewById<TextView>(Resource.Id.tvVecRegNo);
            TextView tvPrice = itemView.FindViewById<TextView>(Resource.Id.tvPrice);
            TextView tvInspectionSelected = itemView.FindViewById<TextView>(Resource.Id.tvInspectionSelected);
            TextView tvBranch = itemView.FindViewById<TextView>(Resource.Id.tvBranch);
            TextView tvDate = itemView.FindViewById<TextView>(Resource.Id.tvDate);
            TextView tvTime = itemView.FindViewById<TextView>(Resource.Id.tvTime);
            TextView tvRepensatieve = itemView.FindViewById<TextView>(Resource.Id.tvRepensatieve);
            LinearLayout ll = itemView.FindViewById<LinearLayout>(Resource.Id.llPanel);
            ImageButton btnView = itemView.FindViewById<ImageButton>(Resource.Id.btnView);
            ImageButton btnShare = itemView.FindViewById<ImageButton>(Resource.Id.btnShare);
            Com.Tubb.Smrv.SwipeHorizontalMenuLayout sml = itemView.FindViewById<Com.Tubb.Smrv.SwipeHorizontalMenuLayout>(Resource.Id.smlCancel);

           TextView tvChassicNo = itemView.FindViewById<TextView>(Resource.Id.tvChassicNo);
            LinearLayout llChassicNo = itemView.FindViewById<LinearLayout>(Resource.Id.llChassicNo);
            LinearLayout llRegNo = itemView.FindViewById<LinearLayout>(Resource.Id.llRegNo);


            MyView vh = new MyView(itemView) {
                 tvVecRegNo = tvVecRegNo, tvPrice = tvPrice, tvInspectionSelected= tvInspectionSelected, tvBranch = tvBranch , tvDate =tvDate,   tvTime = tvTime,
                 btnShare = btnShare , tvRepensatieve = tvRepensatieve, llPanel = ll,  btnView = btnView, Sml = sml, llChassicNo = llChassicNo, llRegNo = llRegNo,
                  tvChassicNo = tvChassicNo

            };

            return vh;
        }

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            MyView vh = holder as MyView;
            // With 5 reservations, position 0 binds index 4 and position 4 binds index 0.
            var index = mRecervation.Count - 1 - position; //Items are shown newest first
            string SelectInspection = "";
            foreach (var tp in mRecervation[index].ReservationInspections)
            {
                // Each name is written with a leading comma, and Substring(1) strips it below;
                // with no inspections the string stays empty.
                SelectInspection = SelectInspection + "," + tp.InspectionTypeName;
            }
            // The registration number wins when it is present; the chassis number is shown only
            // when RegistrationNo is null or empty. Both visibilities are set on every bind
            // because the holder may be recycled.
            if (!string.IsNullOrEmpty(mRecervation[index].RegistrationNo))
            {
                vh.llRegNo.Visibility = ViewStates.Visible;
                vh.llChassicNo.Visibility = ViewStates.Gone;
                vh.tvVecRegNo.Text = mRecervation[index].RegistrationNo;
            }
            else
            {
                vh.tvChassicNo.Text = mRecervation[index].ChassisNo;
                vh.llChassicNo.Visibility = ViewStates.Visible ;
                vh.llRegNo.Visibility = ViewStates.Gone;
            }


            // All inspection prices are added up; for example 100 and 50.5 give "RM 150.50". With
            // no inspections the sum is 0, giving "RM 0.00". The decimal separator follows the
            // current culture.
            vh.tvPrice.Text = mRecervation[index].ReservationInspections.Sum(x => x.InspectionPrice).ToString("RM 0.00")  ;
            vh.tvBranch.Text = mRecervation[index].BranchName;
            // For example, inspections A and B build ",A,B", which is shown as "A,B".
            vh.tvInspectionSelected.Text = SelectInspection == "" ? "" : SelectInspection.Substring(1);
            vh.tvDate.Text = mRecervation[index].ReservationSlot.ToString("dd MMM yyyy (ddd)");
            // 12-hour time with the AM/PM designator, lowercased, such as "09:30am".
            vh.tvTime.Text = mRecervation[index].ReservationSlot.ToString("hh:mmtt").ToLower();
            // The owner's name is shown when IsOwner is true, otherwise the attendee's name.
            vh.tvRepensatieve.Text = mRecervation[index].IsOwner ? mRecervation[index].OwnerName : mRecervation[index].AttendeeName;

            // A recycled holder may still have the previous row's swipe menu open, so it is closed
            // before the new row is shown.
            if (vh.Sml.IsMenuOpen)
            vh.Sml.SmoothCloseEndMenu();
            // The view button's layout is reset on every bind to wrap its width and fill the
            // height.
            vh.btnView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.MatchParent);

            // The share button is hidden on every bind, although its icon and handler are still
            // set up.
            vh.btnShare.Visibility = ViewStates.Gone;

            vh.btnShare.SetImageResource(Resource.Drawable.ic_remove_red_24dp);
            // Each guard attaches one handler per button for the holder's lifetime; the handler
            // turns AdapterPosition back into a list index when the tap happens, using the same
            // reversal as bind.
            if (!vh.btnShare.HasOnClickListeners)
            {
                vh.btnShare.Click += (a, b) =>
                {
                    if (ItemClickDown != null)
                        ItemClickDown(this, mRecervation.Count - 1 - vh.AdapterPosition);
                };
            }
            if (!vh.btnView.HasOnClickListeners)
            {
                vh.btnView.Click += (a, b) => {
                    if (ItemClickUp != null)
                        ItemClickUp(this, mRecervation.Count - 1 - vh.AdapterPosition);
                };

            }
        }
        public override int ItemCount
        {
            get
            {
                return mRecervation.Count;
            }
        }
        
        public class MyView : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {
            /// <summary>
            /// Swipe menu holding the buttons; bind closes it if it is open.
            /// </summary>
            public Com.Tubb.Smrv.SwipeHorizontalMenuLayout Sml;
            public View mMainView { get; set; }
            public TextView tvVecRegNo { get; set; }
            public TextView tvPrice { get; set; }
            public TextView tvInspectionSelected { get; set; }
            public TextView tvDate { get; set; }
            public TextView tvTime { get; set; }         
            public TextView tvBranch { get; set; }
            public TextView tvRepensatieve { get; set; }
            public ImageButton btnShare { get; set; }
            public ImageButton btnView { get; set; }
            public LinearLayout llPanel { get; set; }
            public TextView tvChassicNo { get; set; }
            public LinearLayout llChassicNo { get; set; }
            public LinearLayout llRegNo { get; set; }

            public MyView(View view) : base(view)
            {
                mMainView = view;
            }
        }
    }
}
