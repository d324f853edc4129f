/*
 * Carries a transaction id, merchant account fields, a payment type and an amount, which is a
 * double here rather than a decimal.
 */
namespace BRADEBEX.Droid.Model
{
    public class API_Perform_Payment
    {
        public int TxId { get; set; }
        public string MerchantAccNo { get; set; }
        public string MerchantTranPwd { get; set; }
        public string MerchantTranId { get; set; }
        public int PaymentTypeId { get; set; }
        public double PaymentAmount { get; set; }
    }
}
