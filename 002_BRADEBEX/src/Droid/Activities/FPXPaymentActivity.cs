/*
 * Runs an online bank payment for one reservation inside a WebView, then records the outcome with
 * the backend. OnCreate reads the transaction record from the intent and sets up the WebView. A
 * pool thread then builds an AR request, registers it through PerformFPXPayment, signs it, posts
 * it to the gateway and loads the returned HTML. The page calls back through the JavaScript
 * interface with a name-value collection; PaymentRespond validates it, builds param and hands off
 * to PaymentInformationUpdate, which opens the receipt or returns an error to the caller.
 * AR_Request is set only by FPXPaymentFrom and read by GetStatus, so status queries wait until it
 * exists.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Android.Webkit;
using Android.Widget;
using BRADEBEX.Core.PaymentGateway;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Model;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading;
using static Android.Views.View;
using System.Collections.Generic;
using BRADEBEX.Droid.Class;
using System.Collections.Specialized;
using Android.Content.PM;
using Android.Content;
using BRADEBEX.Droid.Activities;
using static Android.Support.V7.Widget.Toolbar;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "FPX Payment", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FPXPaymentActivity : BaseActivity
    {
        WebView wvWebPage;
        /// <summary>
        /// Transaction being paid, deserialized from the "PaymentDetail" extra; its Total is the
        /// amount sent, checked and recorded, and the whole record is serialized into the receipt
        /// intent.
        /// </summary>
        cTransactionRecord info;
        String ReferName;
        PaymentDirectRequest request;
        MyWebViewClient webViewClient;
        /// <summary>
        /// Built by PaymentRespond and read by PaymentInformationUpdate, including on every retry
        /// from the error dialog, so a retry resends the same payment input.
        /// </summary>
        private cTxReservationPaymentInput param;
        string returnURL = LocalWeb.ip + "bind/paymentresponse";
        LocalWeb wb;
        /// <summary>
        /// Kept as a field so PaymentInformationUpdate can build the failure message from it after
        /// PaymentRespond returns.
        /// </summary>
        FPX_AR_Response paymentResponse;

        /// <summary>
        /// Stays null until FPXPaymentFrom runs; the back and toolbar handlers test it before
        /// calling GetStatus, which dereferences it.
        /// </summary>
        FPX_AR_Request AR_Request = null;

        protected override int LayoutResource
        {
            get
            {
                return Resource.Layout.activity_payment;
            }
        }

        protected override EventHandler<NavigationClickEventArgs> ToolBarAction
        {
            get
            {
                return navigationClick;
            }
        }

        /// <summary>
        /// Only queues a status query when a request was built; the exception is caught and logged
        /// inside the work item, because an exception escaping a thread-pool item would end the
        /// process.
        /// </summary>
        void navigationClick(object sender, NavigationClickEventArgs e)
        {
            if (AR_Request != null)
                ThreadPool.QueueUserWorkItem(o => { try { GetStatus(); } catch (Exception ex) { Log.Error("FPX Payment", ex.Message); } });
        }

        /// <summary>
        /// The web view client must be created before webViewSetting, which installs it; the
        /// network work runs on a pool thread because it blocks on task results.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            info = new cTransactionRecord();
            info = JsonConvert.DeserializeObject<cTransactionRecord>(Intent.GetStringExtra("PaymentDetail"));
            webViewClient = new MyWebViewClient(ProgressDialogG, returnURL, DonePayment);
            webViewClient.Finished += DonePayment;

            wvWebPage = FindViewById<WebView>(Resource.Id.wbPayment);
            webViewSetting();
            // This LocalWeb instance is the one PaymentRespond uses to submit approved payments.
            wb = new LocalWeb(GlobalVariable.Token.AccessToken);
            ThreadPool.QueueUserWorkItem(o => requestForpayment());
        }

        public override void OnBackPressed()
        {
            // The status query is only queued here, and the activity closes right after, whether
            // or not the query has finished.
            if (AR_Request != null)
                ThreadPool.QueueUserWorkItem(o => { try { GetStatus(); } catch (Exception ex) { Log.Error("FPX Payment", ex.Message); } });
            base.OnBackPressed();
        }

        /// <summary>
        /// Runs on a pool thread. If building or posting the request throws, the message goes back
        /// to the caller as "ErrDes" with Result.Ok and the activity finishes without loading any
        /// page.
        /// </summary>
        public void requestForpayment()
        {
            String referName = String.Format("{0}{1}", info.RerservationNo, DateTime.Now.ToString("mmssfff"));
            String mimeType = "text/html";
            String encoding = "UTF-8";

            String post;
            try
            {
                post = FPXPaymentFrom();
            }
            catch (Exception ex)
            {
                var myIntent = new Intent(this, typeof(CreditCardPayment));
                myIntent.PutExtra("ErrDes", ex.Message);
                SetResult(Result.Ok, myIntent);
                Finish();
                return;
            }

            // The WebView may only be touched on the UI thread, so the gateway's HTML is loaded
            // through RunOnUiThread.
            RunOnUiThread(() => wvWebPage.LoadData(post, mimeType, encoding));
        }

        /// <summary>
        /// JavaScript must stay enabled, and the interface must be registered as "BRADEBEX", for
        /// the gateway's result page to reach PaymentRespond.
        /// </summary>
        public void webViewSetting()
        {
            wvWebPage.Settings.JavaScriptEnabled = true;
            wvWebPage.Settings.SetSupportZoom(false);
            wvWebPage.Settings.DomStorageEnabled = true;
            wvWebPage.Settings.LoadWithOverviewMode = true;
            wvWebPage.Settings.CacheMode = CacheModes.Default;

            wvWebPage.Settings.UseWideViewPort = true;
            wvWebPage.Settings.BuiltInZoomControls = true;
            wvWebPage.Settings.SetSupportMultipleWindows(true);
            wvWebPage.Settings.SetPluginState(WebSettings.PluginState.On);
            wvWebPage.Settings.JavaScriptCanOpenWindowsAutomatically = true;
            wvWebPage.AddJavascriptInterface(new PaymantJavaScriptInterface(this, PaymentRespond), "BRADEBEX");
            wvWebPage.SetWebViewClient(webViewClient);
        }

        /// <summary>
        /// An empty collection throws; otherwise the response is parsed and checked before anything
        /// is recorded.
        /// </summary>
        private void PaymentRespond(NameValueCollection nvc)
        {
            if (nvc.Count > 0)
            {
                paymentResponse = new FPX_AR_Response(nvc);
                byte[] fpxCert = GlobalVariable.GetFPXCert(Assets, "fpxuat.cer");
                // The checksum is verified against the seller ids, the expected amount from
                // info.Total and the certificate read from assets; a mismatch throws before any
                // backend call.
                if (!paymentResponse.IsValidChecksum(GlobalVariable.FPX_SellerId, GlobalVariable.FPX_SellerExId, (decimal)info.Total, fpxCert))
                    throw new Exception("[Direct FPX_AR_Response] invalid checksum");

                //validate tx id
                int txId = Convert.ToInt32(paymentResponse.fpx_sellerOrderNo.Split('-')[1]);
                // The order number was built as "{RerservationNo}-{txId}", so the second part is
                // the transaction id; "R100-57" gives 57. A value without a hyphen, or with a
                // non-numeric second part, throws before this check.
                if (txId <= 0)
                    throw new Exception("[Direct FPX_AR_Response] invalid TxId");

                bool IsApproved = true;
                // Approved only when the auth code is exactly "00" and an auth number is present;
                // any other code records a failed payment.
                if (paymentResponse.fpx_debitAuthCode != "00" || String.IsNullOrEmpty(paymentResponse.fpx_debitAuthNo))
                {
                    IsApproved = false;
                }
                if (IsApproved)
                {
                    // Runs synchronously on the calling thread before the approved payment is
                    // submitted.
                    GetStatus();
                    API_SubmitFPXPayment_Request submitRequest = new API_SubmitFPXPayment_Request();
                    submitRequest.TxId = info.txId;
                    submitRequest.IsApproved = true;
                    submitRequest.ReservationPayments = new List<FPXPaymentDetails>();
                    FPXPaymentDetails paymentDetail = new FPXPaymentDetails();
                    paymentDetail.PaymentAmount = paymentResponse.fpx_txnAmount;
                    // Throws if no payment type has ListValue "FPX", because FirstOrDefault then
                    // yields null.
                    paymentDetail.PaymentTypeId = GlobalVariable.lPaymentType.FirstOrDefault(x => x.ListValue == "FPX").ListId;
                    paymentDetail.ReferenceCode = paymentResponse.fpx_debitAuthCode;
                    // Packs the gateway's response fields into one pipe-separated key=value
                    // string, e.g. "debitAuthCode=00|debitAuthNo=…".
                    paymentDetail.ReferenceName = string.Format("debitAuthCode={0}|debitAuthNo={1}|buyerId={2}|buyerName={3}|sellerExOrderNo={4}|makerName={5}|buyerBankBranch={6}|buyerBankId={7}|msgType={8}|msgToken={9}|fpxTxnId={10}|currency={11}",
                        paymentResponse.fpx_debitAuthCode, paymentResponse.fpx_debitAuthNo, paymentResponse.fpx_buyerId, paymentResponse.fpx_buyerName, paymentResponse.fpx_sellerExOrderNo,
                        paymentResponse.fpx_makerName, paymentResponse.fpx_buyerBankBranch, paymentResponse.fpx_buyerBankId, paymentResponse.fpx_msgType, paymentResponse.fpx_msgToken,
                        paymentResponse.fpx_fpxTxnId, paymentResponse.fpx_txnCurrency
                        
                        );
                    submitRequest.ReservationPayments.Add(paymentDetail);
                    Log.Info("PPK", " request.fpx_fpxTxnId :" + paymentResponse.fpx_fpxTxnId);
                    // Blocks on the backend call until it completes.
                    API_PerformFPXPayment_Respond submitRespond = wb.SubmitFPXPayment(submitRequest).Result;
                }
               
                // Uses the expected total and the record's own payment type rather than the
                // gateway amount; the gateway transaction id and order number become the
                // references.
                cTxReservationPaymentItemInput cInfo = new cTxReservationPaymentItemInput
                {
                    PaymentAmount = (decimal)info.Total,
                    PaymentTypeId = info.PaymentType,
                    ReferenceCode = paymentResponse.fpx_fpxTxnId,
                    ReferenceName = paymentResponse.fpx_sellerOrderNo
                };

                // The two branches differ only in IsApproved, so failed payments are recorded too,
                // with the same item.
                if (IsApproved) {
                    param = new cTxReservationPaymentInput
                    {
                        TxId = info.txId,
                        IsApproved = true,
                        ReservationPayments = new List<cTxReservationPaymentItemInput>() { cInfo }
                    };
                } else {
                    param = new cTxReservationPaymentInput
                    {
                        TxId = info.txId,
                        IsApproved = false,
                        ReservationPayments = new List<cTxReservationPaymentItemInput>() { cInfo }
                    };

                }

                // Attached to the record so the serialized receipt detail carries the gateway
                // response.
                info.FPXRespond = paymentResponse;

                // Recording is handed to a pool thread, because PaymentInformationUpdate blocks on
                // its network call.
                ThreadPool.QueueUserWorkItem(o => PaymentInformationUpdate());

            }
            else
            {
                throw new Exception("[Direct FPX_AR_Response] Invalid fpx payment response");
            }
        }

        /// <summary>
        /// Builds an AE query that reuses the AR request's two order numbers and the current time,
        /// signs it with the seller key from assets, and posts it synchronously. It needs
        /// AR_Request to be set, and First() throws if the selected bank name is not in BankList.
        /// </summary>
        private void GetStatus()
        {
            byte[] sellerCert = GlobalVariable.GetFPXCert(this.Assets, GlobalVariable.FPX_SellerExId + ".key");
            FPX_AE_Request AE_Req = new FPX_AE_Request(GlobalVariable.FPX_SellerId, GlobalVariable.FPX_SellerExId);
            //MsgType = AE
            AE_Req.fpx_msgType = "AE";
            //MsgToken = 01
            AE_Req.fpx_msgToken = "01";
            //SellerExOrderNo
            AE_Req.fpx_sellerExOrderNo = AR_Request.fpx_sellerExOrderNo;
            //SellerTxnTime
            AE_Req.fpx_sellerTxnTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            //SellerOrderNo
            AE_Req.fpx_sellerOrderNo = AR_Request.fpx_sellerOrderNo;
            //SellerBankCode
            AE_Req.fpx_sellerBankCode = GlobalVariable.FPX_SellerBankCode;
            //TxnAmt
            AE_Req.fpx_txnAmount = (decimal)info.Total;
            //ProductDesc
            AE_Req.fpx_productDesc = "MyDORLAVO";
            //BuyerEmail
            AE_Req.fpx_buyerEmail = GlobalVariable.UserInfo.Email;
            //BuyerBankId
            AE_Req.fpx_buyerBankId = GlobalVariable.BankList.Where(x => x.BankName == info.FPXBankSelected).First().BankId;

            FPXPayment_AE_RequestHandler AE_Handler = new FPXPayment_AE_RequestHandler(AE_Req, sellerCert);
            AE_Handler.ComputeCheckSum();
            // FPX_PaymentGatewayLive chooses between the live and test status endpoints; the same
            // flag chooses the payment endpoint in FPXPaymentFrom.
            NameValueCollection post = AE_Handler.Post(GlobalVariable.FPX_PaymentGatewayLive ? "https://www.mepsfpx.com.my/FPXMain/sellerNVPTxnStatus.jsp" : "https://uat.mepsfpx.com.my/FPXMain/sellerNVPTxnStatus.jsp");
            FPX_AE_Response AE_Res = new FPX_AE_Response(post);
        }

        /// <summary>
        /// Shows the progress dialog, then records param with the backend. A faulted task, an
        /// unsuccessful result or any later exception all end in the catch block.
        /// </summary>
        public void PaymentInformationUpdate()
        {
            try
            {
                RunOnUiThread(() => ProgressDialogG.Show());
                
                LocalWeb wb = new LocalWeb(GlobalVariable.Token.AccessToken);
                var task = wb.MakePayment(param);
                
                if (task.Exception != null || !task.Result.IsSuccess)
                {
                    throw new Exception("No Complete");
                }

                if (param.IsApproved)
                {
                    RunOnUiThread(() => Toast.MakeText(ApplicationContext, Resource.String.PaymentSuccessful, ToastLength.Long).Show());
                    var myIntent = new Intent(this, typeof(DisplayReceiptActivity));
                    myIntent.PutExtra("Detail", JsonConvert.SerializeObject(info));
                    // ClearTop removes activities above an existing receipt screen in the back
                    // stack.
                    myIntent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(myIntent);
                    // This success path finishes without calling SetResult.
                    Finish();
                }
                else
                {
                    //it fail
                    var myIntent = new Intent(this, typeof(CreditCardPayment));
                    // Builds the failure text from the gateway response, e.g. an amount of 12.5
                    // prints as "RM12.50"; the status line joins the auth code and Status with a
                    // hyphen.
                    string errDes = string.Format("Payment Fail\nTransaction Date Time:{0}\nTransaction Amount:{1}\nSeller Order Number:{2}\nFPX Transaction Id:{3}\nBuyer Bank Name:{4}\nStatus:{5}",
                    paymentResponse.fpx_fpxTxnTime.ToString("dd MMM yyyy HH:mm:ss"), paymentResponse.fpx_txnAmount.ToString("RM0.00"), paymentResponse.fpx_sellerOrderNo,
                    paymentResponse.fpx_fpxTxnId, paymentResponse.fpx_buyerBankBranch, paymentResponse.fpx_debitAuthCode + "-" + paymentResponse.Status.ToString());

                    myIntent.PutExtra("ErrDes", errDes);
                    // The error text goes back to the calling screen as "ErrDes" under Result.Ok,
                    // the same key the request failure path uses.
                    SetResult(Result.Ok, myIntent);
                    Finish();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Procress Payment", ex.Message);
                // The dialog must be built on the UI thread. Retry requeues this method with the
                // unchanged param, and Cancel finishes the activity.
                RunOnUiThread(() =>
                {
                    ProgressDialogG.Hide();
                    new Android.Support.V7.App.AlertDialog.Builder(this).SetTitle(Resource.String.Msg_Cancel_Payment).SetMessage(Resource.String.Msg_Online)
                        .SetPositiveButton(Resource.String.Msg_Retry, (s, o) => ThreadPool.QueueUserWorkItem(x => PaymentInformationUpdate()))
                        .SetNegativeButton(Resource.String.Word_Cancel, (s, o) => Finish()).Show();
                });
            }
        }

        /// <summary>
        /// Empty handler; the web view client receives it both through its constructor and through
        /// its Finished event.
        /// </summary>
        void DonePayment()
        {
        }

        /// <summary>
        /// Builds and stores AR_Request, registers the order with the backend, signs the request
        /// and returns the gateway's HTML. A backend refusal throws its ErrMessage, which
        /// requestForpayment catches.
        /// </summary>
        public String FPXPaymentFrom()
        {
            // Assigning the field here is what makes later GetStatus calls possible, even if a
            // step below throws.
            AR_Request = new FPX_AR_Request(GlobalVariable.FPX_SellerId, GlobalVariable.FPX_SellerExId);
            //MsgType = AR
            AR_Request.fpx_msgType = "AR";
            //MsgToken = 01
            AR_Request.fpx_msgToken = "01";
            //SellerExOrderNo
            AR_Request.fpx_sellerExOrderNo = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            //SellerTxnTime
            AR_Request.fpx_sellerTxnTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            //SellerOrderNo
            AR_Request.fpx_sellerOrderNo = string.Format("{0}-{1}", info.RerservationNo, info.txId.ToString());
            //SellerBankCode
            AR_Request.fpx_sellerBankCode = GlobalVariable.FPX_SellerBankCode;
            //TxnAmt
            AR_Request.fpx_txnAmount = (decimal)info.Total;
            //ProductDesc
            AR_Request.fpx_productDesc = "MyDORLAVO";
            //BuyerEmail
            AR_Request.fpx_buyerEmail = GlobalVariable.UserInfo.Email;
            //BuyerBankId
            AR_Request.fpx_buyerBankId = GlobalVariable.BankList.Where(x => x.BankName == info.FPXBankSelected).First().BankId;

            //Save FPX Payment Information
            LocalWeb wb = new LocalWeb(GlobalVariable.Token.AccessToken);
            // The backend receives the same order numbers, bank and amount as the gateway request,
            // so the later response can be matched to this transaction.
            API_PerformFPXPayment_Request performRequest = new API_PerformFPXPayment_Request();
            performRequest.BuyerBankId = AR_Request.fpx_buyerBankId;
            performRequest.PaymentAmount = (decimal)info.Total;
            performRequest.PaymentTypeId = GlobalVariable.lPaymentType.FirstOrDefault(x => x.ListValue == "FPX").ListId;
            performRequest.SellerBankCode = GlobalVariable.FPX_SellerBankCode;
            performRequest.SellerExId = GlobalVariable.FPX_SellerExId;
            performRequest.SellerExOrderNo = AR_Request.fpx_sellerExOrderNo;
            performRequest.SellerId = GlobalVariable.FPX_SellerId;
            performRequest.SellerOrderNo = AR_Request.fpx_sellerOrderNo;
            performRequest.TxId = info.txId;
            Log.Info("PPK", " request.fpx_sellerOrderNo :" + AR_Request.fpx_sellerOrderNo);
            // Blocks on the backend call; the gateway is posted to only if this call succeeds.
            API_PerformFPXPayment_Respond performRespond = wb.PerformFPXPayment(performRequest).Result;
            if (!performRespond.IsSuccess)
                throw new Exception(performRespond.ErrMessage);

            //Send request object to genrate FPX Checcksum
            byte[] sellerCert = GlobalVariable.GetFPXCert(Assets, GlobalVariable.FPX_SellerExId + ".key");
            // The checksum must be computed after every field above is set, since it is taken over
            // the request's values.
            FPXPayment_AR_RequestHandler AR_Handler = new FPXPayment_AR_RequestHandler(AR_Request, sellerCert);
            AR_Handler.ComputeCheckSum();

            string msgStr = string.Format("fpx_msgType={0} | fpx_msgToken={1} | fpx_sellerExId={2} | fpx_sellerExOrderNo={3} | fpx_sellerTxnTime={4} | fpx_sellerId={5} | fpx_sellerOrderNo={6} | " +
                "fpx_txnCurrency={7} | fpx_sellerBankCode={8} | fpx_txnAmount={9} | fpx_buyerBankBranch={10} | fpx_buyerBankId={11} | fpx_buyerAccNo={12} | fpx_buyerId={13} | " +
                "fpx_buyerName={14} | fpx_buyerEmail={15} | fpx_buyerIban={16} | fpx_makerName={17} | fpx_version={18} | fpx_checkSum={19}",
                AR_Request.fpx_msgType, AR_Request.fpx_msgToken, AR_Request.fpx_sellerExId, AR_Request.fpx_sellerExOrderNo, AR_Request.fpx_sellerTxnTime, AR_Request.fpx_sellerId,
                AR_Request.fpx_sellerOrderNo, AR_Request.fpx_txnCurrency, AR_Request.fpx_sellerBankCode, AR_Request.fpx_txnAmount.ToString("0.00"), AR_Request.fpx_buyerBankBranch,
                AR_Request.fpx_buyerBankId, AR_Request.fpx_buyerAccNo, AR_Request.fpx_buyerId, AR_Request.fpx_buyerName, AR_Request.fpx_buyerEmail, AR_Request.fpx_buyerIban,
                AR_Request.fpx_makerName, AR_Request.fpx_version, AR_Request.fpx_checkSum);

            // Post returns the gateway's response body, which requestForpayment loads into the
            // WebView as HTML.
            return AR_Handler.Post(GlobalVariable.FPX_PaymentGatewayLive ? "https://www.mepsfpx.com.my/FPXMain/seller2DReceiver.jsp" : "https://uat.mepsfpx.com.my/FPXMain/seller2DReceiver.jsp");
        }
    }

    /// <summary>
    /// Portrait screen that only shows the maintenance layout.
    /// </summary>
    [Activity(Label = "Maintenance", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MaintenanceActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_maintenance);
        }
        /// <summary>
        /// Back asks for confirmation. Yes calls FinishAffinity, closing this activity and those
        /// below it in the same affinity; No only dismisses the dialog.
        /// </summary>
        public override void OnBackPressed()
        {
            Android.Support.V7.App.AlertDialog.Builder ask = new Android.Support.V7.App.AlertDialog.Builder(this);
            ask.SetTitle(Resource.String.ErrorPopupTitle).SetMessage("The system is having maintenance at the moment. Are you sure you want to exit ?");
            ask.SetPositiveButton(Resource.String.yes, (a, b) => { FinishAffinity(); });
            ask.SetNegativeButton(Resource.String.no, (a, b) => { });
            var alert = ask.Create();
            alert.Show();
        }
    }

}
