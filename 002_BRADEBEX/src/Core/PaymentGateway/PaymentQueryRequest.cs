/*
 * Builds a status query for an earlier transaction. Set stores the merchant transaction id, amount
 * and return URL and signs them, and Post_PaymentQuery then posts the result with the Query
 * transaction type.
 */
using System.Globalization;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentQueryRequest : GatewayRequest
    {
        /// <summary>
        /// Test and live addresses, one pair for the direct path and one pair for the interface
        /// page. Each is a candidate for the hostUrl argument of a Post_ method.
        /// </summary>
        public const string Direct_URL_TEST = "https://ebpgcards.maybank.com/BPG/admin/payment/process_simulator";
        public const string Direct_URL_LIVE = "https://cards.maybank.com/BPG/admin/payment/process";
        public const string URL_TEST = "https://ebpgcards.maybank.com/BPG/admin/payment/PaymentInterfaceSimulator.jsp";
        public const string URL_LIVE = "https://cards.maybank.com/BPG/admin/payment/PaymentInterface.jsp";
        
        public PaymentQueryRequest(string merchantAccountNo, string merchantTransactionPassword)
            : base(merchantAccountNo, merchantTransactionPassword, eTransactionType.Query, eResponseType.HTTP)
        {
        }

        public PaymentQueryRequest Set(string merchantTransactionId, decimal amount, string returnUrl)
        {
            MERCHANT_TRANID = merchantTransactionId;
            AMOUNT = amount;
            RETURN_URL = returnUrl;
            TXN_SIGNATURE = ComputeSignature(MerchantTransactionPassword, MERCHANT_ACC_NO, MERCHANT_TRANID, AMOUNT);

            return this;
        }

        /// <summary>
        /// Joins password, account number, transaction id and the amount with two invariant
        /// decimals, with no separators. An amount of 100 becomes 100.00, so 100m and 100.00m give
        /// the same signature.
        /// </summary>
        public static string ComputeSignature(string merchantTransactionPassword,string merchantAccountNo,string merchantTransactionId,decimal amount)
        {
            return (merchantTransactionPassword + merchantAccountNo + merchantTransactionId + amount.ToString("0.00", CultureInfo.InvariantCulture)).ComputeSignature();
        }
    }
}
