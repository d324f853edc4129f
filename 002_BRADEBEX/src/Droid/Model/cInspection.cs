/*
 * Holds an inspection type id with its decimal price and its name.
 */
namespace BRADEBEX.Droid.Model
{
    public class cInspection
    {
        public int InspectionTypeId { get; set; }
        public decimal InspectionPrice { get; set; }
        public string InspectionName { get; set; }
    }
}
