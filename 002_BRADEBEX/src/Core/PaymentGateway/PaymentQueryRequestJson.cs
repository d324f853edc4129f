/*
 * Holds the fields of a payment query request; Newtonsoft.Json reads and writes each property
 * under the upper-case name in its JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentQueryRequestJson
    {
        [JsonProperty("MERCHANT_ACC_NO")]
        public string MERCHANT_ACC_NO { get; set; }
        [JsonProperty("MERCHANT_TRANID")]
        public string MERCHANT_TRANID { get; set; }
        [JsonProperty("AMOUNT")]
        public decimal AMOUNT { get; set; }
        [JsonProperty("TRANSACTION_TYPE")]
        public int TRANSACTION_TYPE { get; set; }
        /// <summary>
        /// Nothing here computes this signature; the caller must set it before serializing.
        /// </summary>
        [JsonProperty("TXN_SIGNATURE")]
        public string TXN_SIGNATURE { get; set; }
        [JsonProperty("RESPONSE_TYPE")]
        public string RESPONSE_TYPE { get; set; }
        [JsonProperty("RETURN_URL")]
        public string RETURN_URL { get; set; }
    }
}
