namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Asks for the branches that offer an inspection for a vehicle.
    /// </summary>
    public class cGetBranchInput
    {
        public int VehicleTypeId { get; set; }
        public int BodyTypeId { get; set; }
        public int UsageClassId { get; set; }
        public int VehicleCategoryId { get; set; }
        public int InspectionTypeId { get; set; }
    }
}
