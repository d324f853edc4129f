/*
 * Builds a hosted payment window request, which sets no card data. Set signs the password, account
 * number, transaction id and amount, and Post_PaymentWindow then renders the form. MPI fields are
 * optional and unsigned, so they may be set before or after Set without affecting TXN_SIGNATURE.
 */
using System.Globalization;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentWindowRequest : GatewayRequest
    {
        public const string URL_TEST = "https://ebpgcards.maybank.com/BPG/admin/payment/PaymentWindowSimulator.jsp";

        public string MPI_CODE;
        public string MPI_CAVV;
        public int? MPI_CAVV_ALG;
        public char? MPI_ECI;
        public string MPI_MSG;

        public PaymentWindowRequest(string merchantAccountNo, string merchantTransactionPassword) 
            : base(merchantAccountNo, merchantTransactionPassword, eTransactionType.Authorize, eResponseType.HTTP)
        {
        }

        /// <summary>
        /// Stores the description and customer id for posting without signing them. TXN_SIGNATURE
        /// covers only the four values passed to ComputeSignature, so changing AMOUNT or
        /// MERCHANT_TRANID afterwards needs another call to Set.
        /// </summary>
        public PaymentWindowRequest Set(string merchantTransactionId, decimal amount, string returnUrl, string transactionDesc, string customerId)
        {
            MERCHANT_TRANID = merchantTransactionId;
            AMOUNT = amount;
            RETURN_URL = returnUrl;
            TXN_DESC = transactionDesc;
            CUSTOMER_ID = customerId;

            TXN_SIGNATURE = ComputeSignature(MerchantTransactionPassword, MERCHANT_ACC_NO, MERCHANT_TRANID, AMOUNT);

            return this;
        }

        /// <summary>
        /// The four-value form that Set uses. For example, password P, account A, id T and amount
        /// 12 give the hash of PAT12.00.
        /// </summary>
        public static string ComputeSignature(string merchantTransactionPassword,
                                              string merchantAccountNo,
                                              string merchantTransactionId,
                                              decimal amount)
        {
            return (merchantTransactionPassword + merchantAccountNo + merchantTransactionId + amount.ToString("0.00", CultureInfo.InvariantCulture))
                    .ComputeSignature();
        }

        /// <summary>
        /// The card-inclusive form, which builds the same string as
        /// PaymentDirectRequest.ComputeSignature. It keeps the first six and last four PAN
        /// characters and the last CVC character, and replaces the rest with x before hashing.
        /// </summary>
        public static string ComputeSignature(string merchantTransactionPassword,
                                              string merchantAccountNo,
                                              string merchantTransactionId,
                                              decimal amount,
                                              string cardNo,
                                              string cardExpMM,
                                              string cardExpYY,
                                              string cardCVC)
        {
            return (merchantTransactionPassword + merchantAccountNo + merchantTransactionId + amount.ToString("0.00", CultureInfo.InvariantCulture) + cardNo.MaskedCardPAN() + cardExpMM + cardExpYY + cardCVC.MaskedCardCVC()).ComputeSignature();
        }
    }
}
