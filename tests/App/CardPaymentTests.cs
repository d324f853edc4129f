/*
 * Brings one booked vehicle to the card screen and checks what follows a payment attempt: the
 * screen's own input checks, declined and approved gateway answers, and server refusals before and
 * after the gateway. CardGateway.ApproveNext is a stub switch that a test sets before paying, and
 * when the server refuses the reservation the test checks it is still true, so the gateway was
 * never asked. Server.SetSystemValue, Server.Host.Map and Network.Map change what the server does
 * or where the app's requests go, each for one test.
 */
using System.Net;
using System.Text.RegularExpressions;
using Android.Host;
using BRADEBEX.Droid;
using BRADEBEX.Stubs.Server;
using Xunit;

namespace BRADEBEX.Tests.App
{
    public class CardPaymentTests : DeviceTest
    {
        /// <summary>Books one vehicle through the wizard and agrees to the terms: the card screen.</summary>
        string BookToCardScreen()
        {
            LogIn();
            return BookToPayment();
        }

        string Pay()
        {
            // Fills every card field with values that pass the screen's checks, then submits; the
            // month and year spinners are set by row.
            Do("type etNameOnCard Ali Bin Abu");
            Do("type etCardNumber 4111111111111111");
            Do("select spnMM 12");
            Do("select spnYY 2");
            Do("type etCVV 123");
            return Do("click btnPayment");
        }

        [Fact]
        public void ADeclinedPaymentShowsTheGatewaysMessageOnTheCardScreen()
        {
            // Without ApproveNext the gateway stub declines, and its message is shown on the card
            // screen.
            Assert.Contains("tvTotalAmount TextView \"RM 35.51\"", BookToCardScreen());
            var screen = Pay();
            Assert.Contains("== CreditCardPayment", screen);
            Assert.Contains("\"(1) Not approved\"", screen);
        }

        [Fact]
        public void AnApprovedPaymentEndsOnTheReceiptWithThePaidVehicles()
        {
            BookToCardScreen();
            CardGateway.ApproveNext = true;
            var screen = Pay();
            Assert.Contains("== DisplayReceiptActivity", screen);
            // On the receipt the registration appears without its space.
            Assert.Contains("tvVehicleRegisrationNo TextView \"WXY1234\"", screen);
            // The receipt shows only the first six and last four digits of the card.
            Assert.Contains("tvMasderCardNumber TextView \"411111xxxxxx1111\"", screen);
            Assert.Contains("-- toast \"Payment successful\"", screen);
            // Back from the receipt leads to the calendar list, which shows the paid booking.
            Assert.Contains("item_ic_calender_tv_date TextView \"WXY1234\"", Do("back"));
        }

        [Fact]
        public void AReservationTheServerRefusesIsNotSentToTheGateway()
        {
            BookToCardScreen();
            // A timeout of zero makes the server treat the reservation as expired before any
            // payment.
            Server.SetSystemValue("MobileTimeout", "0");
            CardGateway.ApproveNext = true;
            var screen = Pay();
            Assert.Contains("== CreditCardPayment", screen);
            Assert.Contains("The reservation has expired. Please book again.", screen);
            Assert.True(CardGateway.ApproveNext);
        }

        /// <summary>The server refuses to record an approved card payment; what it was sent holds the card number masked.</summary>
        [Fact]
        public void APaymentTheServerRefusesToRecordIsNotShownAsPaid()
        {
            string sent = null;
            // Replaces the server's SubmitPayment handler with one that keeps the request body and
            // refuses, so the app stays on the processing screen and offers a retry.
            Server.Host.Map("api/RALLEVIA/SubmitPayment", r => { sent = r.Body; return HttpReply.Json(new { IsSuccess = false, ErrMessage = "Refused" }); });
            BookToCardScreen();
            CardGateway.ApproveNext = true;
            var screen = Pay();
            Assert.Contains("== ProcessPayment", screen);
            Assert.Contains("\"Could not update the payment status. Retry?\"", screen);
            // The recorded body carries the masked card number and an expiry starting with month
            // 12.
            Assert.Contains("CardNo=411111xxxxxx1111|ExpiryDate=12/", sent);
        }

        [Fact]
        public void TheCardScreenStopsAWrongCardBeforeAnyPayment()
        {
            BookToCardScreen();
            // Each check must stop on the screen with no dialog, so no payment request has begun.
            void Stopped(string expected)
            {
                var screen = Do("click btnPayment");
                Assert.Contains(expected, screen);
                Assert.DoesNotContain("-- dialog", screen);
            }
            Stopped("etCardNumber MaterialEditText \"\" error \"This field is required\"");
            Do("type etCardNumber 6011111111111117");
            Stopped("etCardNumber MaterialEditText \"6011111111111117\" error \"Card type not supported\"");
            Do("type etCardNumber 4111111111111112");
            // A number that differs from the accepted one only in its last digit is refused with
            // this message.
            Stopped("etCardNumber MaterialEditText \"4111111111111112\" error \"This field is required\"");
            Do("type etCardNumber 4111111111111111");
            // A valid number passes, and the missing expiry is reported next.
            Stopped("-- toast \"Expiry date is not valid\"");
            Do("select spnMM 12");
            Do("select spnYY 2");
            Stopped("etCVV MaterialEditText \"\" error \"Expiry date is not valid\"");
            Do("type etCVV 12a");
            Stopped("etCVV MaterialEditText \"12a\" error \"Expiry date is not valid\"");
            Do("type etCVV 12");
            Stopped("etCVV MaterialEditText \"12\" error \"Expiry date is not valid\"");
        }

        /// <summary>The gateway's approved answer reaches the return page through a relay that alters its TXN_SIGNATURE2.</summary>
        [Fact]
        public void AnAnswerWhoseSecondSignatureDoesNotMatchIsRefused()
        {
            // The return page on the app's own server, which the gateway answer is posted to.
            string page = LocalWeb.ip + "bind/paymentresponse";
            using (var relay = new HttpHost())
            {
                // The relay forwards the posted answer to the real page with one character after
                // TXN_SIGNATURE2= changed, e.g. "TXN_SIGNATURE2=ab12" becomes
                // "TXN_SIGNATURE2=Zb12", and hands the page's HTML back to the app.
                relay.Map("bind/paymentresponse", r => HttpReply.Html(new WebClient { Headers = { [HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded" } }
                    .UploadString(page, Regex.Replace(r.Body, "TXN_SIGNATURE2=.", "TXN_SIGNATURE2=Z"))));
                // Sends the app's requests for the return page to the relay while it is open.
                Network.Map(page, relay.BaseUrl + "bind/paymentresponse");
                BookToCardScreen();
                CardGateway.ApproveNext = true;
                var screen = Pay();
                Assert.Contains("== CreditCardPayment", screen);
                // The answer says approved, yet the app stays on the card screen because the
                // signature no longer matches.
                Assert.Contains("\"(0) Approved\"", screen);
            }
        }
    }
}
