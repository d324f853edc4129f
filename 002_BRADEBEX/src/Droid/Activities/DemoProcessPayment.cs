/*
 * Submits a card payment through a gateway page loaded in a WebView and interprets the gateway's
 * response. OnCreate deserializes the record from "PaymentDetail", creates the web view client
 * with the return URL, configures the WebView and then calls requestForpayment. requestForpayment
 * builds a PaymentDirectRequest, turns it into HTML with Post_PaymentDirect, and loads that HTML.
 * When the page calls back through the JavaScript interface, PaymentRespond checks the response
 * with the same credentials chosen for the request and builds param. PaymentRespond reads the
 * request field set by requestForpayment, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;
using Newtonsoft.Json;

namespace BRADEBEX.Droid.Activities
{
    using PaymentGateway = BRADEBEX.Core.PaymentGateway;
    [Activity(Label = "DemoProcessPayment")]
    public class DemoProcessPayment : BRADEBEX.Droid.BaseActivity
    {
        private WebView wvWebPage;

        /// <summary>
        /// Created at field initialization.
        /// </summary>
        private BRADEBEX.Droid.LocalWeb localWeb = new BRADEBEX.Droid.LocalWeb();

        private BRADEBEX.Droid.Model.cTransactionRecord info;

        private string ReferName;

        /// <summary>
        /// Passed both to the web view client and into the payment request.
        /// </summary>
        string returnURL = "https://payments.example:4431/api_uat/rallevia/api/rallevia/bind/paymentresponse";


        /// <summary>
        /// Set by requestForpayment. PaymentRespond reads it to pick credentials and to mask the
        /// card number.
        /// </summary>
        private PaymentGateway.PaymentDirectRequest request;

        private MyWebViewClient webViewClient;

        /// <summary>
        /// Built by PaymentRespond with IsApproved set by the response checks. It stays unset if
        /// PaymentRespond throws before assigning it.
        /// </summary>
        private cTxReservationPaymentInput param;

        private PaymentGateway.PaymentWindowResponse PWR;

        protected override int LayoutResource
        {
            get { return Resource.Layout.activity_demo_process_payment; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            info = new BRADEBEX.Droid.Model.cTransactionRecord();
            // The extra must hold a serialized record; the request fields come from it.
            info = JsonConvert.DeserializeObject<BRADEBEX.Droid.Model.cTransactionRecord>(Intent.GetStringExtra("PaymentDetail"));

            // DonePayment is passed to the constructor and also subscribed to the client's
            // Finished event.
            webViewClient = new MyWebViewClient(ProgressDialogG, returnURL, DonePayment);
            webViewClient.Finished += DonePayment;

            wvWebPage = FindViewById<WebView>(Resource.Id.wvWebPage);
            // Settings and the JavaScript interface must be in place before requestForpayment
            // loads the page.
            webViewSetting();
            requestForpayment();
        }

        public void webViewSetting()
        {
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
            // Page scripts reach PaymentRespond through the object exposed under the name
            // "BRADEBEX".
            wvWebPage.AddJavascriptInterface(new PaymantJavaScriptInterface(this, PaymentRespond), "BRADEBEX");
            wvWebPage.SetWebViewClient(webViewClient);
        }

        /// <summary>
        /// Android invokes JavaScript interface callbacks off the UI thread, so the progress dialog
        /// is shown through RunOnUiThread.
        /// </summary>
        private void PaymentRespond(NameValueCollection responseFields)
        {
            RunOnUiThread(() => {
                ProgressDialogG.Show();
            });

            try
            {
                // Uses the same card-type and live-flag selection as requestForpayment, so the
                // response is checked against the credentials the request was built with.
                string merchatAccNo = GtetMerchatAccNo(request.CARD_TYPE, GlobalVariable.PaymentGatewayLive);
                string merchantPassword = GetPassword(request.CARD_TYPE, GlobalVariable.PaymentGatewayLive);

                PWR = new PaymentGateway.PaymentWindowResponse(merchatAccNo, merchantPassword, responseFields);

                // 1) Validate 'HASH_VALUE' matching.
                var IsValid = PWR.IsValidSignature2((decimal)info.Total);

                // 2) Check response status is successfull
                var IsPaymentSuccess = PWR.RESPONSE_CODE == "0";

                // 3) Check transaction status is captured or authorized
                var isTransactionApproved = PWR.TXN_STATUS == PaymentGateway.eStatus.Captured
                    || PWR.TXN_STATUS == PaymentGateway.eStatus.Authorized;

                // 4) Check AUTH_ID is NOT null or empty
                var hasAuthID = !string.IsNullOrEmpty(PWR.AUTH_ID);

                // Builds a pipe-separated key=value summary. The card number is masked and the
                // expiry is written as MM/YY.
                var ReferenceName = string.Format("CardNo={0}|ExpiryDate={1}|CardHolderName={2}|RespCode={3}|AuthID={4}|AuthDate={5}|MerchantTranID={6}|TranID={7}|TranDate={8}|Status={9}",
                    PaymentGateway.GatewayExtension.MaskedCardPAN(request.CARD_NO),
                    request.CARD_EXP_MM + "/" + request.CARD_EXP_YY,
                    request.CARD_HOLDER_NAME,
                    PWR.RESPONSE_CODE,
                    PWR.AUTH_ID,
                    PWR.AUTH_DATE.ToString("yyyy-MM-dd HH:mm:ss"),
                    PWR.MERCHANT_TRANID,
                    PWR.TRANSACTION_ID,
                    PWR.TRAN_DATE,
                    PWR.TXN_STATUS);

                // The same payment item is attached whether or not the payment is approved.
                var model = new cTxReservationPaymentItemInput()
                {
                    PaymentAmount = (decimal)info.Total,
                    PaymentTypeId = 5164,
                    ReferenceCode = PWR.RESPONSE_CODE,
                    ReferenceName = ReferenceName
                };

                // The record is updated with the masked card, auth id and date before the outcome
                // is decided.
                info.MaskedCardNumber = PaymentGateway.GatewayExtension.MaskedCardPAN(request.CARD_NO);
                info.AuthID = PWR.AUTH_ID;
                info.SuccessDate = PWR.AUTH_DATE.ToString("dd MMM yyyy HH:mm:ss");

                // 5) Valid response status but payment transaction declined or error
                if (IsValid && IsPaymentSuccess && isTransactionApproved && hasAuthID)
                {
                    // Approval requires all four checks; if any one is false, the else branch
                    // records the same item with IsApproved false.
                    param = new cTxReservationPaymentInput()
                    {
                        TxId = info.txId,
                        IsApproved = true,
                        ReservationPayments = new List<cTxReservationPaymentItemInput>() { model }
                    };
                }
                else
                {
                    param = new cTxReservationPaymentInput()
                    {
                        TxId = info.txId,
                        IsApproved = false,
                        ReservationPayments = new List<cTxReservationPaymentItemInput>() { model }
                    };
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so param keeps whatever value it had before.
                Android.Util.Log.Error("PaymentRespond()", ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Amex cards use the Amex account number and every other type uses the general one; the
        /// live flag does not change the result.
        /// </summary>
        private string GtetMerchatAccNo(PaymentGateway.eCardType cardType, bool paymentGatewayLive)
        {
            // login id
            if (paymentGatewayLive)
            {
                return cardType == PaymentGateway.eCardType.Amex ?
                    "YOUR_AMEX_MERCHANT_ACCOUNT_NO" : "YOUR_MERCHANT_ACCOUNT_NO";
            }
            else
            {
                return cardType == PaymentGateway.eCardType.Amex ?
                    "YOUR_AMEX_MERCHANT_ACCOUNT_NO" : "YOUR_MERCHANT_ACCOUNT_NO";
            }
        }

        /// <summary>
        /// The live flag selects live or test credentials, and the card type selects Amex or
        /// general within each.
        /// </summary>
        private string GetPassword(PaymentGateway.eCardType cardType, bool paymentGatewayLive)
        {
            if (paymentGatewayLive)
            {
                return cardType == PaymentGateway.eCardType.Amex ?
                "YOUR_LIVE_AMEX_MERCHANT_PASSWORD" : "YOUR_LIVE_MERCHANT_PASSWORD";
            }
            else
            {
                return cardType == PaymentGateway.eCardType.Amex ?
                "YOUR_TEST_AMEX_MERCHANT_PASSWORD" : "YOUR_TEST_MERCHANT_PASSWORD";
            }
        }

        private void DonePayment()
        {
        }

        public void requestForpayment()
        {
            ProgressDialogG.SetMessage(Resources.GetString(Resource.String.Process_ClearPayment));
            ProgressDialogG.Show();

            // Appends the minutes, seconds and milliseconds of the current time to txId. For
            // example, txId 123 at 14:05:09.042 gives "1230509042".
            string MerchantTranID = string.Format("{0}{1}", info.txId, DateTime.Now.ToString("mmssfff"));
            string ContentType = "text/html";
            string Encoding = "UTF-8";
            string merchatAccNo = GtetMerchatAccNo(info.cardType, GlobalVariable.PaymentGatewayLive);
            string merchantPassword = GetPassword(info.cardType, GlobalVariable.PaymentGatewayLive);

            request = new PaymentGateway.PaymentDirectRequest(merchatAccNo, merchantPassword)
                .Set(MerchantTranID,
                     (decimal)info.Total,
                     info.Cardnumber,
                     info.expiryMonth.ToString(),
                     info.expiryYear.ToString(),
                     info.Cvv.ToString(),
                     "",
                     info.CardHolderName,
                     info.cardType,
                     returnURL,
                     "Dorlavo Reservation Payment",
                     info.txId.ToString());

            // The live flag chooses the production endpoint or the simulator endpoint. The
            // returned string is HTML that the WebView renders.
            string postData = PaymentGateway.GatewayExtension.Post_PaymentDirect(request, GlobalVariable.PaymentGatewayLive
                ? "https://ebpg.maybank.com/BPG/admin/payment/PaymentInterface.jsp"
                : "https://ebpgcards.maybank.com/BPG/admin/payment/PaymentInterfaceSimulator.jsp");

            // Loads the generated HTML directly instead of navigating to a URL.
            wvWebPage.LoadData(postData, ContentType, Encoding);
        }

        /// <summary>
        /// Asks for confirmation first; only the positive button actually leaves the screen.
        /// </summary>
        public override void OnBackPressed()
        {
            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
            alert.SetTitle(Resource.String.msg).
                SetMessage(Resource.String.msg_Process_Ongoing).
                SetPositiveButton(Resource.String.msg_Ok, delegate
                {
                    base.OnBackPressed();
                }).
                SetNegativeButton(Resource.String.msg_No, delegate
                {
                }).Show();
        }
    }
}
