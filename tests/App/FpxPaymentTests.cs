/*
 * Drives a logged-in booking to the FPX tab of the payment screen and checks where each gateway
 * outcome lands: a decline, an approval, an amount outside the limits, an answer whose checksum
 * fails, a payment the server will not register, a failed status update and a lost gateway. The
 * tests share one path through BookAndOpenFpx. Each then changes the server's system values,
 * remaps a route or sets FpxGateway.ApproveNext before choosing a bank, so the change affects only
 * the requests that follow. Screens come back as text dumps, so assertions match the activity
 * header ("== Name"), widget rows, toasts and dialog buttons in brackets.
 */
using System;
using System.Linq;
using Android.Host;
using BRADEBEX.Stubs.Server;
using Xunit;

namespace BRADEBEX.Tests.App
{
    public class FpxPaymentTests : DeviceTest
    {
        /// <summary>Logs in with online banking switched on, books one vehicle through the wizard and opens its payment on the FPX tab.</summary>
        string BookAndOpenFpx(int inspection = 0)
        {
            LogIn();
            // The settings switch turns online banking on. Going back returns to the main screen,
            // where BookToPayment expects to start from the add-vehicle button.
            Do("nav nav_main_setting");
            Do("click featureSwitch");
            Do("back");
            BookToPayment(inspection);
            // Tab 1 is the FPX tab, and its dump lists the bank names that the callers check.
            return Do("select tab 1");
        }

        [Fact]
        public void FpxPaymentIsDeclinedWithItsStatus()
        {
            // The bank list shows the name in mixed case, while the decline status line further
            // down carries it in upper case.
            Assert.Contains("\"SBI Bank A\"", BookAndOpenFpx());
            Do("item lvFpxBank 3");
            // With ApproveNext unset the gateway declines, and the app stays on the card payment
            // activity, which holds both payment tabs.
            var screen = Do("dialog Pay");
            Assert.Contains("== CreditCardPayment", screen);
            Assert.Contains("Payment Fail", screen);
            // Only the text up to the dash after the status code is matched, so the wording after
            // it can change.
            Assert.Contains("Buyer Bank Name:SBI BANK A\\nStatus:17-", screen);
        }

        [Fact]
        public void ApprovedFpxPaymentEndsOnTheReceiptWithTheFpxDetails()
        {
            BookAndOpenFpx();
            // This is set after the booking and before Pay so that only this payment is approved.
            // Dispose clears it again for the next test.
            FpxGateway.ApproveNext = true;
            Do("item lvFpxBank 3");
            var screen = Do("dialog Pay");
            Assert.Contains("== DisplayReceiptActivity", screen);
            Assert.Contains("tvPaidBy TextView \"FPX Online Banking\"", screen);
            Assert.Contains("tvFPX_BankBranch TextView \"SBI BANK A\"", screen);
            Assert.Contains("WXY1234", Do("back"));
            // An empty Crashes list means that the whole flow, from booking to receipt and back,
            // ran without the app crashing.
            Assert.Empty(Device.Crashes);
        }

        /// <summary>
        /// Each case sets the processing fee and an open free-period window, so that with the
        /// chosen inspection the total falls below the FPX minimum or reaches the maximum.
        /// </summary>
        [Theory]
        [InlineData("0", 5, "Transaction Amount is Lower than the Minimum Limit RM1.00 for B2C")]
        [InlineData("30000", 0, "Maximum Transaction Limit Exceeded RM30000 for B2C")]
        public void AmountOutsideTheFpxLimitsIsRefused(string processingFee, int inspection, string toast)
        {
            // These values are in place before BookAndOpenFpx logs in and books, so they hold for
            // the whole booking.
            Server.SetSystemValue("ProcessingFee", processingFee);
            Server.SetSystemValue("FreeVVIEnable", "1");
            Server.SetSystemValue("FreeVVIDateFrom", DateTime.Today.ToString("yyyy-MM-dd"));
            Server.SetSystemValue("FreeVVIDateTo", DateTime.Today.AddDays(60).ToString("yyyy-MM-dd"));
            BookAndOpenFpx(inspection);
            // The limit check runs when the bank is chosen: a toast appears and the Pay dialog
            // does not.
            var screen = Do("item lvFpxBank 3");
            Assert.Contains("-- toast \"" + toast + "\"", screen);
            Assert.DoesNotContain("[Pay]", screen);
        }

        [Fact]
        public void AnswerWhoseChecksumDoesNotVerifyIsRefused()
        {
            BookAndOpenFpx();
            // The reply route sends the posted form back to the page's script with the debit-auth
            // fields set to approval values. Every other field stays as posted, including any
            // checksum, so the checksum no longer matches the changed values.
            Server.Host.Map("bind/paymentresponse", r =>
            {
                var f = r.Form;
                f["fpx_debitAuthCode"] = "00";
                f["fpx_debitAuthNo"] = "12345678";
                return HttpReply.Html("<script>BRADEBEX.paymentResponse('" + string.Join(",", f.AllKeys.Select(k => k + ":" + f[k])) + "');</script>");
            });
            Do("item lvFpxBank 3");
            // The answer is refused, so the app stays on the bank page rather than opening a
            // receipt. Back then returns to the payment screen with no success toast.
            Assert.Contains("== FPXPaymentActivity", Do("dialog Pay"));
            Assert.Contains("== CreditCardPayment", Do("back"));
            Assert.DoesNotContain("Payment successful", Device.Toasts);
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void PaymentTheServerDoesNotRegisterShowsItsReason()
        {
            BookAndOpenFpx();
            // A zero timeout makes the reservation count as expired when the payment is
            // registered. The server refuses it, and its reason shows on the payment screen.
            Server.SetSystemValue("MobileTimeout", "0");
            Do("item lvFpxBank 3");
            var screen = Do("dialog Pay");
            Assert.Contains("== CreditCardPayment", screen);
            Assert.Contains("The reservation has expired. Please book again.", screen);
        }

        [Fact]
        public void ApprovedPaymentTheServerFailsToRecordIsNotShownAsPaid()
        {
            BookAndOpenFpx();
            FpxGateway.ApproveNext = true;
            // The gateway approves, but recording the payment returns 503. The app offers a retry
            // instead of reporting success, and Cancel returns to the payment screen.
            Server.Host.Map("api/RALLEVIA/SubmitPayment", r => HttpReply.Text(503, "The service is unavailable."));
            Do("item lvFpxBank 3");
            Assert.Contains("Could not update the payment status. Retry?", Do("dialog Pay"));
            Assert.DoesNotContain("Payment successful", Device.Toasts);
            Assert.Contains("== CreditCardPayment", Do("dialog Cancel"));
        }

        [Fact]
        public void BackFromTheBankPageWhileTheGatewayIsUnreachableReturnsToThePayment()
        {
            BookAndOpenFpx();
            // The reply page never calls the script, so the app stays on the bank page.
            // Network.Clear below removes the gateway host mappings that DeviceTest set up, so
            // Back runs while the gateway is unreachable.
            Server.Host.Map("bind/paymentresponse", r => HttpReply.Html("<p>Waiting for the bank.</p>"));
            Do("item lvFpxBank 3");
            Assert.Contains("== FPXPaymentActivity", Do("dialog Pay"));
            Network.Clear();
            Assert.Contains("== CreditCardPayment", Do("back"));
            Assert.Empty(Device.Crashes);
        }
    }
}
