/*
 * Carries one FPX payment attempt: a transaction id, seller and buyer identifiers, bank codes, a
 * payment type and a decimal amount, with no validation.
 */
namespace BRADEBEX.Droid.Model
{
    public class API_PerformFPXPayment_Request
    {
        public int TxId { get; set; }
        public string SellerId { get; set; }
        public string SellerOrderNo { get; set; }
        public string SellerExId { get; set; }
        public string SellerExOrderNo { get; set; }
        public string SellerBankCode { get; set; }
        public string BuyerBankId { get; set; }
        public int PaymentTypeId { get; set; }
        public decimal PaymentAmount { get; set; }
    }
}
