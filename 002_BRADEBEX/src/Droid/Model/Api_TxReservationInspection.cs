/*
 * Holds one inspection type id with its decimal price.
 */
namespace BRADEBEX.Droid.Model
{
    public class Api_TxReservationInspection
    {
        public int InspectionTypeId { get; set; }
        public decimal InspectionPrice { get; set; }
    }
}
