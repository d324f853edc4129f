/*
 * Holds an inspection's type id, name and decimal price; the name is what the history detail joins
 * for display.
 */
namespace BRADEBEX.Droid.Model
{
    public class Api_TxReservation_HistoryInspection
    {
        public int InspectionTypeId { get; set; }
        public string InspectionTypeName { get; set; }
        public decimal InspectionPrice { get; set; }
    }
}
