/*
 * Holds a transaction's header figures: the reservation number, the GST, inspection, premier and
 * processing amounts, the premier quantity and rate, the total and the id, all stored as given.
 */
namespace BRADEBEX.Droid.Model
{
    public class cTransactionHeaderInformation
    {
        public string RerservationNo { get; set; }
        public decimal GSTAmount { get; set; }
        public decimal InspectionAmount { get; set; }
        public decimal PremierAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public int PremierQty { get; set; }
        public decimal PremierRate { get; set; }
        public decimal ProcessingFee { get; set; }
        public int TxId { get; set; }
    }
}
