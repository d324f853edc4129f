/*
 * Builds a reversal for an earlier transaction. The gateway's TRANSACTION_ID sits alongside the
 * merchant's own id. Set stores both and signs, and Post_PaymentReversal then posts them with the
 * Reversal transaction type.
 */
using System.Globalization;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentReversalRequest : GatewayRequest
    {
        public const string Direct_URL_TEST = "https://ebpgcards.maybank.com/BPG/admin/payment/process_simulator";
        public const string Direct_URL_LIVE = "https://cards.maybank.com/BPG/admin/payment/process";
        public const string URL_TEST = "https://ebpgcards.maybank.com/BPG/admin/payment/PaymentInterfaceSimulator.jsp";
        public const string URL_LIVE = "https://cards.maybank.com/BPG/admin/payment/PaymentInterface.jsp";

        public string TRANSACTION_ID;

        public PaymentReversalRequest(string merchantAccountNo, string merchantTransactionPassword)
            : base(merchantAccountNo, merchantTransactionPassword, eTransactionType.Reversal, eResponseType.HTTP)
        {
        }

        /// <summary>
        /// TRANSACTION_ID is stored for posting but left out of the signature. The signature covers
        /// only the password, account number, merchant transaction id and amount.
        /// </summary>
        public PaymentReversalRequest Set(string merchantTransactionId, string transactionId, decimal amount, string returnUrl)
        {
            MERCHANT_TRANID = merchantTransactionId;
            TRANSACTION_ID = transactionId;
            AMOUNT = amount;
            RETURN_URL = returnUrl;
            TXN_SIGNATURE = ComputeSignature(MerchantTransactionPassword, MERCHANT_ACC_NO, MERCHANT_TRANID, AMOUNT);

            return this;
        }

        /// <summary>
        /// Same formula as the query signature. For example, password P, account A, id T and amount
        /// 7.5 hash the string PAT7.50.
        /// </summary>
        public static string ComputeSignature(string merchantTransactionPassword,string merchantAccountNo, 
                                              string merchantTransactionId,decimal amount)
        {
            return (merchantTransactionPassword + merchantAccountNo + merchantTransactionId + amount.ToString("0.00", CultureInfo.InvariantCulture)).ComputeSignature();
        }
    }
}
