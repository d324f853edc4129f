/*
 * Shows the transaction history in a RecyclerView, newest first, by reading the list backwards.
 * Each row shows the reservation code, transaction date and time, amount, and a status shown by
 * TxnStatus through a label image or status text. The adapter is the click listener for every row.
 * Each row's Tag holds its transaction serialized to JSON, and OnClick passes that string to
 * ItemClick subscribers, which therefore get a serialized copy rather than the object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Model;
using Newtonsoft.Json;
using Plugin.Settings;

namespace BRADEBEX.Droid.Adapter
{
    /// <summary>
    /// Implementing IOnClickListener lets this single adapter instance handle clicks for all rows.
    /// </summary>
    public class TransactionList : Android.Support.V7.Widget.RecyclerView.Adapter, View.IOnClickListener
    {
        List<TransactionHistoryResult> mRecervation;
        RecyclerView mRecyclerView;
        DateTime LastMonth;
        /// <summary>
        /// The string argument is the JSON of the tapped TransactionHistoryResult.
        /// </summary>
        public event EventHandler<string> ItemClick;
        public TransactionList(List<TransactionHistoryResult> reservation, RecyclerView recyclerView)
        {

            mRecervation = reservation;
            mRecyclerView = recyclerView;
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.transactionhistorytemplate, parent, false);
            // Child views are found once here and cached in the holder for every later bind.
            TextView tvDate = itemView.FindViewById<TextView>(Resource.Id.tvDate);
            TextView tvResevationCode = itemView.FindViewById<TextView>(Resource.Id.tvResevationCode);
            TextView tvPrice = itemView.FindViewById<TextView>(Resource.Id.tvPrice);
            Com.Lid.Lib.LabelImageView lbl = itemView.FindViewById<Com.Lid.Lib.LabelImageView>(Resource.Id.lbl);

            RelativeLayout rlLayout = itemView.FindViewById<RelativeLayout>(Resource.Id.rl);
            TextView tvStatus = itemView.FindViewById<TextView>(Resource.Id.tvStatus);

            MyView vh = new MyView(itemView) {tvDate =tvDate,tvResevationCode = tvResevationCode, rlLayout = rlLayout , tvPrice = tvPrice, lbl= lbl, tvStatus = tvStatus};

            return vh;
        }

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            MyView vh = holder as MyView;
            // With 3 transactions, position 0 shows index 2.
            var index = mRecervation.Count - 1 - position; //Items are shown newest first

            // Both views are made visible first because a recycled holder may have hidden either
            // one for its previous row.
            vh.tvStatus.Visibility = ViewStates.Visible;
            vh.lbl.Visibility = ViewStates.Visible;

            // "U" keeps the label image and hides the status text; "C" hides the label and shows
            // the cancel text; any other status hides the label and leaves the status text empty
            // but visible.
            if (mRecervation[index].TxnStatus == "U")
            {
                vh.tvStatus.Visibility = ViewStates.Gone;
            }
            else if (mRecervation[index].TxnStatus == "C")
            {
                vh.lbl.Visibility = ViewStates.Gone;
                vh.tvStatus.SetText(Resource.String.TransactionList_TransactionCancel);
            }
            else
            {
                     vh.lbl.Visibility = ViewStates.Gone;
                     vh.tvStatus.Text = "";
            }



            // "#" drops leading zeros, so 150.5 gives "RM 150.50", 0.5 gives "RM .50", and 1234.5
            // still gives "RM 1234.50".
            vh.tvPrice.Text = mRecervation[index].TotalAmount.ToString("RM ###.00");

           
            //Add event View Detaul
            vh.rlLayout.Clickable = true;
            // The whole transaction is stored on the row as JSON so that OnClick can pass it on
            // without looking it up by position.
            vh.rlLayout.Tag = JsonConvert.SerializeObject(mRecervation[index]);
            // SetOnClickListener replaces any earlier listener, so rebinding never stacks
            // listeners.
            vh.rlLayout.SetOnClickListener(this);

            // The reservation number is uppercased and placed into the Transaction_TransactionID
            // format string.
            vh.tvResevationCode.Text = vh.ItemView.Resources.GetString(Resource.String.Transaction_TransactionID, mRecervation[index].ReservationNo.ToUpper());
            // The second format begins with a space, which separates the date from the lowercased
            // 12-hour time, such as " 09:30am".
            vh.tvDate.Text = mRecervation[index].TxDate.ToString("dd MMM yyyy")+ mRecervation[index].TxDate.ToString(" hh:mmtt").ToLower();


        }

        /// <summary>
        /// The row's Tag is cast back to the JSON string set during bind.
        /// </summary>
        public void OnClick(View v)
        {
           if(ItemClick!= null)
                ItemClick(this, (string)v.Tag);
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
            public View mMainView { get; set; }
            public TextView tvDate { get; set; }
            public TextView tvResevationCode { get; set; }
            public RelativeLayout rlLayout { get; set; }
            public TextView tvPrice { get; set; }

            public TextView tvHeader { get; set; }
            public Com.Lid.Lib.LabelImageView lbl { get; set; }
            public TextView tvStatus { get; set; }
            public MyView(View view) : base(view)
            {
                mMainView = view;
            }
        }
    }
}
