namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Asks for the time slots of one branch on one day ("yyyy-MM-dd") for a vehicle and
    /// inspection.
    /// </summary>
    public class cReservationSlotInput
    {
        public int VehicleTypeId { get; set; }
        public int BodyTypeId { get; set; }
        public int UsageClassId { get; set; }
        public int VehicleCategoryId { get; set; }
        public int InspectionTypeId { get; set; }
        public int BranchId { get; set; }
        public string ReservationDate { get; set; }
    }
}
