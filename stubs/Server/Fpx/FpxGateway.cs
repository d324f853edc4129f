// Stand-in for the FPX online banking gateway (FPXMain on uat./www.mepsfpx.com.my): bank list (BE), the buyer's authorisation (AR, answered by AC to the seller's page) and the status enquiry (AE); a billing service that declines unless a test sets ApproveNext.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using BRADEBEX.Core.PaymentGateway;

namespace BRADEBEX.Stubs.Server
{
    public sealed partial class BookingServer
    {
        public FpxGateway Fpx { get; private set; }

        partial void StartFpx()
        {
            Fpx = new FpxGateway(Host.BaseUrl + "bind/paymentresponse");
            Fpx.Start();
        }

        partial void StopFpx() => Fpx?.Dispose();
    }

    /// <summary>
    /// Serves BaseUrl + "FPXMain/" RetrieveBankList, seller2DReceiver.jsp and sellerNVPTxnStatus.jsp. Requests must carry the
    /// registered seller's checksum (checked with Fpx/seller.cer); answers are signed with Fpx/fpx.key (the app's fpxuat.cer).
    /// An authorisation is answered "17" (not paid) unless ApproveNext is set ("00", which resets it); the AC answer goes to the
    /// seller's page by a self-submitting form.
    /// </summary>
    public sealed class FpxGateway : IDisposable
    {
        /// <summary>Only tests set this: the next valid authorisation is approved.</summary>
        public static volatile bool ApproveNext;

        const string SellerExId = "YOUR_FPX_SELLER_EX_ID";
        static readonly string[] BankEnquiryFields = { "fpx_msgType", "fpx_msgToken", "fpx_sellerExId", "fpx_version" };
        static readonly string[] RequestFields = { "fpx_msgType", "fpx_msgToken", "fpx_sellerExId", "fpx_sellerExOrderNo", "fpx_sellerTxnTime", "fpx_sellerId",
            "fpx_sellerOrderNo", "fpx_txnCurrency", "fpx_sellerBankCode", "fpx_txnAmount", "fpx_productDesc", "fpx_buyerBankBranch", "fpx_buyerBankId",
            "fpx_buyerAccNo", "fpx_buyerId", "fpx_buyerName", "fpx_buyerEmail", "fpx_buyerIban", "fpx_makerName", "fpx_version" };
        static readonly string[] AnswerFields = { "fpx_msgType", "fpx_msgToken", "fpx_sellerExId", "fpx_sellerExOrderNo", "fpx_sellerId", "fpx_sellerOrderNo",
            "fpx_txnCurrency", "fpx_txnAmount", "fpx_buyerBankBranch", "fpx_buyerBankId", "fpx_buyerId", "fpx_buyerName", "fpx_makerName", "fpx_fpxTxnId",
            "fpx_fpxTxnTime", "fpx_debitAuthCode", "fpx_debitAuthNo" };
        static readonly (string Id, string Branch, bool Online)[] Banks =
        {
            ("TEST0021", "SBI BANK A", true), ("TEST0022", "SBI BANK B", true), ("TEST0023", "SBI BANK C", false),
            ("MB2U0227", "MAYBANK2U", true), ("BCBB0235", "CIMB CLICKS", true), ("PBB0233", "PUBLIC BANK", true), ("RHB0218", "RHB BANK", false),
        };

        readonly byte[] key = Resource("fpx.key"), sellerCert = Resource("seller.cer");
        readonly string sellerPage;
        readonly Dictionary<string, NameValueCollection> orders = new Dictionary<string, NameValueCollection>();
        readonly Random random = new Random();
        int nextTxn;
        HttpHost host;

        public FpxGateway(string sellerPage) => this.sellerPage = sellerPage;

        public string BaseUrl => host?.BaseUrl;

        public string Start()
        {
            host = new HttpHost();
            host.Map("FPXMain/RetrieveBankList", BankList);
            host.Map("FPXMain/seller2DReceiver.jsp", Authorise);
            host.Map("FPXMain/sellerNVPTxnStatus.jsp", r => Encoded(Status(r.Form)));
            return BaseUrl;
        }

        /// <summary>The gateway's answer for a seller exchange order, as its status enquiry gives it; null when unknown.</summary>
        public FPX_AR_Response Query(string sellerExOrderNo)
        {
            lock (orders) return sellerExOrderNo != null && orders.TryGetValue(sellerExOrderNo, out var a) ? new FPX_AR_Response(a) : null;
        }

