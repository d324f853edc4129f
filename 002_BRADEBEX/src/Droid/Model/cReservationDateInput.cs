namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Asks for the days open for booking at a branch from DateFrom ("yyyy-MM-dd") on.
    /// </summary>
    public class cReservationDateInput
    {
        public int VehicleTypeId { get; set; }
        public int BodyTypeId { get; set; }
        public int BranchId { get; set; }
        public int InspectionTypeId { get; set; }
        public int UsageClassId { get; set; }
        public int VehicleCategoryId { get; set; }
        public string DateFrom { get; set; }
    }
}
