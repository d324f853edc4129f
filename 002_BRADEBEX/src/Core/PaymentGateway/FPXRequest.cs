using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace BRADEBEX.Core.PaymentGateway
{
    /// <summary>
    /// A message sent to FPX. Fields keep FPX's field names; the checksum covers every other field,
    /// in the order Fields gives, joined by '|' (a null field counts as empty).
    /// </summary>
    public abstract class FPXRequest
    {
        public string fpx_msgType;
        public string fpx_msgToken;
        public string fpx_sellerExId;
        public string fpx_version;
        public string fpx_checkSum;

        public abstract NameValueCollection Fields();

        public string CheckSumSource()
        {
            var fields = Fields();
            return string.Join("|", fields.AllKeys.Select(k => fields[k]));
        }
    }

    /// <summary>
    /// Authorisation request (AR): the buyer pays the seller's order at the chosen bank.
    /// </summary>
    public class FPX_AR_Request : FPXRequest
    {
        public string fpx_sellerExOrderNo;
        public string fpx_sellerTxnTime;
        public string fpx_sellerId;
        public string fpx_sellerOrderNo;
        public string fpx_txnCurrency = "MYR";
        public string fpx_sellerBankCode;
        public decimal fpx_txnAmount;
        public string fpx_productDesc;
        public string fpx_buyerBankBranch;
        public string fpx_buyerBankId;
        public string fpx_buyerAccNo;
        public string fpx_buyerId;
        public string fpx_buyerName;
        public string fpx_buyerEmail;
        public string fpx_buyerIban;
        public string fpx_makerName;

        public FPX_AR_Request(string sellerId, string sellerExId)
        {
            fpx_sellerId = sellerId;
            fpx_sellerExId = sellerExId;
        }

        public override NameValueCollection Fields()
        {
            return new NameValueCollection
            {
                { "fpx_msgType", fpx_msgType }, { "fpx_msgToken", fpx_msgToken }, { "fpx_sellerExId", fpx_sellerExId },
                { "fpx_sellerExOrderNo", fpx_sellerExOrderNo }, { "fpx_sellerTxnTime", fpx_sellerTxnTime }, { "fpx_sellerId", fpx_sellerId },
                { "fpx_sellerOrderNo", fpx_sellerOrderNo }, { "fpx_txnCurrency", fpx_txnCurrency }, { "fpx_sellerBankCode", fpx_sellerBankCode },
                { "fpx_txnAmount", fpx_txnAmount.ToString("0.00", CultureInfo.InvariantCulture) }, { "fpx_productDesc", fpx_productDesc },
                { "fpx_buyerBankBranch", fpx_buyerBankBranch }, { "fpx_buyerBankId", fpx_buyerBankId }, { "fpx_buyerAccNo", fpx_buyerAccNo },
                { "fpx_buyerId", fpx_buyerId }, { "fpx_buyerName", fpx_buyerName }, { "fpx_buyerEmail", fpx_buyerEmail },
                { "fpx_buyerIban", fpx_buyerIban }, { "fpx_makerName", fpx_makerName }, { "fpx_version", fpx_version },
            };
        }
    }

    /// <summary>
    /// Status enquiry (AE) of an order sent by AR; it carries the AR fields.
    /// </summary>
    public class FPX_AE_Request : FPX_AR_Request
    {
        public FPX_AE_Request(string sellerId, string sellerExId) : base(sellerId, sellerExId) { }
    }

    /// <summary>
    /// Bank list enquiry (BE).
    /// </summary>
    public class FPX_BE_Request : FPXRequest
    {
        /// <summary>
        /// assets: the app's asset manager; the seller key is handed to the handler instead.
        /// </summary>
        public FPX_BE_Request(string sellerExId, object assets)
        {
            fpx_msgType = "BE";
            fpx_msgToken = "01";
            fpx_sellerExId = sellerExId;
        }

        public override NameValueCollection Fields()
        {
            return new NameValueCollection { { "fpx_msgType", fpx_msgType }, { "fpx_msgToken", fpx_msgToken }, { "fpx_sellerExId", fpx_sellerExId }, { "fpx_version", fpx_version } };
        }
    }
}
