/*
 * Pairs a transaction id and an approval flag with a list of payment lines, each giving a payment
 * type, a decimal amount and a reference code and name.
 */
using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    public class API_SubmitFPXPayment_Request
    {
        public int TxId { get; set; }
        public bool IsApproved { get; set; }
        public List<FPXPaymentDetails> ReservationPayments { get; set; }
    }
    public class FPXPaymentDetails
    {
        public int PaymentTypeId { get; set; }
        public decimal PaymentAmount { get; set; }
        public string ReferenceCode { get; set; }
        public string ReferenceName { get; set; }
    }
}
