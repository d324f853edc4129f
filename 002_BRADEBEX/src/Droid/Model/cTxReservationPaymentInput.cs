/*
 * Pairs a transaction id and an approval flag with a list of payment item lines.
 */
using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    public class cTxReservationPaymentInput
    {
        public int TxId { get; set; }
        public bool IsApproved { get; set; }
        public List<cTxReservationPaymentItemInput> ReservationPayments { get; set; }
    }
}
