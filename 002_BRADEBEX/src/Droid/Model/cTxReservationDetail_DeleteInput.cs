/*
 * Carries a transaction id, a full set of money totals, and the registration and chassis numbers
 * of one vehicle; the totals are stored as given, not computed.
 */
namespace BRADEBEX.Droid.Model
{
    public class cTxReservationDetail_DeleteInput
    {
        public int TxId { get; set; }
        public decimal PremierRate { get; set; }
        public short PremierQty { get; set; }
        public decimal PremierAmount { get; set; }
        public decimal InspectionAmount { get; set; }
        public decimal ProcessingFee { get; set; }
        public decimal GSTAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public string RegistrationNo { get; set; }
        public string ChassisNo { get; set; }
    }
}
