namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Asks for one vehicle line of a reservation.
    /// </summary>
    public class UpcommingInspectionInput
    {
        public int TxId { get; set; }
        public int TxDetailId { get; set; }
    }
}
