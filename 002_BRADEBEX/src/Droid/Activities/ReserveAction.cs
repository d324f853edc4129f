/*
 * Shows the vehicles reserved in one transaction and lets the user add, view, delete and pay for
 * them while a countdown runs. ReserveAction keeps the rows in a MyList that tells the
 * RecyclerView adapter when items change, and keeps the running totals in txInformation. Vehicles
 * come back from RequestVecInfo through OnActivityResult, and deletions are sent to the server on
 * a pool thread before the list and totals change on the UI thread. The System.Timers.Timer
 * compares the clock with GlobalVariable.TimeToEnd each second; launching another screen pauses it
 * and each returned result pushes the deadline forward. On the first run two showcase hints, on
 * the add and payment buttons, block both buttons until the second is hidden.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Support.V4.Content;
using Android.Content;
using Android.Text.Method;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Github.Amlcurran.Showcaseview.Targets;
using Com.Github.Amlcurran.Showcaseview;
using Com.Tubb.Smrv;
using BRADEBEX.Droid.Fragments;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;
using Android.Content.PM;
using BRADEBEX.Droid.ModelList;
using BRADEBEX.Droid.Models;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;
using Newtonsoft.Json;
using System.Threading;
using Android.Support.V4.View;
using Android.Graphics;
using System.Threading.Tasks;
using Android.Support.V7.App;
using BRADEBEX.Droid.Utility;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_Reserve", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ReserveAction : BaseActivity, IOnShowcaseEventListener
    {
        #region Properties
        /// <summary>
        /// Assigned in initialize, but OnCreate binds the adapter to a separately looked-up
        /// SwipeMenuRecyclerView.
        /// </summary>
        RecyclerView mRecyclerView;
        RecyclerView.Adapter mAdapter;
        /// <summary>
        /// Rows on screen. OnCreate hands it the adapter, so each Add or Remove refreshes the list.
        /// </summary>
        MyList<cReservationForSum> mReservations;
        /// <summary>
        /// Running totals and IDs for the whole transaction. ProcessReturnData replaces them from
        /// each returned vehicle, and deleteReservation recalculates them locally.
        /// </summary>
        cTransactionHeaderInformation txInformation;
        ProgressDialog _progressDialog;
        TextView tvSubTotal;
        TextView tvGst;
        TextView tvTotal;
        TextView tvProcessingFees;
        FloatingActionButton btnAddMore;
        FloatingActionButton fabPayment;
        /// <summary>
        /// While true, the add and payment buttons do nothing, so a tap does not open another
        /// screen under the showcase hint.
        /// </summary>
        bool IsShowcaseShow = false;
        System.Timers.Timer timer;
        int Countsecond;
        TextView CountDownTime;
        /// <summary>
        /// Session length in minutes, from Settings.MobileTimeout. Each time the deadline is reset,
        /// it is set this far from now.
        /// </summary>
        int timeOut;
        DateTime TimeToStop;
        /// <summary>
        /// Set once the one-minute warning is shown, so the timer does not open it again every
        /// second. The warning's button clears it.
        /// </summary>
        bool showAsking = false;
        protected override int LayoutResource => Resource.Layout.Reserve;
        protected override EventHandler<Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs> ToolBarAction => new EventHandler<Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs>(navigationClick);
        /// <summary>
        /// Fee for one vehicle. Deleting a row takes exactly this much off the transaction's
        /// processing fee.
        /// </summary>
        decimal ProcessingFees => (decimal)Settings.ProcessingFee;
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                initialize();
                var mRecyclerView = FindViewById<SwipeMenuRecyclerView>(Resource.Id.mRecyclerView);
                var adapter = new ReceiptApadter(mReservations, mRecyclerView);

                adapter.DeleteClick += DeleteItem;
                adapter.DetailClick += RA_DetailClick;

                mAdapter = adapter;
                this.mReservations.Adapter = mAdapter;
                mRecyclerView.SetAdapter(mAdapter);
                mRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

                txInformation = new cTransactionHeaderInformation();

                // The countdown label sits in the toolbar. initialize has already stored it in
                // CountDownTime.
                FindViewById<TextView>(Resource.Id.tvCountDown).Visibility = Android.Views.ViewStates.Visible;
                CountDownTime.Visibility = Android.Views.ViewStates.Visible;

                timeOut = (int)Settings.MobileTimeout;
                GlobalVariable.TimeToEnd = DateTime.Now.AddMinutes(timeOut);

                Countsecond = timeOut * 60;
                // Ticks once a second but starts stopped. It first runs after a RequestVecInfo
                // result, after declining the terms, or on resume after payment.
                timer = new System.Timers.Timer(1000);
                timer.Elapsed += Timer_Elapsed;
                timer.Stop();
                GlobalVariable.isFromPayment = false;

                FindViewById<TextView>(Resource.Id.textViewSubTotal).Text = string.Format("{0} ({1}%)", Resources.GetString(Resource.String.CheckOut_GST), Settings.GSTRate);


                // With nothing reserved yet, the registered-vehicle bookkeeping is reset and the
                // add screen opens at once. Cancelling it then closes this activity (see
                // OnActivityResult).
                if (mReservations.Count == 0)
                {              
                    GlobalVariable.VecNumberRegisted = new List<string>();
                    GlobalVariable.CurrentPrivateVec = 0;
                    //start riquest vec info
                    Intent intent = new Intent(this, typeof(RequestVecInfo));
                    intent.PutExtra("txInformation", JsonConvert.SerializeObject(txInformation));
                    StartActivityForResult(intent, 0);
                }
            }
            catch(Exception ex)
            {
                // Any failure during setup shows a generic error and closes the screen, so the
                // user never sees a half-built list.
                Toast.MakeText(this, Resource.String.ErrorGeneral , ToastLength.Long).Show();
                this.Finish();
            }

        }

        void initialize()
        {
            this.tvSubTotal = FindViewById<TextView>(Resource.Id.textViewReserveSubTotal);
            this.tvGst = FindViewById<TextView>(Resource.Id.textViewReserveGst);
            this.tvTotal = FindViewById<TextView>(Resource.Id.textViewReserveTotal);
            this.tvProcessingFees = FindViewById<TextView>(Resource.Id.textViewReserveProcessingFees);
            this.mRecyclerView = FindViewById<RecyclerView>(Resource.Id.mRecyclerView);
            this.mReservations = new MyList<cReservationForSum>();
            this.btnAddMore = FindViewById<FloatingActionButton>(Resource.Id.fabAdd);
            this.fabPayment = FindViewById<FloatingActionButton>(Resource.Id.fabPayment);
            this.CountDownTime = toolbar.FindViewById<TextView>(Resource.Id.tvCountDown);
            this._progressDialog = new ProgressDialog(this) { Indeterminate = true };
            this._progressDialog.SetMessage(Resources.GetString(Resource.String.Message_Loading));
            this._progressDialog.SetCancelable(false);

            btnAddMore.Click += BtnAddMore_Click;
            fabPayment.Click += FabPayment_Click;
        }

        private void FabPayment_Click(object sender, EventArgs e)
        {
            if (this.IsShowcaseShow)
                return;
            // The countdown is paused while the terms are read and during payment; declining the
            // terms starts it again.
            timer.Stop();

            TextView textView = new TextView(this);
            textView.SetText(Resource.String.Alert_Message_TAndCShort);
            textView.Gravity = GravityFlags.Left;

            string result;
            var assets = this.Assets;
            // The terms text comes from an app asset chosen by language: TncBM.txt for "ms" and
            // TncEng.txt for every other setting.
            if (Settings.Language == "ms")
            {
                using (StreamReader sr = new StreamReader(assets.Open("TncBM.txt")))
                {
                    result = sr.ReadToEnd();
                }
            }
            else
            {
                using (StreamReader sr = new StreamReader(assets.Open("TncEng.txt")))
                {
                    result = sr.ReadToEnd();
                }
            }

            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.Alert_Title_TAndC)
                .SetMessage(result)
                .SetPositiveButton(Resource.String.General_Button_Agree, (a, b) =>
                {
                   
                    // On agreeing, the transaction IDs, rows and amounts in txInformation are
                    // serialised for CreditCardPayment. StartActivity is used rather than a result
                    // request, so the timer stays stopped until OnResume sees
                    // GlobalVariable.isFromPayment.
                    var createTx = new cTransactionRecord();
                    createTx.txId = txInformation.TxId; 
                    createTx.RerservationNo = txInformation.RerservationNo;
                    createTx.InspectionRecord = mReservations.toList();
                    createTx.Total = (double)txInformation.TotalAmount;
                    createTx.GST = (double)txInformation.GSTAmount;
                    createTx.GrandTotal = (double)txInformation.InspectionAmount;
                    createTx.ProcessingFees = (double)txInformation.ProcessingFee;

                    Intent intent = new Intent(this, typeof(CreditCardPayment));
                    intent.PutExtra("PaymentDetail", JsonConvert.SerializeObject(createTx));
                    StartActivity(intent);

                })
                .SetNegativeButton(Resource.String.General_Button_Disagree, (a, b) =>
                {
                    timer.Start();
                });
            builder.Show();
        }

        private void BtnAddMore_Click(object sender, EventArgs e)
        {
            if (this.IsShowcaseShow)
                return;
            // Stopped here and again in the StartActivityForResult override. OnActivityResult
            // restarts it with a fresh deadline.
            timer.Stop();

            //start riquest vec info
            Intent intent = new Intent(this, typeof(RequestVecInfo));
            intent.PutExtra("txInformation", JsonConvert.SerializeObject(txInformation));

            StartActivityForResult(intent, 0);
        }
        void RA_DetailClick(object sender, int position)
        {
            // Opens the detail dialog for the tapped row, built from the row's toDisplayList().
            var transaction = FragmentManager.BeginTransaction();

            // Remove fragment else it will crash as it is already added to backstack
            Android.App.Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
            {
                transaction.Remove(prev);
            }

            // Back stack entry lets the back key dismiss the detail dialog.
            transaction.AddToBackStack(null);

            //passing item
            InsoectionDetailsFragment fragment = new InsoectionDetailsFragment(mReservations[position].toDisplayList(), this);
            fragment.Show(transaction, "dialog");
        }
        void navigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            // Toolbar navigation asks for confirmation, then closes through Finish, which also
            // closes the timer.
            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.Alert_Title_Warning)
                .SetMessage(Resource.String.Alert_Delete_VEC)
                .SetPositiveButton(Resource.String.General_Button_Confirm, (a, b) =>
                {
                    Finish();
                })
                .SetNegativeButton(Resource.String.General_Button_Cancel, (a, b) =>
                {

                });
            builder.Create().Show();
        }

        public void DeleteItem(object sender, int position)
        {
            var builder = new AlertDialog.Builder(this);
            // The item is captured now, before the dialog opens. deleteReservation then receives
            // the object itself and can find its current index later.
            var itemTobeDelete = mReservations[position];
            builder.SetTitle(Resource.String.Alert_Title_Warning)
                .SetMessage(Resource.String.Alert_Delete_VEC)
                .SetPositiveButton(Resource.String.General_Button_Confirm, (a, b) =>
                {
                    // Removing the only row goes through OnBackPressed, which asks a second time
                    // and then leaves the screen instead of calling the server. Otherwise the
                    // delete runs on a pool thread because it blocks on the network call.
                    if (mReservations.Count == 1)
                        OnBackPressed();
                    else
                        System.Threading.ThreadPool.QueueUserWorkItem(o => deleteReservation(itemTobeDelete, position));

                })
                .SetNegativeButton(Resource.String.General_Button_Cancel, (a, b) =>
                {

                });
            builder.Create().Show();
        }
        void deleteReservation(cReservationForSum itemToBeDelete, int position)
        {
            LocalWeb webData = new LocalWeb(GlobalVariable.Token.AccessToken);
            // New totals are calculated here, before the request, and sent to the server. Example:
            // inspections 150 with a row whose inspections sum to 50 gives 100. A fee of 10 with a
            // per-vehicle fee of 5 gives 5. If IsProcessingFeesIncluded(5) returns 5 and GSTRate
            // is 6, GST = (100 + 5) × 0.06 = 6.30 and the total is 111.30.
            var InspectionAmount = txInformation.InspectionAmount - itemToBeDelete.basicdata.TxReservationDetail.ReservationInspections.Sum(x => x.InspectionPrice);
            var ProcessingFee = txInformation.ProcessingFee - ProcessingFees;
            var GSTAmount = (decimal)((double)(InspectionAmount + GlobalVariable.IsProcessingFeesIncluded(ProcessingFee)) * (Settings.GSTRate / 100));

            var TotalAmount = InspectionAmount + ProcessingFee + GSTAmount;

            //input data to api
            try
            {
                RunOnUiThread(() => _progressDialog.Show());

                // Premier amount and rate have the row's values subtracted, and the quantity is
                // the row's own quantity minus one. Empty registration or chassis numbers are sent
                // as null.
                cTxReservationDetail_DeleteInput sentData = new cTxReservationDetail_DeleteInput()
                {
                    TxId = txInformation.TxId,
                    RegistrationNo = string.IsNullOrEmpty(itemToBeDelete.basicdata.TxReservationDetail.RegistrationNo) ? null : itemToBeDelete.basicdata.TxReservationDetail.RegistrationNo,
                    ChassisNo = string.IsNullOrEmpty(itemToBeDelete.basicdata.TxReservationDetail.ChassisNo) ? null : itemToBeDelete.basicdata.TxReservationDetail.ChassisNo,
                    PremierAmount = txInformation.PremierAmount - itemToBeDelete.basicdata.PremierAmount,
                    PremierRate = txInformation.PremierRate - itemToBeDelete.basicdata.PremierRate,
                    PremierQty = (short)(itemToBeDelete.basicdata.PremierQty - 1),
                    InspectionAmount = InspectionAmount,
                    ProcessingFee = ProcessingFee,
                    GSTAmount = GSTAmount,
                    TotalAmount = TotalAmount,
                };
                // Every space is removed, so "ABC 123" becomes "ABC123". Trim then affects only
                // other whitespace.
                sentData.RegistrationNo = sentData.RegistrationNo?.Replace(" ","");
                sentData.RegistrationNo = sentData.RegistrationNo?.Trim();

                // Reading Result blocks this pool thread until the request completes. If it fails,
                // the catch below reports a connection error.
                Task<cTxRespond> respond = webData.DeleteTransaction(sentData);

                RunOnUiThread(() => _progressDialog.Hide());
                if (respond.Result.IsSuccess)
                {
                    RunOnUiThread(() =>
                    {
                        // The row is looked up again, since another add or remove may have moved it
                        // since the delete was confirmed.
                        mReservations.Remove(mReservations.toList().IndexOf(itemToBeDelete));

                        // The local totals and labels change only after the server accepts the
                        // delete, so a failed request leaves the screen unchanged.
                        txInformation.InspectionAmount = InspectionAmount;
                        txInformation.ProcessingFee = ProcessingFee;
                        txInformation.GSTAmount = GSTAmount;
                        txInformation.TotalAmount = TotalAmount;

                        // "RM " is a literal prefix and at least one integer digit is kept, so 0
                        // shows as "RM 0.00" and 1234.5 as "RM 1234.50".
                        tvProcessingFees.Text = txInformation.ProcessingFee.ToString("RM ####0.00");
                        tvSubTotal.Text = txInformation.InspectionAmount.ToString("RM ####0.00");
                        tvGst.Text = txInformation.GSTAmount.ToString("RM ####0.00");
                        tvTotal.Text = txInformation.TotalAmount.ToString("RM ####0.00");

                        Toast.MakeText(this, $"{itemToBeDelete.basicdata.TxReservationDetail.RegistrationNo} deleted.", ToastLength.Long).Show();
                    });

                    //remove from registered VEC
                    GlobalVariable.VecNumberRegisted.Remove(itemToBeDelete.basicdata.TxReservationDetail.RegistrationNo);
                    if (itemToBeDelete.basicdata.TxReservationDetail.VehicleCategoryId == GlobalVariable.lCategory.Find(x => x.ListValue == "P").ListId)
                        GlobalVariable.CurrentPrivateVec--;
                }
                else
                    RunOnUiThread(() => Toast.MakeText(this, respond.Result.ErrMessage, ToastLength.Long).Show());

            }
            catch (Exception e)
            {
                Log.Error(nameof(ReserveAction), e.Message);
                RunOnUiThread(() => Toast.MakeText(this, Resource.String.Err_ServerConnection, ToastLength.Long).Show());
            }

        }

        //to get value from back reserve
        void ProcessReturnData(string data)
        {
            // Everything runs on the UI thread because it touches views and the adapter, even
            // though the caller queues it on the pool.
            RunOnUiThread(() =>
            {
                _progressDialog.Show();

                cReservationForSum itemReceived = new cReservationForSum();
                itemReceived = JsonConvert.DeserializeObject<cReservationForSum>(data);

                // The private-vehicle counter goes up only for the category whose ListValue is
                // "P". Find returning no match would throw here.
                if(itemReceived.basicdata.TxReservationDetail.VehicleCategoryId == GlobalVariable.lCategory.Find(x=>x.ListValue == "P").ListId)
                    GlobalVariable.CurrentPrivateVec++;

                GlobalVariable.VecNumberRegisted.Add(itemReceived.basicdata.TxReservationDetail.RegistrationNo);

                mReservations.Add(itemReceived);

                // Totals are replaced, not added to, so the amounts in the returned item are taken
                // as the totals for the whole transaction.
                txInformation.TxId = itemReceived.basicdata.TxId;
                txInformation.RerservationNo = itemReceived.ReservationNo;
                txInformation.GSTAmount = itemReceived.basicdata.GSTAmount;
                txInformation.TotalAmount = itemReceived.basicdata.TotalAmount;
                txInformation.ProcessingFee = itemReceived.basicdata.ProcessingFee;
                txInformation.InspectionAmount = itemReceived.basicdata.InspectionAmount;

                // Same output as "RM ####0.00" for ordinary amounts, for example 85 shows as "RM
                // 85.00".
                tvSubTotal.Text = txInformation.InspectionAmount.ToString("RM 0.00");
                tvGst.Text = txInformation.GSTAmount.ToString("RM ####0.00");
                tvProcessingFees.Text = txInformation.ProcessingFee.ToString("RM ####0.00");
                tvTotal.Text = txInformation.TotalAmount.ToString("RM ####0.00");

                _progressDialog.Hide();
            });
        }

        void Instruction()
        {
            try
            {
                // Shows the first hint, on the add button, when IsFirstTime is the string "true".
                // Hiding it triggers the second hint in OnShowcaseViewHide. Any error is ignored
                // so the hint never stops the screen.
                if (Settings.IsFirstTime == "true")
                {
                    var target = new ViewTarget(Resource.Id.fabAdd, this);
                    var showcaseView = new ShowcaseView.Builder(this)
                    .SetTarget(target)
                    .SetContentTitle(Resource.String.Showcase_Title_Add_VEC)
                    .SetContentText(Resource.String.Showcase_Content_Add_VEC)
                    .SetShowcaseEventListener(this)
                    .HideOnTouchOutside()
                    .Build();

                    showcaseView.SetStyle(Resource.Style.CustomShowcaseTheme);
                    showcaseView.HideButton();

                    IsShowcaseShow = true;
                    showcaseView.Show();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Sends the transaction ID to the timeout endpoint. The returned value is not read, and
        /// errors are only logged.
        /// </summary>
        public void Timeout()
        {
            try
            {
                LocalWeb webData = new LocalWeb(GlobalVariable.Token.AccessToken);

                cReservationTimeoutInput input = new cReservationTimeoutInput()
                {
                    TxId = txInformation.TxId.ToString(),
                };
                webData.ReservationTimeout(input);
            }
            catch (Exception e)
            {
                Log.Error(nameof(Timeout) + "()" ,e.Message);
            }
        }

        /// <summary>
        /// Each read builds a new dialog, so every call to Show opens a separate instance.
        /// </summary>
        public AppCompatDialog TimeOutAlert
        {
            get
            {
                var builder = new AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.Alert_Title_Notice)
                    .SetMessage(Resource.String.Alert_Content_Timeout)
                    .SetNegativeButton(Resource.String.General_Button_Close, (a, b) =>
                    {
                    });
                var dialog = builder.Create();
                return dialog;
            }
        }

        /// <summary>
        /// Runs on a timer thread, so UI work is posted with RunOnUiThread. Seconds left are always
        /// measured against GlobalVariable.TimeToEnd, so a deadline moved by the warning dialog or
        /// OnActivityResult takes effect on the next tick.
        /// </summary>
        void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            var secondsLeft = (int)GlobalVariable.TimeToEnd.Subtract(DateTime.Now).TotalSeconds;

            // At or past the deadline, the notice is shown, the timer stops, and the activity
            // finishes with Canceled.
            if (secondsLeft <= 0)
            {
                RunOnUiThread(() => TimeOutAlert.Show());
                timer.Stop();
                Intent intent = new Intent(this, typeof(MainActivity));
                SetResult(Result.Canceled, intent);

                this.Finish();

            }

            // Under a minute left, the warning opens once. Its button moves the deadline another
            // timeOut minutes ahead and clears showAsking.
            if(secondsLeft < 60)
            {
                if(!showAsking)
                RunOnUiThread(() => BeforeTimeoutAlert.Show());
                showAsking = true;
            }

            RunOnUiThread(() => CountDownTime.Text = toTimeerString(secondsLeft));
        }

        /// <summary>
        /// Formats only minutes and seconds. 125 gives "02:05", and 3725 also gives "02:05" because
        /// the hour is not shown.
        /// </summary>
        string toTimeerString(int seconds)
            => TimeSpan.FromSeconds(seconds).ToString(@"mm\:ss");
        public override void Finish()
        {
            // Closing the timer stops further ticks from touching views after the activity ends.
            timer.Close();
            base.Finish();

        }
        public override void StartActivityForResult(Intent intent, int requestCode)
        {
            // Every launch for a result pauses the countdown, including the one from OnCreate, so
            // time spent on the vehicle screen is not counted.
            timer.Stop();
            base.StartActivityForResult(intent, requestCode);
        }
        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Any return, even a cancel, restarts the countdown from a full timeOut minutes.
            Countsecond = timeOut * 60;
            GlobalVariable.TimeToEnd = DateTime.Now.AddMinutes(timeOut);
            timer.Start();
            if (resultCode == Result.Ok)
            {
                //process string and show
                //create object and add into repective list
                System.Threading.ThreadPool.QueueUserWorkItem(o => ProcessReturnData(data.GetStringExtra("reservation")));
            }
            else
            {
                // A cancel with no rows means the first vehicle was never added, so the screen
                // closes.
                if(mReservations.Count == 0 && resultCode == Result.Canceled)
                    Finish();
            }
        
        }
        public override void OnBackPressed()
        {
            // Back needs confirmation, since leaving drops the reservations listed here.
            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.Alert_Title_Warning)
                .SetMessage(Resource.String.Alert_Delete_VEC)
                .SetPositiveButton(Resource.String.General_Button_Confirm, (a, b) =>
                {
                    base.OnBackPressed();
                })
                .SetNegativeButton(Resource.String.General_Button_Cancel, (a, b) =>
                {

                });
            builder.Create().Show();
        }
        /// <summary>
        /// The only button moves the deadline forward rather than closing the session. Like
        /// TimeOutAlert, each read creates a new dialog.
        /// </summary>
        public AppCompatDialog BeforeTimeoutAlert
        {
            get
            {
                var builder = new AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.Alert_Title_Notice)
                    .SetMessage(Resource.String.Alert_Content_Timeout_Option)
                    .SetPositiveButton(Resource.String.General_Button_Close, (a, b) =>
                    {
                        GlobalVariable.TimeToEnd = DateTime.Now.AddMinutes(timeOut);
                        showAsking = false;
                    });
                var dialog = builder.Create();
                return dialog;
            }
        }

        protected override void OnResume()
        {
            // Restarts the countdown only on return from payment, and clears the flag so later
            // resumes do not start it again.
            if (GlobalVariable.isFromPayment)
            {
                GlobalVariable.isFromPayment = false;
                timer.Start();
            }

            base.OnResume();
        }
        #region interface
        public void OnHidePrompt(MotionEvent p0, bool p1)
        {
        }
        public void OnShowcaseViewDidHide(ShowcaseView p0)
        {
        }
        /// <summary>
        /// The payment hint is marked by giving it the fabPayment ID, so hiding it clears
        /// IsShowcaseShow. Hiding any other hint records that the first run is done and opens the
        /// payment hint.
        /// </summary>
        public void OnShowcaseViewHide(ShowcaseView p0)
        {
            if (p0.Id == Resource.Id.fabPayment)
                IsShowcaseShow = false;
            else
            {
                Settings.IsFirstTime = "false";

                //Instruction fab payment
                try
                {
                    var target = new ViewTarget(Resource.Id.fabPayment, this);
                    var showcaseView = new ShowcaseView.Builder(this)
                    .SetTarget(target)
                    .SetContentTitle(Resource.String.Showcase_Title_Payment)
                    .SetContentText(Resource.String.Showcase_Content_Payment)
                    .SetShowcaseEventListener(this)
                    .HideOnTouchOutside()
                    .Build();

                    showcaseView.Id = Resource.Id.fabPayment;

                    showcaseView.SetStyle(Resource.Style.CustomShowcaseTheme);
                    showcaseView.HideButton();

                    showcaseView.Show();
                }
                catch
                {
                }
            }
        }

        public void OnShowcaseViewShow(ShowcaseView p0)
        {
        }
        #endregion
    }

    /// <summary>
    /// Wraps a List&lt;T&gt; and tells an attached RecyclerView adapter about changes made through
    /// Add and both Remove overloads. The indexer setter and changes made through toList() do not
    /// notify the adapter.
    /// </summary>
    public class MyList<T>
    {
        List<T> mItems;
        RecyclerView.Adapter mAdapter;

        public MyList() { mItems = new List<T>(); }
        /// <summary>
        /// Uses the given list itself as storage, so the caller and this wrapper share the same
        /// items.
        /// </summary>
        public MyList(List<T> item) { mItems = item; }

        /// <summary>
        /// Returns the inner list itself, not a copy. deleteReservation uses it for IndexOf.
        /// </summary>
        public List<T> toList() => mItems;

        public RecyclerView.Adapter Adapter
        {
            get { return mAdapter; }
            set { mAdapter = value; }
        }

        public void Add(T item)
        {
            mItems.Add(item);
            if (Adapter != null)
            {
                Adapter.NotifyDataSetChanged();
            }
        }
        public void OrderBy(object item)
        {
            mItems.OrderByDescending(x => item);
            if (Adapter != null)
            {
                Adapter.NotifyDataSetChanged();
            }
        }
        public void Remove(T item)
        {
            mItems.Remove(item);
            if (Adapter != null)
            {
                Adapter.NotifyItemRangeRemoved(0, mItems.Count);
            }
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException when the position is outside 0..Count-1, for example
        /// when IndexOf returned -1.
        /// </summary>
        public void Remove(int position)
        {
            mItems.RemoveAt(position);
            if (Adapter != null)
            {
                Adapter.NotifyDataSetChanged();
            }
        }

        public T this[int index]
        {
            get { return mItems[index]; }
            set { mItems[index] = value; }
        }

        public int Count => mItems.Count;

    }
}
