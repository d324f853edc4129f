namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Asks which inspections a vehicle may book. PendingVehicleCount is the number of private
    /// vehicles the user would then have waiting.
    /// </summary>
    public class cInspectionTypeInput
    {
        public int UserId { get; set; }
        public int PendingVehicleCount { get; set; }
        public int VehicleTypeId { get; set; }
        public int BodyTypeId { get; set; }
        public int UsageClassId { get; set; }
        public int VehicleCategoryId { get; set; }
        public string RegistrationNo { get; set; }
        public string ChassisNo { get; set; }
    }
}
