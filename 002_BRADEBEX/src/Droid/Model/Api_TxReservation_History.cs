/*
 * Holds a reservation's money figures (premier rate, quantity and amount, inspection amount,
 * processing fee, GST rate and amount, and total) with its per-vehicle details; none of these
 * figures is computed here.
 */
using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    public class Api_TxReservation_History
    {
        public decimal PremierRate { get; set; }
        public short PremierQty { get; set; }
        public decimal PremierAmount { get; set; }
        public decimal InspectionAmount { get; set; }
        public decimal ProcessingFee { get; set; }
        public decimal GSTAmount { get; set; }
        public decimal GSTRate { get; set; }
        public decimal TotalAmount { get; set; }
        public List<Api_TxReservation_HistoryDetail> ReservationDetails { get; set; }
    }
}
