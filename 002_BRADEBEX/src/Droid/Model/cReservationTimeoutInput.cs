namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Reports an unpaid reservation as timed out; TxId travels as text.
    /// </summary>
    public class cReservationTimeoutInput
    {
        public string TxId { get; set; }
    }
}
