namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// An inspection a vehicle may book, with its code and price.
    /// </summary>
    public class cInspectionList
    {
        public int InspectionTypeId { get; set; }
        public int InspectionTypeCode { get; set; }
        public string InspectionTypeName { get; set; }
        public decimal InspectionPrice { get; set; }
    }
}
