/*
 * Holds one transaction summary row: an id, a one-character type, a date, a reservation number,
 * status text and a decimal total.
 */
using System;

namespace BRADEBEX.Droid.Model
{
    public class TransactionHistoryResult
    {
        public int TxId { get; set; }
        public char TxType { get; set; }
        public DateTime TxDate { get; set; }
        public string ReservationNo { get; set; }
        public string TxnStatus { get; set; }
        public decimal TotalAmount { get; set; }
    }
}
