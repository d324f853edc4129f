namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// A reason chosen for an inspection, by the ListId of its InspectionReason entry.
    /// </summary>
    public class InspectionReasonInput
    {
        public int InspectionReasonId { get; set; }
    }
}
