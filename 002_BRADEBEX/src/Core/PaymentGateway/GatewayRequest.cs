/*
 * Holds the fields shared by every gateway request. The subclasses fix the transaction and
 * response types in their constructors and fill the rest through their Set methods.
 */
namespace BRADEBEX.Core.PaymentGateway
{
    public class GatewayRequest
    {
        public string MERCHANT_TRANID;
        public decimal AMOUNT;
        public string TXN_SIGNATURE;
        public string RETURN_URL;
        public string TXN_DESC;
        public string CUSTOMER_ID;
        public string FR_HIGHRISK_EMAIL;
        public string FR_HIGHRISK_COUNTRY;
        public string FR_BILLING_ADDRESS;
        public string FR_SHIPPING_ADDRESS;
        public decimal? FR_SHIPPING_COST;
        public string FR_PURCHASE_HOUR;
        public string FR_CUSTOMER_IP;
        public string PYMT_IND;
        public string PYMT_CRITERIA;

        /// <summary>
        /// Account number, transaction type and response type are set only by the constructor and
        /// cannot change afterwards. Every Post_ method posts all three.
        /// </summary>
        public string MERCHANT_ACC_NO { get; private set; }
        public eTransactionType TRANSACTION_TYPE { get; private set; }
        public eResponseType RESPONSE_TYPE { get; private set; }
        /// <summary>
        /// Used only as the leading part of the string the subclasses sign. None of the Post_
        /// methods writes it into a form.
        /// </summary>
        public string MerchantTransactionPassword;

        public GatewayRequest(string merchantAccountNo, 
                              string merchantTransactionPassword, 
                              eTransactionType transactionType,
                              eResponseType responseType)
        {
            MERCHANT_ACC_NO = merchantAccountNo;
            TRANSACTION_TYPE = transactionType;
            MerchantTransactionPassword = merchantTransactionPassword;
            RESPONSE_TYPE = responseType;
        }
    }
}
