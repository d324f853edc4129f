namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Adds a vehicle to a reservation; the amounts are the new totals of the whole reservation.
    /// </summary>
    public class Api_TxReservation_AddVehicle
    {
        public int TxId { get; set; }
        public char TxType { get; set; }
        public int UserId { get; set; }
        public decimal PremierRate { get; set; }
        public short PremierQty { get; set; }
        public decimal PremierAmount { get; set; }
        public decimal InspectionAmount { get; set; }
        public decimal ProcessingFee { get; set; }
        public decimal GSTAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public Api_TxReservationDetail ReservationDetail { get; set; }
    }
}