        static byte[] Resource(string name)
        {
            using (var stream = typeof(FpxGateway).Assembly.GetManifestResourceStream("Fpx." + name))
            using (var bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        bool Signed(NameValueCollection f, string[] fields) =>
            f["fpx_sellerExId"] == SellerExId && FPXChecksum.Verify(string.Join("|", fields.Select(n => f[n] ?? "")), f["fpx_checkSum"], sellerCert);

        HttpReply BankList(HttpRequest r)
        {
            var f = r.Form;
            if (!Signed(f, BankEnquiryFields)) return HttpReply.Text(400, "Invalid seller or checksum.");
            var answer = new NameValueCollection
            {
                { "fpx_msgType", "BC" }, { "fpx_msgToken", f["fpx_msgToken"] }, { "fpx_sellerExId", SellerExId },
                { "fpx_bankList", string.Join(",", Banks.Select(b => b.Id + "~" + (b.Online ? "A" : "B"))) },
            };
            answer["fpx_checkSum"] = FPXChecksum.Sign(string.Join("|", answer.AllKeys.Select(k => answer[k])), key);
            return Encoded(answer);
        }

        HttpReply Authorise(HttpRequest r)
        {
            var f = r.Form;
            NameValueCollection answer;
            lock (orders)
            {
                var code = AuthCode(f);
                answer = Answer(f, code);
                if (code != "36" && code != "57" && f["fpx_sellerExOrderNo"] != null) orders[f["fpx_sellerExOrderNo"]] = answer;
            }
            return HttpReply.Form(sellerPage, answer.AllKeys.Select(k => new KeyValuePair<string, string>(k, answer[k])));
        }

        /// <summary>Debit authorisation codes, numbered as eFPXStatus.</summary>
        string AuthCode(NameValueCollection f)
        {
            decimal.TryParse(f["fpx_txnAmount"], NumberStyles.Number, CultureInfo.InvariantCulture, out var amount);
            var bank = Banks.FirstOrDefault(b => b.Id == f["fpx_buyerBankId"]);
            if (!Signed(f, RequestFields)) return "36";
            if (bank.Id == null) return "34";
            if (!bank.Online) return "33";
            if (amount < 1) return "75";
            if (amount > 30000) return "14";
            if (orders.ContainsKey(f["fpx_sellerExOrderNo"] ?? "")) return "57";
            if (!ApproveNext) return "17";
            ApproveNext = false;
            return "00";
        }

        NameValueCollection Status(NameValueCollection f)
        {
            lock (orders)
                return !Signed(f, RequestFields) ? Answer(f, "36") : orders.TryGetValue(f["fpx_sellerExOrderNo"] ?? "", out var a) ? a : Answer(f, "22");
        }

        NameValueCollection Answer(NameValueCollection f, string code)
        {
            var now = DateTime.Now;
            var a = new NameValueCollection();
            foreach (var name in AnswerFields) a[name] = f[name] ?? "";
            a["fpx_msgType"] = "AC";
            a["fpx_buyerBankBranch"] = Banks.FirstOrDefault(b => b.Id == f["fpx_buyerBankId"]).Branch ?? "";
            a["fpx_fpxTxnId"] = now.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + (++nextTxn % 10000).ToString("D4", CultureInfo.InvariantCulture);
            a["fpx_fpxTxnTime"] = now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            a["fpx_debitAuthCode"] = code;
            a["fpx_debitAuthNo"] = code == "00" ? random.Next(10000000, 100000000).ToString(CultureInfo.InvariantCulture) : "";
            a["fpx_checkSum"] = FPXChecksum.Sign(string.Join("|", AnswerFields.Select(n => a[n])), key);
            return a;
        }

        static HttpReply Encoded(NameValueCollection fields) => new HttpReply
        {
            ContentType = "application/x-www-form-urlencoded; charset=utf-8",
            Body = Encoding.UTF8.GetBytes(string.Join("&", fields.AllKeys.Select(k => WebUtility.UrlEncode(k) + "=" + WebUtility.UrlEncode(fields[k])))),
        };

        public void Dispose() => host?.Dispose();
    }
}
