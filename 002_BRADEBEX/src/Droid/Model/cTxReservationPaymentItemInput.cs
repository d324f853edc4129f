/*
 * Holds one payment line: a payment type id, a decimal amount, and a reference code and name.
 */
namespace BRADEBEX.Droid.Model
{
    public class cTxReservationPaymentItemInput
    {
        public int PaymentTypeId { get; set; }
        public decimal PaymentAmount { get; set; }
        public string ReferenceCode { get; set; }
        public string ReferenceName { get; set; }
    }
}
