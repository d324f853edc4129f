// Stand-in for the card payment gateway (direct card model) that ProcessPayment posts its signed card form to; a billing service that declines unless a test sets ApproveNext.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using BRADEBEX.Core.PaymentGateway;
using Newtonsoft.Json.Linq;

namespace BRADEBEX.Stubs.Server
{
    /// <summary>
    /// Serves the gateway pages under BaseUrl + "BPG/admin/payment/" (PaymentInterface.jsp and PaymentInterfaceSimulator.jsp,
    /// each with its own merchant passwords). A valid request is still answered "not approved" (TXN_STATUS F, RESPONSE_CODE 1)
    /// unless ApproveNext is set; an approval resets it. The browser is sent on to RETURN_URL by a self-submitting form.
    /// </summary>
    public sealed class CardGateway : IDisposable
    {
        /// <summary>Only tests set this: the next valid payment is approved.</summary>
        public static volatile bool ApproveNext;

        public sealed class Answer
        {
            public string MerchantAccNo, TransactionId, Status, ResponseCode, AuthId;
            public decimal Amount;
            public bool Approved => Status == "C";
        }

        readonly JToken merchants;
        readonly Dictionary<string, Answer> answers = new Dictionary<string, Answer>();
        readonly Random random = new Random();
        int nextTransactionId = 7300001;
        HttpHost host;

        public CardGateway(JToken merchants) => this.merchants = merchants;

        public string BaseUrl => host?.BaseUrl;

        public string Start()
        {
            host = new HttpHost();
            foreach (var page in new[] { "PaymentInterface.jsp", "PaymentInterfaceSimulator.jsp" })
                host.Map("BPG/admin/payment/" + page, r => Pay(r.Form, page));
            return BaseUrl;
        }

        /// <summary>The gateway's record of a merchant transaction id, as its query service would give it; null when unknown.</summary>
        public Answer Query(string merchantTranId)
        {
            lock (answers) return merchantTranId != null && answers.TryGetValue(merchantTranId, out var a) ? a : null;
        }

        HttpReply Pay(NameValueCollection f, string page)
        {
            string returnUrl = f["RETURN_URL"], account = f["MERCHANT_ACC_NO"], tranId = f["MERCHANT_TRANID"] ?? "", card = f["CARD_NO"] ?? "", cvc = f["CARD_CVC"] ?? "";
            if (string.IsNullOrEmpty(returnUrl)) return HttpReply.Text(400, "RETURN_URL is required.");
            decimal.TryParse(f["AMOUNT"], NumberStyles.Number, CultureInfo.InvariantCulture, out var amount);
            var password = (string)merchants.FirstOrDefault(m => (string)m["Page"] == page && (string)m["AccountNo"] == account)?["Password"];
            var type = card.ToCardType();
            string code, desc;
            lock (answers)
            {
                if (password == null) (code, desc) = ("9", "Invalid merchant account");
                else if (!SignatureMatches(f, password, amount)) (code, desc) = ("2", "Invalid request signature");
                else if (amount <= 0) (code, desc) = ("7", "Invalid amount");
                else if (!Luhn(card)) (code, desc) = ("3", "Invalid card number");
                else if (type == default(eCardType) || ((char)type).ToString() != f["CARD_TYPE"]) (code, desc) = ("4", "Card type does not match the card number");
                else if (Expired(f["CARD_EXP_MM"], f["CARD_EXP_YY"])) (code, desc) = ("5", "Expired card");
                else if (!cvc.All(char.IsDigit) || cvc.Length != (type == eCardType.Amex ? 4 : 3)) (code, desc) = ("6", "Invalid CVC");
                else if (tranId == "" || answers.ContainsKey(tranId)) (code, desc) = ("8", "Duplicate merchant transaction id");
                else if (!ApproveNext) (code, desc) = ("1", "Not approved");
                else
                {
                    (code, desc) = ("0", "Approved");
                    ApproveNext = false;
                }
                var answer = new Answer
                {
                    MerchantAccNo = account, Amount = amount, TransactionId = (nextTransactionId++).ToString(CultureInfo.InvariantCulture),
                    Status = code == "0" ? "C" : "F", ResponseCode = code, AuthId = code == "0" ? random.Next(100000, 1000000).ToString(CultureInfo.InvariantCulture) : ""
                };
                if (code != "9" && code != "8" && tranId != "") answers[tranId] = answer;
                return HttpReply.Form(returnUrl, Reply(f, answer, desc, password));
            }
        }

        static bool SignatureMatches(NameValueCollection f, string password, decimal amount)
        {
            try
            {
                return PaymentDirectRequest.ComputeSignature(password, f["MERCHANT_ACC_NO"], f["MERCHANT_TRANID"], amount, f["CARD_NO"], f["CARD_EXP_MM"], f["CARD_EXP_YY"], f["CARD_CVC"])
                       == f["TXN_SIGNATURE"];
            }
            catch (Exception) { return false; }
        }

        static bool Luhn(string number) => number.Length >= 12 && number.All(char.IsDigit)
            && number.Reverse().Select((c, i) => (c - '0') * (i % 2 + 1)).Sum(d => d > 9 ? d - 9 : d) % 10 == 0;

        static bool Expired(string mm, string yy)
        {
            if (!int.TryParse(mm, out var month) || !int.TryParse(yy, out var year) || month < 1 || month > 12) return true;
            return new DateTime(year < 100 ? 2000 + year : year, month, 1).AddMonths(1) <= DateTime.Today;
        }

        /// <summary>The answer fields; both signatures are made with the merchant password (none for an unknown merchant).</summary>
        static List<KeyValuePair<string, string>> Reply(NameValueCollection f, Answer a, string desc, string password)
        {
            var now = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            var fields = new Dictionary<string, string>
            {
                ["TRANSACTION_ID"] = a.TransactionId, ["MERCHANT_ACC_NO"] = a.MerchantAccNo, ["MERCHANT_TRANID"] = f["MERCHANT_TRANID"],
                ["AMOUNT"] = a.Amount.ToString("0.00", CultureInfo.InvariantCulture), ["TXN_STATUS"] = a.Status, ["RESPONSE_CODE"] = a.ResponseCode,
                ["RESPONSE_DESC"] = desc, ["AUTH_ID"] = a.AuthId, ["TRAN_DATE"] = now, ["AUTH_DATE"] = a.Approved ? now : "", ["CUSTOMER_ID"] = f["CUSTOMER_ID"],
                ["FR_LEVEL"] = ((int)eFraudLevel.VeryLowRisk).ToString(CultureInfo.InvariantCulture), ["FR_SCORE"] = "0",
            };
            if (password != null && f["MERCHANT_TRANID"] != null)
            {
                fields["TXN_SIGNATURE"] = PaymentWindowResponse.ComputeSignature(password, a.MerchantAccNo, f["MERCHANT_TRANID"], a.Amount, a.TransactionId);
                fields["TXN_SIGNATURE2"] = PaymentWindowResponse.ComputeSignature2(password, a.MerchantAccNo, f["MERCHANT_TRANID"], a.Amount, a.TransactionId, a.Status, a.ResponseCode);
            }
            return fields.ToList();
        }

        public void Dispose() => host?.Dispose();
    }
}
