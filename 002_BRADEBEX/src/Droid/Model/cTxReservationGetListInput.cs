namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Asks for a user's reservations with the given status between two dates ("yyyy-MM-dd").
    /// </summary>
    public class cTxReservationGetListInput
    {
        public int UserId { get; set; }
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public int RecordCount { get; set; }
        public string Status { get; set; }
    }
}
