/*
 * Mirrors the fields of a payment query reply for Newtonsoft.Json, each bound by its JsonProperty
 * name. Every value, including amounts, dates, status and fraud score, stays a raw string, so no
 * parsing or validation happens here.
 */
using System;
using Newtonsoft.Json;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentQueryResponseJson
    {
        [JsonProperty("TRANSACTION_ID")]
        public string TRANSACTION_ID;
        [JsonProperty("MERCHANT_ACC_NO")]
        public string MERCHANT_ACC_NO;
        /// <summary>
        /// The raw status code as sent, not an eStatus value.
        /// </summary>
        [JsonProperty("TXN_STATUS")]
        public string TXN_STATUS;
        [JsonProperty("INSTALLMENT_MONTH_AMOUNT")]
        public string INSTALLMENT_MONTH_AMOUNT;
        /// <summary>
        /// Amounts stay text, so any conversion and its culture rules are up to the caller.
        /// </summary>
        [JsonProperty("REFUND_AMOUNT")]
        public string REFUND_AMOUNT;
        [JsonProperty("REFUND_DATE")]
        public string REFUND_DATE;
        [JsonProperty("TXN_SIGNATURE")]
        public string TXN_SIGNATURE;
        [JsonProperty("TXN_SIGNATURE2")]
        public string TXN_SIGNATURE2;
        [JsonProperty("AUTH_ID")]
        public string AUTH_ID;
        /// <summary>
        /// Dates arrive as text; converting them to DateTime is left to the caller.
        /// </summary>
        [JsonProperty("TRAN_DATE")]
        public string TRAN_DATE;
        [JsonProperty("AUTH_DATE")]
        public string AUTH_DATE;
        [JsonProperty("CAPTURE_DATE")]
        public string CAPTURE_DATE;
        [JsonProperty("SALES_DATE")]
        public string SALES_DATE;
        [JsonProperty("VOID_REV_DATE")]
        public string VOID_REV_DATE;
        [JsonProperty("RESPONSE_CODE")]
        public string RESPONSE_CODE;
        [JsonProperty("RESPONSE_DESC")]
        public string RESPONSE_DESC;
        [JsonProperty("MERCHANT_TRANID")]
        public string MERCHANT_TRANID;
        [JsonProperty("CUSTOMER_ID")]
        public string CUSTOMER_ID;
        [JsonProperty("FR_LEVEL")]
        public string FR_LEVEL;
        [JsonProperty("FR_SCORE")]
        public string FR_SCORE;
    }
}
