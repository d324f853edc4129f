/*
 * Checks the card gateway's request and answer types without a device. A request signature is the
 * lower-case SHA-512 hex over the password, account, transaction id and amount with two decimals,
 * plus the masked card fields for direct payments, and the posted form carries the same values.
 * Answer builds replies whose signatures come from the response type's own helpers, so each test
 * varies the status, code, amount or second signature to see which checks pass. Further tests pin
 * the formatting of amounts and scores under a comma-decimal culture, the fraud level when the
 * field is absent, and the date kept as text in the JSON query reply.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using BRADEBEX.Core.PaymentGateway;
using Xunit;

namespace BRADEBEX.Tests.Core
{
    public class GatewayTests
    {
        const string Account = "02700701234567";
        const string Password = "s3cret";

        /// <summary>
        /// Lower-case hex of the SHA-512 hash of the UTF-8 text, the form that the request
        /// signatures are compared against.
        /// </summary>
        static string Sha512Hex(string text)
        {
            using (var sha = SHA512.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        [Fact]
        public void DirectRequestIsSignedOverMaskedCardAndPostedInTheForm()
        {
            var request = new PaymentDirectRequest(Account, Password)
                .Set("TX1001", 123.4m, "4111111111111111", "07", "29", "321", "MY", "ALI BIN ABU", eCardType.Visa, "http://localhost/return", "booking", "42");

            // The amount 123.4 is signed as "123.40". The card number keeps its first six and last
            // four digits with x between them, and the CVV 321 keeps only its last digit, as
            // "xx1".
            var expected = Sha512Hex(Password + Account + "TX1001" + "123.40" + "411111xxxxxx1111" + "07" + "29" + "xx1");
            Assert.Equal(expected, request.TXN_SIGNATURE);

            var page = request.Post_PaymentDirect("https://gateway.test/pay");
            Assert.Contains("name='TXN_SIGNATURE' value='" + expected + "'", page);
            // Visa is posted as "V".
            Assert.Contains("name='CARD_TYPE' value='V'", page);
            Assert.Contains("name='AMOUNT' value='123.40'", page);
        }

        [Fact]
        public void WindowRequestSignsAccountTransactionAndAmount()
        {
            // The window request signs only the password, account, transaction id and amount. A
            // null description is posted as an empty value.
            var request = new PaymentWindowRequest(Account, Password).Set("TX7", 12.5m, "http://localhost/return", null, null);

            Assert.Equal(Sha512Hex(Password + Account + "TX7" + "12.50"), request.TXN_SIGNATURE);
            Assert.Contains("name='TXN_DESC' value=''", request.Post_PaymentWindow("https://gateway.test/pay"));
        }

        /// <summary>
        /// Builds a gateway reply form. Both signatures use the given amount, and the second one
        /// also uses the status and code unless signature2 is passed in.
        /// </summary>
        static NameValueCollection Answer(string status, string code, string desc, decimal amount, string signature2 = null)
        {
            return new NameValueCollection
            {
                ["TRANSACTION_ID"] = "9000123",
                ["MERCHANT_ACC_NO"] = Account,
                ["MERCHANT_TRANID"] = "tx1001",
                ["TXN_STATUS"] = status,
                ["RESPONSE_CODE"] = code,
                ["RESPONSE_DESC"] = desc,
                ["AUTH_ID"] = "A55",
                ["TRAN_DATE"] = "05-03-2019 14:07:09",
                ["FR_LEVEL"] = "LowRisk",
                ["FR_SCORE"] = "12.5",
                ["TXN_SIGNATURE"] = PaymentWindowResponse.ComputeSignature(Password, Account, "tx1001", amount, "9000123"),
                ["TXN_SIGNATURE2"] = signature2 ?? PaymentWindowResponse.ComputeSignature2(Password, Account, "tx1001", amount, "9000123", status, code),
            };
        }

        [Fact]
        public void ApprovedAnswerIsParsedAndBothSignaturesHold()
        {
            var response = new PaymentWindowResponse(Account, Password, Answer("A", "0", "Approved", 99.9m));

            Assert.Equal(eStatus.Authorized, response.TXN_STATUS);
            Assert.Equal(new DateTime(2019, 3, 5, 14, 7, 9), response.TRAN_DATE);
            Assert.Equal(eFraudLevel.LowRisk, response.FR_LEVEL);
            Assert.Equal(12.5, response.FR_SCORE);
            Assert.True(response.IsValidSignature(99.9m));
            Assert.True(response.IsValidSignature2(99.9m));
            // The second signature is upper-case hex over the upper-cased text: password, account,
            // transaction id, amount with two decimals, gateway transaction id, status and code.
            Assert.Equal(Sha512Hex("S3CRET" + Account + "TX1001" + "99.90" + "9000123" + "A" + "0").ToUpper(), response.TXN_SIGNATURE2);
            // The same reply checked against 100 instead of 99.9 fails, so the amount is part of
            // the check.
            Assert.False(response.IsValidSignature2(100m));
        }

        [Fact]
        public void DeclinedAnswerKeepsTheGatewayCodeAndDescription()
        {
            // The direct response takes the form first and the credentials later through Set.
            // Status "F" maps to NotApproved.
            var response = new PaymentDirectResponse(Answer("F", "51", "Insufficient funds", 10m));
            response.Set(Account, Password);

            Assert.Equal(eStatus.NotApproved, response.TXN_STATUS);
            Assert.Equal("51", response.RESPONSE_CODE);
            Assert.Equal("Insufficient funds", response.RESPONSE_DESC);
            Assert.True(response.IsValidSignature2(10m));
        }

        [Fact]
        public void AnswerWhoseStatusWasChangedFailsTheSecondSignature()
        {
            // The status says "A" but signature2 was computed for "F". The first signature, which
            // leaves out the status, still holds, while the second does not.
            var forged = Answer("A", "0", "Approved", 10m, PaymentWindowResponse.ComputeSignature2(Password, Account, "tx1001", 10m, "9000123", "F", "0"));
            var response = new PaymentWindowResponse(Account, Password, forged);

            Assert.True(response.IsValidSignature(10m));
            Assert.False(response.IsValidSignature2(10m));
        }

        [Fact]
        public void UnderACommaDecimalLocaleAmountsAndScoresKeepTheGatewaysDot()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var request = new PaymentDirectRequest(Account, Password)
                    .Set("TX1001", 123.4m, "4111111111111111", "07", "29", "321", "MY", "ALI BIN ABU", eCardType.Visa, "http://localhost/return", "booking", "42");
                // The shipping cost is posted, but the signature asserted below does not include
                // it.
                request.FR_SHIPPING_COST = 5m;

                Assert.Equal(Sha512Hex(Password + Account + "TX1001" + "123.40" + "411111xxxxxx1111" + "07" + "29" + "xx1"), request.TXN_SIGNATURE);
                // Both the core posting method and the Droid helper's extension must keep the dot.
                foreach (var page in new[] { request.Post_PaymentDirect("https://gateway.test/pay"), BRADEBEX.Droid.Helpers.GatewayExtension.Post_PaymentDirect(request, "https://gateway.test/pay") })
                {
                    Assert.Contains("name='AMOUNT' value='123.40'", page);
                    Assert.Contains("name='FR_SHIPPING_COST' value='5.00'", page);
                }

                var response = new PaymentDirectResponse(Answer("A", "0", "Approved", 99.9m));
                response.Set(Account, Password);
                // The score "12.5" must parse as 12.5 under the comma culture.
                Assert.Equal(12.5, response.FR_SCORE);
                Assert.True(response.IsValidSignature2(99.9m));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AnAnswerWithoutAFraudLevelIsUnknownNotVeryLowRisk()
        {
            var answer = Answer("A", "0", "Approved", 10m);
            // Without FR_LEVEL, both the core and the Droid response types must report Unknown
            // rather than a real risk level.
            answer.Remove("FR_LEVEL");

            Assert.Equal(eFraudLevel.Unknown, new PaymentWindowResponse(Account, Password, answer).FR_LEVEL);
            Assert.Equal(BRADEBEX.Droid.Helpers.eFraudLevel.Unknown, new BRADEBEX.Droid.Helpers.PaymentWindowResponse(Account, Password, answer).FR_LEVEL);
        }

        [Fact]
        public void AQueryReplyInJsonKeepsTheGatewaysDateAsSent()
        {
            // TRAN_DATE in the JSON query reply is a string, so the gateway's day-first text comes
            // through unchanged.
            var reply = Newtonsoft.Json.JsonConvert.DeserializeObject<PaymentQueryResponseJson>("{\"TXN_STATUS\":\"A\",\"TRAN_DATE\":\"25-03-2019 14:07:09\"}");

            Assert.Equal("25-03-2019 14:07:09", reply.TRAN_DATE);
        }
    }
}
