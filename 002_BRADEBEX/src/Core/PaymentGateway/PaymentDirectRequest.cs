/*
 * Builds an authorization request that carries card details. The constructor fixes Authorize and
 * HTTP. Set stores the order and card data and computes TXN_SIGNATURE from them, and
 * Post_PaymentDirect then renders the request as a form. Because the signature is computed inside
 * Set, it reflects the values at that moment.
 */
using System.Globalization;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentDirectRequest : GatewayRequest
    {
        public string CARD_NO;
        public string CARD_EXP_MM;
        public string CARD_EXP_YY;
        public string CARD_CVC;
        public string CARD_ISSUER_BANK_COUNTRY_CODE;
        public string CARD_HOLDER_NAME;
        public eCardType CARD_TYPE;
        public string MPI_CODE;
        public string MPI_CAVV;
        public int? MPI_CAVV_ALG;
        public char? MPI_ECI;
        public string MPI_MSG;

        public PaymentDirectRequest(string merchantAccountNo, string merchantTransactionPassword)
            : base(merchantAccountNo, merchantTransactionPassword, eTransactionType.Authorize, eResponseType.HTTP)
        {
        }

        /// <summary>
        /// Fills the fields and signs them in one step. Changing AMOUNT, CARD_NO or any other
        /// signed field afterwards does not update TXN_SIGNATURE, so call Set again after such a
        /// change. FR_ and MPI fields are not signed and can be set before or after. Returns this
        /// for chaining.
        /// </summary>
        public PaymentDirectRequest Set(string merchantTransactionId, decimal amount,
                                        string cardNo, string cardExpMM, string cardExpYY,
                                        string cardCVC, string cardIssuerBankCountryCode,
                                        string cardHolderName, eCardType cardType,
                                        string returnUrl, string transactionDesc, string customerId)
        {
            MERCHANT_TRANID = merchantTransactionId;
            AMOUNT = amount;
            CARD_NO = cardNo;
            CARD_EXP_MM = cardExpMM;
            CARD_EXP_YY = cardExpYY;
            CARD_CVC = cardCVC;
            CARD_ISSUER_BANK_COUNTRY_CODE = cardIssuerBankCountryCode;
            CARD_HOLDER_NAME = cardHolderName;
            CARD_TYPE = cardType;
            RETURN_URL = returnUrl;
            TXN_DESC = transactionDesc;
            CUSTOMER_ID = customerId;

            TXN_SIGNATURE = ComputeSignature(MerchantTransactionPassword, MERCHANT_ACC_NO,
                                             MERCHANT_TRANID, AMOUNT, CARD_NO, CARD_EXP_MM, CARD_EXP_YY, CARD_CVC);

            return this;
        }

        /// <summary>
        /// Concatenates, with no separators: password, account number, transaction id, amount with
        /// two invariant decimals, masked PAN, expiry month, expiry year and masked CVC. For amount
        /// 10.5, PAN 4000001234567899 and CVC 123, those parts read 10.50, 400000xxxxxx7899 and
        /// xx3. A PAN under ten characters or an empty CVC throws inside the masking helpers.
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
