using System;
using System.Linq;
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
            Do("nav nav_main_setting");
            Do("click featureSwitch");
            Do("back");
            Do("click fab_addVec");
            foreach (var (id, text) in new[] { ("etRegNo", "WXY1234"), ("etChassisNo", "PM2L251S002107437"), ("etEngineNo", "3SZ1234567"), ("etModel", "Vios"),
                ("etEngineCapacity", "1500"), ("etSeat", "5"), ("etDiscExpiry", "01-01-2030"), ("etOwnerName", "Ali bin Abu"), ("etOwnerIC", "800101145566"),
                ("etOwnerPhone", "0123456789"), ("etAddress1", "1 Jalan Satu"), ("etPostCode", "50000"), ("etCity", "Kuala Lumpur") })
                Do("type " + id + " " + text);
            Do("click fabNext");
            Do("item lvInspectionType " + inspection);
            if (Do("wait").Contains("lvReason")) Do("item lvReason 0");
            Do("click fabNext");
            Do("click fabNext");
            if (Do("click fabNext").Contains("[Proceed]")) Do("dialog Proceed");
            Do("item lvTimeSlot 0");
            Do("click fabNext");
            Do("check radio1");
            Do("click fabNext");
            Do("click btnConfirmation");
            Do("click fabPayment");
            Do("dialog Agree");
            return Do("select tab 1");
        }

        [Fact]
        public void FpxPaymentIsDeclinedWithItsStatus()
        {
            Assert.Contains("\"SBI Bank A\"", BookAndOpenFpx());
            Do("item lvFpxBank 3");
            var screen = Do("dialog Pay");
            Assert.Contains("== CreditCardPayment", screen);
            Assert.Contains("Payment Fail", screen);
            Assert.Contains("Buyer Bank Name:SBI BANK A\\nStatus:17-", screen);
        }

        [Fact]
        public void ApprovedFpxPaymentEndsOnTheReceiptWithTheFpxDetails()
        {
            BookAndOpenFpx();
            FpxGateway.ApproveNext = true;
            Do("item lvFpxBank 3");
            var screen = Do("dialog Pay");
            Assert.Contains("== DisplayReceiptActivity", screen);
            Assert.Contains("tvPaidBy TextView \"FPX Online Banking\"", screen);
            Assert.Contains("tvFPX_BankBranch TextView \"SBI BANK A\"", screen);
            Assert.Contains("WXY1234", Do("back"));
            Assert.Empty(Device.Crashes);
        }

        [Theory]
        [InlineData("0", 5, "Transaction Amount is Lower than the Minimum Limit RM1.00 for B2C")]
        [InlineData("30000", 0, "Maximum Transaction Limit Exceeded RM30000 for B2C")]
        public void AmountOutsideTheFpxLimitsIsRefused(string processingFee, int inspection, string toast)
        {
            Server.SetSystemValue("ProcessingFee", processingFee);
            Server.SetSystemValue("FreeVVIEnable", "1");
            Server.SetSystemValue("FreeVVIDateFrom", DateTime.Today.ToString("yyyy-MM-dd"));
            Server.SetSystemValue("FreeVVIDateTo", DateTime.Today.AddDays(60).ToString("yyyy-MM-dd"));
            BookAndOpenFpx(inspection);
            var screen = Do("item lvFpxBank 3");
            Assert.Contains("-- toast \"" + toast + "\"", screen);
            Assert.DoesNotContain("[Pay]", screen);
        }

        [Fact]
        public void AnswerWhoseChecksumDoesNotVerifyIsRefused()
        {
            BookAndOpenFpx();
            Server.Host.Map("bind/paymentresponse", r =>
            {
                var f = r.Form;
                f["fpx_debitAuthCode"] = "00";
                f["fpx_debitAuthNo"] = "12345678";
                return HttpReply.Html("<script>BRADEBEX.paymentResponse('" + string.Join(",", f.AllKeys.Select(k => k + ":" + f[k])) + "');</script>");
            });
            Do("item lvFpxBank 3");
            Assert.Contains("== FPXPaymentActivity", Do("dialog Pay"));
            Assert.Contains("== CreditCardPayment", Do("back"));
            Assert.DoesNotContain("Payment successful", Device.Toasts);
            Assert.Empty(Device.Crashes);
        }
    }
}
