/*
 * Shows the detail of one payment transaction passed in as JSON. OnCreate parses the txInfo extra
 * and queues SetData on the thread pool, which fetches the detail through LocalWeb and posts every
 * view change back with RunOnUiThread. Taps on list items go either to eventView, which fetches
 * one reservation on its own thread and opens ReservationDetailActivity, or to eventShare. The
 * menu shares a fixed link or queues a tax-invoice PDF with the system DownloadManager. SetData,
 * eventView and the download all read the parsed txInfo, so OnCreate has to set it before any of
 * them run.
 */
using System;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Elretia.Iconics.Context;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid.Helpers;
using Elretia.Iconics;
using Elretia.Iconics.Typeface;
using Elretia.Typeface;
using Newtonsoft.Json;
namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_TransactionHistoryDetail", 
        NoHistory = false, 
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TransactionHistoryDetail : BaseActivity,Android.Webkit.IDownloadListener
    {
        RecyclerView mRecyclerView;
        RecyclerView.LayoutManager mLayoutManager;
        RecyclerView.Adapter mAdapter;
        /// <summary>
        /// The adapter is built from this same list, so the position eventView receives indexes it
        /// directly.
        /// </summary>
        MyList<Api_TxReservation_HistoryDetail> mReservations;

        TextView tvSubTotal;
        TextView tvGst;
        TextView tvTotal;
        /// <summary>
        /// Subtotal, GST, total and processing-fee views, filled by SetData on the UI thread.
        /// </summary>
        TextView tvPeocessingFees;

        /// <summary>
        /// Set only by eventView and null until the first view tap. The dialog's cancel handler
        /// aborts it.
        /// </summary>
        Thread tGetInspectionDetail;

        ISharedPreferences preferenceManager;
        long downloadReference;

        /// <summary>
        /// One dialog shared by SetData and GetInspectionDetail. Each shows it when its fetch
        /// starts and hides it when the fetch returns.
        /// </summary>
        ProgressDialog _progressDialog;
        /// <summary>
        /// Starts as an empty object and is replaced with the fetched detail in SetData, where the
        /// total lambdas read it.
        /// </summary>
        Api_TxReservation_History info;

        string sTXInfo;
        /// <summary>
        /// Parsed from the txInfo extra in OnCreate. Its TxId and ReservationNo feed the detail
        /// fetch, the inspection request and the invoice URL.
        /// </summary>
        TransactionHistoryResult txInfo;
        private DownloadManager downloadManager=null;


        protected override int LayoutResource
        {
            get
            {
                return Resource.Layout.activity_transaction_detail;
            }
        }
        /// <summary>
        /// Builds a new 24 dp black download icon on every read, with nothing cached.
        /// </summary>
        Drawable iconDownload
        {
            get
            {
                return new IconicsDrawable(this)
                .InvokeIcon(FontAwesome.Icon.FawDownload)
                .Color(Android.Graphics.Color.Black)
                .SizeDp(24);
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _progressDialog = new ProgressDialog(this)
            {
                Indeterminate = true
            };

            _progressDialog.SetMessage(Resources.GetString(Resource.String.msg_loading));
            // The dialog cannot be cancelled while the views are set up. The end of OnCreate makes
            // it cancelable.
            _progressDialog.SetCancelable(false);


            info = new Api_TxReservation_History();

            // The inspection section of this layout is hidden here.
            FindViewById<LinearLayout>(Resource.Id.layout_inspection_lay).Visibility = Android.Views.ViewStates.Gone;

            tvTotal = FindViewById<TextView>(Resource.Id.tvTotalValLay);
            tvSubTotal = FindViewById<TextView>(Resource.Id.tvSubTotalValLay);
            tvGst = FindViewById<TextView>(Resource.Id.tvGstValLay);
            tvPeocessingFees = FindViewById<TextView>(Resource.Id.tvPaymentGatewayFeeValLay);

            sTXInfo = Intent.GetStringExtra("txInfo");
            // The screen depends on the caller passing a txInfo extra that holds a serialized
            // TransactionHistoryResult.
            txInfo = JsonConvert.DeserializeObject<TransactionHistoryResult>(sTXInfo);

            // The fetch runs on a pool thread, so OnCreate returns at once. The lambda reads
            // txInfo.TxId when the work item runs.
            ThreadPool.QueueUserWorkItem(o => SetData(txInfo.TxId));

            // From here the back key can close the dialog but a touch outside it cannot.
            // Cancelling aborts only tGetInspectionDetail, not the SetData work item.
            _progressDialog.SetCancelable(true);
            _progressDialog.SetCanceledOnTouchOutside(false);
            _progressDialog.CancelEvent += _progressDialog_CancelEvent;
        }

        private void _progressDialog_CancelEvent(object sender, EventArgs e)
        {
            // The null check covers a cancel that comes before any item was tapped.
            if (tGetInspectionDetail != null)
                tGetInspectionDetail.Abort();
        }
        /// <summary>
        /// Fetches the transaction detail and fills the totals and the list. On any exception the
        /// user sees the failure message as the spinner closes.
        /// </summary>
        void SetData(int txid)
        {

            // Posted to the UI thread because SetData runs on a pool thread.
            RunOnUiThread(()=> _progressDialog.Show());

            // Each call builds its own LocalWeb with the access token current at that moment.
            LocalWeb web = new LocalWeb(GlobalVariable.Token.AccessToken);
            try
            {

                var result = web.FetchTransactionHistoryDetail(txid);
                // Only a completed call with a non-null Result fills the screen. An incomplete or
                // empty result shows the same failure toast as an exception.
                if (result.IsCompleted && result.Result!=null)
                {
                    
                    mRecyclerView = FindViewById<RecyclerView>(Resource.Id.transaction_recyclerView);
                    mReservations = new MyList<Api_TxReservation_HistoryDetail>(result.Result.ReservationDetails);
                    info = result.Result;

                    // The subtotal is summed here from every inspection price across all
                    // reservation details, while GST, total and fee come straight from the fetched
                    // result. Example: details with inspections priced 50 and 30 + 20 give 100,
                    // shown as "RM 100.00". The format has no group separators, so 1234.5 shows as
                    // "RM 1234.50".
                    RunOnUiThread(()=>  tvSubTotal.Text = info.ReservationDetails.Sum(x => x.ReservationInspections.Sum(c => c.InspectionPrice)).ToString("RM ####0.00"));
                    RunOnUiThread(()=>  tvGst.Text = info.GSTAmount.ToString("RM ####0.00"));
                    RunOnUiThread(()=>  tvTotal.Text = info.TotalAmount.ToString("RM ####0.00"));
                    RunOnUiThread(()=>  tvPeocessingFees.Text = info.ProcessingFee.ToString("RM ####0.00"));
                    // The label appends the rate, so a GSTRate of 6 shows the lb_gst text followed
                    // by " (6%)".
                    RunOnUiThread(()=>  FindViewById<TextView>(Resource.Id.tvGstLabelColonLay).Text = string.Format("{0} ({1}%)", Resources.GetString(Resource.String.lb_gst), info.GSTRate));


                    // The adapter is created and attached on the UI thread. Its up-click goes to
                    // eventView and its down-click to eventShare.
                    RunOnUiThread(()=>       
                        {
                            var adapter = new TransactionDetailAdapter(mReservations, mRecyclerView);
                            adapter.ItemClickUp += eventView;
                            adapter.ItemClickDown += eventShare;
                            mAdapter = adapter;
                            mReservations.Adapter = mAdapter;
                            mRecyclerView.SetAdapter(mAdapter);

                            mRecyclerView.SetLayoutManager(new LinearLayoutManager (this));

                        });
                }
                else
                {
                    RunOnUiThread(()=> Toast.MakeText(this,Resource.String.failGetDetailMsg,ToastLength.Long).Show());
                }

            }
            catch (Exception)
            {
                RunOnUiThread(()=> Toast.MakeText(this,Resource.String.failGetDetailMsg,ToastLength.Long).Show());
            }
            finally
            {
            	// Runs on every path, including an exception, so the dialog never stays
            	// stuck open.
            	RunOnUiThread(()=>_progressDialog.Hide());
            }

        }

        /// <summary>
        /// The item index is ignored. Every item shares the same fixed link as plain text through a
        /// chooser, the same as the menu's share action.
        /// </summary>
        private void eventShare(object sender, int e)
        {
            string link = "http://www.vehicleinspection.example/en/index.html";

            Intent share = new Intent(Intent.ActionSend);
            share.SetType("text/plain");
            share.PutExtra(Intent.ExtraSubject, "link");
            share.PutExtra(Intent.ExtraText, link);
            this.StartActivity(Intent.CreateChooser(share, Resources.GetString(Resource.String.share_using)));
        }

        private void eventView(object sender, int e)
        {
            // e is the row position from the adapter, and the request pairs the transaction's TxId
            // with that row's TxDetailId.
            UpcommingInspectionInput param = new UpcommingInspectionInput()
            {
                TxId = txInfo.TxId,
                TxDetailId = mReservations[e].TxDetailId
            };

            // A dedicated thread, kept in the field so the progress dialog's cancel can abort it.
            tGetInspectionDetail = new Thread(()=> GetInspectionDetail(param));
            tGetInspectionDetail.Start();
        }

        void GetInspectionDetail(UpcommingInspectionInput param)
        {
            RunOnUiThread(()=> _progressDialog.Show());

            LocalWeb localWeb = new LocalWeb(GlobalVariable.Token.AccessToken);

            var result = localWeb.GetUpcommingDetails(param);
            // The dialog closes as soon as the call returns, before the result is checked.
            RunOnUiThread(()=>_progressDialog.Hide());

            // An incomplete result ends here with no message. A completed one with a null
            // reservation shows the failure toast.
            if(result.IsCompleted)
            {
                Intent intent = new Intent(this,typeof(ReservationDetailActivity));

                var reservation = result.Result;

                if(reservation == null)
                {
                    RunOnUiThread(()=>Toast.MakeText(this,Resource.String.failGetDetailMsg,ToastLength.Long).Show());
                    return;
                }

                // The reservation is handed to ReservationDetailActivity as JSON under the
                // ReservationInfo key.
                string reservationInfo = JsonConvert.SerializeObject(reservation);

                intent.PutExtra("ReservationInfo",reservationInfo);
                StartActivity(intent);

            }

        }

        void CreateToolbarItem()
        {
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.main_transaction, menu);
            // Returning true makes the inflated main_transaction menu appear.
            return true;
        }

        protected override void AttachBaseContext(Context @base)
        {
            // Wraps the base context with IconicsContextWrapper before the activity uses it.
            base.AttachBaseContext(IconicsContextWrapper.Wrap(@base));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_share:

                    {
                        string link = "http://www.vehicleinspection.example/en/index.html";

                        Intent share = new Intent(Intent.ActionSend);
                        share.SetType("text/plain");
                        share.PutExtra(Intent.ExtraSubject, "link");
                        share.PutExtra(Intent.ExtraText, link);
                        this.StartActivity(Intent.CreateChooser(share, Resources.GetString(Resource.String.share_using)));
                    }
                    break;
                    case Resource.Id.menuTHDDownload:
                    {
                        CRC16Generator generator = new CRC16Generator();
                        // The checksum covers "ReservationNo$TxId#0", so ReservationNo R1 and TxId
                        // 42 give "R1$42#0". The same constant 0 also goes into the URL path.
                        ushort checksum = generator.ComputeChecksum(string.Format("{0}${1}#{2}", 
                                txInfo.ReservationNo, 
                                txInfo.TxId,
                                0));


                        // A process-wide setting for System.Net requests that accepts a
                        // certificate only when there are no SSL policy errors.
                        System.Net.ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(callbackcert);  
                        // After LocalWeb.ip and the print path, the segments are TxId, 0,
                        // ReservationNo and the checksum in decimal, so the example above ends in
                        // 42/0/R1 followed by the checksum.
                        var uri=Android.Net.Uri.Parse(string.Format("{0}/print/downloadtaxinvoice/{1}/{2}/{3}/{4}",
                            LocalWeb.ip,
                            txInfo.TxId,
                            0.ToString("0"),
                            txInfo.ReservationNo,
                            checksum));

                        // With TxId 42 the file is saved as TaxInvoice-42.pdf.
                        string fileName= string.Format("TaxInvoice-{0}.pdf",txInfo.TxId);

                        // Without the permission this tap only asks for it and downloads nothing.
                        // The user has to choose Download again after granting.
                        if(haveStoragePermission())
                        {
                            DownloadManager.Request request = new DownloadManager.Request(uri);
                            request.AllowScanningByMediaScanner();
                            request.SetTitle("myDorlavo");
                            // The system notification appears only once the download completes.
                            request.SetNotificationVisibility(Android.App.DownloadVisibility.VisibleNotifyOnlyCompletion);

                            String destination = Android.OS.Environment.DirectoryDownloads;
                            request.SetDestinationInExternalPublicDir(destination,fileName);
                            DownloadManager manager = (DownloadManager)GetSystemService(Context.DownloadService);
                            // Enqueue hands the download to the system service, which runs it
                            // outside this activity.
                            manager.Enqueue(request);

              

                        }

                    }
                break;
        }

        // Every item, handled or not, still goes to the base implementation.
        return base.OnOptionsItemSelected(item);
    }

        /// <summary>
        /// Returns true when writing to external storage is allowed now. On API 23 and up, a
        /// missing grant starts an asynchronous request with request code 1 and returns false at
        /// once, so the result never reflects the user's choice in that dialog.
        /// </summary>
        public bool haveStoragePermission ()
        {
            if(Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage)== Android.Content.PM.Permission.Granted)
                {
                    return true;
                }
                else
                {
                    ActivityCompat.RequestPermissions(this, new String[] {Android.Manifest.Permission.WriteExternalStorage}, 1);
                    return false;
                }
            }
            else
            { //permission is automatically granted on sdk<23 upon installation
                return true;
            }
        }

        bool callbackcert (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)  
        {  
            // Accepts the server certificate only when validation reported no policy errors at
            // all.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Android.Webkit download callback. The URL is queued to the public Downloads folder under
        /// the fixed name "download", and the user agent, content disposition, MIME type and length
        /// go unused.
        /// </summary>
        public void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
        {
            DownloadManager.Request request = new DownloadManager.Request(Android.Net.Uri.Parse(url));
            request.AllowScanningByMediaScanner();
            request.SetNotificationVisibility(Android.App.DownloadVisibility.VisibleNotifyOnlyCompletion);

            String destination = Android.OS.Environment.DirectoryDownloads;
            request.SetDestinationInExternalPublicDir(destination, "download");


            DownloadManager manager = (DownloadManager)GetSystemService(Context.DownloadService);
            manager.Enqueue(request);

        }
    }


    /// <summary>
    /// Receives broadcasts that carry a download id, and keeps the reference given at construction.
    /// </summary>
    public class DownloadReceiver : BroadcastReceiver
    {
        long downloadReference;

        // This works when the activity constructs the Broadcast Receiver
        public DownloadReceiver(long reference)
        {
            downloadReference = reference;
        }

        public override void OnReceive(Context context, Android.Content.Intent intent)
        {

            // -1 when the broadcast carries no download id.
            long referenceId = intent.GetLongExtra(DownloadManager.ExtraDownloadId, -1);

            try
            {
                    

            }
            catch (Exception)
            {
            }

        }
    }
}
