/*
 * Shows the receipt for a finished payment. The transaction record arrives as JSON in the "Detail"
 * intent extra and is deserialised once in OnCreate. Its amounts, reservation number and payment
 * details fill the text views, and its InspectionRecord items feed a RecyclerView. The payment
 * section switches between an FPX bank layout and a card layout by PaymentType. The toolbar home
 * button and the back key both reopen MainActivity and close this screen along with the activities
 * below it that share its affinity.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Widget;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;
using Elretia.Typeface;
using Elretia.Iconics;
using Newtonsoft.Json;
using System.Linq;
using Android.Content;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_DisplayRecipt", ScreenOrientation = Android.Content.PM.ScreenOrientation.Nosensor)]
    public class DisplayReceiptActivity : BaseActivity
    {
        RecyclerView mRecyclerView;
        RecyclerView.Adapter mAdapter;
        MyList<cReservationForSum> mReservations;
        TextView tvSubTotal , tvGst,tvTotal,tvPeocessingFees,tvReservationId,tvPaidby,tvCardNumber,tvNameOnCard;
           
        ReceiptApadter RA;
        cTransactionRecord info;
        protected override int LayoutResource { get { return Resource.Layout.DoublechartLayout; } }

        /// <summary>
        /// Builds a new white FontAwesome home glyph of 24dp on each read; it is used as the
        /// toolbar's navigation icon.
        /// </summary>
        private Drawable iconHome
        {
            get
            {
                return new IconicsDrawable(this).InvokeIcon(FontAwesome.Icon.FawHome).Color(Android.Graphics.Color.White).SizeDp(24);
            }
        }

        protected override EventHandler<Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs> ToolBarAction
        {
            get
            {
                return navigationClick;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            //Language
            var locale = new Java.Util.Locale(Settings.Language);
            var resources = Resources;
            DisplayMetrics dm = resources.DisplayMetrics;
            Configuration config = resources.Configuration;
            config.Locale = locale;
            // The locale is applied before base.OnCreate so that strings resolved afterwards, such
            // as the GST label, use Settings.Language.
            resources.UpdateConfiguration(config, dm);

            base.OnCreate(savedInstanceState);
            info = new cTransactionRecord();

            tvTotal = FindViewById<TextView>(Resource.Id.tvTotal);
            tvSubTotal = FindViewById<TextView>(Resource.Id.tvSubtotal);
            tvGst = FindViewById<TextView>(Resource.Id.tvGst);
            tvPeocessingFees = FindViewById<TextView>(Resource.Id.tvConvenienceFee);
            tvPaidby = FindViewById<TextView>(Resource.Id.tvPaidBy);
            tvReservationId = FindViewById<TextView>(Resource.Id.tvReservationId);
            tvNameOnCard = FindViewById<TextView>(Resource.Id.tvCardholderName);
            tvCardNumber = FindViewById<TextView>(Resource.Id.tvMasderCardNumber);
            

            // The caller must put the whole serialised record under "Detail"; every value shown
            // below is read from this object.
            info = JsonConvert.DeserializeObject<cTransactionRecord>(Intent.GetStringExtra("Detail"));

            mRecyclerView = FindViewById<RecyclerView>(Resource.Id.rvClaimList);


            
            mReservations = new MyList<cReservationForSum>(info.InspectionRecord);



            // The amount formats have a literal "RM " prefix and two decimals, so 1234.5 shows as
            // "RM 1234.50" and 0 as "RM 0.00". The subtotal view is filled from GrandTotal.
            RunOnUiThread(() =>           tvSubTotal.Text = info.GrandTotal.ToString("RM ####0.00"));
            RunOnUiThread(() =>           tvGst.Text = info.GST.ToString("RM ####0.00"));
            RunOnUiThread(() =>           tvTotal.Text = info.Total.ToString("RM ####0.00"));
            RunOnUiThread(() =>           tvPeocessingFees.Text = info.ProcessingFees.ToString("RM ####0.00"));

            toolbar.NavigationIcon = iconHome;

            RunOnUiThread(() =>
            {
                // The label is built at run time, for example the localised GST text followed by "
                // (6%)" when Settings.GSTRate is 6.
                FindViewById<TextView>(Resource.Id.textView33).Text = string.Format("{0} ({1}%)", Resources.GetString(Resource.String.UI_GST), Settings.GSTRate);
                tvReservationId.Text = info.RerservationNo;

                // The FPX type is found by taking the list entry whose ListValue is "FPX" and
                // comparing its ListId with PaymentType. Any other type is shown as a card
                // payment.
                if (info.PaymentType == GlobalVariable.lPaymentType.Where(x => x.ListValue == "FPX").FirstOrDefault().ListId)
                {
                    // Only one detail section stays visible. FPX shows the transaction time, bank
                    // branch, seller order number and FPX id taken from FPXRespond.
                    FindViewById<LinearLayout>(Resource.Id.DisplayReceipt_PaymentMethodLayout).Visibility = Android.Views.ViewStates.Visible;
                    FindViewById<LinearLayout>(Resource.Id.DisplayReceipt_CardTypeLayout).Visibility = Android.Views.ViewStates.Gone;
                  

                    tvPaidby.Text = "FPX Online Banking";
                    FindViewById<TextView>(Resource.Id.tvFPX_TXNDatetime).Text = info.FPXRespond.fpx_fpxTxnTime.ToString("dd MMM yyyy HH:mm:ss");
                    FindViewById<TextView>(Resource.Id.tvFPX_BankBranch).Text = info.FPXRespond.fpx_buyerBankBranch;
                    FindViewById<TextView>(Resource.Id.tvFPX_SellerOrderNo).Text = info.FPXRespond.fpx_sellerOrderNo;
                    FindViewById<TextView>(Resource.Id.tvFPX_ID).Text = info.FPXRespond.fpx_fpxTxnId;
                }
                else
                {
                    FindViewById<LinearLayout>(Resource.Id.DisplayReceipt_PaymentMethodLayout).Visibility = Android.Views.ViewStates.Gone;
                    FindViewById<LinearLayout>(Resource.Id.DisplayReceipt_CardTypeLayout).Visibility = Android.Views.ViewStates.Visible;
                    tvPaidby.Text = info.cardType.ToString();

                    tvNameOnCard.Text = info.CardHolderName;
                    tvCardNumber.Text = info.MaskedCardNumber;
                }
            });



            // The list is given the same adapter that the RecyclerView uses, and a vertical
            // LinearLayoutManager stacks the reservation rows.
            mAdapter = new ReceiptApadterNoSwap(mReservations, mRecyclerView);
            mReservations.Adapter = mAdapter;
            mRecyclerView.SetAdapter(mAdapter);
            mRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
        }

        private void navigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            Intent mainMenuIntent = new Intent(this, typeof(MainActivity));
            this.StartActivity(mainMenuIntent);
            FinishAffinity();
        }

        /// <summary>
        /// Back behaves like the home button. FinishAffinity runs after MainActivity is started, so
        /// the user lands on the main menu rather than on earlier payment screens.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent mainMenuIntent = new Intent(this, typeof(MainActivity));
            this.StartActivity(mainMenuIntent);
            FinishAffinity();
        }

    }
}
