/*
 * Runs a card payment in a WebView. OnCreate reads a transaction record from the intent and queues
 * requestForpayment on a pool thread. That method builds a direct-payment request, registers the
 * payment with the backend through PerformPayment and, if that succeeds, loads the request's HTML
 * post into the WebView. The page reports the gateway result by calling paymentResponse or
 * postMessage on the object exposed to script as "BRADEBEX". That object parses the text into
 * name/value pairs and hands them to PaymentRespond. PaymentRespond checks the response, stores an
 * approved or declined cTxReservationPaymentInput in param, and queues PaymentInformationUpdate,
 * which sends it with MakePayment. That call then opens the receipt, returns an error to the
 * caller or offers a retry. TestPayment and ProgressChromeClient load a fixed test page with a
 * window progress bar.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using System.Collections.Specialized;
using System.Collections.Generic;
using Android.Widget;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Model;
using Android.Support.V7.App;
using Newtonsoft.Json;
using Android.Util;
using System.Threading.Tasks;
using BRADEBEX.Core.PaymentGateway;
using BRADEBEX.Droid.Class;
using Android.Net.Http;
using Android.Content;
using Android.Graphics;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_ProcessPayment", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProcessPayment : BaseActivity
    {
        WebView wvWebPage;
        cTransactionRecord  info;
        /// <summary>
        /// Passed to the gateway request as the return address, and compared by MyWebViewClient
        /// against the URL of each page that finishes loading.
        /// </summary>
        string returnURL = BRADEBEX.Droid.LocalWeb.ip + "bind/paymentresponse";
        string ReferName;
        /// <summary>
        /// Built in requestForpayment. PaymentRespond reads the card type and card details from it,
        /// so it must be set before the page calls back.
        /// </summary>
        PaymentDirectRequest request;
        MyWebViewClient webViewClient;
        /// <summary>
        /// Kept after PaymentRespond so that PaymentInformationUpdate can put its response code and
        /// description into the error it returns on a decline.
        /// </summary>
        PaymentWindowResponse PWR;

        protected override int LayoutResource => Resource.Layout.ProcessPayment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            info = new cTransactionRecord();

            // The "PaymentDetail" extra holds the record as JSON. Its total, card data, card type,
            // payment type and txId drive every later step.
            info = JsonConvert.DeserializeObject<cTransactionRecord>(Intent.GetStringExtra("PaymentDetail"));

            // DonePayment is given both as the return-URL action and as Finished. It has no body,
            // so the result reaches this activity only through the JavaScript interface.
            webViewClient = new MyWebViewClient(ProgressDialogG, returnURL, DonePayment);
            webViewClient.Finished += DonePayment;

            wvWebPage = FindViewById<WebView>(Resource.Id.wvPayment);
            webViewSetting();

            // requestForpayment waits on PerformPayment's Result, so it runs on a pool thread and
            // posts its view work with RunOnUiThread.
            ThreadPool.QueueUserWorkItem((o) => { requestForpayment(); });
        }

        public void webViewSetting()
        {
            // JavaScript must be enabled both for the gateway page and for that page to call the
            // "BRADEBEX" interface.
            wvWebPage.Settings.JavaScriptEnabled = true;
            wvWebPage.Settings.SetSupportZoom(false);
            wvWebPage.Settings.DomStorageEnabled = true;
            wvWebPage.Settings.LoadWithOverviewMode = true;
            wvWebPage.Settings.CacheMode = CacheModes.Normal;
            wvWebPage.Settings.UseWideViewPort = true;
            wvWebPage.Settings.BuiltInZoomControls = true;
            wvWebPage.Settings.SetSupportMultipleWindows(true);
            wvWebPage.Settings.SetPluginState(WebSettings.PluginState.On);
            wvWebPage.Settings.JavaScriptCanOpenWindowsAutomatically = true;

            // Both paymentResponse and postMessage on this object forward their parsed fields to
            // PaymentRespond.
            wvWebPage.AddJavascriptInterface(new PaymantJavaScriptInterface(this, (x)=> PaymentRespond(x)) , "BRADEBEX" );
            wvWebPage.SetWebViewClient(webViewClient);
        }

        /// <summary>
        /// Called from the JavaScript bridge, which Android runs off the UI thread, so the dialog
        /// is shown through RunOnUiThread.
        /// </summary>
        private void PaymentRespond(NameValueCollection responseFields)
        {
            RunOnUiThread(() => {
                ProgressDialogG.Show();
            });

            try
            {
                // The merchant account and password are looked up again from the card type stored
                // on the request, so the response is checked with the same credentials selection
                // the request used.
                var MerchantAccNo = GtetMerchatAccNo(request.CARD_TYPE, GlobalVariable.PaymentGatewayLive);
                var MerchantTranPw = GetPassword(request.CARD_TYPE, GlobalVariable.PaymentGatewayLive);

                PWR = new PaymentWindowResponse( MerchantAccNo, MerchantTranPw, responseFields);

                // The expected amount passed for the signature check is the record's Total,
                // converted to decimal.
                var isValid = PWR.IsValidSignature2(Convert.ToDecimal(info.Total));
                // The gateway reports success as the code "0". Any other code leads to a declined
                // update.
                var respCodeChecked = PWR.RESPONSE_CODE == "0";
                var txnStatus = PWR.TXN_STATUS == eStatus.Captured || PWR.TXN_STATUS == eStatus.Authorized;
                var txnAuthCode = !string.IsNullOrEmpty(PWR.AUTH_ID);
                // Pipe-separated key=value summary stored as the payment's ReferenceName. The card
                // number goes through MaskedCardPAN, and AuthDate uses a 24-hour yyyy-MM-dd
                // HH:mm:ss format.
                string detail = "CardNo=" + GatewayExtension.MaskedCardPAN(request.CARD_NO) +
                                                      "|ExpiryDate=" + request.CARD_EXP_MM  + "/" + request.CARD_EXP_YY +
                                                      "|CardHolderName=" + request.CARD_HOLDER_NAME +
                                                      "|RespCode=" + PWR.RESPONSE_CODE +
                                                      "|AuthID=" + PWR.AUTH_ID +
                                                      "|AuthDate=" + PWR.AUTH_DATE.ToString("yyyy-MM-dd HH:mm:ss")+
                                                      "|MerchantTranID=" + PWR.MERCHANT_TRANID +
                                                      "|TranID=" + PWR.TRANSACTION_ID +
                                                      "|TranDate=" + PWR.TRAN_DATE +
                                                      "|Status=" + PWR.TXN_STATUS;

                var item = new cTxReservationPaymentItemInput
                {
                    PaymentAmount           = Convert.ToDecimal(info.Total),
                    PaymentTypeId           = info.PaymentType,
                    ReferenceCode           = PWR.RESPONSE_CODE,
                    ReferenceName           = detail
                };

                // These fields are copied onto info because the receipt screen receives info as
                // JSON and displays them.
                info.MaskedCardNumber = GatewayExtension.MaskedCardPAN(request.CARD_NO);
                info.AuthID = PWR.AUTH_ID;
                info.SuccessDate = PWR.AUTH_DATE.ToString("dd MMM yyyy HH:mm:ss");

                // Approval requires all four checks: a valid signature, code "0", status Captured
                // or Authorized, and a non-empty AUTH_ID. On bool locals, & yields the same result
                // as &&.
                if (isValid & respCodeChecked & txnStatus & txnAuthCode)
                {
                    param = new cTxReservationPaymentInput
                    {
                        TxId                    = info.txId,
                        IsApproved              = true,
                        ReservationPayments     = new List<cTxReservationPaymentItemInput> { item }
                    };
                }
                else 
                {
                    // A response that fails any check is still recorded with the same payment
                    // item; only IsApproved is false.
                    param = new cTxReservationPaymentInput
                    {
                        TxId                    = info.txId,
                        IsApproved              = false,
                        ReservationPayments     = new List<cTxReservationPaymentItemInput> { item }
                    };
                }

                // PaymentInformationUpdate waits on MakePayment's Result, so it is queued on a
                // pool thread rather than run on the bridge thread.
                ThreadPool.QueueUserWorkItem((o) => { PaymentInformationUpdate(); });
            }
            catch( Exception err)
            {
                // Any failure while building the response, such as a missing field or a bad amount
                // conversion, is only logged, and no update is queued.
                Log.Error("PaymentRespond()", err.Message);
            }
        }

        /// <summary>
        /// Returns one account for Amex cards and one for every other card type. The live flag only
        /// selects which branch supplies the value.
        /// </summary>
        private string GtetMerchatAccNo(eCardType cardType , bool paymentGatewayLive)
        {
            if (paymentGatewayLive)
            {
                return  cardType == eCardType.Amex ? "YOUR_AMEX_MERCHANT_ACCOUNT_NO": "YOUR_MERCHANT_ACCOUNT_NO";
            }
            else
            {
                return cardType == eCardType.Amex ? "YOUR_AMEX_MERCHANT_ACCOUNT_NO" : "YOUR_MERCHANT_ACCOUNT_NO";
            }
        }
        /// <summary>
        /// Picks one of four passwords: live or test, each split into Amex and every other card
        /// type.
        /// </summary>
        private string GetPassword(eCardType cardType, bool paymentGatewayLive)
        {
            if (paymentGatewayLive)
            {
                return cardType == eCardType.Amex ? "YOUR_AMEX_LIVE_PASSWORD" : "YOUR_LIVE_PASSWORD";
            }
            else
            {
                return cardType == eCardType.Amex ? "YOUR_AMEX_TEST_PASSWORD" : "YOUR_TEST_PASSWORD";
            }
        }



        /// <summary>
        /// Set by PaymentRespond and read by PaymentInformationUpdate, including each retry from
        /// AskRetry, so a retry resends the same input.
        /// </summary>
        cTxReservationPaymentInput param;
        public void PaymentInformationUpdate()
        {
            try
            {
                RunOnUiThread(() => ProgressDialogG.Show());

                LocalWeb web = new BRADEBEX.Droid.LocalWeb(GlobalVariable.Token.AccessToken);
                Task<cTxRespond> reponse = web.MakePayment(param);

                // Reading Result blocks until MakePayment finishes. A faulted task, IsSuccess
                // false, or an exception thrown by Result all end in the catch and the retry
                // prompt.
                if (reponse.Exception != null || !reponse.Result.IsSuccess)
                    throw new Exception("No Complete");

                // IsApproved comes from the gateway checks in PaymentRespond. MakePayment only has
                // to succeed for either outcome to be reached.
                if (param.IsApproved)
                {
                    RunOnUiThread(()=>Toast.MakeText(this.ApplicationContext, Resource.String.Activity_PaymentSuccessful, ToastLength.Long).Show());

                    var intent = new Intent(this, typeof(BRADEBEX.Droid.Activities.DisplayReceiptActivity));
                    intent.PutExtra("Detail", Newtonsoft.Json.JsonConvert.SerializeObject(info));
                    // ClearTop removes any activities above an existing receipt activity in the
                    // task before it is shown.
                    intent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                    Finish();
                }
                else
                {
                    Intent intent = new Intent(this, typeof(BRADEBEX.Droid.Activities.CreditCardPayment));
                    // The error text is formatted as "(code) description". The intent only carries
                    // it back as result data for the calling activity.
                    intent.PutExtra("ErrDes", "(" + PWR.RESPONSE_CODE + ") " + PWR.RESPONSE_DESC);
                    SetResult(Result.Ok, intent);
                    Finish();
                }
            }
            catch (Exception err)
            {
                Log.Error("Procress Payment", err.Message);
                // AskRetry builds and shows a dialog, so it is posted to the UI thread.
                RunOnUiThread(() => AskRetry());
            }
        }

        /// <summary>
        /// Has no body. MyWebViewClient runs it when a page at the return URL finishes loading.
        /// </summary>
        void DonePayment()
        {
        }

        public void AskRetry()
        {
            var alert = new AlertDialog.Builder(this);

            alert.SetTitle(Resource.String.Msg_Cancel_Payment).SetMessage(Resource.String.Msg_Online);

            // Retry calls PaymentInformationUpdate straight from the click handler, on the UI
            // thread, with the same param.
            alert.SetPositiveButton(Resource.String.Msg_Retry, (s, o) => { PaymentInformationUpdate(); });

            // Cancel closes the screen without sending the payment update.
            alert.SetNegativeButton(Resource.String.Word_Cancel, (s, o) => { Finish(); });
            AlertDialog dialog = alert.Create();
            dialog.Show();
        }

        public void requestForpayment()
        {
            ProgressDialogG.SetMessage(Resources.GetString(Resource.String.Word_Pleasewait));
            RunOnUiThread(() => ProgressDialogG.Show());

            // The reservation number is followed by minutes, seconds and milliseconds of local
            // time. For example, reservation "R100" at 10:05:07.123 gives "R1000507123".
            string MerchantTranId = info.RerservationNo + DateTime.Now.ToString("mmssfff");
            string mimeType = "text/html";
            string encoding = "UTF-8";
            
            var MerchantAccNo = GtetMerchatAccNo(info.cardType, GlobalVariable.PaymentGatewayLive);
            var Pwd =  GetPassword(info.cardType, GlobalVariable.PaymentGatewayLive);

            // The amount is cast to decimal, and the expiry month, year and CVV are passed as
            // strings. The record's txId is also carried in the request.
            request = new PaymentDirectRequest(MerchantAccNo, Pwd).Set(MerchantTranId, (decimal)info.Total, info.Cardnumber, info.expiryMonth.ToString(), info.expiryYear.ToString(), info.Cvv.ToString(), "", info.CardHolderName, info.cardType, returnURL, "Dorlavo Reservation Payment", info.txId.ToString());
            // The live flag selects which gateway endpoint the generated HTML post targets.
            string post = request.Post_PaymentDirect(GlobalVariable.PaymentGatewayLive ? "https://ebpg.maybank.com/BPG/admin/payment/PaymentInterface.jsp" : "https://ebpgcards.maybank.com/BPG/admin/payment/PaymentInterfaceSimulator.jsp");


            LocalWeb web = new BRADEBEX.Droid.LocalWeb(GlobalVariable.Token.AccessToken);
            var input = new API_Perform_Payment
            {
                TxId                = info.txId,
                MerchantAccNo       = MerchantAccNo,
                MerchantTranId      = MerchantTranId,
                MerchantTranPwd     = Pwd,
                PaymentAmount       = info.Total,
                PaymentTypeId       = info.PaymentType
            };

             // Blocks this pool thread until the backend has registered the payment under the same
             // account, MerchantTranId and password as the request.
             cRespond respond = web.PerformPayment(input).Result;

            // If the backend refuses, its message is returned to the caller and the gateway page
            // is never loaded.
            if (!respond.IsSuccess)
            {
                Intent intent = new Intent(this, typeof(BRADEBEX.Droid.Activities.CreditCardPayment));
                intent.PutExtra("ErrDes", respond.ErrMessage);
                SetResult(Result.Ok, intent);
                Finish();
                return;
            }

            // The post HTML is rendered as text/html in UTF-8. WebView calls must run on the UI
            // thread.
            RunOnUiThread(() => wvWebPage.LoadData(post, mimeType, encoding));
        }

        /// <summary>
        /// Back asks for confirmation. Only Yes runs the default back handling; No closes the
        /// dialog and keeps the screen.
        /// </summary>
        public override void OnBackPressed()
        {
            var alert = new AlertDialog.Builder(this);
            alert.SetTitle(Resource.String.Msg_Cancel_Payment).SetMessage(Resource.String.Msg_ExitTransaction)
                 .SetPositiveButton(Resource.String.Word_Yes, (x, y) => { base.OnBackPressed(); })
                 .SetNegativeButton(Resource.String.Word_No, (x, y) => { }).Show();
        }
    }





    /// <summary>
    /// Keeps every navigation inside the WebView. It hides the shared progress dialog from the
    /// second finished page onward and runs the return-URL action when that URL finishes.
    /// </summary>
    class MyWebViewClient : WebViewClient
    {
        ProgressDialog ProgressDialog;
        bool IsLoading;
        string ReturnUrl;
        Action IsReturnUrlAction;
        public Action Finished;

        public MyWebViewClient(ProgressDialog progressDialog  , string returnUrl , Action returnUrlAction)
        {
            ProgressDialog  = progressDialog;
            IsLoading       = false;
            ReturnUrl       = returnUrl;
            IsReturnUrlAction = returnUrlAction;

        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            Log.Info("Page!!", "Url" + url);
            base.OnPageStarted(view, url, favicon);
        }
        public override void OnReceivedError(WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode, string description, string failingUrl)
        {

            base.OnReceivedError(view, errorCode, description, failingUrl);
        }
        public override void OnPageFinished(WebView view, string url)
        {
            // The first finished page only sets the flag and leaves the dialog showing. Every
            // later finish hides it.
            if (!IsLoading)
            {
                IsLoading = true;
            }
            else
            {
                ProgressDialog.Hide();
            }


            // An exact string comparison, so a URL that differs in any character, such as an added
            // query string, does not trigger the action.
            if (url == ReturnUrl)
            {
                IsReturnUrlAction();
            }
            base.OnPageFinished(view, url);
        }
        /// <summary>
        /// Each requested URL is loaded into this same WebView, and returning true stops the system
        /// from handing it to another app.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            view.LoadUrl(request.Url.ToString());
            return true;
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so that the instance can be registered with
    /// AddJavascriptInterface.
    /// </summary>
    class PaymantJavaScriptInterface : Java.Lang.Object
    {
        Context mContext;

        Action<NameValueCollection> PaymentRespondAction;

        public PaymantJavaScriptInterface(Context context, Action<NameValueCollection> paymentRespondAction)
        {
            mContext = context;
            PaymentRespondAction = paymentRespondAction;

        }

        [Java.Interop.ExportAttribute]
        [JavascriptInterface]
        public void paymentResponse(string param)
        {
            try
            {
                NameValueCollection result = convertNameValue(param);
                if (PaymentRespondAction != null)
                    PaymentRespondAction(result);
            }
            catch( Exception err)
            {
                Log.Error("Payment", err.Message); ;
            }
        }

        [Java.Interop.ExportAttribute]
        [JavascriptInterface]
        public void postMessage(string param)
        {
            try
            {
                NameValueCollection result = convertNameValue(param);
                if (PaymentRespondAction != null)
                    PaymentRespondAction(result);
            }
            catch (Exception err)
            {
                Log.Error("Payment", err.Message); ;
            }
        }

        /// <summary>
        /// Removes &amp;quot; entities, splits the text on commas, then splits each item at colons.
        /// Items whose key contains _DATE are split at the first colon only, so
        /// "TRAN_DATE:10:05:07" gives key TRAN_DATE and value "10:05:07". Other items keep just the
        /// first two parts, so "A:b:c" gives "b". An item with no colon throws, and the caller
        /// catches it.
        /// </summary>
        public NameValueCollection convertNameValue(string param)
        {
            NameValueCollection result = new NameValueCollection();
            string[] pairs = param.Replace("&quot;", "").Split(',');

            foreach (var item in pairs)
            {
                if (item.Contains("_DATE"))
                {
                    int position = item.IndexOf(':');
                    var keyValue = item.Substring(0, position) + "|" + item.Substring(position + 1);
                    var parts = keyValue.Split('|');
                    result.Add(parts[0], parts[1]);
                }
                else
                {
                    var parts = item.Split(':');
                    result.Add(parts[0], parts[1]);
                }
            }

            return result;
        }


        /// <summary>
        /// Parses like convertNameValue, except that items are separated by '|' instead of commas.
        /// </summary>
        public NameValueCollection convertNameValue2(string param)
        {
            NameValueCollection result = new NameValueCollection();
            string[] pairs = param.Replace("&quot;", "").Split('|');

            foreach (var item in pairs)
            {
                if (item.Contains("_DATE"))
                {
                    int position = item.IndexOf(':');
                    var keyValue = item.Substring(0, position) + "|" + item.Substring(position + 1);
                    var parts = keyValue.Split('|');
                    result.Add(parts[0], parts[1]);
                }
                else
                {
                    var parts = item.Split(':');
                    result.Add(parts[0], parts[1]);
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Loads a fixed test page directly, with no backend registration or JavaScript interface, and
    /// shows load progress in the window title bar.
    /// </summary>
    [Activity(Label = "TestPayment")]
    public class TestPayment : BaseActivity
    {
        WebView wvWebPage;

        string returnURL = "http://dev-api.example/api/rallevia/bind/paymentresponse";
        string ReferName;

        MyWebViewClient webViewClient;

        protected override int LayoutResource => Resource.Layout.ProcessPayment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The progress feature must be requested before the window gets content, so it comes
            // ahead of base.OnCreate.
            Window.RequestFeature(WindowFeatures.Progress);
            base.OnCreate(savedInstanceState);

            webViewClient = new MyWebViewClient(ProgressDialogG, returnURL, DonePayment);
            webViewClient.Finished += DonePayment;

            wvWebPage = FindViewById<WebView>(Resource.Id.wvPayment);
            webViewSetting();
            // Runs on the UI thread here because it only calls LoadUrl.
            requestForpayment();
        }

        public void webViewSetting()
        {
            wvWebPage.Settings.JavaScriptEnabled = true;
            wvWebPage.Settings.SetSupportZoom(false);
            wvWebPage.SetWebChromeClient(new ProgressChromeClient(this));
            wvWebPage.Settings.DomStorageEnabled = true;
            wvWebPage.Settings.LoadWithOverviewMode = true;
            wvWebPage.Settings.CacheMode = CacheModes.Normal;
            wvWebPage.Settings.UseWideViewPort = true;
            wvWebPage.Settings.BuiltInZoomControls = true;
            wvWebPage.Settings.SetSupportMultipleWindows(true);
            wvWebPage.Settings.SetPluginState(WebSettings.PluginState.On);
            wvWebPage.Settings.JavaScriptCanOpenWindowsAutomatically = true;
            wvWebPage.SetWebViewClient(webViewClient);
        }

        void DonePayment()
        {
        }


        public void requestForpayment()
        {
            wvWebPage.LoadUrl("http://payment-test.example/MBBPaymentGatewayTest/OnlinePayment/PaymentDirect");
        }

        public override void OnBackPressed()
        {
            var alert = new AlertDialog.Builder(this);
            alert.SetTitle(Resource.String.Msg_Cancel_Payment).SetMessage(Resource.String.Msg_ExitTransaction)
                 .SetPositiveButton(Resource.String.Word_Yes, (x, y) => { base.OnBackPressed(); })
                 .SetNegativeButton(Resource.String.Word_No, (x, y) => { }).Show();
        }
    }

    class ProgressChromeClient : WebChromeClient
    {
        Activity activity;
        public ProgressChromeClient(Activity activity)
        {
            this.activity = activity;
        }
        public override void OnProgressChanged(WebView view, int newProgress)
        {
            // WebView reports progress as 0–100, while Activity.SetProgress expects 0–10000. 50
            // percent therefore becomes 5000.
            activity.SetProgress(newProgress * 100);
        }
    }
}
